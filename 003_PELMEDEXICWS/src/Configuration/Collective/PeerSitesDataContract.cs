using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Collective
{
    /// <summary>
    /// A container for a collection of PeerSiteDataContracts.
    /// </summary>
    public class PeerSitesDataContract : DataContractBase
    {
        // Members
        private const string _ItemsPropertyName = "items";
        private List<PeerSiteDataContract> _Items;
        private bool _ItemsHasValue;

        // Constructors
        /// <summary>
        /// Constructs a new PeerSitesDataContract.
        /// </summary>
        public PeerSitesDataContract()
        {
        }

        /// <summary>
        /// Constructs a new PeerSitesDataContract.
        /// </summary>
        protected PeerSitesDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Items uses JsonBuilderOptions.None, not IncludeDefaultValues as the members of
            // PeerSiteDataContract do, so default values are treated differently here.
            json.SetValue<List<PeerSiteDataContract>>(_ItemsPropertyName, v => Items = v, o => JsonConverters.ToList<PeerSiteDataContract>(o, i => JsonConverters.ToObject(i, PeerSiteDataContract.ConvertFromJson)), JsonBuilderOptions.None, "PeerSitesDataContract");
        }

        // Properties

        /// <summary>
        /// Gets or sets the PeerSitesDataContract's items.
        /// </summary>
        public List<PeerSiteDataContract> Items
        {
            get
            {
                return _Items;
            }
            set
            {
                _Items = value;
                // A null list that was set still marks Items as present.
                _ItemsHasValue = true;
            }
        }

        /// <summary>
        /// Returns true if the PeerSitesDataContract has Items.
        /// </summary>
        public bool ItemsHasValue
        {
            get
            {
                return _ItemsHasValue;
            }
        }

        /// <summary>
        /// Adds the members of PeerSitesDataContract to the dictionary.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // This must use the same options as the constructor, so that a round trip keeps the
            // same choice of which values are emitted.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, l => JsonBuilder.SerializeList(l, i => JsonBuilder.SerializeDataContract(i)));
        }

        /// <summary>
        /// Parses a PeerSitesDataContract from a JSON string.
        /// </summary>
        public static PeerSitesDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Builds a PeerSitesDataContract from a dictionary.
        /// </summary>
        public static new PeerSitesDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, PeerSitesDataContract> typedFactory;
            // When no factory matches the type name, the container falls back to
            // PeerSitesDataContract itself.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out typedFactory))
            {
                return typedFactory(json);
            }
            return new PeerSitesDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, PeerSitesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PeerSitesDataContract>>();

        /// <summary>
        /// Registers a type name for a derived type.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PeerSitesDataContract> factory)
        {
            // A later registration under the same name replaces the earlier one, and this
            // dictionary is separate from the peer-site registry.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            // Convert.ToString on a List gives its type name, not its elements, so the item
            // contents do not show up here.
            return String.Format("[PeerSitesDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
    }
}
