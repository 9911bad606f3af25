using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// One request carrying three independent lists: full mailbox contracts to add and to modify,
    /// and plain strings to remove. Each list is sent only if its own flag is set.
    /// </summary>
    public class MonitoredMailboxesBulkUpdateDataContract : DataContractBase
    {
        private const string _AddPropertyName = "add";
        private const string _ModifyPropertyName = "modify";
        private const string _RemovePropertyName = "remove";
        /// <summary>
        /// A null list and an empty list are different states. Once the flag is set, either one is
        /// sent. When the flag is not set, nothing is sent.
        /// </summary>
        private List<MonitoredMailboxDataContract> _Add;
        private bool _AddHasValue;
        private List<MonitoredMailboxDataContract> _Modify;
        private bool _ModifyHasValue;
        private List<String> _Remove;
        private bool _RemoveHasValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="MonitoredMailboxesBulkUpdateDataContract"/> class.
        /// </summary>
        public MonitoredMailboxesBulkUpdateDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MonitoredMailboxesBulkUpdateDataContract"/> class from the specified
        /// JSON <see cref="global::System.Collections.Generic.IDictionary{String, Object}">Dictionary</see>.
        /// </summary>
        /// <param name="json">A JSON <see cref="global::System.Collections.Generic.IDictionary{String, Object}">Dictionary</see>
        /// from which to create a new <see cref="MonitoredMailboxesBulkUpdateDataContract"/> object.</param>
        protected MonitoredMailboxesBulkUpdateDataContract(IDictionary<string, object> json) : base(json)
        {
            // Each element goes through MonitoredMailboxDataContract.ConvertFromJson, so
            // registered mailbox subtypes are built per element.
            json.SetValue(_AddPropertyName, v => Add = v, o0 => JsonConverters.ToList<MonitoredMailboxDataContract>(o0, o1 => JsonConverters.ToObject<MonitoredMailboxDataContract>(o1, MonitoredMailboxDataContract.ConvertFromJson)), JsonBuilderOptions.MapEmptyObjectToDefaultValue, "MonitoredMailboxesBulkUpdateDataContract");
            json.SetValue(_ModifyPropertyName, v => Modify = v, o0 => JsonConverters.ToList<MonitoredMailboxDataContract>(o0, o1 => JsonConverters.ToObject<MonitoredMailboxDataContract>(o1, MonitoredMailboxDataContract.ConvertFromJson)), JsonBuilderOptions.MapEmptyObjectToDefaultValue, "MonitoredMailboxesBulkUpdateDataContract");
            // Remove entries are read as strings, not as mailbox objects. Their meaning as
            // identifiers is left to the server.
            json.SetValue(_RemovePropertyName, v => Remove = v, o0 => JsonConverters.ToList<String>(o0, JsonConverters.ToString), JsonBuilderOptions.MapEmptyObjectToDefaultValue, "MonitoredMailboxesBulkUpdateDataContract");
        }

        /// <summary>
        /// Gets or sets the value of the Add property.
        /// </summary>
        public List<MonitoredMailboxDataContract> Add
        {
            // Returns the stored list itself. Changing its items afterwards changes what
            // AddMembers writes, and no flag is touched.
            get { return _Add; }
            set
            {
                _Add = value;
                // Set even when the list is null or empty. There is no way to unset it again.
                _AddHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Add property has been set.
        /// A property that has not been set will not be included when sending
        /// a request to the server, and can indicate that a response received from
        /// the server did not include a value for that property.
        /// </summary>
        public bool AddHasValue { get { return _AddHasValue; } }

        /// <summary>
        /// Gets or sets the value of the Modify property.
        /// </summary>
        public List<MonitoredMailboxDataContract> Modify
        {
            // Same as Add: the stored list is returned as is, and edits to it show up in the next
            // serialization.
            get { return _Modify; }
            set
            {
                _Modify = value;
                _ModifyHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Modify property has been set.
        /// A property that has not been set will not be included when sending
        /// a request to the server, and can indicate that a response received from
        /// the server did not include a value for that property.
        /// </summary>
        public bool ModifyHasValue { get { return _ModifyHasValue; } }

        /// <summary>
        /// Gets or sets the value of the Remove property.
        /// </summary>
        public List<String> Remove
        {
            get { return _Remove; }
            set
            {
                // Assigning a list marks Remove as set. An empty list is then sent, not omitted.
                _Remove = value;
                _RemoveHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Remove property has been set.
        /// A property that has not been set will not be included when sending
        /// a request to the server, and can indicate that a response received from
        /// the server did not include a value for that property.
        /// </summary>
        public bool RemoveHasValue { get { return _RemoveHasValue; } }

        /// <summary>
        /// Serialize the current object to JSON members
        /// </summary>
        /// <param name="builder">JSON object build to which to add the members</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members first, then add, modify and remove in that order.
            base.AddMembers(builder);
            // Each element is written with SerializeDataContract, which includes that element's
            // own members and subtype data.
            builder.AddMember
            (
                _AddPropertyName,
                _Add,
                _AddHasValue,
                JsonBuilderOptions.MapEmptyObjectToDefaultValue,
                list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract)
            );
            builder.AddMember
            (
                _ModifyPropertyName,
                _Modify,
                _ModifyHasValue,
                JsonBuilderOptions.MapEmptyObjectToDefaultValue,
                list1 => JsonBuilder.SerializeList(list1, JsonBuilder.SerializeDataContract)
            );
            // Strings are written one by one with SerializeString, mirroring the ToList converter
            // in the JSON constructor.
            builder.AddMember
            (
                _RemovePropertyName,
                _Remove,
                _RemoveHasValue,
                JsonBuilderOptions.MapEmptyObjectToDefaultValue,
                list2 => JsonBuilder.SerializeList(list2, JsonBuilder.SerializeString)
            );
        }

        /// <summary>
        /// Creates a new instance of the <see cref="MonitoredMailboxesBulkUpdateDataContract"/> class from the specifed JSON string.
        /// </summary>
        /// <param name="json">The JSON RFC 4627 string from which to create the object.</param>
        /// <returns>A new <see cref="MonitoredMailboxesBulkUpdateDataContract"/> object.</returns>
        public static MonitoredMailboxesBulkUpdateDataContract CreateFromJson(String json) { return ConvertFromJson(JsonParser.ParseObject(json)); }

        /// <summary>
        /// Convert a JSON Dictionary into a new instance of the <see cref="MonitoredMailboxesBulkUpdateDataContract"/> class.
        /// </summary>
        /// <param name="json">A JSON <see cref="global::System.Collections.Generic.IDictionary{String, Object}">Dictionary</see>
        /// from which to create a new instance of the <see cref="MonitoredMailboxesBulkUpdateDataContract"/> object</param>
        /// <returns>A new <see cref="MonitoredMailboxesBulkUpdateDataContract"/> object</returns>
        public static MonitoredMailboxesBulkUpdateDataContract ConvertFromJson(IDictionary<String, object> json)
        {
            String typeName;
            Func<IDictionary<string, object>, MonitoredMailboxesBulkUpdateDataContract> factory;
            // Only a registered type name switches to a subtype. Otherwise this class is built.
            if ((typeName = json.GetTypeNameOrNull()) != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            return new MonitoredMailboxesBulkUpdateDataContract(json);
        }


        /// <summary>
        /// Register a subtype with a factory method to be called from this base datacontract type.
        /// <note>
        /// This method is for internal use only.
        /// </note>
        /// </summary>
        /// <param name="typeName">The value of the __Type member for this subtype.</param>
        /// <param name="factory">The factory method that creates a new instance of this subtype by calling its JSON constructor.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, MonitoredMailboxesBulkUpdateDataContract> factory)
        {
            // A later registration under the same name wins.
            _SubtypeFactories[typeName] = factory;
        }

        private static readonly Dictionary<String, Func<IDictionary<String, object>, MonitoredMailboxesBulkUpdateDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<String, object>, MonitoredMailboxesBulkUpdateDataContract>>();

        /// <summary>
        /// Serializes the current <see cref="MonitoredMailboxesBulkUpdateDataContract"/> object to a string.
        /// </summary>
        /// <returns>The <see cref="MonitoredMailboxesBulkUpdateDataContract"/> object serialized as a string.</returns>
        public override string ToString()
        {
            // Convert.ToString on a List gives its type name, not its items, so this shows only
            // whether each list was set.
            return String.Format("[MonitoredMailboxesBulkUpdateDataContract: Add='{0}', Modify='{1}', Remove='{2}']",
                (_AddHasValue ? Convert.ToString(_Add) : "<not set>"),
                (_ModifyHasValue ? Convert.ToString(_Modify) : "<not set>"),
                (_RemoveHasValue ? Convert.ToString(_Remove) : "<not set>"));
        }
    }
}
