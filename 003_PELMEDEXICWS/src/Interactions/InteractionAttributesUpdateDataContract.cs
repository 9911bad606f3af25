using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
	/// <summary>
	/// Represents InteractionAttributesUpdateDataContract object.
	/// </summary>
	public class InteractionAttributesUpdateDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		/// <summary>
		/// The wire name must match the key read in the JSON constructor and written in AddMembers;
		/// renaming only one side breaks round-tripping.
		/// </summary>
		private const string _AttributesPropertyName = "attributes";
		private const string _AppendModePropertyName = "appendMode";

		#region Generated Properties
		private global::System.Collections.Generic.Dictionary<string, string> _Attributes;
		/// <summary>
		/// Tracks whether Attributes was assigned at all, so an explicit null can be told apart
		/// from a value that was never set.
		/// </summary>
		private bool _AttributesHasValue;

		private AppendModeDataContract _AppendMode;
		private bool _AppendModeHasValue;


		#endregion Generated Properties

		#region Generated Constructors
		/// <summary>
		/// Initializes a new instance of the InteractionAttributesUpdateDataContract class.
		/// </summary>
		public InteractionAttributesUpdateDataContract()
		{
		}

		/// <summary>
		/// Initializes a new instance of the InteractionAttributesUpdateDataContract class.
		/// </summary>
		protected InteractionAttributesUpdateDataContract(global::System.Collections.Generic.IDictionary<String, Object> json) : base(json)
		{
			json.SetValue<global::System.Collections.Generic.Dictionary<string, string>>(_AttributesPropertyName, v => Attributes = v, o0 => JsonConverters.ToDictionary<string>(o0, JsonConverters.ToString), JsonBuilderOptions.Required, "InteractionAttributesUpdateDataContract");
			json.SetValue<AppendModeDataContract>(_AppendModePropertyName, v => AppendMode = v, JsonSerializedEnumConverters.ToAppendModeDataContract, JsonBuilderOptions.Optional, "InteractionAttributesUpdateDataContract");
		}

		#endregion Generated Constructors

		#region Generated Properties
		/// <summary>
		/// Gets and sets the Attributes property.
		/// </summary>
		public global::System.Collections.Generic.Dictionary<string, string> Attributes
		{
			get
			{
				return _Attributes;
			}

			set
			{
				_Attributes = value;
				// Any assignment, including null, marks the property as set, so AddMembers will
				// then emit it.
				_AttributesHasValue = true;
			}
		}

		/// <summary>
		/// Indicates if the Attributes property has been set.
		/// </summary>
		public bool AttributesHasValue
		{
			get
			{
				return _AttributesHasValue;
			}
		}
		/// <summary>
		/// Gets and sets the AppendMode property.
		/// </summary>
		public AppendModeDataContract AppendMode
		{
			get
			{
				return _AppendMode;
			}

			set
			{
				_AppendMode = value;
				_AppendModeHasValue = true;
			}
		}

		/// <summary>
		/// Indicates if the AppendMode property has been set.
		/// </summary>
		public bool AppendModeHasValue
		{
			get
			{
				return _AppendModeHasValue;
			}
		}

		#endregion Generated Properties

		#region Generated Methods
		/// <summary>
		/// Adds fields to the JsonBuilder.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// The HasValue flag decides whether the member is written; an unset property is left
			// out of the JSON rather than written as null.
			builder.AddMember<global::System.Collections.Generic.Dictionary<string, string>>(_AttributesPropertyName, _Attributes, _AttributesHasValue, JsonBuilderOptions.Required, dict0 => JsonBuilder.SerializeDictionary<string>(dict0, JsonBuilder.SerializeString));
			// AppendMode is written with JsonBuilderOptions.Optional, unlike the other members here, and is read back
			// in the constructor with the same option.
			builder.AddMember<AppendModeDataContract>(_AppendModePropertyName, _AppendMode, _AppendModeHasValue, JsonBuilderOptions.Optional, JsonSerializedEnumConverters.Serialize);
		}

		/// <summary>
		/// Creates the InteractionAttributesUpdateDataContract object from a json string.
		/// </summary>
		public static InteractionAttributesUpdateDataContract CreateFromJson(global::System.String json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the specified JSON value to an instance of this type.
		/// </summary>
		public static new InteractionAttributesUpdateDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			var internalTypeName = json.GetTypeNameOrNull();

			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionAttributesUpdateDataContract> factory;

			// A null or unregistered type name falls back to this class, so parsing never fails
			// just because the type name is unknown.
			if (internalTypeName != null && _SubtypeFactories.TryGetValue(internalTypeName, out factory))
				return factory(json);
			else
				return new InteractionAttributesUpdateDataContract(json);
		}

		/// <summary>
		/// Starts empty; entries exist only after RegisterSubtype is called, and a later
		/// registration for the same name replaces the earlier one.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionAttributesUpdateDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionAttributesUpdateDataContract>>();
		/// <summary>
		/// Sets the factory function to use when constructing a subtype via FromJson. For internal use.
		/// </summary>
		public static new void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InteractionAttributesUpdateDataContract> factory)
		{
			// Only this class's table is updated; DataContractBase is not told about the subtype.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns the string representation of the current object.
		/// </summary>
		public override string ToString()
		{
			// Unset members print as "<not set>" so they can be told apart from ones set to null.
			return string.Format("[InteractionAttributesUpdateDataContract: Attributes='{0}', AppendMode='{1}']", _AttributesHasValue ? global::System.Convert.ToString(_Attributes) : "<not set>", _AppendModeHasValue ? global::System.Convert.ToString(_AppendMode) : "<not set>");
		}

		#endregion Generated Methods

	}
} //PELMEDEX.ICWS.Interactions
