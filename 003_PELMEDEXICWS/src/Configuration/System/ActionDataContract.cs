/*
 * Holds one configuration object with its standard properties plus an action type and a URL
 * action, and converts it to and from JSON. Each value sits in a field paired with a boolean flag,
 * and the setter sets that flag, so "never assigned" stays apart from "assigned null". The JSON
 * constructor fills the properties through their setters, and AddMembers writes them back, handing
 * each flag to the builder. CreateFromJson parses text and hands the dictionary to
 * ConvertFromJson, which can pick a registered subtype factory before falling back to this class's
 * constructor.
 */
namespace PELMEDEX.ICWS.Configuration.System
{
	using global::System;
	using global::System.Diagnostics;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;
	
	/// <summary>
	/// Adds ActionType and UrlAction to the same five standard members, and to the same
	/// flag-per-member pattern, that the other configuration contracts use.
	/// </summary>
	public class ActionDataContract : DataContractBase, IStandardProperties
	{
		/// <summary>
		/// These names are used both when reading in the constructor and when writing in
		/// AddMembers, so renaming one changes the JSON member name in both directions at once.
		/// </summary>
		private const string _ConfigurationIdPropertyName = "configurationId";
		private const string _CreatedDatePropertyName = "createdDate";
		private const string _CustomAttributesPropertyName = "customAttributes";
		private const string _LastModifiedDatePropertyName = "lastModifiedDate";
		private const string _NotesPropertyName = "notes";
		private const string _ActionTypePropertyName = "actionType";
		private const string _UrlActionPropertyName = "urlAction";
		
		
		
		/// <summary>
		/// Each flag starts false and is only ever set to true by the matching property setter;
		/// nothing here resets it.
		/// </summary>
		private ConfigurationIdDataContract _ConfigurationId;
		private bool _ConfigurationIdHasValue;
		private DateTime? _CreatedDate;
		private bool _CreatedDateHasValue;
		private List<CustomAttributeDataContract> _CustomAttributes;
		private bool _CustomAttributesHasValue;
		private DateTime? _LastModifiedDate;
		private bool _LastModifiedDateHasValue;
		private string _Notes;
		private bool _NotesHasValue;
		private ActionTypeDataContract _ActionType;
		private bool _ActionTypeHasValue;
		private UrlActionDataContract _UrlAction;
		private bool _UrlActionHasValue;

		/// <summary>
		/// Initializes an instance of the ActionDataContract class.
		/// </summary>
		public ActionDataContract()
			: base()
		{

		}
		
		/// <summary>
		/// Initializes an instance of the ActionDataContract class.
		/// </summary>
		/// <param name="json">Untyped dictionary object to copy.</param>
		protected ActionDataContract(IDictionary<string, object> json) : base(json)
		{
			// Every setter lambda assigns through the public property rather than the field, so
			// each value the lambda stores also marks its HasValue flag. The last argument names
			// this class for the extension method's own use.
			json.SetValue<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, (v) => this.ConfigurationId = v, o0 => JsonConverters.ToObject(o0, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.NullIfNot, "ActionDataContract");
			json.SetValue<DateTime?>(_CreatedDatePropertyName, (v) => this.CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.NullIfNot, "ActionDataContract");
			json.SetValue<List<CustomAttributeDataContract>>(_CustomAttributesPropertyName, (v) => this.CustomAttributes = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.NullIfNot, "ActionDataContract");
			json.SetValue<DateTime?>(_LastModifiedDatePropertyName, (v) => this.LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.NullIfNot, "ActionDataContract");
			json.SetValue<string>(_NotesPropertyName, (v) => this.Notes = v, JsonConverters.ToString, JsonBuilderOptions.NullIfNot, "ActionDataContract");
			// ActionType goes through the enum converter in JsonSerializedEnumConverters rather
			// than JsonConverters.ToObject, matching the JsonSerializedEnumConverters.Serialize
			// call used when writing it back.
			json.SetValue<ActionTypeDataContract>(_ActionTypePropertyName, (v) => this.ActionType = v, JsonSerializedEnumConverters.ToActionTypeDataContract, JsonBuilderOptions.NullIfNot, "ActionDataContract");
			// The nested object is built through UrlActionDataContract.ConvertFromJson, the same
			// static entry point callers use for that class directly.
			json.SetValue<UrlActionDataContract>(_UrlActionPropertyName, (v) => this.UrlAction = v, o0 => JsonConverters.ToObject(o0, UrlActionDataContract.ConvertFromJson), JsonBuilderOptions.NullIfNot, "ActionDataContract");
		}

