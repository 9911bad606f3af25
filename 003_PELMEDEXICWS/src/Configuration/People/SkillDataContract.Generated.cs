/*
 * Converts the JSON for a skill to and from typed properties: its configuration id, created and
 * last-modified dates, custom attributes, notes, access control group assignment, and user and
 * workgroup assignment lists. Each property is paired with a has-value flag that its setter
 * raises, and AddMembers hands that flag to the builder beside the value. Parsing runs
 * CreateFromJson, then ConvertFromJson, which consults a static registry of subtype factories
 * keyed by type name before falling back to the protected constructor. Nested objects and list
 * items are converted by the ConvertFromJson of their own contract types.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Configuration.People
{
	public class SkillDataContract : DataContractBase, IStandardProperties
	{
		private const string _ConfigurationIdPropertyName = "configurationId";
		private const string _CreatedDatePropertyName = "createdDate";
		private const string _CustomAttributesPropertyName = "customAttributes";
		private const string _LastModifiedDatePropertyName = "lastModifiedDate";
		private const string _NotesPropertyName = "notes";
		private const string _AccessControlGroupAssignmentPropertyName = "accessControlGroupAssignment";
		private const string _UserAssignmentsPropertyName = "userAssignments";
		private const string _WorkgroupAssignmentsPropertyName = "workgroupAssignments";
		public SkillDataContract()
		{
		}
		/// <summary>
		/// The base constructor runs first, so base-class members are read from the same dictionary
		/// before these eight.
		/// </summary>
		protected SkillDataContract (IDictionary<string, object> json) : base(json)
		{
			// Every lambda below assigns through the public property, so each value stored while
			// parsing also raises its matching HasValue flag.
			json.SetValue(_ConfigurationIdPropertyName, v => this.ConfigurationId = v, o0 => JsonConverters.ToObject(o0, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Default, "SkillDataContract");
			// Both dates use the nullable converter, so the properties are DateTime? and can hold
			// null while their flag is still true.
			json.SetValue(_CreatedDatePropertyName, v => this.CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Default, "SkillDataContract");
			json.SetValue(_CustomAttributesPropertyName, v => this.CustomAttributes = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.Default, "SkillDataContract");
			json.SetValue(_LastModifiedDatePropertyName, v => this.LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Default, "SkillDataContract");
			json.SetValue(_NotesPropertyName, v => this.Notes = v, JsonConverters.ToString, JsonBuilderOptions.Default, "SkillDataContract");
			// This uses the same ConfigurationIdDataContract converter as ConfigurationId, so the
			// assignment is held as an id object rather than an embedded group.
			json.SetValue(_AccessControlGroupAssignmentPropertyName, v => this.AccessControlGroupAssignment = v, o0 => JsonConverters.ToObject(o0, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Default, "SkillDataContract");
			// User and workgroup assignments share SkillSettingDataContract as their element type,
			// and each element goes through that type's ConvertFromJson, which can pick a
			// registered subtype of its own.
			json.SetValue(_UserAssignmentsPropertyName, v => this.UserAssignments = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, SkillSettingDataContract.ConvertFromJson)), JsonBuilderOptions.Default, "SkillDataContract");
			json.SetValue(_WorkgroupAssignmentsPropertyName, v => this.WorkgroupAssignments = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, SkillSettingDataContract.ConvertFromJson)), JsonBuilderOptions.Default, "SkillDataContract");
		}
		private ConfigurationIdDataContract _ConfigurationId;
		public ConfigurationIdDataContract ConfigurationId
		{
			get
			{
				return _ConfigurationId;
			}
			set
			{
				_ConfigurationId = value;
				// The flag is only ever set to true, so assigning null later still leaves
				// ConfigurationIdHasValue true.
				_ConfigurationIdHasValue = true;
			}
		}
		/// <summary>
		/// Defaults to false, so a contract built with the public constructor reports every
		/// property as unset until it is assigned.
		/// </summary>
		private bool _ConfigurationIdHasValue;
		public bool ConfigurationIdHasValue
		{
			get
			{
				return _ConfigurationIdHasValue;
			}
		}
		private DateTime? _CreatedDate;
		public DateTime? CreatedDate
		{
			get
			{
				return _CreatedDate;
			}
			set
			{
				_CreatedDate = value;
				_CreatedDateHasValue = true;
			}
		}
		private bool _CreatedDateHasValue;
		public bool CreatedDateHasValue
		{
			get
			{
				return _CreatedDateHasValue;
			}
		}
		private List<CustomAttributeDataContract> _CustomAttributes;
		public List<CustomAttributeDataContract> CustomAttributes
		{
			get
			{
				return _CustomAttributes;
			}
			set
			{
				_CustomAttributes = value;
				_CustomAttributesHasValue = true;
			}
		}
		private bool _CustomAttributesHasValue;
		public bool CustomAttributesHasValue
		{
			get
			{
				return _CustomAttributesHasValue;
			}
		}
		private DateTime? _LastModifiedDate;
		public DateTime? LastModifiedDate
		{
			get
			{
				return _LastModifiedDate;
			}
			set
			{
				_LastModifiedDate = value;
				_LastModifiedDateHasValue = true;
			}
		}
		private bool _LastModifiedDateHasValue;
		public bool LastModifiedDateHasValue
		{
			get
			{
				return _LastModifiedDateHasValue;
			}
		}
		private string _Notes;
		public string Notes
		{
			get
			{
				return _Notes;
			}
			set
			{
				_Notes = value;
				// Assigning null or an empty string both count as set; only a property that was
				// never assigned keeps its flag false.
				_NotesHasValue = true;
			}
		}
		private bool _NotesHasValue;
		public bool NotesHasValue
		{
			get
			{
				return _NotesHasValue;
			}
		}
		private ConfigurationIdDataContract _AccessControlGroupAssignment;
		public ConfigurationIdDataContract AccessControlGroupAssignment
		{
			get
			{
				return _AccessControlGroupAssignment;
			}
			set
			{
				_AccessControlGroupAssignment = value;
				_AccessControlGroupAssignmentHasValue = true;
			}
		}
		private bool _AccessControlGroupAssignmentHasValue;
		public bool AccessControlGroupAssignmentHasValue
		{
			get
			{
				return _AccessControlGroupAssignmentHasValue;
			}
		}
		private List<SkillSettingDataContract> _UserAssignments;
		public List<SkillSettingDataContract> UserAssignments
		{
			get
			{
				return _UserAssignments;
			}
			set
			{
				_UserAssignments = value;
				_UserAssignmentsHasValue = true;
			}
		}
		private bool _UserAssignmentsHasValue;
		public bool UserAssignmentsHasValue
		{
			get
			{
				return _UserAssignmentsHasValue;
			}
		}
		private List<SkillSettingDataContract> _WorkgroupAssignments;
		public List<SkillSettingDataContract> WorkgroupAssignments
		{
			get
			{
				return _WorkgroupAssignments;
			}
			set
			{
				_WorkgroupAssignments = value;
				// Replacing the list raises the flag, but adding items to the list returned by the
				// getter goes through no setter and leaves the flag as it was.
				_WorkgroupAssignmentsHasValue = true;
			}
		}
		private bool _WorkgroupAssignmentsHasValue;
		public bool WorkgroupAssignmentsHasValue
		{
			get
			{
				return _WorkgroupAssignmentsHasValue;
			}
		}
		/// <summary>
		/// Base members go to the builder before this class's, and each call passes the value, its
		/// flag and a serializer matched to the property's type.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Single nested contracts use SerializeDataContract directly, while the list
			// properties below wrap it in SerializeList so each element is written the same way.
			builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDateTime);
			builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDateTime);
			builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
			builder.AddMember(_AccessControlGroupAssignmentPropertyName, _AccessControlGroupAssignment, _AccessControlGroupAssignmentHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_UserAssignmentsPropertyName, _UserAssignments, _UserAssignmentsHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_WorkgroupAssignmentsPropertyName, _WorkgroupAssignments, _WorkgroupAssignmentsHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}
		/// <summary>
		/// Parses the text to a dictionary first, then shares the subtype lookup in
		/// ConvertFromJson, so both entry points yield the same type for the same input.
		/// </summary>
		public static SkillDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		public static SkillDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, SkillDataContract> factory;
			// For example, after RegisterSubtype("x", f), an object whose type name reads "x" is
			// built by f, and any other name builds a plain SkillDataContract.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				return factory(json);
			}
			return new SkillDataContract(json);
		}
		/// <summary>
		/// The indexer overwrites any earlier factory under the same name, so the last registration
		/// wins, and a null name throws ArgumentNullException from Dictionary.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SkillDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		/// <summary>
		/// The registry is static, so it is shared by every caller in the process for the whole
		/// life of the type.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, SkillDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SkillDataContract>>();
		public override string ToString()
		{
			// Unset properties print as <not set>, and lists print their type name rather than
			// their items, because List does not override ToString.
			return String.Format("[SkillDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', AccessControlGroupAssignment='{5}', UserAssignments='{6}', WorkgroupAssignments='{7}']", (_ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>"), (_CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>"), (_CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>"), (_LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>"), (_NotesHasValue ? Convert.ToString(_Notes) : "<not set>"), (_AccessControlGroupAssignmentHasValue ? Convert.ToString(_AccessControlGroupAssignment) : "<not set>"), (_UserAssignmentsHasValue ? Convert.ToString(_UserAssignments) : "<not set>"), (_WorkgroupAssignmentsHasValue ? Convert.ToString(_WorkgroupAssignments) : "<not set>"));
		}
	}
}
