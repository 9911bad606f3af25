/*
 * Holds listen parameters as two optional booleans, on and supervisor. Parsing runs CreateFromJson
 * → ConvertFromJson, which uses a factory registered for the JSON type name or else the protected
 * JSON constructor. AddMembers writes the base members and then both values. Because a bool field
 * defaults to false, each value is paired with a HasValue flag that separates an explicit false
 * from one never set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
    public class ListenParametersDataContract : DataContractBase
    {
        public ListenParametersDataContract()
        {
        }

        protected ListenParametersDataContract(IDictionary<string, Object> json)
            : base(json)
        {
            // Each value goes through its property setter, so reading on and supervisor also sets
            // OnHasValue and SupervisorHasValue.
            json.SetValue(_OnPropertyName, v => On = v, JsonConverters.ToBoolean, default(JsonBuilderOptions), "ListenParametersDataContract");
            json.SetValue(_SupervisorPropertyName, v => Supervisor = v, JsonConverters.ToBoolean, default(JsonBuilderOptions), "ListenParametersDataContract");
        }

        public bool On
        {
            get { return _On; }
            // Setting false still marks On as present. new ListenParametersDataContract { On =
            // false } has On false and OnHasValue true, whereas a fresh instance has both false.
            set
            {
                _On = value;
                _OnHasValue = true;
            }
        }
        private bool _On;
        
        public bool OnHasValue
        {
            get { return _OnHasValue; }
        }
        private bool _OnHasValue;
        
        /// <summary>
        /// Supervisor is independent of On, and either can be set without the other.
        /// </summary>
        public bool Supervisor
        {
            get { return _Supervisor; }
            set
            {
                _Supervisor = value;
                _SupervisorHasValue = true;
            }
        }
        private bool _Supervisor;
        
        public bool SupervisorHasValue
        {
            get { return _SupervisorHasValue; }
        }
        private bool _SupervisorHasValue;

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            
            // Each flag is passed alongside its value, so a never-set member can be told apart
            // from false.
            builder.AddMember(_OnPropertyName, _On, _OnHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeBoolean);
            builder.AddMember(_SupervisorPropertyName, _Supervisor, _SupervisorHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeBoolean);
        }

        public static ListenParametersDataContract CreateFromJson(string json)
        {
            var data = JsonParser.ParseObject(json);
            return ConvertFromJson(data);
        }

        public static ListenParametersDataContract ConvertFromJson(IDictionary<string, Object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, Object>, ListenParametersDataContract> subtypeFactory;
            // A null type name short-circuits before the dictionary lookup, and an unregistered
            // one falls through; both cases build this class.
            if (null != typeName && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
            {
                return subtypeFactory(json);
            }
            return new ListenParametersDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, Object>, ListenParametersDataContract> factory)
        {
            ListenParametersDataContract._SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Convert.ToString on a bool yields True or False, giving for example
            // [ListenParametersDataContract: On='True', Supervisor='<not set>'].
            return string.Format(CultureInfo.CurrentCulture, "[ListenParametersDataContract: On='{0}', Supervisor='{1}']", _OnHasValue ? Convert.ToString(On) : "<not set>", _SupervisorHasValue ? Convert.ToString(Supervisor) : "<not set>");
        }

        private static readonly Dictionary<string, Func<IDictionary<string, Object>, ListenParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, Object>, ListenParametersDataContract>>();

        private const string _OnPropertyName = "on";

        private const string _SupervisorPropertyName = "supervisor";
    }
}