		public ConfigurationIdDataContract ConfigurationId
		{
			get
			{
				return this._ConfigurationId;
			}
			set
			{
				this._ConfigurationId = value;
				// The flag is set even when value is null, so assigning null still counts as set;
				// ToString then prints the null instead of "<not set>".
				this._ConfigurationIdHasValue = true;
			}
		}

		public bool ConfigurationIdHasValue
		{
			get
			{
				return this._ConfigurationIdHasValue;
			}
		}
		
		/// <summary>
		/// Gets the time the configuration object was created. (Read only.)
		/// </summary>
		/// <remarks>
		/// Read only.
		/// </remarks>
		public DateTime? CreatedDate
		{
			get
			{
				return this._CreatedDate;
			}
			set
			{
				this._CreatedDate = value;
				this._CreatedDateHasValue = true;
			}
		}

		public bool CreatedDateHasValue
		{
			get
			{
				return this._CreatedDateHasValue;
			}
		}

		public List<CustomAttributeDataContract> CustomAttributes
		{
			get
			{
				return this._CustomAttributes;
			}
			set
			{
				this._CustomAttributes = value;
				this._CustomAttributesHasValue = true;
			}
		}

		public bool CustomAttributesHasValue
		{
			get
			{
				return this._CustomAttributesHasValue;
			}
		}
		
		/// <summary>
		/// Gets the time the configuration object was last modified. (Read only.)
		/// </summary>
		/// <remarks>
		/// Read only.
		/// </remarks>
		public DateTime? LastModifiedDate
		{
			get
			{
				return this._LastModifiedDate;
			}
			set
			{
				this._LastModifiedDate = value;
				this._LastModifiedDateHasValue = true;
			}
		}

		public bool LastModifiedDateHasValue
		{
			get
			{
				return this._LastModifiedDateHasValue;
			}
		}
		
		/// <summary>
		/// Gets a comment about the configuration object.
		/// </summary>
		/// <remarks>
		/// Writable only on create.
		/// </remarks>
		public string Notes
		{
			get
			{
				return this._Notes;
			}
			set
			{
				this._Notes = value;
				this._NotesHasValue = true;
			}
		}

		public bool NotesHasValue
		{
			get
			{
				return this._NotesHasValue;
			}
		}

		/// <summary>
		/// Follows the same flag rule as the standard properties: any assignment, including the
		/// type's default value, makes ActionTypeHasValue true.
		/// </summary>
		public ActionTypeDataContract ActionType
		{
			get
			{
				return this._ActionType;
			}
			set
			{
				this._ActionType = value;
				this._ActionTypeHasValue = true;
			}
		}

		public bool ActionTypeHasValue
		{
			get
			{
				return this._ActionTypeHasValue;
			}
		}

		public UrlActionDataContract UrlAction
		{
			get
			{
				return this._UrlAction;
			}
			set
			{
				this._UrlAction = value;
				this._UrlActionHasValue = true;
			}
		}

		public bool UrlActionHasValue
		{
			get
			{
				return this._UrlActionHasValue;
			}
		}
		
