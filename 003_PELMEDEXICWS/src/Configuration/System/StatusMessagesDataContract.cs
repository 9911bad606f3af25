using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Data contract holding a list of status messages; the list is written to JSON only after it
    /// has been assigned, from code or from parsed JSON.
    /// </summary>
    public class StatusMessagesDataContract : DataContractBase
    {
        public StatusMessagesDataContract()
        {
        }

        protected StatusMessagesDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The delegate assigns through the Items setter, so a present "items" key marks the
            // field as set even when the list is empty.
            json.SetValue(_ItemsPropertyName, v => Items = v, json1 => json1.ToList(json2 => json2.ToObject(StatusMessageDataContract.ConvertFromJson)), default(JsonBuilderOptions), "StatusMessagesDataContract");
        }

        public List<StatusMessageDataContract> Items
        {
            get { return _Items; }
            // Assigning null still counts as set, so AddMembers will emit the member; HasValue is
            // never cleared once true.
            set { _Items = value; _ItemsHasValue = true; }
        }

        public bool ItemsHasValue
        {
            get { return _ItemsHasValue; }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Each element is written with its own AddMembers, so unset fields inside a message
            // are left out too.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, default(JsonBuilderOptions), list1 => JsonBuilder.SerializeList(list1, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Parses a JSON string into a StatusMessagesDataContract instance
        /// </summary>
        /// <param name="json">
        /// The data to parse, e.g. "{ 'id': 'abc' }"
        /// </param>
        public static StatusMessagesDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a dictionary from JSON serializer format to a StatusMessagesDataContract
        /// instance. This method is typically only used by framework code.
        /// </summary>
        /// <param name="json">
        /// The dictionary to convert, e.g. a dictionary with a key/value pair of "id":"abc"
        /// </param>
        public static StatusMessagesDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A registered factory wins over the base constructor; an unknown or absent type name
            // falls back to this class.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, StatusMessagesDataContract> factory;
            if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new StatusMessagesDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StatusMessagesDataContract> factory)
        {
            // Registering the same type name again replaces the earlier factory rather than
            // throwing.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Shared by all callers with no locking, so subtypes should be registered before
        /// concurrent parsing starts.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, StatusMessagesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StatusMessagesDataContract>>();

        private const string _ItemsPropertyName = "items";
        private List<StatusMessageDataContract> _Items;
        private bool _ItemsHasValue;

        public override string ToString()
        {
            return string.Format("[StatusMessagesDataContract: Items='{0}']"
                , _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
    }
}
