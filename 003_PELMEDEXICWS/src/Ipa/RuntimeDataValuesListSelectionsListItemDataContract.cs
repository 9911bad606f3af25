using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Represents constituent components of process instance attributes
    /// which are stored as key-value pairs and need to be populated
    /// with referential data in order to be useful
    /// </summary>
    public class RuntimeDataValuesListSelectionsListItemDataContract : DataContractBase
    {
        /// <summary>
        /// Factories by "__type" name; re-registering a name replaces the factory, and registering
        /// while parsing runs on another thread is not guarded.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, RuntimeDataValuesListSelectionsListItemDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, RuntimeDataValuesListSelectionsListItemDataContract>>();

        #region Constructors

        /// <summary>
        /// Default constructor called by json deserialization
        /// </summary>
        public RuntimeDataValuesListSelectionsListItemDataContract()
        { }

        /// <summary>
        /// Constructor called by json deserialization that also takes in the json
        /// data being deserialized.
        /// </summary>
        protected RuntimeDataValuesListSelectionsListItemDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Both ids are read with JsonConverters.ToString and JsonBuilderOptions.None, while
            // "items" below allows null.
            json.SetValue(_SourceIdPropertyName, v => SourceId = v, JsonConverters.ToString, JsonBuilderOptions.None, "RuntimeDataValuesListSelectionsListItemDataContract");
            json.SetValue(_DestinationIdPropertyName, v => DestinationId = v, JsonConverters.ToString, JsonBuilderOptions.None, "RuntimeDataValuesListSelectionsListItemDataContract");
            // Each element of "items" is converted to a string on its own.
            json.SetValue(_ItemsPropertyName, v => Items = v, o => o.ToList(JsonConverters.ToString), JsonBuilderOptions.AllowNull, "RuntimeDataValuesListSelectionsListItemDataContract");
        }

        #endregion

        #region Members

        private const string _SourceIdPropertyName = "sourceId";
        private string _SourceId;

        /// <summary>
        /// SourceId
        /// Type: [Required]  {@link String}
        /// </summary>
        public string SourceId
        {
            get { return _SourceId; }
            set
            {
                // An explicit null still counts as set; only the flag tells a null assignment from
                // an untouched member.
                _SourceId = value;
                _SourceIdHasValue = true;
            }
        }

        /// <summary>
        /// False means "sourceId" is omitted when writing; the property can be null either way.
        /// </summary>
        private bool _SourceIdHasValue = false;

        /// <summary>
        /// True is the SourceId property has been assigned a real value; false if SourceId
        /// is null or effectively null (such as an empty list).
        /// </summary>
        public bool SourceIdHasValue
        {
            get { return _SourceIdHasValue; }
        }

        private const string _DestinationIdPropertyName = "destinationId";
        private string _DestinationId;

        /// <summary>
        /// DestinationId
        /// Type: [Required]  {@link String}
        /// </summary>
        public string DestinationId
        {
            get { return _DestinationId; }
            set
            {
                // Same rule as SourceId: any assignment, including null, marks the member as set.
                _DestinationId = value;
                _DestinationIdHasValue = true;
            }
        }

        /// <summary>
        /// Read from JSON only when the "destinationId" key is processed in the JSON constructor;
        /// otherwise it stays false.
        /// </summary>
        private bool _DestinationIdHasValue = false;

        /// <summary>
        /// True is the DestinationId property has been assigned a real value; false if DestinationId
        /// is null or effectively null (such as an empty list).
        /// </summary>
        public bool DestinationIdHasValue
        {
            get { return _DestinationIdHasValue; }
        }

        private const string _ItemsPropertyName = "items";
        private List<string> _Items;

        /// <summary>
        /// Items represents a list data values referenced by
        /// targetId or constituentId. This must be a valid target or a valid constituent of the target.
        /// Type: {@link List<String>}
        /// </summary>
        public List<string> Items
        {
            get { return _Items; }
            set
            {
                // The list is stored as given, so later changes by the caller show up when
                // serializing.
                _Items = value;
                _ItemsHasValue = true;
            }
        }

        /// <summary>
        /// This flag decides whether "items" is written, even for an empty list.
        /// </summary>
        private bool _ItemsHasValue = false;

        /// <summary>
        /// True is the Items property has been assigned a real value; false if Items
        /// is null or effectively null (such as an empty list).
        /// </summary>
        public bool ItemsHasValue
        {
            get { return _ItemsHasValue; }
        }

        #endregion

        /// <summary>
        /// Add serializable members. This is used by ToJson to create the serializable json dictionary instance.
        /// </summary>
        /// <param name="builder">Json builder that can be added to</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Order of writing: sourceId, destinationId, items; each member appears only when its
            // flag is true.
            builder.AddMember(_SourceIdPropertyName, _SourceId, _SourceIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_DestinationIdPropertyName, _DestinationId, _DestinationIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            // AllowNull lets a set but null list be written, unlike the two ids.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.AllowNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
        }

        /// <summary>
        /// Create a RuntimeDataValuesListSelectionsListItemDataContract instance from a json string
        /// </summary>
        /// <param name="json">json string representing an instance</param>
        /// <returns>instance</returns>
        public new static RuntimeDataValuesListSelectionsListItemDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Create a RuntimeDataValuesListSelectionsListItemDataContract (or subtype) instance from a json dictionary.
        /// </summary>
        /// <param name="json">json dictionary</param>
        /// <returns>instance</returns>
        public static RuntimeDataValuesListSelectionsListItemDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // Subtype lookup needs both a type name and a registered factory; otherwise the base
            // type is built.
            var subtype = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, RuntimeDataValuesListSelectionsListItemDataContract> factory;
            if (subtype != null && _SubtypeFactories.TryGetValue(subtype, out factory))
            {
                return factory(json);
            }
            return new RuntimeDataValuesListSelectionsListItemDataContract(json);
        }

        /// <summary>
        /// Register a sub-type with a factory.
        /// </summary>
        /// <param name="typeName">type name, this will be the value of the json "__type" property</param>
        /// <param name="factory">factory callback that will create an instance of type T given an IDictionary(string, object) instance.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, RuntimeDataValuesListSelectionsListItemDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Overridden ToString()
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            // "<not set>" means never assigned; a set null id prints as empty quotes, and the list
            // prints as its type name.
            return string.Format(@"[RuntimeDataValuesListSelectionsListItemDataContract: SourceId='{0}', DestinationId='{1}', Items='{2}']",
                (_SourceIdHasValue ? Convert.ToString(_SourceId) : "<not set>"), 
                (_DestinationIdHasValue ? Convert.ToString(_DestinationId) : "<not set>"), 
                (_ItemsHasValue ? Convert.ToString(_Items) : "<not set>")
            );
        }
    }
}
