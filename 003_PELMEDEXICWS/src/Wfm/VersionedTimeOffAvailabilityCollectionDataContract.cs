/*
 * Maps a versioned collection of time off availability results to and from the JSON dictionaries
 * handled by the core web-services library. Parsing goes CreateFromJson to ConvertFromJson, which
 * either hands the dictionary to a factory registered for its type name or runs the protected
 * constructor; that constructor fills inherited members through the base and then the items list.
 * Serializing goes through AddMembers, base members first. Subtype factories live in one static
 * map shared by every instance, so RegisterSubtype must run before parsing for a subtype to be
 * chosen.
 */
namespace PELMEDEX.ICWS.Wfm {
    
    
    /// <summary>
    /// Represents a versioned collection of time off availability search results.
    /// </summary>
    public class VersionedTimeOffAvailabilityCollectionDataContract : VersionedObjectDataContract {
        
        /// <summary>
        /// JSON member name used both when reading the list in the constructor and when writing it
        /// in AddMembers, so the two stay in step.
        /// </summary>
        private const string _ItemsPropertyName = "items";

        private global::System.Collections.Generic.List<TimeOffAvailabilityDataContract> _Items;

        /// <summary>
        /// Records whether Items was ever assigned, which lets an unset list be told apart from one
        /// explicitly set to null.
        /// </summary>
        private bool _ItemsHasValue;

        /// <summary>
        /// Keyed by type name; filled only by RegisterSubtype and read only by ConvertFromJson.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, VersionedTimeOffAvailabilityCollectionDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, VersionedTimeOffAvailabilityCollectionDataContract>>();
        
        public VersionedTimeOffAvailabilityCollectionDataContract() {
            __TypeValue = "urn:pelmedex.com:wfm:versionedTimeOffAvailabilityCollection";
        }
        
        /// <summary>
        /// Runs the base constructor first so inherited members are read before the items list.
        /// </summary>
        protected VersionedTimeOffAvailabilityCollectionDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : 
                base(json) {
            PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<global::System.Collections.Generic.List<TimeOffAvailabilityDataContract>>(json, _ItemsPropertyName, delegate(global::System.Collections.Generic.List<TimeOffAvailabilityDataContract> v) {
                        Items = v;
                    }, delegate(object o0) {
                        // Each element of the raw list is turned into a
                        // TimeOffAvailabilityDataContract through that type's own ConvertFromJson.
                        return PELMEDEX.WebServices.Core.JsonConverters.ToList<TimeOffAvailabilityDataContract>(o0, delegate(object o1) {
                            return PELMEDEX.WebServices.Core.JsonConverters.ToObject<TimeOffAvailabilityDataContract>(o1, TimeOffAvailabilityDataContract.ConvertFromJson);
                        });
                    }, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "VersionedTimeOffAvailabilityCollectionDataContract");
        }

        /// <summary>
        /// Gets or sets the timeoff availability search results.
        /// </summary>
        public global::System.Collections.Generic.List<TimeOffAvailabilityDataContract> Items {
            get {
                return this._Items;
            }
            // Assigning null still marks the value as set.
            set {
                _Items = value;
                _ItemsHasValue = true;
            }
        }

        /// <summary>
        /// Returns true if Items has been set.
        /// </summary>
        public bool ItemsHasValue {
            get {
                return this._ItemsHasValue;
            }
        }

        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder) {
            base.AddMembers(builder);
            // Passes the has-value flag with the list, so the builder learns whether Items was
            // assigned and not just whether it is null.
            builder.AddMember<global::System.Collections.Generic.List<TimeOffAvailabilityDataContract>>(_ItemsPropertyName, _Items, _ItemsHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, delegate(global::System.Collections.Generic.List<TimeOffAvailabilityDataContract> list0) {
                        return PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<TimeOffAvailabilityDataContract>(list0, new global::System.Func<TimeOffAvailabilityDataContract, string>(PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
                    });
        }
        
        public static VersionedTimeOffAvailabilityCollectionDataContract CreateFromJson(string json) {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Falls back to this class when the dictionary has no type name or the name has no
        /// registered factory.
        /// </summary>
        public static VersionedTimeOffAvailabilityCollectionDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
            string typeName = PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json);
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, VersionedTimeOffAvailabilityCollectionDataContract> factory;
            if (((typeName != null) 
                        && _SubtypeFactories.TryGetValue(typeName, out factory))) {
                return factory(json);
            }
            return new VersionedTimeOffAvailabilityCollectionDataContract(json);
        }
        
        /// <summary>
        /// A second call with the same name replaces the earlier factory in this map; the factory
        /// is also registered with the base class.
        /// </summary>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, VersionedTimeOffAvailabilityCollectionDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
            VersionedObjectDataContract.RegisterSubtype(typeName, factory);
        }
        
        public override string ToString() {
            // Shows "<not set>" when Items was never assigned; a list set to null prints as
            // Items='' because Convert.ToString returns an empty string for null.
            return string.Format("[VersionedTimeOffAvailabilityCollectionDataContract: Items='{0}']", (_ItemsHasValue ? global::System.Convert.ToString(_Items) : "<not set>"));
        }
    }
}
