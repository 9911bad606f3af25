/*
 * Describes a client configuration template with an ID, creation and last-modified dates, custom
 * attributes, notes and an access control group assignment, and converts it to and from JSON. All
 * six members are NullableAndOptional, and each pairs a backing field with a HasValue flag that
 * its setter raises. The dictionary constructor reads the members through those setters.
 * AddMembers writes them back in the same order with their flags, after the base class's members.
 * ConvertFromJson lets a factory registered under the JSON's type name build the object instead of
 * this class.
 */
#pragma warning disable 1591

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
	public partial class ClientConfigurationTemplateDataContract
		: PELMEDEX.WebServices.Core.DataContractBase
		, IStandardProperties
	{
		public ClientConfigurationTemplateDataContract()
			: base()
		{
		}
	
		/// <summary>
		/// Each SetValue call names its JSON key, a setter lambda, a converter and this class's
		/// name. The base constructor runs first, so base members are read before these six.
		/// </summary>
		protected ClientConfigurationTemplateDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
			: base(json)
		{
            // ConfigurationId and AccessControlGroupAssignment both convert through
            // ConfigurationIdDataContract.ConvertFromJson, so each can itself route to a
            // registered subtype.
            json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, o => o.ToObject(ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.NullableAndOptional, "ClientConfigurationTemplateDataContract"); // ClientConfigurationTemplateDataContract
			// The dates go through ToNullableDateTime into DateTime? fields, and AddMembers writes
			// them back with SerializeDateTime.
			json.SetValue(_CreatedDatePropertyName, v => CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.NullableAndOptional, "ClientConfigurationTemplateDataContract"); // ClientConfigurationTemplateDataContract
            // Each element of "customAttributes" is built separately by
            // CustomAttributeDataContract.ConvertFromJson into a new list.
            json.SetValue(_CustomAttributesPropertyName, v => CustomAttributes = v, o => o.ToList(o0 => o0.ToObject(CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.NullableAndOptional, "ClientConfigurationTemplateDataContract"); // ClientConfigurationTemplateDataContract
			json.SetValue(_LastModifiedDatePropertyName, v => LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.NullableAndOptional, "ClientConfigurationTemplateDataContract"); // ClientConfigurationTemplateDataContract
			// Notes is read with JsonConverters.ToString and written with SerializeString, the
			// same pairing the message class uses for removed entries.
			json.SetValue(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.NullableAndOptional, "ClientConfigurationTemplateDataContract"); // ClientConfigurationTemplateDataContract
			json.SetValue(_AccessControlGroupAssignmentPropertyName, v => AccessControlGroupAssignment = v, o => o.ToObject(ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.NullableAndOptional, "ClientConfigurationTemplateDataContract"); // ClientConfigurationTemplateDataContract
		}
	
		#region Properties
		
		public ConfigurationIdDataContract ConfigurationId
		{
			get { return _ConfigurationId; }
			set
			{
				_ConfigurationId = value;
				_ConfigurationIdHasValue = true;
			}
		}
	
		public bool ConfigurationIdHasValue
		{
			get { return _ConfigurationIdHasValue; }
		}
		
		/// <summary>
		/// A DateTime? lets CreatedDate hold null while CreatedDateHasValue is true, which differs
		/// from never having been set.
		/// </summary>
		public global::System.Nullable<global::System.DateTime> CreatedDate
		{
			get { return _CreatedDate; }
			set
			{
				_CreatedDate = value;
				_CreatedDateHasValue = true;
			}
		}
	
		public bool CreatedDateHasValue
		{
			get { return _CreatedDateHasValue; }
		}
		
		public global::System.Collections.Generic.List<CustomAttributeDataContract> CustomAttributes
		{
			get { return _CustomAttributes; }
			set
			{
				_CustomAttributes = value;
				_CustomAttributesHasValue = true;
			}
		}
	
		public bool CustomAttributesHasValue
		{
			get { return _CustomAttributesHasValue; }
		}
		
		public global::System.Nullable<global::System.DateTime> LastModifiedDate
		{
			get { return _LastModifiedDate; }
			set
			{
				_LastModifiedDate = value;
				_LastModifiedDateHasValue = true;
			}
		}
	
		public bool LastModifiedDateHasValue
		{
			get { return _LastModifiedDateHasValue; }
		}
		
		public string Notes
		{
			get { return _Notes; }
			set
			{
				_Notes = value;
				_NotesHasValue = true;
			}
		}
	
		public bool NotesHasValue
		{
			get { return _NotesHasValue; }
		}
		
		/// <summary>
		/// Uses the same type as ConfigurationId but a separate key, field and flag, so setting one
		/// leaves the other's flag untouched.
		/// </summary>
		public ConfigurationIdDataContract AccessControlGroupAssignment
		{
			get { return _AccessControlGroupAssignment; }
			set
			{
				_AccessControlGroupAssignment = value;
				_AccessControlGroupAssignmentHasValue = true;
			}
		}
	
		public bool AccessControlGroupAssignmentHasValue
		{
			get { return _AccessControlGroupAssignmentHasValue; }
		}
		
		#endregion
	
		#region Core Implementation
        	
		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
            base.AddMembers(builder);
            // The members are listed in the order the constructor reads them. A new member needs a
            // matching constant, field, flag, SetValue call, AddMember call and ToString entry.
            builder
			.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.NullableAndOptional, JsonBuilder.SerializeDataContract)
			.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.NullableAndOptional, JsonBuilder.SerializeDateTime)
			.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.NullableAndOptional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract))
			.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.NullableAndOptional, JsonBuilder.SerializeDateTime)
			.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.NullableAndOptional, JsonBuilder.SerializeString)
			.AddMember(_AccessControlGroupAssignmentPropertyName, _AccessControlGroupAssignment, _AccessControlGroupAssignmentHasValue, JsonBuilderOptions.NullableAndOptional, JsonBuilder.SerializeDataContract)
			;
		}

		/// <summary>
		/// Parses the text with JsonParser.ParseObject and then follows the same type-name dispatch
		/// as ConvertFromJson.
		/// </summary>
		public static ClientConfigurationTemplateDataContract CreateFromJson(string json)
		{
			return ClientConfigurationTemplateDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}
	
		public static ClientConfigurationTemplateDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			// The type name comes from the dictionary itself, so a registered subtype can take
			// over even when the caller asked for this class.
			string typeName = json.GetTypeNameOrNull();
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ClientConfigurationTemplateDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			else
			{
				return new ClientConfigurationTemplateDataContract(json);
			}
		}
		
		/// <summary>
		/// Unlike the message class, this registers only in this class's own table and passes
		/// nothing up to DataContractBase.
		/// </summary>
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ClientConfigurationTemplateDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
	
		public override string ToString()
		{
			// Arguments {1} through {6} follow property order. For example, a template with only
			// Notes = "x" assigned prints Notes='x', and the other five print '<not set>'.
			return string.Format("[{0}: " +
				"ConfigurationId='{1}'" +
				", CreatedDate='{2}'" +
				", CustomAttributes='{3}'" +
				", LastModifiedDate='{4}'" +
				", Notes='{5}'" +
				", AccessControlGroupAssignment='{6}'" +
				"]",
				"ClientConfigurationTemplateDataContract",
				_ConfigurationIdHasValue ? global::System.Convert.ToString(_ConfigurationId) : "<not set>",
				_CreatedDateHasValue ? global::System.Convert.ToString(_CreatedDate) : "<not set>",
				_CustomAttributesHasValue ? global::System.Convert.ToString(_CustomAttributes) : "<not set>",
				_LastModifiedDateHasValue ? global::System.Convert.ToString(_LastModifiedDate) : "<not set>",
				_NotesHasValue ? global::System.Convert.ToString(_Notes) : "<not set>",
				_AccessControlGroupAssignmentHasValue ? global::System.Convert.ToString(_AccessControlGroupAssignment) : "<not set>"
			);
		}
		
		#endregion
	
		private const string _ConfigurationIdPropertyName = "configurationId";
		private const string _CreatedDatePropertyName = "createdDate";
		private const string _CustomAttributesPropertyName = "customAttributes";
		private const string _LastModifiedDatePropertyName = "lastModifiedDate";
		private const string _NotesPropertyName = "notes";
		private const string _AccessControlGroupAssignmentPropertyName = "accessControlGroupAssignment";
		/// <summary>
		/// The table is static, so a registration made anywhere applies to every later
		/// ConvertFromJson call on this class.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ClientConfigurationTemplateDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ClientConfigurationTemplateDataContract>>();
	
		/// <summary>
		/// Each field is read or written only through its property, which keeps the paired HasValue
		/// flag in step with the assignment.
		/// </summary>
		private ConfigurationIdDataContract _ConfigurationId;
		private bool _ConfigurationIdHasValue;
		private global::System.Nullable<global::System.DateTime> _CreatedDate;
		private bool _CreatedDateHasValue;
		private global::System.Collections.Generic.List<CustomAttributeDataContract> _CustomAttributes;
		private bool _CustomAttributesHasValue;
		private global::System.Nullable<global::System.DateTime> _LastModifiedDate;
		private bool _LastModifiedDateHasValue;
		private string _Notes;
		private bool _NotesHasValue;
		private ConfigurationIdDataContract _AccessControlGroupAssignment;
		private bool _AccessControlGroupAssignmentHasValue;
	}
}
#pragma warning restore 1591
