/*
 * A schedule record that maps to and from JSON objects, with ten optional properties, each paired
 * with a HasValue flag that only its setter turns on. The protected constructor reads each named
 * member out of a parsed JSON dictionary and assigns it through the matching setter, so a value
 * set this way also raises that property's flag. AddMembers goes the other way: it hands each
 * field, its flag and a serializer to the JsonBuilder after the base class has added its own
 * members. CreateFromJson parses text and passes it to ConvertFromJson. ConvertFromJson picks a
 * registered subtype factory by the JSON type name, or builds this class when none matches. The
 * subtype registry is static, so every caller shares it.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// Holds the schedule's own members on top of whatever DataContractBase reads and writes, and
    /// relies on the base to handle its members first in both directions.
    /// </summary>
    public class ScheduleDataContract :
	        DataContractBase,
            IStandardProperties
	{
        /// <summary>
        /// These names are used both when reading in the constructor and when writing in
        /// AddMembers, so changing one changes the JSON member name in both directions at once.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";
        private const string _CreatedDatePropertyName = "createdDate";
        private const string _CustomAttributesPropertyName = "customAttributes";
        private const string _LastModifiedDatePropertyName = "lastModifiedDate";
        private const string _NotesPropertyName = "notes";
        private const string _AccessControlGroupAssignmentPropertyName = "accessControlGroupAssignment";
        private const string _DescriptionPropertyName = "description";
        private const string _IsActivePropertyName = "isActive";
        private const string _KeywordsPropertyName = "keywords";
        private const string _ScheduleRecurrencesPropertyName = "scheduleRecurrences";

		/// <summary>
		/// Maps a JSON type name to a factory for a subclass and is filled only through
		/// RegisterSubtype. Being static, one registration affects every later ConvertFromJson
		/// call.
		/// </summary>
		private static readonly Dictionary<String, Func<IDictionary<String, Object>, ScheduleDataContract>> _SubtypeFactories =  new Dictionary<String, Func<IDictionary<String, Object>, ScheduleDataContract>>();

        /// <summary>
        /// Each value field has a Boolean partner that tells "never assigned" apart from "assigned
        /// null". The flag starts false and becomes true on any assignment, including null.
        /// </summary>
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
		private ConfigurationIdDataContract _AccessControlGroupAssignment;
		private Boolean _AccessControlGroupAssignmentHasValue;
		private String _Description;
		private Boolean _DescriptionHasValue;
		private Boolean? _IsActive;
		private Boolean _IsActiveHasValue;
		private List<String> _Keywords;
		private Boolean _KeywordsHasValue;
		private List<ScheduleRecurrenceDataContract> _ScheduleRecurrences;
		private Boolean _ScheduleRecurrencesHasValue;

	    /// <summary>
	    /// Leaves every flag false, so until properties are set, ToString shows "&lt;not set&gt;"
	    /// for all ten members.
	    /// </summary>
	    [Obsolete("Use the new constructor that takes argument values instead of setting properties on a default instance.", false)]
		public ScheduleDataContract()

	    {
        
		}

        /// <summary>
        /// Protected constructor which reads the property values from a parsed JSON object.
        /// </summary>
        protected ScheduleDataContract(IDictionary<String, Object> json)
            : base(json)
        {
			// Each call passes the member name, a setter lambda, a converter for the raw JSON
			// value, the builder options and this class name. Nested objects are converted through
			// ConvertFromJson of their own type, so subtypes registered on that type apply here
			// too.
			json.SetValue(_ConfigurationIdPropertyName, v => this.ConfigurationId = v, x => JsonConverters.ToObject(x, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.DefaultWriteEmptyJsonArrays, "ScheduleDataContract");
			json.SetValue(_CreatedDatePropertyName, v => this.CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.DefaultWriteEmptyJsonArrays, "ScheduleDataContract");
			// Lists are built with JsonConverters.ToList and a per-element converter; here each
			// element becomes a CustomAttributeDataContract through its own ConvertFromJson.
			json.SetValue(_CustomAttributesPropertyName, v => this.CustomAttributes = v, x => JsonConverters.ToList(x, y => JsonConverters.ToObject(y, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.DefaultWriteEmptyJsonArrays, "ScheduleDataContract");
			json.SetValue(_LastModifiedDatePropertyName, v => this.LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.DefaultWriteEmptyJsonArrays, "ScheduleDataContract");
			json.SetValue(_NotesPropertyName, v => this.Notes = v, JsonConverters.ToString, JsonBuilderOptions.DefaultWriteEmptyJsonArrays, "ScheduleDataContract");
			json.SetValue(_AccessControlGroupAssignmentPropertyName, v => this.AccessControlGroupAssignment = v, x => JsonConverters.ToObject(x, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.DefaultWriteEmptyJsonArrays, "ScheduleDataContract");
			json.SetValue(_DescriptionPropertyName, v => this.Description = v, JsonConverters.ToString, JsonBuilderOptions.DefaultWriteEmptyJsonArrays, "ScheduleDataContract");
			json.SetValue(_IsActivePropertyName, v => this.IsActive = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.DefaultWriteEmptyJsonArrays, "ScheduleDataContract");
			// Keywords are a list of plain strings, each element converted with
			// JsonConverters.ToString rather than through a data contract factory.
			json.SetValue(_KeywordsPropertyName, v => this.Keywords = v, x => JsonConverters.ToList(x, JsonConverters.ToString), JsonBuilderOptions.DefaultWriteEmptyJsonArrays, "ScheduleDataContract");
			json.SetValue(_ScheduleRecurrencesPropertyName, v => this.ScheduleRecurrences = v, x => JsonConverters.ToList(x, y => JsonConverters.ToObject(y, ScheduleRecurrenceDataContract.ConvertFromJson)), JsonBuilderOptions.DefaultWriteEmptyJsonArrays, "ScheduleDataContract");
        }	

        public ConfigurationIdDataContract ConfigurationId
        {
            get { return _ConfigurationId; }
            // Assigning through the setter always sets the flag, even when the value is null. No
            // member here ever turns a flag back to false.
            set
            {
                _ConfigurationId = value;
                _ConfigurationIdHasValue = true;
            }
        }

        /// <summary>
        /// Read-only. It is false only while the setter has never run on this instance.
        /// </summary>
        public Boolean ConfigurationIdHasValue
        {
            get { return _ConfigurationIdHasValue; }
        }

        public DateTime? CreatedDate
        {
            get { return _CreatedDate; }
            set
            {
                _CreatedDate = value;
                _CreatedDateHasValue = true;
            }
        }

        public Boolean CreatedDateHasValue
        {
            get { return _CreatedDateHasValue; }
        }

        public List<CustomAttributeDataContract> CustomAttributes
        {
            get { return _CustomAttributes; }
            set
            {
                _CustomAttributes = value;
                _CustomAttributesHasValue = true;
            }
        }

        public Boolean CustomAttributesHasValue
        {
            get { return _CustomAttributesHasValue; }
        }

        public DateTime? LastModifiedDate
        {
            get { return _LastModifiedDate; }
            set
            {
                _LastModifiedDate = value;
                _LastModifiedDateHasValue = true;
            }
        }

        public Boolean LastModifiedDateHasValue
        {
            get { return _LastModifiedDateHasValue; }
        }

        public String Notes
        {
            get { return _Notes; }
            set
            {
                _Notes = value;
                _NotesHasValue = true;
            }
        }

        public Boolean NotesHasValue
        {
            get { return _NotesHasValue; }
        }

        public ConfigurationIdDataContract AccessControlGroupAssignment
        {
            get { return _AccessControlGroupAssignment; }
            set
            {
                _AccessControlGroupAssignment = value;
                _AccessControlGroupAssignmentHasValue = true;
            }
        }

        public Boolean AccessControlGroupAssignmentHasValue
        {
            get { return _AccessControlGroupAssignmentHasValue; }
        }

        public String Description
        {
            get { return _Description; }
            set
            {
                _Description = value;
                _DescriptionHasValue = true;
            }
        }

        public Boolean DescriptionHasValue
        {
            get { return _DescriptionHasValue; }
        }

        /// <summary>
        /// Nullable, so three states exist: flag false (never set), flag true with null, and flag
        /// true with true or false.
        /// </summary>
        public Boolean? IsActive
        {
            get { return _IsActive; }
            set
            {
                _IsActive = value;
                _IsActiveHasValue = true;
            }
        }

        public Boolean IsActiveHasValue
        {
            get { return _IsActiveHasValue; }
        }

        public List<String> Keywords
        {
            get { return _Keywords; }
            set
            {
                _Keywords = value;
                _KeywordsHasValue = true;
            }
        }

        public Boolean KeywordsHasValue
        {
            get { return _KeywordsHasValue; }
        }

        /// <summary>
        /// The list is stored by reference. Changing the list's contents afterwards does not go
        /// through the setter, and the flag stays as it was.
        /// </summary>
        public List<ScheduleRecurrenceDataContract> ScheduleRecurrences
        {
            get { return _ScheduleRecurrences; }
            set
            {
                _ScheduleRecurrences = value;
                _ScheduleRecurrencesHasValue = true;
            }
        }

        public Boolean ScheduleRecurrencesHasValue
        {
            get { return _ScheduleRecurrencesHasValue; }
        }

        /// <summary>
        /// Calls the base first, then adds this class's ten members in a fixed order. Each field
        /// travels with its HasValue flag and the options, so the builder can tell unset values
        /// apart from set ones.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
			base.AddMembers(builder);
			builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.DefaultWriteEmptyJsonArrays, JsonBuilder.SerializeDataContract);
			builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.DefaultWriteEmptyJsonArrays, JsonBuilder.SerializeDateTime);
			// List members wrap SerializeList around an element serializer; here each element goes
			// through SerializeDataContract.
			builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.DefaultWriteEmptyJsonArrays, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.DefaultWriteEmptyJsonArrays, JsonBuilder.SerializeDateTime);
			builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.DefaultWriteEmptyJsonArrays, JsonBuilder.SerializeString);
			builder.AddMember(_AccessControlGroupAssignmentPropertyName, _AccessControlGroupAssignment, _AccessControlGroupAssignmentHasValue, JsonBuilderOptions.DefaultWriteEmptyJsonArrays, JsonBuilder.SerializeDataContract);
			builder.AddMember(_DescriptionPropertyName, _Description, _DescriptionHasValue, JsonBuilderOptions.DefaultWriteEmptyJsonArrays, JsonBuilder.SerializeString);
			// The nullable Boolean and DateTime fields are passed as they stand, so a set-but-null
			// value reaches the serializer together with a true flag.
			builder.AddMember(_IsActivePropertyName, _IsActive, _IsActiveHasValue, JsonBuilderOptions.DefaultWriteEmptyJsonArrays, JsonBuilder.SerializeBoolean);
			builder.AddMember(_KeywordsPropertyName, _Keywords, _KeywordsHasValue, JsonBuilderOptions.DefaultWriteEmptyJsonArrays, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
			builder.AddMember(_ScheduleRecurrencesPropertyName, _ScheduleRecurrences, _ScheduleRecurrencesHasValue, JsonBuilderOptions.DefaultWriteEmptyJsonArrays, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Parses a JSON string and creates a new <see cref="ScheduleDataContract"/> instance.
        /// </summary>
        /// <param name="json">The JSON text to parse.</param>
        /// <returns>A new <see cref="ScheduleDataContract"/> instance.</returns>
        public static ScheduleDataContract CreateFromJson(String json)
        {
            // Parses the text into a dictionary first, so subtype dispatch in ConvertFromJson also
            // applies to JSON given as a string.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }                       

        public static ScheduleDataContract ConvertFromJson(IDictionary<String, Object> json)
        {
			// A JSON object with no type name yields null here, and the lookup is then skipped.
			// Dictionary.TryGetValue would throw on a null key.
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<String, Object>, ScheduleDataContract> factory;
			// For example, if a factory was registered under a name T, an object whose type name
			// is T is built by that factory. An object with an unregistered name or with no name
			// falls through to the base constructor.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
            // Fallback when no subtype matches: only the members known to this class and its base
            // are read.
            return new ScheduleDataContract(json);
        }

		/// <summary>
		/// Registers a factory to be used for any JSON object whose type name matches {typeName}. Used to register sub-types for deserialization of JSON objects coming from the server.
		/// </summary>
		/// <param name="typeName">The type name that corresponds to a specific sub-type.</param>
		/// <param name="factory">A function accepting a JSON object and returning the appropriate object given typeName.</param>
		public static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, ScheduleDataContract> factory)
		{
			// The indexer assignment replaces any factory already registered under the same name
			// instead of throwing, so the last registration wins.
			_SubtypeFactories[typeName] = factory;
		}

        public override string ToString()
        {
            // Unset members print as "<not set>", while set-but-null members print as empty
            // quotes. Lists print through Convert.ToString, which gives the list's type name
            // rather than its elements.
            return string.Format("[ScheduleDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', AccessControlGroupAssignment='{5}', Description='{6}', IsActive='{7}', Keywords='{8}', ScheduleRecurrences='{9}']", _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>", _CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>", _CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>", _LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>", _NotesHasValue ? Convert.ToString(_Notes) : "<not set>", _AccessControlGroupAssignmentHasValue ? Convert.ToString(_AccessControlGroupAssignment) : "<not set>", _DescriptionHasValue ? Convert.ToString(_Description) : "<not set>", _IsActiveHasValue ? Convert.ToString(_IsActive) : "<not set>", _KeywordsHasValue ? Convert.ToString(_Keywords) : "<not set>", _ScheduleRecurrencesHasValue ? Convert.ToString(_ScheduleRecurrences) : "<not set>");
        }
	}
}
