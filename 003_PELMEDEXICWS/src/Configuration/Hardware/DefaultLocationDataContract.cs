/*
 * A data contract for a default location that holds a configuration ID, created and modified
 * timestamps, custom attributes, notes and a timezone, each paired with a flag that records
 * whether it was ever assigned. Parsing goes from CreateFromJson to ConvertFromJson, which either
 * hands the dictionary to a subtype factory registered under its type name or calls the protected
 * dictionary constructor. Serialization runs through AddMembers, which passes each value to the
 * builder along with its flag. The flags are set by the property setters and read by AddMembers
 * and ToString. This lets an explicitly assigned null be told apart from a member that was never
 * set.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
    /// <summary>
    /// Associates the default location with a configuration ID.
    /// </summary>
    public class DefaultLocationDataContract : DataContractBase, IStandardProperties
    {
        /// <summary>
        /// JSON member names shared by the dictionary constructor and AddMembers. Changing one of
        /// them changes both the key that is read and the key that is written.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";
        private const string _CreatedDatePropertyName = "createdDate";
        private const string _CustomAttributesPropertyName = "customAttributes";
        private const string _LastModifiedDatePropertyName = "lastModifiedDate";
        private const string _NotesPropertyName = "notes";
        private const string _TimezonePropertyName = "timezone";

        /// <summary>
        /// Each backing field has a companion HasValue flag. Only the matching property setter sets
        /// the flag, always to true, and nothing here clears it, so once assigned it stays set.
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
        private string _Timezone;
        private bool _TimezoneHasValue;

        /// <summary>
        /// Parameterless constructor
        /// </summary>
        public DefaultLocationDataContract()
            : base()
        {
        }

        /// <summary>
        /// Dictionary (JSON) constructor
        /// </summary>
        /// <param name="json"></param>
        protected DefaultLocationDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Each lambda assigns through the public property rather than the field. Any value
            // SetValue supplies therefore also marks the matching HasValue flag. The final
            // argument passes this class's name to SetValue alongside the key.
            json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, o => o.ToObject(ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "DefaultLocationDataContract");
            json.SetValue(_CreatedDatePropertyName, v => CreatedDate = v, o => o.ToNullableDateTime(), JsonBuilderOptions.Optional, "DefaultLocationDataContract");
            // List elements are converted through CustomAttributeDataContract.ConvertFromJson, so
            // subtype factories registered on that class apply to each element.
            json.SetValue(_CustomAttributesPropertyName, v => CustomAttributes = v, o => o.ToList(o1 => o1.ToObject(CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "DefaultLocationDataContract");
            json.SetValue(_LastModifiedDatePropertyName, v => LastModifiedDate = v, o => o.ToNullableDateTime(), JsonBuilderOptions.Optional, "DefaultLocationDataContract");
            json.SetValue(_NotesPropertyName, v => Notes = v, o => JsonConverters.ToString(o), JsonBuilderOptions.Optional, "DefaultLocationDataContract");
            json.SetValue(_TimezonePropertyName, v => Timezone = v, o => JsonConverters.ToString(o), JsonBuilderOptions.Optional, "DefaultLocationDataContract");
        }

        public ConfigurationIdDataContract ConfigurationId
        {
            get { return _ConfigurationId; }
            // Assigning null still sets the flag to true. The member then counts as present with a
            // null value, not as absent.
            set { _ConfigurationId = value; _ConfigurationIdHasValue = true; }
        }

        /// <summary>
        /// This reports whether ConfigurationId was ever assigned, not whether it is non-null.
        /// </summary>
        public bool ConfigurationIdHasValue
        {
            get { return _ConfigurationIdHasValue; }
        }

        /// <summary>
        /// Time at which this object was created.
        /// </summary>
        public DateTime? CreatedDate
        {
            get { return _CreatedDate; }
            set { _CreatedDate = value; _CreatedDateHasValue = true; }
        }

        public bool CreatedDateHasValue
        {
            get { return _CreatedDateHasValue; }
        }

        /// <summary>
        /// Custom attributes defined on this object.
        /// </summary>
        public List<CustomAttributeDataContract> CustomAttributes
        {
            get { return _CustomAttributes; }
            set { _CustomAttributes = value; _CustomAttributesHasValue = true; }
        }

        public bool CustomAttributesHasValue
        {
            get { return _CustomAttributesHasValue; }
        }

        /// <summary>
        /// Time at which this object was last updated.
        /// </summary>
        public DateTime? LastModifiedDate
        {
            get { return _LastModifiedDate; }
            set { _LastModifiedDate = value; _LastModifiedDateHasValue = true; }
        }

        public bool LastModifiedDateHasValue
        {
            get { return _LastModifiedDateHasValue; }
        }

        /// <summary>
        /// Further description of the object.
        /// </summary>
        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; _NotesHasValue = true; }
        }

        public bool NotesHasValue
        {
            get { return _NotesHasValue; }
        }

        /// <summary>
        /// The timezone identifier for the default location.
        /// </summary>
        public string Timezone
        {
            get { return _Timezone; }
            set { _Timezone = value; _TimezoneHasValue = true; }
        }

        public bool TimezoneHasValue
        {
            get { return _TimezoneHasValue; }
        }

        /// <summary>
        /// Adds the members
        /// </summary>
        /// <param name="builder"></param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Inherited members are added to the builder before this class's own members.
            base.AddMembers(builder);
            // Each member is given its value, its HasValue flag, the Optional option and a
            // serializer. Custom attributes use a lambda that serializes the list element by
            // element with the data contract serializer.
            builder
                .AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract)
                .AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDateTime)
                .AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract))
                .AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDateTime)
                .AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString)
                .AddMember(_TimezonePropertyName, _Timezone, _TimezoneHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Creates an instance of DefaultLocationDataContract from a JSON object string
        /// </summary>
        /// <param name="json"></param>
        public static DefaultLocationDataContract CreateFromJson(string json)
        {
            // The string is parsed into a dictionary first, so subtype dispatch in ConvertFromJson
            // applies to string input too.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Constructs an instance of DefaultLocationDataContract from a dictionary (JSON object)
        /// </summary>
        /// <param name="json"></param>
        public static DefaultLocationDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // If the type name is null, or no factory is registered under it, the base class
            // constructor is used. For example, a name registered through RegisterSubtype reaches
            // that factory, while an unregistered name falls through to new
            // DefaultLocationDataContract(json).
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, DefaultLocationDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            return new DefaultLocationDataContract(json);
        }

        /// <summary>
        /// Registers a factory for subtypes based upon the __type string in a JSON object
        /// </summary>
        /// <param name="typeName"></param>
        /// <param name="factory"></param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DefaultLocationDataContract> factory)
        {
            // The indexer replaces any factory already registered under the same name instead of
            // throwing as Dictionary.Add would, so the last registration wins.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// A static registry shared by all callers of ConvertFromJson. It uses the default string
        /// comparer, so type names must match exactly, including case.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, DefaultLocationDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DefaultLocationDataContract>>();


        /// <summary>
        /// Returns a string representation of this object
        /// </summary>
        public override string ToString()
        {
            // A member that was never set prints as "<not set>", while one that was set to null
            // prints as empty quotes. The list prints whatever Convert.ToString gives for the list
            // object, not its elements.
            return String.Format("[DefaultLocationDataContract: " +
                "ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', Timezone='{5}'" +
                "]",
                _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>", _CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>", _CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>", _LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>", _NotesHasValue ? Convert.ToString(_Notes) : "<not set>", _TimezoneHasValue ? Convert.ToString(_Timezone) : "<not set>");
        }

    }
}
