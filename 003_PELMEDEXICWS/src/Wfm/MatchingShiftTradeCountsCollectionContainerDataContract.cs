using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Wfm {
    
    
    /// <summary>
    /// A collection of matching shift trade counts.
    /// </summary>
    /// <remarks>
    /// JSON Properties
    /// <para>
    /// <b>items</b> Required.
    /// </para>
    /// </remarks>
    public  class MatchingShiftTradeCountsCollectionContainerDataContract : global::PELMEDEX.WebServices.Core.DataContractBase {
        
        /// <summary>
        /// Gets or sets the matching shift trade counts.
        /// </summary>
        /// <remarks>
        /// Required.
        /// </remarks>
        public global::System.Collections.Generic.List<global::PELMEDEX.ICWS.Wfm.MatchingShiftTradeCountsDataContract> Items {
            // Returns null when Items was never set or read. Callers that iterate it should check
            // ItemsHasValue or test for null first.
            get {
                return _Items;
            }
            // The list reference itself is stored, not a copy, so later changes through that
            // reference show up here. Assigning null still marks Items as present.
            set {
                _Items = value;
                _ItemsHasValue = true;
            }
        }
        
        /// <summary>
        /// True if the Items was explicitly set in the constructor, deserialized from JSON, or the Items property was set;
        /// false otherwise.
        /// </summary>
        public bool ItemsHasValue {
            get {
                return _ItemsHasValue;
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the MatchingShiftTradeCountsCollectionContainerDataContract class.
        /// </summary>
        public MatchingShiftTradeCountsCollectionContainerDataContract() {
        }
        
        /// <summary>
        /// Initializes a new instance of the MatchingShiftTradeCountsCollectionContainerDataContract class.
        /// </summary>
        /// <param name="json">
        /// The JSON object that represents the data contract. This dictionary is available in subclasses as an IDictionary{string, object} named json.
        /// </param>
        protected MatchingShiftTradeCountsCollectionContainerDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : 
                base(json) {
            // Items uses JsonBuilderOptions.None rather than Optional, matching its documented
            // Required status. Each element goes through
            // MatchingShiftTradeCountsDataContract.ConvertFromJson, so registered element subtypes
            // are chosen per item.
            json.SetValue(
                        global::PELMEDEX.ICWS.Wfm.MatchingShiftTradeCountsCollectionContainerDataContract._ItemsPropertyName,
                        ((v) => {
                            // Assigning through the property sets ItemsHasValue, so a list read
                            // from JSON is written back out on serialization.
                            this.Items = v;
                        }),
                        ((o0) => global::PELMEDEX.WebServices.Core.JsonConverters.ToList(o0, ((o1) => global::PELMEDEX.WebServices.Core.JsonConverters.ToObject(o1, global::PELMEDEX.ICWS.Wfm.MatchingShiftTradeCountsDataContract.ConvertFromJson)))),
                        global::PELMEDEX.WebServices.Core.JsonBuilderOptions.None,
                        "MatchingShiftTradeCountsCollectionContainerDataContract");
        }
        
        /// <summary>
        /// Adds the members of the data contract to the JSON object being built.
        /// </summary>
        /// <param name="builder">
        /// The JsonBuilder that contains the JSON object being built.
        /// </param>
        protected override void AddMembers(global::PELMEDEX.WebServices.Core.JsonBuilder builder) {
            base.AddMembers(builder);
            // Items is written with options None. Each element is serialized as a data contract,
            // so element subtypes add their own members through their AddMembers.
            builder.AddMember(
                        global::PELMEDEX.ICWS.Wfm.MatchingShiftTradeCountsCollectionContainerDataContract._ItemsPropertyName,
                        this._Items,
                        this._ItemsHasValue,
                        global::PELMEDEX.WebServices.Core.JsonBuilderOptions.None,
                        ((list0) => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeList(list0, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract)));
        }
        
        /// <summary>
        /// Creates a new instance of MatchingShiftTradeCountsCollectionContainerDataContract from a JSON string.
        /// </summary>
        /// <param name="json">
        /// The JSON string that represents a MatchingShiftTradeCountsCollectionContainerDataContract object.
        /// </param>
        /// <returns>
        /// A new instance of MatchingShiftTradeCountsCollectionContainerDataContract that represents the values in the JSON
        /// string. May return null.
        /// </returns>
        public static global::PELMEDEX.ICWS.Wfm.MatchingShiftTradeCountsCollectionContainerDataContract CreateFromJson(string json) {
            // The JSON text must parse to an object; an array or scalar throws
            // ArgumentException in ParseObject.
            return global::PELMEDEX.ICWS.Wfm.MatchingShiftTradeCountsCollectionContainerDataContract.ConvertFromJson(global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Creates a new instance of MatchingShiftTradeCountsCollectionContainerDataContract from an IDictionary.
        /// </summary>
        /// <param name="json">
        /// An IDictionary that contains deserialzed JSON values that represent the properties of a MatchingShiftTradeCountsCollectionContainerDataContract
        /// object.
        /// </param>
        /// <returns>
        /// A new instance of MatchingShiftTradeCountsCollectionContainerDataContract that represents the values in the JSON
        /// dictionary. May return null.
        /// </returns>
        public static global::PELMEDEX.ICWS.Wfm.MatchingShiftTradeCountsCollectionContainerDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
            // A null or unregistered type name yields the base container. The element types are
            // still resolved separately for each item.
            string typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Wfm.MatchingShiftTradeCountsCollectionContainerDataContract> factory = null;
            if (((typeName != null) && (_SubtypeFactories.TryGetValue(typeName, out factory) == true))) {
                return factory(json);
            }
            else {
                return new global::PELMEDEX.ICWS.Wfm.MatchingShiftTradeCountsCollectionContainerDataContract(json);
            }
        }
        
        /// <summary>
        /// Registers a subtype of MatchingShiftTradeCountsCollectionContainerDataContract that can be created when
        /// creating new MatchingShiftTradeCountsCollectionContainerDataContract instances.
        /// </summary>
        /// <param name="typeName">
        /// The __type name to associate with the subtype.
        /// </param>
        /// <param name="factory">
        /// A Func that returns new instances of the subtype.
        /// </param>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Wfm.MatchingShiftTradeCountsCollectionContainerDataContract> factory) {
            // Re-registering a type name replaces the earlier factory. Registrations persist for
            // the process.
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// Returns a string representation of the MatchingShiftTradeCountsCollectionContainerDataContract.
        /// </summary>
        /// <returns>
        /// A string that represents the MatchingShiftTradeCountsCollectionContainerDataContract.
        /// </returns>
        public override string ToString() {
            // Convert.ToString on a List prints its type name, not its elements. A set-but-null
            // list prints an empty string, while an unset list prints "<not set>".
            return string.Format("[MatchingShiftTradeCountsCollectionContainerDataContract: Items=\'{0}\']", ((this._ItemsHasValue == true) ? global::System.Convert.ToString(this._Items) : "<not set>"));
        }
        /// <summary>
        /// The wire name is shared by reading and writing. Changing it breaks the match with the
        /// service in both directions.
        /// </summary>
        private const string _ItemsPropertyName = "items";
        
        private global::System.Collections.Generic.List<global::PELMEDEX.ICWS.Wfm.MatchingShiftTradeCountsDataContract> _Items;

        private bool _ItemsHasValue;
        
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Wfm.MatchingShiftTradeCountsCollectionContainerDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Wfm.MatchingShiftTradeCountsCollectionContainerDataContract>>();
    }
}
