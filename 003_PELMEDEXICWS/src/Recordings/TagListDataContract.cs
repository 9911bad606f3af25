using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Recordings
{
    /// <summary>
    /// Represents a list of tags that are to replace the existing tag list.
    /// </summary>
    public class TagListDataContract
        : DataContractBase
    {   
        /// <summary>
        /// Initializes a new instance of the TagListDataContract.
        /// </summary>
        public TagListDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the TagListDataContract and populates all properties from the de-serialized
        /// JSON dictionary.
        /// </summary>
        /// <param name="json">De-serialized JSON dictionary containing the properties for this instance.</param>
        protected TagListDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Tags is assigned through the property setter, which also raises the has-value flag
            // when the dictionary supplies the tags member.
            json.SetValue(_TagsPropertyName, v => Tags = v, o0 => o0.ToList(JsonConverters.ToString), contractName: "TagListDataContract");
        }

        // Tags property

        private const string _TagsPropertyName = "tags";

        private List<string> _Tags;

        /// <summary>
        /// Tracks assignment separately from the value, so a Tags set to null still counts as set
        /// and is distinguished from one never assigned.
        /// </summary>
        private bool _TagsHasValue;
        /// <summary>
        /// Gets or sets the list of tags. <para />Must be a list of strings with no item exceeding a length of 30
        /// characters.
        /// </summary>
        public List<string> Tags
        {
            get
            {
                return _Tags;
            }
            set
            {
                _Tags = value;
                // Any assignment, including null or an empty list, marks the property as set;
                // nothing clears the flag once raised.
                _TagsHasValue = true;
            }
        }
        /// <summary>
        /// Returns whether the Tags property has been set.
        /// </summary>
        /// <returns>True if the Tags property has been set, otherwise, false.</returns>
        public bool TagsHasValue
        {
            get
            {
                return _TagsHasValue;
            }
        }

        /// <summary>
        /// Copies members to a JsonBuilder instance.
        /// </summary>
        /// <param name="builder">JsonBuilder instance to receive this instance's members.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The has-value flag is passed alongside the list so the builder can tell an unset
            // property from one explicitly set to null.
            builder.AddMember(_TagsPropertyName, _Tags, _TagsHasValue, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
        }

        // JSON Serialization / De-serialization

        /// <summary>
        /// Creates an instance of TagListDataContract from a JSON string.
        /// </summary>
        /// <param name="json">JSON string containing a serialized TagListDataContract.</param>
        /// <returns>De-serialized instance of TagListDataContract</returns>
        public static TagListDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates an instance of TagListDataContract from a de-serialized JSON dictionary.
        /// </summary>
        /// <param name="json">De-serialized JSON dictionary containing properties for a TagListDataContract instance.</param>
        /// <returns>De-serialized instance of TagListDataContract</returns>
        public static TagListDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, TagListDataContract> factory;
            // A JSON object with no type name, or with a name that has no registered factory,
            // falls back to the base type.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            else
                return new TagListDataContract(json);
        }

        /// <summary>
        /// Shared by all callers; the plain Dictionary has no locking, so registrations racing with
        /// lookups are not guarded here.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, TagListDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, TagListDataContract>>();

        /// <summary>
        /// Registers a factory to create an instance of TagListDataContract from a de-serialized JSON dictionary
        /// containing a typeName property for a derived type.
        /// </summary>
        /// <param name="typeName">The typeName value for the derived type.</param>
        /// <param name="factory">A factory to create an instance of TagListDataContract from a de-serialized JSON dictionary.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, TagListDataContract> factory)
        {
            // Registering the same type name again replaces the earlier factory rather than
            // throwing.
            _SubtypeFactories[typeName] = factory;
        }

        // Object

        /// <summary>
        /// Returns a string that represents this instance.
        /// </summary>
        /// <returns>A string that represents this instance.</returns>
        public override string ToString()
        {
            // Convert.ToString on a List prints the list's type name rather than its items, and a
            // set-but-null list prints as an empty string.
            return String.Format("[TagListDataContract: Tags='{0}']",
                _TagsHasValue ? Convert.ToString(_Tags) : "<not set>");
        }
    }
}
