using System;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;





namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
	/// A data contract that represents an action parameter and how it may
	/// be overridden (or edited) when using the action.
	/// </summary>
	public class ActionParameterDataContract : DataContractBase
	{
		/// <summary>
		/// These member names are the JSON keys on the wire; renaming one silently stops both
		/// reading and writing that member.
		/// </summary>
		private const string _NamePropertyName = "name";
		private const string _FriendlyNamePropertyName = "friendlyName";
		private const string _OverridePropertyName = "override";
		private const string _DefaultValuePropertyName = "defaultValue";
		private const string _RestrictedValuesPropertyName = "restrictedValues";
		
		/// <summary>
		/// Static registry shared across all instances and threads; keyed by the wire "_type"
		/// value, so registering the same name twice replaces the earlier factory.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, ActionParameterDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ActionParameterDataContract>>();
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ActionParameterDataContract"/> class.
		/// </summary>
		public ActionParameterDataContract()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ActionParameterDataContract"/> class
		/// with values from a JSON object. Derived types should call the base constructor
		/// with the JSON object to ensure proper deserialization of the derived type.
		/// </summary>
		protected ActionParameterDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Each member is applied only if present in the JSON, so an absent key leaves its
			// HasValue flag false rather than setting a default.
			json.SetValue(_NamePropertyName, v => Name = v, JsonConverters.ToString, JsonBuilderOptions.Default, "ActionParameterDataContract");
			json.SetValue(_FriendlyNamePropertyName, v => FriendlyName = v, JsonConverters.ToString, JsonBuilderOptions.Default, "ActionParameterDataContract");
			json.SetValue(_OverridePropertyName, v => Override = v, JsonSerializedEnumConverters.ToAttendantOverrideTypeDataContract, JsonBuilderOptions.Default, "ActionParameterDataContract");
			// DefaultValue and RestrictedValues use OmitWhenNull, unlike Name, FriendlyName and
			// Override, which use Default.
			json.SetValue(_DefaultValuePropertyName, v => DefaultValue = v, JsonConverters.ToString, JsonBuilderOptions.OmitWhenNull, "ActionParameterDataContract");
			// RestrictedValues is read as an object whose values are all converted to strings,
			// mapping each raw value to its formatted form.
			json.SetValue(_RestrictedValuesPropertyName, v => RestrictedValues = v, (o0) => JsonConverters.ToDictionary<string>(o0, JsonConverters.ToString), JsonBuilderOptions.OmitWhenNull, "ActionParameterDataContract");
		}
		
		private string _Name;
		/// <summary>
		/// The HasValue flag separates "never set" from "set to null"; only the setter raises it
		/// and nothing here lowers it again.
		/// </summary>
		private bool _NameHasValue;
		
		/// <summary>
		/// The action parameter name.
		/// </summary>
		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				// Assigning null still counts as a value, so the member is then written out unless
				// its options omit nulls.
				_Name = value;
				_NameHasValue = true;
			}
		}
		
		/// <summary>
		/// Determines if the <see cref="Name"/> has been set to a value.
		/// </summary>
		public bool NameHasValue
		{
			get
			{
				return _NameHasValue;
			}
		}
		
		private string _FriendlyName;
		private bool _FriendlyNameHasValue;
		
		/// <summary>
		/// The action parameter name to show to the user.
		/// </summary>
		public string FriendlyName
		{
			get
			{
				return _FriendlyName;
			}
			set
			{
				_FriendlyName = value;
				_FriendlyNameHasValue = true;
			}
		}
		
		/// <summary>
		/// Determines if the <see cref="FriendlyName"/> has been set to a value.
		/// </summary>
		public bool FriendlyNameHasValue
		{
			get
			{
				return _FriendlyNameHasValue;
			}
		}
		
		private AttendantOverrideTypeDataContract _Override;
		private bool _OverrideHasValue;
		
		/// <summary>
		/// Specifies the override level for the action parameter.
		/// </summary>
		public AttendantOverrideTypeDataContract Override
		{
			get
			{
				return _Override;
			}
			set
			{
				_Override = value;
				_OverrideHasValue = true;
			}
		}
		
		/// <summary>
		/// Determines if the <see cref="Override"/> has been set to a value.
		/// </summary>
		public bool OverrideHasValue
		{
			get
			{
				return _OverrideHasValue;
			}
		}
		
		private string _DefaultValue;
		private bool _DefaultValueHasValue;
		
		/// <summary>
		/// The value for the action parameter.
		/// </summary>
		public string DefaultValue
		{
			get
			{
				return _DefaultValue;
			}
			set
			{
				_DefaultValue = value;
				_DefaultValueHasValue = true;
			}
		}
		
		/// <summary>
		/// Determines if the <see cref="DefaultValue"/> has been set to a value.
		/// </summary>
		public bool DefaultValueHasValue
		{
			get
			{
				return _DefaultValueHasValue;
			}
		}
		
		private Dictionary<string, string> _RestrictedValues;
		private bool _RestrictedValuesHasValue;
		
		/// <summary>
		/// A map of restricted values to their formatted form.
		/// </summary>
		public Dictionary<string, string> RestrictedValues
		{
			get
			{
				return _RestrictedValues;
			}
			set
			{
				_RestrictedValues = value;
				_RestrictedValuesHasValue = true;
			}
		}
		
		/// <summary>
		/// Determines if the <see cref="RestrictedValues"/> has been set to a value.
		/// </summary>
		public bool RestrictedValuesHasValue
		{
			get
			{
				return _RestrictedValuesHasValue;
			}
		}
		
		/// <summary>
		/// A hook that allows subclasses to add members from this data contract in addition
		/// to the base members from <see cref="PELMEDEX.WebServices.Core.DataContractBase.AddMembers(JsonBuilder)"/>.
		/// The default implementation adds members with values set, and calls the base implementation.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members are written first so they precede this type's members in the output.
			base.AddMembers(builder);
			// A member is written only when its HasValue flag is true; with OmitWhenNull it is
			// also skipped when the value is null.
			builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
			builder.AddMember(_FriendlyNamePropertyName, _FriendlyName, _FriendlyNameHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
			builder.AddMember(_OverridePropertyName, _Override, _OverrideHasValue, JsonBuilderOptions.Default, JsonSerializedEnumConverters.Serialize);
			builder.AddMember(_DefaultValuePropertyName, _DefaultValue, _DefaultValueHasValue, JsonBuilderOptions.OmitWhenNull, JsonBuilder.SerializeString);
			builder.AddMember(_RestrictedValuesPropertyName, _RestrictedValues, _RestrictedValuesHasValue, JsonBuilderOptions.OmitWhenNull, dict0 => JsonBuilder.SerializeDictionary(dict0, JsonBuilder.SerializeString));
		}
		
		/// <summary>
		/// Creates an <see cref="ActionParameterDataContract"/> from a JSON string.
		/// </summary>
		public static new ActionParameterDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Creates an <see cref="ActionParameterDataContract"/> from a JSON object.
		/// </summary>
		public static new ActionParameterDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// A registered subtype factory wins over this type; a missing or unregistered "_type"
			// falls back to a plain instance of this class.
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ActionParameterDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new ActionParameterDataContract(json);
		}
		
		/// <summary>
		/// Registers a factory method for a specific type name.
		/// </summary>
		/// <param name="typeName">The value of the "_type" member for the wire format.</param>
		/// <param name="factory">The factory function that converts a JSON object into the C# type.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ActionParameterDataContract> factory)
		{
			// Assigning by index lets a later registration overwrite an earlier one instead of
			// throwing on a duplicate name.
			_SubtypeFactories[typeName] = factory;
		}
		
		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		public override string ToString()
		{
			// Unset members print as "<not set>" so they stay distinguishable from members set to
			// null, which print as empty.
			return String.Format("[ActionParameterDataContract: Name='{0}', FriendlyName='{1}', Override='{2}', DefaultValue='{3}', RestrictedValues='{4}']",
				(_NameHasValue ? Convert.ToString(_Name) : "<not set>"),
				(_FriendlyNameHasValue ? Convert.ToString(_FriendlyName) : "<not set>"),
				(_OverrideHasValue ? Convert.ToString(_Override) : "<not set>"),
				(_DefaultValueHasValue ? Convert.ToString(_DefaultValue) : "<not set>"),
				(_RestrictedValuesHasValue ? Convert.ToString(_RestrictedValues) : "<not set>"));
		}
	}
}
