/*
 * Carries a list of searchable provider names and converts it to and from JSON. ConvertFromJson
 * chooses a registered subtype factory by type name, or else uses the protected constructor, which
 * reads the searchableProviders array element by element as strings. AddMembers writes the list
 * back the same way after the base members. The HasValue flag records whether the list was ever
 * assigned, so an unassigned list shows as <not set> in ToString.
 */
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Configuration.System
{
    public class SearchableProvidersResultDataContract : DataContractBase
    {
        public SearchableProvidersResultDataContract()
        {
        }
				/// <summary>
				/// ToList applies JsonConverters.ToString to each element, so the property ends up
				/// as a List&lt;string&gt;.
				/// </summary>
				protected SearchableProvidersResultDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(
                _SearchableProvidersPropertyName,
                delegate(global::System.Collections.Generic.List<string> v) { SearchableProviders = v; },
                o0 => JsonConverters.ToList<string>(o0, JsonConverters.ToString),
                contractName: "SearchableProvidersResultDataContract"
            );
        }
        /// <summary>
        /// A list of the searchable providers.
        /// </summary>
        public global::System.Collections.Generic.List<string> SearchableProviders
        {
            get
            {
                return _SearchableProviders;
            }
            // The setter stores the caller's list reference, not a copy, so later changes to that
            // list show up when this contract is serialized.
            set
            {
                _SearchableProviders = value;
                _SearchableProvidersHasValue = true;
            }
        }
        /// <summary>
        /// Tests whether the <c>SearchableProviders</c> property has been set
        /// </summary>
        public bool SearchableProvidersHasValue { get { return _SearchableProvidersHasValue; } }
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The serializer is a lambda that hands the list to SerializeList and writes each
            // element with SerializeString, mirroring the element converter used when reading.
            builder.AddMember(_SearchableProvidersPropertyName, _SearchableProviders, _SearchableProvidersHasValue, serializer: list0 => JsonBuilder.SerializeList<string>(list0, JsonBuilder.SerializeString));
        }
        /// <summary>
        /// The top level of the JSON must be an object, because ParseObject only returns a
        /// dictionary and throws ArgumentException otherwise.
        /// </summary>
        public static SearchableProvidersResultDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }
        public static SearchableProvidersResultDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SearchableProvidersResultDataContract> factory;
            // A registered type name goes to its factory. A missing or unknown name falls through
            // to constructing this class.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new SearchableProvidersResultDataContract(json);
        }
        static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SearchableProvidersResultDataContract>> _SubtypeFactories
            = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SearchableProvidersResultDataContract>>();
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SearchableProvidersResultDataContract> factory)
        {
            // The indexer overwrites, so registering a name again replaces the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }
        public override string ToString()
        {
            // Convert.ToString on a List<string> calls the list's own ToString, which yields its
            // type name rather than the provider names.
            return string.Format(
                "[SearchableProvidersResultDataContract: SearchableProviders='{0}']",
                _SearchableProvidersHasValue ? global::System.Convert.ToString(_SearchableProviders) : "<not set>"
            );
        }
        /// <summary>
        /// This JSON key is shared by the constructor and AddMembers, so renaming it changes both
        /// reading and writing.
        /// </summary>
        private const string _SearchableProvidersPropertyName = "searchableProviders";
        private global::System.Collections.Generic.List<string> _SearchableProviders;
        private bool _SearchableProvidersHasValue = false;
    }
}
