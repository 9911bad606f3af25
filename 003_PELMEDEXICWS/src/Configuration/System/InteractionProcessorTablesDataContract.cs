/*
 * Wraps a list of InteractionProcessorTableDataContract records under the "items" key and converts
 * the wrapper to and from JSON. It follows the same pattern as the single-record type: a
 * setter-driven HasValue flag, a static subtype registry consulted by ConvertFromJson, a protected
 * dictionary constructor and an AddMembers override. Each list element is read through the record
 * type's ConvertFromJson, so record subtypes registered there are used inside this list. Both
 * reading and writing pass JsonBuilderOptions.None, where the record type passes Strict.
 */
namespace PELMEDEX.ICWS.Configuration.System {
    
    
    
    public class InteractionProcessorTablesDataContract : PELMEDEX.WebServices.Core.DataContractBase {
        /// <summary>
        /// Items stays null with ItemsHasValue false until its setter runs. Assigning null or an
        /// empty list still turns the flag on.
        /// </summary>
        private global::System.Collections.Generic.List<PELMEDEX.ICWS.Configuration.System.InteractionProcessorTableDataContract> _Items;

        private bool _ItemsHasValue;

        private const string _ItemsPropertyName = "items";

        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Configuration.System.InteractionProcessorTablesDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Configuration.System.InteractionProcessorTablesDataContract>>();

        public InteractionProcessorTablesDataContract() {
        }

        /// <summary>
        /// After the base class consumes the dictionary, the items array is offered to SetValue
        /// with the Items setter as the target, so a successful read also flags ItemsHasValue.
        /// </summary>
        protected InteractionProcessorTablesDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : 
                base(json) {
            PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<global::System.Collections.Generic.List<PELMEDEX.ICWS.Configuration.System.InteractionProcessorTableDataContract>>(json, _ItemsPropertyName, ((global::System.Action<global::System.Collections.Generic.List<PELMEDEX.ICWS.Configuration.System.InteractionProcessorTableDataContract>>)(v => {
                    this.Items = v;
                })), ((PELMEDEX.WebServices.Core.Converter<global::System.Collections.Generic.List<PELMEDEX.ICWS.Configuration.System.InteractionProcessorTableDataContract>>)(o => {
                    // Each element of the array is converted separately through
                    // InteractionProcessorTableDataContract.ConvertFromJson. A registered record
                    // subtype therefore takes effect for elements even though this wrapper only
                    // declares the base record type.
                    return PELMEDEX.WebServices.Core.JsonConverters.ToList<PELMEDEX.ICWS.Configuration.System.InteractionProcessorTableDataContract>(o, ((PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.System.InteractionProcessorTableDataContract>)(o_0 => {
                        return PELMEDEX.WebServices.Core.JsonConverters.ToObject<PELMEDEX.ICWS.Configuration.System.InteractionProcessorTableDataContract>(o_0, PELMEDEX.ICWS.Configuration.System.InteractionProcessorTableDataContract.ConvertFromJson);
                    })));
                })), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "InteractionProcessorTablesDataContract");
        }

        public global::System.Collections.Generic.List<PELMEDEX.ICWS.Configuration.System.InteractionProcessorTableDataContract> Items {
            get {
                return this._Items;
            }
            // Setting Items stores the list reference itself rather than a copy, so the caller and
            // this object share one list and later changes to it are seen here.
            set {
                this._Items = value;
                this._ItemsHasValue = true;
            }
        }

        public bool ItemsHasValue {
            get {
                return this._ItemsHasValue;
            }
        }

        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder) {
            base.AddMembers(builder);
            // Items is written through SerializeList, with SerializeDataContract applied to each
            // record. The HasValue flag travels with the list so the builder can tell an unset
            // list from a null one.
            builder.AddMember<global::System.Collections.Generic.List<PELMEDEX.ICWS.Configuration.System.InteractionProcessorTableDataContract>>(_ItemsPropertyName, this._Items, this._ItemsHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, ((global::System.Func<global::System.Collections.Generic.List<PELMEDEX.ICWS.Configuration.System.InteractionProcessorTableDataContract>, string>)(list0 => {
                        return PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<PELMEDEX.ICWS.Configuration.System.InteractionProcessorTableDataContract>(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract<PELMEDEX.ICWS.Configuration.System.InteractionProcessorTableDataContract>);
                    })));
        }

        public static PELMEDEX.ICWS.Configuration.System.InteractionProcessorTablesDataContract CreateFromJson(string json) {
            return PELMEDEX.ICWS.Configuration.System.InteractionProcessorTablesDataContract.ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>
        /// A type name with a registered factory gets that factory's instance. Any other name, or
        /// no name, yields a plain InteractionProcessorTablesDataContract built from the same
        /// dictionary.
        /// </summary>
        public static PELMEDEX.ICWS.Configuration.System.InteractionProcessorTablesDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
            string typeName = PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json);
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Configuration.System.InteractionProcessorTablesDataContract> theFunc;
            if ((typeName != null)) {
                if (PELMEDEX.ICWS.Configuration.System.InteractionProcessorTablesDataContract._SubtypeFactories.TryGetValue(typeName, out theFunc)) {
                    return theFunc(json);
                }
            }
            return new PELMEDEX.ICWS.Configuration.System.InteractionProcessorTablesDataContract(json);
        }

        /// <summary>
        /// This registry is separate from the record type's registry. Re-registering a name
        /// overwrites the earlier factory.
        /// </summary>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Configuration.System.InteractionProcessorTablesDataContract> factory) {
            PELMEDEX.ICWS.Configuration.System.InteractionProcessorTablesDataContract._SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Because Convert.ToString on a List returns its type name, this never lists the
        /// individual records. It prints "&lt;not set&gt;" only while ItemsHasValue is false.
        /// </summary>
        public override string ToString() {
            return string.Format("[InteractionProcessorTablesDataContract: Items=\'{0}\']", ((this._ItemsHasValue ? global::System.Convert.ToString(this._Items) : "<not set>")));
        }
    }
}
