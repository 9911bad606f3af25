/*
 * Wraps one optional list of update-operation results under the "subObjects" key and moves it
 * between JSON dictionaries and objects. Parsing runs CreateFromJson, then ConvertFromJson, which
 * uses a registered subtype factory when the type name matches and otherwise the protected
 * constructor. Serialization goes through AddMembers. The SubObjectsHasValue flag, raised by the
 * setter, records whether the list was ever assigned.
 */
namespace PELMEDEX.ICWS.Configuration {
    using PELMEDEX.WebServices.Core;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Security;
    
    
    public class SubObjectSetDataContract : DataContractBase {
        
        private const string _SubObjectsPropertyName = "subObjects";
        
        #region Private Members
        
        #region Fields
        private List<UpdateOperationResultDataContract> _SubObjects;
        
        /// <summary>
        /// The SubObjects setter turns this on even for a null value, and nothing here clears it.
        /// </summary>
        private bool _SubObjectsHasValue;
        #endregion
        
        #endregion
        
        #region Public Members
        
        #region Constructors
        public SubObjectSetDataContract() {
        }
        #endregion
        
        #region Constructors
        protected SubObjectSetDataContract(IDictionary<string, object> json) : 
                base(json) {
            // This key is passed JsonBuilderOptions.None. Each element is built by
            // UpdateOperationResultDataContract.ConvertFromJson, so subtypes registered on that
            // class apply to each element, and the finished list goes through the setter, which
            // raises the flag.
            json.SetValue(_SubObjectsPropertyName, (List<UpdateOperationResultDataContract> v) => SubObjects = v, (object o0) => JsonConverters.ToList(o0, (object o1) => JsonConverters.ToObject(o1, UpdateOperationResultDataContract.ConvertFromJson)), JsonBuilderOptions.None, "SubObjectSetDataContract");
        }
        #endregion
        
        #region Instance Methods
        
        public List<UpdateOperationResultDataContract> SubObjects {
            get {
                return this._SubObjects;
            }
            set {
                this._SubObjects = value;
                this._SubObjectsHasValue = true;
            }
        }
        
        public bool SubObjectsHasValue {
            get {
                return this._SubObjectsHasValue;
            }
        }
        
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            // Base members are written before subObjects, and the flag travels with the value so
            // the builder can see whether the list was assigned.
            builder.AddMember<List<UpdateOperationResultDataContract>>(_SubObjectsPropertyName, _SubObjects, _SubObjectsHasValue, JsonBuilderOptions.None, (List<UpdateOperationResultDataContract> list0) => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }
        #endregion
        
        #region Object Creation
        public static SubObjectSetDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// A type name that is null or unregistered falls back to a plain SubObjectSetDataContract.
        /// A registered name returns whatever its factory builds.
        /// </summary>
        public static SubObjectSetDataContract ConvertFromJson(IDictionary<string, object> json) {
            string typeNameOrNull = json.GetTypeNameOrNull();
            if (((typeNameOrNull != null) 
                        && _SubtypeFactories.ContainsKey(typeNameOrNull))) {
                return _SubtypeFactories[typeNameOrNull](json);
            }
            return new SubObjectSetDataContract(json);
        }
        
        private static readonly Dictionary<string, Func<IDictionary<string, object>, SubObjectSetDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SubObjectSetDataContract>>();
        
        /// <summary>
        /// Overwrites any factory already stored under typeName. The table is static, so a
        /// registration affects every later ConvertFromJson call.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SubObjectSetDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
        }
        #endregion
        
        #region To String
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String" /> that represents the current object.
        /// </returns>
        public override string ToString() {
            // Prints "<not set>" while the flag is false. Otherwise Convert.ToString shows the
            // list's type name, or empty quotes for an assigned null.
            return string.Format("[SubObjectSetDataContract: SubObjects='{0}']", (_SubObjectsHasValue                     ? Convert.ToString(_SubObjects)                     : "<not set>"));
        }
        #endregion
        
        #endregion
    }
}
