/*
 * Converts a versioned collection of time off requests between its object form and JSON
 * dictionaries. Reading enters at CreateFromJson or ConvertFromJson, which picks a registered
 * subtype factory by type name or else uses the protected constructor; writing goes through
 * AddMembers after the base class adds its own members. A static factory map is shared across all
 * instances, and the Items setter raises a flag that both serialization and ToString consult.
 */
namespace PELMEDEX.ICWS.Wfm {
    
    
    /// <summary>
    /// Represents the collection of time off requests.
    /// </summary>
    public class VersionedTimeOffRequestCollectionDataContract : VersionedObjectDataContract {
        
        /// <summary>
        /// Same name is used for reading and writing the list, keeping both directions consistent.
        /// </summary>
        private const string _ItemsPropertyName = "items";

        private global::System.Collections.Generic.List<TimeOffRequestDataContract> _Items;

        /// <summary>
        /// Set only by the Items setter; stays false until Items is assigned.
        /// </summary>
        private bool _ItemsHasValue;

        /// <summary>
        /// Holds factories added via RegisterSubtype and consulted in ConvertFromJson.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, VersionedTimeOffRequestCollectionDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, VersionedTimeOffRequestCollectionDataContract>>();
        
        public VersionedTimeOffRequestCollectionDataContract() {
            // Only the parameterless constructor assigns this type URN.
            __TypeValue = "urn:pelmedex.com:wfm:versionedTimeOffRequestCollection";
        }
        
        /// <summary>
        /// Inherited members are read by the base constructor before the items list is filled.
        /// </summary>
        protected VersionedTimeOffRequestCollectionDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : 
                base(json) {
            PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<global::System.Collections.Generic.List<TimeOffRequestDataContract>>(json, _ItemsPropertyName, delegate(global::System.Collections.Generic.List<TimeOffRequestDataContract> v) {
                        Items = v;
                    }, delegate(object o0) {
                        // Converts each raw element with
                        // TimeOffRequestDataContract.ConvertFromJson.
                        return PELMEDEX.WebServices.Core.JsonConverters.ToList<TimeOffRequestDataContract>(o0, delegate(object o1) {
                            return PELMEDEX.WebServices.Core.JsonConverters.ToObject<TimeOffRequestDataContract>(o1, TimeOffRequestDataContract.ConvertFromJson);
                        });
                    }, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "VersionedTimeOffRequestCollectionDataContract");
        }

        public global::System.Collections.Generic.List<TimeOffRequestDataContract> Items {
            get {
                return this._Items;
            }
            // Flags the value as set even if null is assigned.
            set {
                _Items = value;
                _ItemsHasValue = true;
            }
        }

        public bool ItemsHasValue {
            get {
                return this._ItemsHasValue;
            }
        }

        /// <summary>
        /// Base members are written before the items member.
        /// </summary>
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder) {
            base.AddMembers(builder);
            builder.AddMember<global::System.Collections.Generic.List<TimeOffRequestDataContract>>(_ItemsPropertyName, _Items, _ItemsHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, delegate(global::System.Collections.Generic.List<TimeOffRequestDataContract> list0) {
                        return PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<TimeOffRequestDataContract>(list0, new global::System.Func<TimeOffRequestDataContract, string>(PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
                    });
        }
        
        /// <summary>
        /// Parses the text into a dictionary and then follows the same dispatch as ConvertFromJson.
        /// </summary>
        public static VersionedTimeOffRequestCollectionDataContract CreateFromJson(string json) {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        public static VersionedTimeOffRequestCollectionDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
            string typeName = PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json);
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, VersionedTimeOffRequestCollectionDataContract> factory;
            // Both a non-null type name and a matching registered factory are required; otherwise
            // this class is built.
            if (((typeName != null) 
                        && _SubtypeFactories.TryGetValue(typeName, out factory))) {
                return factory(json);
            }
            return new VersionedTimeOffRequestCollectionDataContract(json);
        }
        
        /// <summary>
        /// Overwrites any factory already stored under the same name, then forwards the
        /// registration to the base class.
        /// </summary>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, VersionedTimeOffRequestCollectionDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
            VersionedObjectDataContract.RegisterSubtype(typeName, factory);
        }
        
        public override string ToString() {
            // An assigned null list prints as Items='' while an unassigned one prints as
            // Items='<not set>'.
            return string.Format("[VersionedTimeOffRequestCollectionDataContract: Items='{0}']", (_ItemsHasValue ? global::System.Convert.ToString(_Items) : "<not set>"));
        }
    }
}
