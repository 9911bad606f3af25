/*
 * Wraps a list of SubsystemCertificatesEntryDataContract items under the "subsystemCertificates"
 * key and converts it to and from JSON. Parsing runs CreateFromJson, ConvertFromJson, then the
 * protected constructor, which builds each array element through the entry class's own
 * ConvertFromJson. AddMembers writes the list back, serializing each entry as a data contract.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    public class SubsystemCertificatesResultDataContract : DataContractBase
    {
        public SubsystemCertificatesResultDataContract()
        {
        }

        protected SubsystemCertificatesResultDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Each element is converted by SubsystemCertificatesEntryDataContract.ConvertFromJson,
            // so subtypes registered on the entry class are chosen element by element,
            // independently of this class's own registry.
            json.SetValue(_SubsystemCertificatesPropertyName, v => SubsystemCertificates = v, json1 => json1.ToList(json2 => json2.ToObject(SubsystemCertificatesEntryDataContract.ConvertFromJson)), default(JsonBuilderOptions), "SubsystemCertificatesResultDataContract");
        }

        public List<SubsystemCertificatesEntryDataContract> SubsystemCertificates
        {
            get { return _SubsystemCertificates; }
            // Assigning null still raises the flag, so an explicit null list differs from one
            // never assigned.
            set { _SubsystemCertificates = value; _SubsystemCertificatesHasValue = true; }
        }

        public bool SubsystemCertificatesHasValue
        {
            get { return _SubsystemCertificatesHasValue; }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Base members come first; the list serializer writes each entry with
            // SerializeDataContract and receives the HasValue flag so an unassigned list can be
            // told apart from an empty or null one.
            builder.AddMember(_SubsystemCertificatesPropertyName, _SubsystemCertificates, _SubsystemCertificatesHasValue, default(JsonBuilderOptions), list1 => JsonBuilder.SerializeList(list1, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Parses a JSON string into a SubsystemCertificatesResultDataContract instance
        /// </summary>
        /// <param name="json">
        /// The data to parse, e.g. "{ 'id': 'abc' }"
        /// </param>
        public static SubsystemCertificatesResultDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a dictionary from JSON serializer format to a SubsystemCertificatesResultDataContract
        /// instance. This method is typically only used by framework code.
        /// </summary>
        /// <param name="json">
        /// The dictionary to convert, e.g. a dictionary with a key/value pair of "id":"abc"
        /// </param>
        public static SubsystemCertificatesResultDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, SubsystemCertificatesResultDataContract> factory;
            // Registered type name selects its factory; a null or unknown name falls back to a
            // plain instance.
            if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new SubsystemCertificatesResultDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SubsystemCertificatesResultDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Separate from the entry class's registry: registering a subtype here does not change how
        /// list elements are built.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, SubsystemCertificatesResultDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SubsystemCertificatesResultDataContract>>();

        private const string _SubsystemCertificatesPropertyName = "subsystemCertificates";
        private List<SubsystemCertificatesEntryDataContract> _SubsystemCertificates;
        private bool _SubsystemCertificatesHasValue;

        public override string ToString()
        {
            // Convert.ToString on a List returns its type name, not its items, so this shows
            // whether the list was set but not what it holds.
            return string.Format("[SubsystemCertificatesResultDataContract: SubsystemCertificates='{0}']"
                , _SubsystemCertificatesHasValue ? Convert.ToString(_SubsystemCertificates) : "<not set>");
        }
    }
}
