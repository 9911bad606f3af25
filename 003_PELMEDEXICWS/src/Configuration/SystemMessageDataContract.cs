using PELMEDEX.ICWS.Messaging;
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Configuration
{
    ///The data contract for system configuration messages.
    public class SystemMessageDataContract : MessageDataContract 
    {
        //
        // Some code style constants
        //

        private const string _SystemPropertyName = "system";

        /// <summary>
        /// This map is separate from the one in MessageDataContract. Lookups here return only
        /// SystemMessageDataContract subtypes.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, SystemMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SystemMessageDataContract>>();

        public SystemMessageDataContract()
        : base() {
            // The default constructor stamps the message type name, so a message built in code
            // serializes with the '_type' that subtype lookup depends on.
            __TypeValue = "urn:pelmedex.com:configuration:systemMessage";
        }

        
        /* JSON Deserializing Constructor. */
        protected SystemMessageDataContract(IDictionary<string, object> json) : base(json)  {
            // Unlike SystemDataContract's own members, this one is read with
            // JsonBuilderOptions.None and not NotNull.
            json.SetValue<SystemDataContract>(_SystemPropertyName, o0 => /* system */ System = o0, o0 => o0.ToObject(SystemDataContract.ConvertFromJson), JsonBuilderOptions.None, "SystemMessageDataContract");
        }

        ///System Configuration
        public SystemDataContract System { get { return _System; } set { _System = value; _SystemHasValue = true; } }
        private SystemDataContract _System;
        private bool _SystemHasValue = false;

        public bool SystemHasValue { get { return _SystemHasValue; } }

        /// <summary>
        /// Members are written after the base message members. The system member is written only
        /// when SystemHasValue is true.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            
            // Adding member: system
            builder.AddMember<SystemDataContract>(_SystemPropertyName, _System, _SystemHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);

        }

        /* JSON Deserializing Factory Methods. */
        public static SystemMessageDataContract CreateFromJson(string json) { return ConvertFromJson(JsonParser.ParseObject(json)); }
        /// Returns an instance of SystemMessageDataContract or a class that inherits from 
        /// SystemMessageDataContract based on the value of the '_type' property of the given 
        /// IDictionary<string, object>.
        public new static SystemMessageDataContract ConvertFromJson(IDictionary<string, object> json) {
            // This resolves only from this class's own map. A null or unknown '_type' produces a
            // plain SystemMessageDataContract.
            string type = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, SystemMessageDataContract> factoryMethod;
            if (type != null && _SubtypeFactories.TryGetValue(type, out factoryMethod)) {
                return factoryMethod(json);
            }
            return new SystemMessageDataContract(json);
        }

        /// Allows custom classes that inherit from SystemMessageDataContract to register themselves 
        /// in such a way that subsequent calls to SystemMessageDataContract.ConvertFromJson will return 
        /// custom subclasses of SystemMessageDataContract based on the type name.
        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SystemMessageDataContract> factory) {
            // A subtype is registered twice: here for typed lookups, and in MessageDataContract so
            // a generic message parse also yields the subtype. If either line is dropped, one of
            // the two parse paths returns the base class.
            _SubtypeFactories[typeName] = factory;
            MessageDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString() {
            return string.Format("[SystemMessageDataContract: System='{0}']"
            , _SystemHasValue ? Convert.ToString(_System) : "<not set>"
            );
        }

    }
}
