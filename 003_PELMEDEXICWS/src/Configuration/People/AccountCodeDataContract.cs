using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
	/// <summary>
	/// Account code record; every field is tracked separately as set or unset, so partial updates
	/// can leave fields out of the JSON.
	/// </summary>
	public class AccountCodeDataContract : DataContractBase
	{
		/// <summary>
		/// These names are the JSON keys; the constructor and AddMembers must use the same constant
		/// for a field to round-trip.
		/// </summary>
		private const string _AccessControlGroupAssignmentPropertyName = "accessControlGroupAssignment";
		private const string _ConfigurationIdPropertyName = "configurationId";
		private const string _CreatedDatePropertyName = "createdDate";
		private const string _CustomAttributesPropertyName = "customAttributes";
		private const string _DescriptionPropertyName = "description";
		private const string _LastModifiedDatePropertyName = "lastModifiedDate";
		private const string _NotesPropertyName = "notes";

		/// <summary>
		/// Separate from the other classes' maps; registering here does not affect any base class.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, AccountCodeDataContract>> _SubtypeFactories =
			 new Dictionary<string, Func<IDictionary<string, object>, AccountCodeDataContract>>();

		private ConfigurationIdDataContract _AccessControlGroupAssignment;
		private bool _AccessControlGroupAssignmentHasValue;
		private ConfigurationIdDataContract _ConfigurationId;
		private bool _ConfigurationIdHasValue;
		/// <summary>
		/// Nullable, so a date that was set to null is distinct from one never set;
		/// CreatedDateHasValue tells them apart.
		/// </summary>
		private DateTime? _CreatedDate;
		private bool _CreatedDateHasValue;
		private List<CustomAttributeDataContract> _CustomAttributes;
		private bool _CustomAttributesHasValue;
		private string _Description;
		private bool _DescriptionHasValue;
		private DateTime? _LastModifiedDate;
		private bool _LastModifiedDateHasValue;
		private string _Notes;
		private bool _NotesHasValue;

		public AccountCodeDataContract()
		{
			
		}

		protected AccountCodeDataContract(IDictionary<string, object> json) : base(json)
		{
			// Each SetValue call sets a field only when its setter is invoked, leaving absent
			// fields unset.
			json.SetValue(_AccessControlGroupAssignmentPropertyName, v => AccessControlGroupAssignment = v, o => o.ToObject(ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.HideFromToString, "AccountCodeDataContract");
			json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, o => o.ToObject(ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.HideFromToString, "AccountCodeDataContract");
			// Dates are parsed as nullable, so a JSON value that converts to null still marks the
			// field as set.
			json.SetValue(_CreatedDatePropertyName, v => CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.HideFromToString, "AccountCodeDataContract");
			json.SetValue(_CustomAttributesPropertyName, v => CustomAttributes = v, o => o.ToList(item => item.ToObject(CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.HideFromToString, "AccountCodeDataContract");
			json.SetValue(_DescriptionPropertyName, v => Description = v, JsonConverters.ToString, JsonBuilderOptions.HideFromToString, "AccountCodeDataContract");
			json.SetValue(_LastModifiedDatePropertyName, v => LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.HideFromToString, "AccountCodeDataContract");
			json.SetValue(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.HideFromToString, "AccountCodeDataContract");
		}

		/// <summary>
		/// Gets <see cref="AccessControlGroupAssignment" /> if <see cref="AccessControlGroupAssignmentHasValue" /> is true; otherwise <c>null</c>
		/// </summary>
		public ConfigurationIdDataContract AccessControlGroupAssignment
		{
			get { return _AccessControlGroupAssignment; }
			set { _AccessControlGroupAssignment = value; _AccessControlGroupAssignmentHasValue = true; }
		}
		/// <summary>
		/// Indicates if <see cref="AccessControlGroupAssignment" /> has been set.
		/// </summary>
		public bool AccessControlGroupAssignmentHasValue
		{
			get { return _AccessControlGroupAssignmentHasValue; }
		}
		
		/// <summary>
		/// Gets <see cref="ConfigurationId" /> if <see cref="ConfigurationIdHasValue" /> is true; otherwise <c>null</c>
		/// </summary>
		public ConfigurationIdDataContract ConfigurationId
		{
			get { return _ConfigurationId; }
			set { _ConfigurationId = value; _ConfigurationIdHasValue = true; }
		}
		/// <summary>
		/// Indicates if <see cref="ConfigurationId" /> has been set.
		/// </summary>
		public bool ConfigurationIdHasValue
		{
			get { return _ConfigurationIdHasValue; }
		}
		
		/// <summary>
		/// Gets <see cref="CreatedDate" /> if <see cref="CreatedDateHasValue" /> is true; otherwise <c>null</c>
		/// </summary>
		public DateTime? CreatedDate
		{
			get { return _CreatedDate; }
			// Assigning any value, including null, sets the flag, and no member shown clears it
			// again.
			set { _CreatedDate = value; _CreatedDateHasValue = true; }
		}
		/// <summary>
		/// Indicates if <see cref="CreatedDate" /> has been set.
		/// </summary>
		public bool CreatedDateHasValue
		{
			get { return _CreatedDateHasValue; }
		}
		
		/// <summary>
		/// Gets <see cref="CustomAttributes" /> if <see cref="CustomAttributesHasValue" /> is true; otherwise <c>null</c>
		/// </summary>
		public List<CustomAttributeDataContract> CustomAttributes
		{
			get { return _CustomAttributes; }
			set { _CustomAttributes = value; _CustomAttributesHasValue = true; }
		}
		/// <summary>
		/// Indicates if <see cref="CustomAttributes" /> has been set.
		/// </summary>
		public bool CustomAttributesHasValue
		{
			get { return _CustomAttributesHasValue; }
		}
		
		/// <summary>
		/// Gets <see cref="Description" /> if <see cref="DescriptionHasValue" /> is true; otherwise <c>null</c>
		/// </summary>
		public string Description
		{
			get { return _Description; }
			set { _Description = value; _DescriptionHasValue = true; }
		}
		/// <summary>
		/// Indicates if <see cref="Description" /> has been set.
		/// </summary>
		public bool DescriptionHasValue
		{
			get { return _DescriptionHasValue; }
		}
		
		/// <summary>
		/// Gets <see cref="LastModifiedDate" /> if <see cref="LastModifiedDateHasValue" /> is true; otherwise <c>null</c>
		/// </summary>
		public DateTime? LastModifiedDate
		{
			get { return _LastModifiedDate; }
			set { _LastModifiedDate = value; _LastModifiedDateHasValue = true; }
		}
		/// <summary>
		/// Indicates if <see cref="LastModifiedDate" /> has been set.
		/// </summary>
		public bool LastModifiedDateHasValue
		{
			get { return _LastModifiedDateHasValue; }
		}
		
		/// <summary>
		/// Gets <see cref="Notes" /> if <see cref="NotesHasValue" /> is true; otherwise <c>null</c>
		/// </summary>
		public string Notes
		{
			get { return _Notes; }
			set { _Notes = value; _NotesHasValue = true; }
		}
		/// <summary>
		/// Indicates if <see cref="Notes" /> has been set.
		/// </summary>
		public bool NotesHasValue
		{
			get { return _NotesHasValue; }
		}
		
		/// <summary>
		/// The AddMembers method allows base and derived classes to cooperate in adding dynamic properties to the
		/// outbound JSON builder. Derived custom classes that extend data contracts should always call the base
		/// class method first, ensuring that base members are added first.
		/// </summary>
		/// <param name="builder"></param>
		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members are added first; a derived class that overrides this should call the
			// base method before adding its own.
			base.AddMembers(builder);

			// Field order here sets member order in the output: assignment, id, created date,
			// attributes, description, modified date, notes.
			builder.AddMember(_AccessControlGroupAssignmentPropertyName, _AccessControlGroupAssignment, _AccessControlGroupAssignmentHasValue, JsonBuilderOptions.HideFromToString, JsonBuilder.SerializeDataContract);
			builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.HideFromToString, JsonBuilder.SerializeDataContract);
			// Uses the same date serializer for both dates, so created and modified dates share
			// one output format.
			builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.HideFromToString, JsonBuilder.SerializeDateTime);
			builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.HideFromToString, list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeDataContract));
			builder.AddMember(_DescriptionPropertyName, _Description, _DescriptionHasValue, JsonBuilderOptions.HideFromToString, JsonBuilder.SerializeString);
			builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.HideFromToString, JsonBuilder.SerializeDateTime);
			builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.HideFromToString, JsonBuilder.SerializeString);
		}

		public static AccountCodeDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// A type name missing from this class's map yields a plain AccountCodeDataContract rather
		/// than an error.
		/// </summary>
		public static AccountCodeDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, AccountCodeDataContract> factory;
			return typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory) ?
				factory(json) :
				new AccountCodeDataContract(json);
		}
		
		/// <summary>
		/// Later calls with the same name overwrite; there is no way to remove a registration.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AccountCodeDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Unset fields print as "&lt;not set&gt;" and set null fields print as an empty string, so
		/// the two cases stay distinguishable.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[AccountCodeDataContract: AccessControlGroupAssignment='{0}', ConfigurationId='{1}', CreatedDate='{2}', CustomAttributes='{3}', Description='{4}', LastModifiedDate='{5}', Notes='{6}']", _AccessControlGroupAssignmentHasValue ? Convert.ToString(_AccessControlGroupAssignment) : "<not set>", _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>", _CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>", _CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>", _DescriptionHasValue ? Convert.ToString(_Description) : "<not set>", _LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>", _NotesHasValue ? Convert.ToString(_Notes) : "<not set>");
		}
	}
}
