/*
 * Carries one role's five standard configuration members to and from JSON. Reading goes through
 * ConvertFromJson: it checks "__type" against the subtypes registered in the static factory table,
 * and otherwise runs the protected constructor, which fills each present member through its
 * property. Each property setter also sets a HasValue flag. AddMembers writes only the flagged
 * members, so a record read from JSON is written back with the same members present, explicit
 * nulls included. Properties can only be set, never unset, so a member once assigned is always
 * written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People {
	/// <summary>
	/// Role record with the standard configuration properties, as read and written by RolesResource,
	/// RoleResource, RolesDataContract and RolesMessageDataContract. Every field tracks whether it
	/// was explicitly set, so only the assigned fields appear in the JSON.
	/// </summary>
	public class RoleDataContract : DataContractBase, IStandardProperties {
		#region Constructors

		public RoleDataContract() {
		}

		protected RoleDataContract(IDictionary<string, Object> json)
			: base(json) {
			// The base constructor has already read "__type". Each SetValue call below fires only
			// for a key that is present and assigns through the property, so a JSON null still
			// marks the member as set. Whether an absent key throws depends on how
			// JsonBuilderOptions.Default compares with Required.
			json.SetValue<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, v => ConfigurationId = v, j0 => j0.ToObject(ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Default, "RoleDataContract");
			json.SetValue<DateTime?>(_CreatedDatePropertyName, v => CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Default, "RoleDataContract");
			// Null for the whole list gives null. Otherwise each element goes through ToObject, so
			// null elements stay null and the rest become CustomAttributeDataContract instances.
			json.SetValue<List<CustomAttributeDataContract>>(_CustomAttributesPropertyName, v => CustomAttributes = v, j0 => j0.ToList(j1 => j1.ToObject(CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.Default, "RoleDataContract");
			json.SetValue<DateTime?>(_LastModifiedDatePropertyName, v => LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Default, "RoleDataContract");
			json.SetValue<String>(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.Default, "RoleDataContract");
		}

		/// <summary>
		/// The text must hold a JSON object, or ParseObject throws before any member is read.
		/// </summary>
		public static RoleDataContract CreateFromJson(String json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// A "__type" with no registered factory, or no "__type" at all, gives a plain
		/// RoleDataContract. The base still keeps the "__type" value, so it is written back
		/// unchanged.
		/// </summary>
		public static RoleDataContract ConvertFromJson(IDictionary<String, Object> json) {
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out var factory))
				return factory(json);

			return new RoleDataContract(json);
		}

		/// <summary>
		/// Registering the same name again replaces the earlier factory. The factory receives the
		/// whole parsed object.
		/// </summary>
		public static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, RoleDataContract> factory) {
			_SubtypeFactories[typeName] = factory;
		}

		#endregion

		#region Public Properties

		public ConfigurationIdDataContract ConfigurationId {
			get { return _ConfigurationId; }
			// Setting to null still sets the flag, so the member is written as null rather than
			// left out.
			set { _ConfigurationId = value; _ConfigurationIdHasValue = true; }
		}

		public bool ConfigurationIdHasValue {
			get { return _ConfigurationIdHasValue; }
		}

		public DateTime? CreatedDate {
			get { return _CreatedDate; }
			set { _CreatedDate = value; _CreatedDateHasValue = true; }
		}

		public bool CreatedDateHasValue {
			get { return _CreatedDateHasValue; }
		}

		public List<CustomAttributeDataContract> CustomAttributes {
			get { return _CustomAttributes; }
			set { _CustomAttributes = value; _CustomAttributesHasValue = true; }
		}

		public bool CustomAttributesHasValue {
			get { return _CustomAttributesHasValue; }
		}

		public DateTime? LastModifiedDate {
			get { return _LastModifiedDate; }
			set { _LastModifiedDate = value; _LastModifiedDateHasValue = true; }
		}

		public bool LastModifiedDateHasValue {
			get { return _LastModifiedDateHasValue; }
		}

		public String Notes {
			get { return _Notes; }
			set { _Notes = value; _NotesHasValue = true; }
		}

		public bool NotesHasValue {
			get { return _NotesHasValue; }
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// The base runs first, so "__type" leads when it is set, and the rest follow in a fixed
		/// order. A role with only Notes set to "x" gives {"notes":"x"}.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDateTime);
			// The list is passed to SerializeList only when it is non-null, since AddMember writes
			// null itself. Each item is then written by its own SerializeToJson.
			builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDateTime);
			builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
		}

		#endregion

		#region Private Properties

		private const String _ConfigurationIdPropertyName = "configurationId";
		private const String _CreatedDatePropertyName = "createdDate";
		private const String _CustomAttributesPropertyName = "customAttributes";
		private const String _LastModifiedDatePropertyName = "lastModifiedDate";
		private const String _NotesPropertyName = "notes";

		private ConfigurationIdDataContract _ConfigurationId;
		private Boolean _ConfigurationIdHasValue;
		private DateTime? _CreatedDate;
		private Boolean _CreatedDateHasValue;
		private List<CustomAttributeDataContract> _CustomAttributes;
		private Boolean _CustomAttributesHasValue;
		private DateTime? _LastModifiedDate;
		private Boolean _LastModifiedDateHasValue;
		private String _Notes;
		private Boolean _NotesHasValue;

		/// <summary>
		/// Static, so one table is shared by every call of ConvertFromJson for the life of the
		/// process.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, RoleDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, RoleDataContract>>();

		#endregion

		#region Public Methods

		override public string ToString() {
			// "<not set>" tells an unset member apart from one set to null. Convert.ToString
			// prints a null as an empty string.
			return String.Format("[RoleDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}']", _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>", _CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>", _CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>", _LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>", _NotesHasValue ? Convert.ToString(_Notes) : "<not set>");
		}

		#endregion
	}
}
