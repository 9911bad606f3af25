/*
 * Wraps a list of SecureInputFormDataContract items under the JSON key "items", with a flag that
 * records whether the list was ever set. Parsing converts each array element through
 * SecureInputFormDataContract.ConvertFromJson, and serializing writes each element back with
 * SerializeDataContract. A type-name lookup in a static factory table lets registered subtypes
 * take over construction of the whole wrapper.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    public class SecureInputFormsDataContract : DataContractBase
    {
        #region Data Members
        public SecureInputFormsDataContract()
        {
        }

        protected SecureInputFormsDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Each element dictionary goes through SecureInputFormDataContract.ConvertFromJson, so
            // an element that carries a type name registered there becomes that subtype.
            json.SetValue<List<SecureInputFormDataContract>>(_ItemsPropertyName, v => Items = v, o0 => o0.ToList(o1 => o1.ToObject<SecureInputFormDataContract>(SecureInputFormDataContract.ConvertFromJson)), JsonBuilderOptions.None, "SecureInputFormsDataContract");
        }

        public List<SecureInputFormDataContract> Items
        {
            get { return _Items; }
            // Assigning null still counts as set, so ItemsHasValue becomes true.
            set { _Items = value; _ItemsHasValue = true; }
        }
        public bool ItemsHasValue
        {
            get { return _ItemsHasValue; }
        }
        #endregion

        #region IDataContract Overrides
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember<List<SecureInputFormDataContract>>(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList<SecureInputFormDataContract>(list0, v => JsonBuilder.SerializeDataContract(v)));
        }
        #endregion

        #region From Json Methods
        
        public static SecureInputFormsDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        public static SecureInputFormsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json);
            Func<IDictionary<string, object>, SecureInputFormsDataContract> factory;
            // A missing type name skips the lookup, which avoids the ArgumentNullException that
            // TryGetValue throws on a null key.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                 return factory(json);
            }
            return new SecureInputFormsDataContract(json);
        }
        
        #endregion

        #region Subtype Handling

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SecureInputFormsDataContract> factory)
        {
            // The indexer overwrites an existing entry, so the last factory registered for a name
            // wins.
            _SubtypeFactories[typeName] = factory;
        }

        #endregion
        
        #region Overrides
        public override string ToString()
        {
            // List<T> does not override ToString, so a set list prints its type name rather than
            // its items; an unset list prints "<not set>".
            return String.Format("[SecureInputFormsDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
        #endregion
        
        private const string _ItemsPropertyName = "items";
        
        private static readonly Dictionary<string, Func<IDictionary<string, object>, SecureInputFormsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SecureInputFormsDataContract>>();
        
        private List<SecureInputFormDataContract> _Items;
        private bool _ItemsHasValue;
    }
}