		/// <summary>
		/// Adds members to the JSON object that is created during the serialization process.
		/// </summary>
		/// <param name="builder">JsonBuilder instance to add members to.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			// The base class adds its members first, and this class's seven members follow in the
			// order of the calls below.
			base.AddMembers(builder);
			// Each call passes both the field and its flag, so the builder receives whether the
			// property was ever assigned and not only its current value.
			builder.AddMember<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, this._ConfigurationId, this._ConfigurationIdHasValue, JsonBuilderOptions.NullIfNot, JsonBuilder.SerializeDataContract);
			builder.AddMember<DateTime?>(_CreatedDatePropertyName, this._CreatedDate, this._CreatedDateHasValue, JsonBuilderOptions.NullIfNot, JsonBuilder.SerializeDateTime);
			builder.AddMember<List<CustomAttributeDataContract>>(_CustomAttributesPropertyName, this._CustomAttributes, this._CustomAttributesHasValue, JsonBuilderOptions.NullIfNot, list0 => JsonBuilder.SerializeList<CustomAttributeDataContract>(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember<DateTime?>(_LastModifiedDatePropertyName, this._LastModifiedDate, this._LastModifiedDateHasValue, JsonBuilderOptions.NullIfNot, JsonBuilder.SerializeDateTime);
			builder.AddMember<string>(_NotesPropertyName, this._Notes, this._NotesHasValue, JsonBuilderOptions.NullIfNot, JsonBuilder.SerializeString);
			builder.AddMember<ActionTypeDataContract>(_ActionTypePropertyName, this._ActionType, this._ActionTypeHasValue, JsonBuilderOptions.NullIfNot, JsonSerializedEnumConverters.Serialize);
			builder.AddMember<UrlActionDataContract>(_UrlActionPropertyName, this._UrlAction, this._UrlActionHasValue, JsonBuilderOptions.NullIfNot, JsonBuilder.SerializeDataContract);
		}
		
		/// <summary>
		/// Creates an instance of the ActionDataContract class.
		/// </summary>
		/// <param name="json">JSON object that represents an ActionDataContract object.</param>
		/// <returns>ActionDataContract instance.</returns>
		public static new ActionDataContract CreateFromJson(string json)
		{
			// Declared with new, so it hides the base static method; calling it on this class
			// returns an ActionDataContract or a registered subtype instead of the base type.
			return ActionDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Creates an instance of the ActionDataContract class.
		/// </summary>
		/// <param name="json">Untyped object that represents an ActionDataContract object.</param>
		/// <returns>ActionDataContract instance.</returns>
		public static ActionDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// For example, after RegisterSubtype("someType", f), a dictionary whose type name is
			// "someType" returns f(json). A null type name, or one with no registration, builds a
			// plain ActionDataContract.
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ActionDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new ActionDataContract(json);
		}
		
		/// <summary>
		/// This static registry belongs to this class alone, since each contract class declares its
		/// own field. It is shared by every caller in the process, so a registration affects only
		/// ConvertFromJson calls made after it.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, ActionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ActionDataContract>>();
		
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ActionDataContract> factory)
		{
			// The indexer assignment replaces any factory already stored under the same name
			// rather than throwing, so the last registration for a name wins.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Gets a string representation of the instance.
		/// </summary>
		/// <returns>A formatted string that represents the instance.</returns>
		public override string ToString()
		{
			// Only unset members print "<not set>". A member that was set to null goes through
			// Convert.ToString and shows empty quotes; for example, Notes = null renders as
			// Notes=''.
			return string.Format(
				"[ActionDataContract: " + 
					@"ConfigurationId='{0}', " + 
					@"CreatedDate='{1}', " + 
					@"CustomAttributes='{2}', " + 
					@"LastModifiedDate='{3}', " + 
					@"Notes='{4}', " + 
					@"ActionType='{5}', " + 
					@"UrlAction='{6}'" + 
				"]",
				_ConfigurationIdHasValue ? Convert.ToString(this._ConfigurationId) : "<not set>", // 0
				_CreatedDateHasValue ? Convert.ToString(this._CreatedDate) : "<not set>", // 1
				_CustomAttributesHasValue ? Convert.ToString(this._CustomAttributes) : "<not set>", // 2
				_LastModifiedDateHasValue ? Convert.ToString(this._LastModifiedDate) : "<not set>", // 3
				_NotesHasValue ? Convert.ToString(this._Notes) : "<not set>", // 4
				_ActionTypeHasValue ? Convert.ToString(this._ActionType) : "<not set>", // 5
				_UrlActionHasValue ? Convert.ToString(this._UrlAction) : "<not set>" // 6
			);
		}
	}
}
