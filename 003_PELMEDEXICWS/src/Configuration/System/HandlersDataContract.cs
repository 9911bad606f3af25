/*
 * Converts a JSON object with an "items" array of handler entries to and from a typed list.
 * ConvertFromJson sends the parsed object to a subtype factory registered for its type name, or
 * else to the protected constructor. That constructor builds each element with
 * HandlerDataContract.ConvertFromJson, and AddMembers writes the list back through
 * SerializeDataContract per element. The Items setter keeps the list and _ItemsHasValue together,
 * so an unassigned list differs from one set to null.
 */
namespace PELMEDEX.ICWS.Configuration.System
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using PELMEDEX.WebServices.Core;

    public class HandlersDataContract : DataContractBase 
    {
        private const string _ItemsPropertyName = "items";
        
        private List<HandlerDataContract> _Items;
        private bool _ItemsHasValue;

        public HandlersDataContract()
        {
        }
        
        protected HandlersDataContract(IDictionary<string, object> json) : base(json) 
        {
            // Element conversion goes through HandlerDataContract's own factory lookup, so handler
            // subtypes registered there appear inside this list.
            json.SetValue(_ItemsPropertyName, v => Items = v, o0 => o0.ToList(o1 => o1.ToObject<HandlerDataContract>(HandlerDataContract.ConvertFromJson)), JsonBuilderOptions.None, "HandlersDataContract");
        }
        
        public List<HandlerDataContract> Items
        {
            get
            {
                return _Items;
            }
            set
            {
                _Items = value;
                _ItemsHasValue = true;
            }
        }

        /// <value>
        /// <c>true</c> if the <see cref="Items"/> property has been set; otherwise <c>false</c>.
        /// </value>
        public bool ItemsHasValue
        {
            get
            {
                return _ItemsHasValue;
            }
        }

        protected override void AddMembers(JsonBuilder builder) 
        {
            base.AddMembers(builder);

            // Passes _ItemsHasValue with the list; the same key and option as in the constructor
            // keep reading and writing in step.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }
        
        public static HandlersDataContract CreateFromJson(string json) 
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static new HandlersDataContract ConvertFromJson(IDictionary<string, object> json) 
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, HandlersDataContract> factory;
	        if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) 
            {
                return factory(json);
            }

            // No type name, or an unregistered one, yields a plain HandlersDataContract.
            return new HandlersDataContract(json);
        }

        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, HandlersDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString() 
        {
            // An unassigned list prints <not set>; an assigned one prints through
            // Convert.ToString, which for a List is its type name rather than its items.
            return string.Format("[HandlersDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
        
        private static readonly Dictionary<string, Func<IDictionary<string, object>, HandlersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, HandlersDataContract>>();
    }
}
