/*
 * Wraps a list of IcDataSourceDataContract items as a JSON data contract and tracks whether the
 * list was ever assigned, so an unset list can be told apart from a null one. Parsing goes from
 * CreateFromJson to ConvertFromJson, which picks a registered subtype factory by the JSON type
 * name or else uses the protected constructor. That constructor reads the "items" array and
 * converts each element through IcDataSourceDataContract.ConvertFromJson. AddMembers writes the
 * list back under the same key and passes the set flag along.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Configuration.System
{
    public class IcDataSourcesDataContract : DataContractBase
    {
        private const string _ItemsPropertyName = "items";
        private List<IcDataSourceDataContract> _Items;
        /// <summary>
        /// Becomes true on any assignment to Items, including null, and is never reset.
        /// </summary>
        private bool _ItemsHasValue;
        
        public IcDataSourcesDataContract() {}
        
        protected IcDataSourcesDataContract(IDictionary<string, object> json) : base(json)
        {
            // Assigning through the Items setter rather than the field means a list read from JSON
            // also raises the set flag.
            json.SetValue(_ItemsPropertyName, v => Items = v, o0 => o0.ToList(o1 => o1.ToObject<IcDataSourceDataContract>(IcDataSourceDataContract.ConvertFromJson)), JsonBuilderOptions.None, "IcDataSourcesDataContract");
        }
        
        public List<IcDataSourceDataContract> Items
        {
            get {return _Items;}
            set
            {
                _Items = value;
                _ItemsHasValue = true;
            }
        }
        
        /// <summary>Gets whether the Items property has been set</summary>
        public bool ItemsHasValue
        {
            get { return _ItemsHasValue; }
        }
        
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The flag travels with the value, so a list explicitly set to null can be handled
            // apart from one never assigned.
            builder.AddMember<List<IcDataSourceDataContract>>(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }
        
        public static new IcDataSourcesDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        public static new IcDataSourcesDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, IcDataSourcesDataContract> factory;
            // A missing or unregistered type name falls through to a plain instance of this class.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                    return factory(json);
            
            return new IcDataSourcesDataContract(json);
        }
        
        /// <summary>
        /// Static and shared by every caller, so a factory only takes effect for parsing done after
        /// it is registered.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, IcDataSourcesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, IcDataSourcesDataContract>>();
        
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, IcDataSourcesDataContract> factory)
        {
            // Registering the same name again replaces the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }
        
        public override string ToString()
        {
            // A list explicitly set to null counts as set; Convert.ToString turns null into an
            // empty string, giving Items=''.
            return string.Format("[IcDataSourcesDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
    }
}
