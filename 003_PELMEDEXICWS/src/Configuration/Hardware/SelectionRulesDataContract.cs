/*
 * Wraps a list of hardware selection rules under a single "items" key. Parsing delegates each
 * element to SelectionRuleDataContract.ConvertFromJson, so rule subtypes can appear inside the
 * list. Serialization writes the list back element by element after the base members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
    public class SelectionRulesDataContract : DataContractBase
    {
        private const string _ItemsPropertyName = "items";
        
        /// <summary>
        /// A static registry of factories for subtypes of this list wrapper, filled by
        /// RegisterSubtype and read by ConvertFromJson.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, SelectionRulesDataContract>>
            _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SelectionRulesDataContract>>();
        
        private List<SelectionRuleDataContract> _Items;
        private bool _ItemsHasValue;
        
        public SelectionRulesDataContract() 
        {
        }
        
        protected SelectionRulesDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Unlike the Optional members of the rule class, "items" is read and written with
            // JsonBuilderOptions.None. How that option is enforced is decided in SetValue and
            // AddMember.
            json.SetValue(_ItemsPropertyName, v => Items = v, o0 =>
                JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, SelectionRuleDataContract.ConvertFromJson)), JsonBuilderOptions.None, "SelectionRulesDataContract");
        }
        
        public List<SelectionRuleDataContract> Items
        {
            get { return this._Items; }
            set
            {
                this._Items = value;
                this._ItemsHasValue = true;
            }
        }
        
        public Boolean ItemsHasValue { get { return this._ItemsHasValue; } }
        
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The items flag goes with the list so the builder can tell an assigned list, even an
            // empty or null one, from one never set.
            builder.AddMember(_ItemsPropertyName, this._Items, this._ItemsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        public static SelectionRulesDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static SelectionRulesDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json);
            Func<IDictionary<string, object>, SelectionRulesDataContract> factory;
            // When the JSON has no type name or an unregistered one, this falls back to the plain
            // list wrapper.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            else
                return new SelectionRulesDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SelectionRulesDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // The list prints as its type name via Convert.ToString, not element by element;
            // before Items is assigned it shows <not set>.
            return String.Format(@"[SelectionRulesDataContract: Items='{0}']", this._ItemsHasValue ? Convert.ToString(this._Items) : "<not set>"); 
        }
    }
}
