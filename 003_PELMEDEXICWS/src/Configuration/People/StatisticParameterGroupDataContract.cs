using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Configuration.People {
	/// <summary>
	/// Configuration data structure representing a statistic parameter group. This configuration object groups related statistical data and defines parameters for categorized and averaged metrics that will be captured for a subset of CIC Skills.
	/// </summary>
	public class StatisticParameterGroupDataContract : PELMEDEX.WebServices.Core.DataContractBase, IStandardProperties {
		/// <summary>
		/// These keys are shared by the JSON constructor and AddMembers. Renaming one breaks
		/// reading and writing of existing payloads.
		/// </summary>
		private const string _ConfigurationIdPropertyName = "configurationId";
		private const string _CreatedDatePropertyName = "createdDate";
		private const string _CustomAttributesPropertyName = "customAttributes";
		private const string _LastModifiedDatePropertyName = "lastModifiedDate";
		private const string _NotesPropertyName = "notes";
		private const string _SkillCategoriesPropertyName = "skillCategories";

		/// <summary>
		/// Unlike the skills message, no type URN is stamped here, so a new instance serializes
		/// only the members set on it.
		/// </summary>
		public StatisticParameterGroupDataContract() {
		}

		/// <summary>
		/// Each present key goes through its setter and so marks HasValue. Absent keys stay unset,
		/// which lets a PATCH body built from a parsed object carry only what the server sent.
		/// </summary>
		protected StatisticParameterGroupDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json) {
			json.SetValue(_ConfigurationIdPropertyName, (v) => { ConfigurationId = v; }, (v0) => PELMEDEX.WebServices.Core.JsonConverters.ToObject<ConfigurationIdDataContract>(v0, ConfigurationIdDataContract.ConvertFromJson), PELMEDEX.WebServices.Core.JsonBuilderOptions.CollectionsOnlyIfPopulated, "StatisticParameterGroupDataContract");
			// Dates convert to nullable DateTime, so a null date in the payload still counts as
			// set with no value.
			json.SetValue(_CreatedDatePropertyName, (v) => { CreatedDate = v; }, PELMEDEX.WebServices.Core.JsonConverters.ToNullableDateTime, PELMEDEX.WebServices.Core.JsonBuilderOptions.CollectionsOnlyIfPopulated, "StatisticParameterGroupDataContract");
			json.SetValue(_CustomAttributesPropertyName, (v) => { CustomAttributes = v; }, (v0) => PELMEDEX.WebServices.Core.JsonConverters.ToList(v0, (v1) => PELMEDEX.WebServices.Core.JsonConverters.ToObject<CustomAttributeDataContract>(v1, CustomAttributeDataContract.ConvertFromJson)), PELMEDEX.WebServices.Core.JsonBuilderOptions.CollectionsOnlyIfPopulated, "StatisticParameterGroupDataContract");
			json.SetValue(_LastModifiedDatePropertyName, (v) => { LastModifiedDate = v; }, PELMEDEX.WebServices.Core.JsonConverters.ToNullableDateTime, PELMEDEX.WebServices.Core.JsonBuilderOptions.CollectionsOnlyIfPopulated, "StatisticParameterGroupDataContract");
			json.SetValue(_NotesPropertyName, (v) => { Notes = v; }, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.CollectionsOnlyIfPopulated, "StatisticParameterGroupDataContract");
			// Skill categories reuse ConfigurationIdDataContract and are converted per element,
			// the same way as the single ConfigurationId.
			json.SetValue(_SkillCategoriesPropertyName, (v) => { SkillCategories = v; }, (v0) => PELMEDEX.WebServices.Core.JsonConverters.ToList(v0, (v1) => PELMEDEX.WebServices.Core.JsonConverters.ToObject<ConfigurationIdDataContract>(v1, ConfigurationIdDataContract.ConvertFromJson)), PELMEDEX.WebServices.Core.JsonBuilderOptions.CollectionsOnlyIfPopulated, "StatisticParameterGroupDataContract");
		}

		/// <summary>
		/// The object identifier of this configuration object.
		/// </summary>
		public ConfigurationIdDataContract ConfigurationId {
			get {
				return _ConfigurationId;
			}
			// Setting any property, even to null or its current value, marks it for serialization.
			// There is no way to clear the flag once set.
			set {
				_ConfigurationId = value;
				_ConfigurationIdHasValue = true;
			}
		}
		private ConfigurationIdDataContract _ConfigurationId;
		private bool _ConfigurationIdHasValue;

		/// <summary>
		/// Indicates whether or not ConfigurationId has been set. This is useful for PATCH requests where only a single property needs to be changed.
		/// </summary>
		public bool ConfigurationIdHasValue {
			get {
				return _ConfigurationIdHasValue;
			}
		}

		/// <summary>
		/// The date time when the configuration object was created.
		/// </summary>
		public global::System.Nullable<global::System.DateTime> CreatedDate {
			get {
				return _CreatedDate;
			}
			set {
				_CreatedDate = value;
				_CreatedDateHasValue = true;
			}
		}
		private global::System.Nullable<global::System.DateTime> _CreatedDate;
		private bool _CreatedDateHasValue;

		/// <summary>
		/// Indicates whether or not CreatedDate has been set. This is useful for PATCH requests where only a single property needs to be changed.
		/// </summary>
		public bool CreatedDateHasValue {
			get {
				return _CreatedDateHasValue;
			}
		}

		/// <summary>
		/// Array of Custom Attribute objects related to this configuration object.
		///
		/// This configuration object provides for custom attributes as standard properties.
		/// </summary>
		public global::System.Collections.Generic.List<CustomAttributeDataContract> CustomAttributes {
			get {
				return _CustomAttributes;
			}
			set {
				_CustomAttributes = value;
				_CustomAttributesHasValue = true;
			}
		}
		private global::System.Collections.Generic.List<CustomAttributeDataContract> _CustomAttributes;
		private bool _CustomAttributesHasValue;

		/// <summary>
		/// Indicates whether or not CustomAttributes has been set. This is useful for PATCH requests where only a single property needs to be changed.
		/// </summary>
		public bool CustomAttributesHasValue {
			get {
				return _CustomAttributesHasValue;
			}
		}

		/// <summary>
		/// The date time of the last change to the configuration object.
		/// </summary>
		public global::System.Nullable<global::System.DateTime> LastModifiedDate {
			get {
				return _LastModifiedDate;
			}
			set {
				_LastModifiedDate = value;
				_LastModifiedDateHasValue = true;
			}
		}
		private global::System.Nullable<global::System.DateTime> _LastModifiedDate;
		private bool _LastModifiedDateHasValue;

		/// <summary>
		/// Indicates whether or not LastModifiedDate has been set. This is useful for PATCH requests where only a single property needs to be changed.
		/// </summary>
		public bool LastModifiedDateHasValue {
			get {
				return _LastModifiedDateHasValue;
			}
		}

		/// <summary>
		/// Notes, often used to describe environment-specific information, for this configuration object.
		/// </summary>
		public string Notes {
			get {
				return _Notes;
			}
			set {
				_Notes = value;
				_NotesHasValue = true;
			}
		}
		private string _Notes;
		private bool _NotesHasValue;

		/// <summary>
		/// Indicates whether or not Notes has been set. This is useful for PATCH requests where only a single property needs to be changed.
		/// </summary>
		public bool NotesHasValue {
			get {
				return _NotesHasValue;
			}
		}

		/// <summary>
		/// Array of object identifiers for skill categories relevant to these statistic parameters.
		///
		/// Only object identifiers will be present and only if the user has PELMEDEX Skills for Customer Care configured properly.
		///
		/// This is only used with PELMEDEX Skills for Customer Care.
		/// </summary>
		public global::System.Collections.Generic.List<ConfigurationIdDataContract> SkillCategories {
			get {
				return _SkillCategories;
			}
			set {
				_SkillCategories = value;
				_SkillCategoriesHasValue = true;
			}
		}
		private global::System.Collections.Generic.List<ConfigurationIdDataContract> _SkillCategories;
		private bool _SkillCategoriesHasValue;

		/// <summary>
		/// Indicates whether or not SkillCategories has been set. This is useful for PATCH requests where only a single property needs to be changed.
		/// </summary>
		public bool SkillCategoriesHasValue {
			get {
				return _SkillCategoriesHasValue;
			}
		}

		/// <summary>
		/// Members are emitted only when their HasValue flag is true, which keeps partial updates
		/// from overwriting fields the caller never touched. Order follows the base first, then the
		/// keys alphabetically.
		/// </summary>
		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder) {
			base.AddMembers(builder);
			builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.CollectionsOnlyIfPopulated, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract);
			// Both dates share SerializeDateTime, so their format matches what ToNullableDateTime
			// reads back.
			builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.CollectionsOnlyIfPopulated, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDateTime);
			builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.CollectionsOnlyIfPopulated, (list0) => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
			builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.CollectionsOnlyIfPopulated, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDateTime);
			builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.CollectionsOnlyIfPopulated, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember(_SkillCategoriesPropertyName, _SkillCategories, _SkillCategoriesHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.CollectionsOnlyIfPopulated, (list0) => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
		}

		public static StatisticParameterGroupDataContract CreateFromJson(string json) {
			return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}

		/// <summary>
		/// A registered type name selects its factory. Any other payload, including one without a
		/// type name, becomes this base class.
		/// </summary>
		public static StatisticParameterGroupDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
			string typeName;
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticParameterGroupDataContract> factory;
			if ((typeName = json.GetTypeNameOrNull()) != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			return new StatisticParameterGroupDataContract(json);
		}

		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticParameterGroupDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticParameterGroupDataContract>>();

		/// <summary>
		/// Unlike the skills message, registration stays local to this class because it derives
		/// directly from DataContractBase. A later call under the same name overwrites the earlier
		/// factory.
		/// </summary>
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticParameterGroupDataContract> factory) {
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Collections print as their type name through Convert.ToString. Unset members show
		/// "&lt;not set&gt;", so null and unassigned can be told apart.
		/// </summary>
		public override string ToString() {
			return string.Format("[StatisticParameterGroupDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', SkillCategories='{5}']", _ConfigurationIdHasValue ? global::System.Convert.ToString(_ConfigurationId) : "<not set>", _CreatedDateHasValue ? global::System.Convert.ToString(_CreatedDate) : "<not set>", _CustomAttributesHasValue ? global::System.Convert.ToString(_CustomAttributes) : "<not set>", _LastModifiedDateHasValue ? global::System.Convert.ToString(_LastModifiedDate) : "<not set>", _NotesHasValue ? global::System.Convert.ToString(_Notes) : "<not set>", _SkillCategoriesHasValue ? global::System.Convert.ToString(_SkillCategories) : "<not set>");
		}
	}

}
