using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
	/// <summary>
	/// This is the same set-tracking pattern, applied to a screen position. Layout and Station are
	/// read as ConfigurationIdDataContract references, and the edges are nullable floats.
	/// </summary>
	public class PositionDataContract : DataContractBase,IStandardProperties
	{
		protected PositionDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Every member here is read with JsonBuilderOptions.CaseSensitive. Nested objects are
			// built through ConfigurationIdDataContract.ConvertFromJson, so a registered subtype
			// of that class can also be produced here.
			json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, o => JsonConverters.ToObject(o, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.CaseSensitive, contractName: "PositionDataContract");
			json.SetValue(_CreatedDatePropertyName, v => CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.CaseSensitive, contractName: "PositionDataContract");
			// Each list element goes through CustomAttributeDataContract.ConvertFromJson, so
			// element subtypes resolve the same way as top-level objects.
			json.SetValue(_CustomAttributesPropertyName, v => CustomAttributes = v, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject(o1, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.CaseSensitive, contractName: "PositionDataContract");
			json.SetValue(_LastModifiedDatePropertyName, v => LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.CaseSensitive, contractName: "PositionDataContract");
			json.SetValue(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.CaseSensitive, contractName: "PositionDataContract");
			// The four edges are read independently as nullable floats. Nothing checks that left
			// is at most right or that top and bottom are ordered.
			json.SetValue(_BottomPropertyName, v => Bottom = v, JsonConverters.ToNullableSingle, JsonBuilderOptions.CaseSensitive, contractName: "PositionDataContract");
			json.SetValue(_LayoutPropertyName, v => Layout = v, o => JsonConverters.ToObject(o, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.CaseSensitive, contractName: "PositionDataContract");
			json.SetValue(_LeftPropertyName, v => Left = v, JsonConverters.ToNullableSingle, JsonBuilderOptions.CaseSensitive, contractName: "PositionDataContract");
			json.SetValue(_RightPropertyName, v => Right = v, JsonConverters.ToNullableSingle, JsonBuilderOptions.CaseSensitive, contractName: "PositionDataContract");
			json.SetValue(_StationPropertyName, v => Station = v, o => JsonConverters.ToObject(o, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.CaseSensitive, contractName: "PositionDataContract");
			json.SetValue(_TopPropertyName, v => Top = v, JsonConverters.ToNullableSingle, JsonBuilderOptions.CaseSensitive, contractName: "PositionDataContract");
		}
		
		/// <summary>
		/// A parameterless instance serializes only the base members until a setter is called,
		/// which makes it usable for partial updates.
		/// </summary>
		public PositionDataContract()  { }

		const string _ConfigurationIdPropertyName = "configurationId";
		private ConfigurationIdDataContract _ConfigurationId;
		private bool _ConfigurationIdHasValue;
		public ConfigurationIdDataContract ConfigurationId
		{ 
			get { return _ConfigurationId; }
			set { _ConfigurationId = value; _ConfigurationIdHasValue = true; }
		}

		/// <summary>
		/// Check if ConfigurationId <see cref="ConfigurationId"/> has been set to a new value.
		/// </summary>
		public bool ConfigurationIdHasValue
		{
			get { return _ConfigurationIdHasValue; }
		}
		const string _CreatedDatePropertyName = "createdDate";
		private DateTime? _CreatedDate;
		private bool _CreatedDateHasValue;
		public DateTime? CreatedDate
		{ 
			get { return _CreatedDate; }
			set { _CreatedDate = value; _CreatedDateHasValue = true; }
		}

		/// <summary>
		/// Check if CreatedDate <see cref="CreatedDate"/> has been set to a new value.
		/// </summary>
		public bool CreatedDateHasValue
		{
			get { return _CreatedDateHasValue; }
		}
		const string _CustomAttributesPropertyName = "customAttributes";
		private List<CustomAttributeDataContract> _CustomAttributes;
		private bool _CustomAttributesHasValue;
		public List<CustomAttributeDataContract> CustomAttributes
		{ 
			get { return _CustomAttributes; }
			// The setter keeps the caller's list reference. Changing that list later changes what
			// gets serialized, but adding to it does not affect the HasValue flag.
			set { _CustomAttributes = value; _CustomAttributesHasValue = true; }
		}

		/// <summary>
		/// Check if CustomAttributes <see cref="CustomAttributes"/> has been set to a new value.
		/// </summary>
		public bool CustomAttributesHasValue
		{
			get { return _CustomAttributesHasValue; }
		}
		const string _LastModifiedDatePropertyName = "lastModifiedDate";
		private DateTime? _LastModifiedDate;
		private bool _LastModifiedDateHasValue;
		public DateTime? LastModifiedDate
		{ 
			get { return _LastModifiedDate; }
			set { _LastModifiedDate = value; _LastModifiedDateHasValue = true; }
		}

		/// <summary>
		/// Check if LastModifiedDate <see cref="LastModifiedDate"/> has been set to a new value.
		/// </summary>
		public bool LastModifiedDateHasValue
		{
			get { return _LastModifiedDateHasValue; }
		}
		const string _NotesPropertyName = "notes";
		private string _Notes;
		private bool _NotesHasValue;
		public string Notes
		{ 
			get { return _Notes; }
			set { _Notes = value; _NotesHasValue = true; }
		}

		/// <summary>
		/// Check if Notes <see cref="Notes"/> has been set to a new value.
		/// </summary>
		public bool NotesHasValue
		{
			get { return _NotesHasValue; }
		}
		const string _BottomPropertyName = "bottom";
		private float? _Bottom;
		private bool _BottomHasValue;
		public float? Bottom
		{ 
			get { return _Bottom; }
			set { _Bottom = value; _BottomHasValue = true; }
		}

		/// <summary>
		/// Check if Bottom <see cref="Bottom"/> has been set to a new value.
		/// </summary>
		public bool BottomHasValue
		{
			get { return _BottomHasValue; }
		}
		const string _LayoutPropertyName = "layout";
		private ConfigurationIdDataContract _Layout;
		private bool _LayoutHasValue;
		public ConfigurationIdDataContract Layout
		{ 
			get { return _Layout; }
			set { _Layout = value; _LayoutHasValue = true; }
		}

		/// <summary>
		/// Check if Layout <see cref="Layout"/> has been set to a new value.
		/// </summary>
		public bool LayoutHasValue
		{
			get { return _LayoutHasValue; }
		}
		const string _LeftPropertyName = "left";
		private float? _Left;
		private bool _LeftHasValue;
		public float? Left
		{ 
			get { return _Left; }
			set { _Left = value; _LeftHasValue = true; }
		}

		/// <summary>
		/// Check if Left <see cref="Left"/> has been set to a new value.
		/// </summary>
		public bool LeftHasValue
		{
			get { return _LeftHasValue; }
		}
		const string _RightPropertyName = "right";
		private float? _Right;
		private bool _RightHasValue;
		public float? Right
		{ 
			get { return _Right; }
			set { _Right = value; _RightHasValue = true; }
		}

		/// <summary>
		/// Check if Right <see cref="Right"/> has been set to a new value.
		/// </summary>
		public bool RightHasValue
		{
			get { return _RightHasValue; }
		}
		const string _StationPropertyName = "station";
		private ConfigurationIdDataContract _Station;
		private bool _StationHasValue;
		public ConfigurationIdDataContract Station
		{ 
			get { return _Station; }
			set { _Station = value; _StationHasValue = true; }
		}

		/// <summary>
		/// Check if Station <see cref="Station"/> has been set to a new value.
		/// </summary>
		public bool StationHasValue
		{
			get { return _StationHasValue; }
		}
		const string _TopPropertyName = "top";
		private float? _Top;
		private bool _TopHasValue;
		public float? Top
		{ 
			get { return _Top; }
			set { _Top = value; _TopHasValue = true; }
		}

		/// <summary>
		/// Check if Top <see cref="Top"/> has been set to a new value.
		/// </summary>
		public bool TopHasValue
		{
			get { return _TopHasValue; }
		}
		/// <summary>
		/// Adds properties from the current object into <paramref name="builder"/>.
		/// Adds all parent class properties and additionally, ConfigurationId, CreatedDate, CustomAttributes, LastModifiedDate, Notes, Bottom, Layout, Left, Right, Station, Top.
		/// </summary>
		/// <param name="builder"></param>
		/// <seealso cref="PELMEDEX.WebServices.Core.DataContractBase.AddMembers"/>
		protected override void AddMembers(JsonBuilder builder)
		{
			// The base members come first and then this class's members, in declaration order. The
			// builder options must match the CaseSensitive flags used when reading, or a round
			// trip could change how keys are matched.
			base.AddMembers(builder);
			builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.CaseSensitive, JsonBuilder.SerializeDataContract);
			builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.CaseSensitive, JsonBuilder.SerializeDateTime);
			// The list is serialized element by element with SerializeDataContract, which mirrors
			// the per-element conversion in the constructor.
			builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.CaseSensitive, _0 => JsonBuilder.SerializeList(_0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.CaseSensitive, JsonBuilder.SerializeDateTime);
			builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.CaseSensitive, JsonBuilder.SerializeString);
			// Edge values go out through SerializeFloat. A float value that was set to null still
			// counts as set and is passed on.
			builder.AddMember(_BottomPropertyName, _Bottom, _BottomHasValue, JsonBuilderOptions.CaseSensitive, JsonBuilder.SerializeFloat);
			builder.AddMember(_LayoutPropertyName, _Layout, _LayoutHasValue, JsonBuilderOptions.CaseSensitive, JsonBuilder.SerializeDataContract);
			builder.AddMember(_LeftPropertyName, _Left, _LeftHasValue, JsonBuilderOptions.CaseSensitive, JsonBuilder.SerializeFloat);
			builder.AddMember(_RightPropertyName, _Right, _RightHasValue, JsonBuilderOptions.CaseSensitive, JsonBuilder.SerializeFloat);
			builder.AddMember(_StationPropertyName, _Station, _StationHasValue, JsonBuilderOptions.CaseSensitive, JsonBuilder.SerializeDataContract);
			builder.AddMember(_TopPropertyName, _Top, _TopHasValue, JsonBuilderOptions.CaseSensitive, JsonBuilder.SerializeFloat);
		}

		/// <summary>
		/// Creates a new instance based on the provided JSON.
		/// </summary>
		/// <param name="json"></param>
		[ExcludeFromCodeCoverage]
		public static PositionDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Converts an IDictionary object into an instance of the PositionDataContract class.
		/// </summary>
		/// <param name="json"></param>
		public static PositionDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// An unrecognized or missing type name produces a plain PositionDataContract.
			// Subtype-specific fields in the JSON are then not read by this class.
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, PositionDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory)) return factory(json);
			}
			return new PositionDataContract(json);
		}
		
		/// <summary>
		/// Registers a factory method for subtypes of PositionDataContract.
		/// </summary>
		/// <param name="typeName"></param>
		/// <param name="factory"></param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PositionDataContract> factory)
		{
			// Registering under a name that is already used overwrites the earlier factory without
			// any warning. The table is static and shared by all callers.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Each generated class keeps its own factory table, so registrations here have no effect
		/// on other contracts.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, PositionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PositionDataContract>>();

		/// <summary>
		/// For debugging purposes only.
		/// </summary>
		public override string ToString()
		{
			// Nested contracts and the list are printed through Convert.ToString, so their output
			// depends on their own ToString. For the list, that is the type name and not its
			// elements.
			return String.Format("[PositionDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', Bottom='{5}', Layout='{6}', Left='{7}', Right='{8}', Station='{9}', Top='{10}']", _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>", _CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>", _CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>", _LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>", _NotesHasValue ? Convert.ToString(_Notes) : "<not set>", _BottomHasValue ? Convert.ToString(_Bottom) : "<not set>", _LayoutHasValue ? Convert.ToString(_Layout) : "<not set>", _LeftHasValue ? Convert.ToString(_Left) : "<not set>", _RightHasValue ? Convert.ToString(_Right) : "<not set>", _StationHasValue ? Convert.ToString(_Station) : "<not set>", _TopHasValue ? Convert.ToString(_Top) : "<not set>");
		}		
	}
}
