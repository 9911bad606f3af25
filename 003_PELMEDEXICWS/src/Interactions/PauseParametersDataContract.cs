/*
 * Holds pause parameters: one optional boolean, on. Incoming JSON goes CreateFromJson →
 * ConvertFromJson, which either calls a factory registered for the type name or uses the protected
 * JSON constructor. Outgoing JSON is built by AddMembers after the base members. Each read or
 * write of on travels with OnHasValue, so false and never-set stay distinct.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
    public class PauseParametersDataContract : DataContractBase
    {
        public PauseParametersDataContract()
        {
        }

        protected PauseParametersDataContract(IDictionary<string, Object> json)
            : base(json)
        {
            // The value reaches _On through the setter, which also raises OnHasValue.
            json.SetValue(_OnPropertyName, v => On = v, JsonConverters.ToBoolean, default(JsonBuilderOptions), "PauseParametersDataContract");
        }

        public bool On
        {
            get { return _On; }
            // Every assignment marks the value present, and nothing clears the flag afterwards.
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

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            
            builder.AddMember(_OnPropertyName, _On, _OnHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeBoolean);
        }

        public static PauseParametersDataContract CreateFromJson(string json)
        {
            var data = JsonParser.ParseObject(json);
            return ConvertFromJson(data);
        }

        public static PauseParametersDataContract ConvertFromJson(IDictionary<string, Object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, Object>, PauseParametersDataContract> subtypeFactory;
            // The null check skips the lookup when the JSON carries no type name. In that case,
            // and for unknown names, this class is constructed.
            if (null != typeName && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
            {
                return subtypeFactory(json);
            }
            return new PauseParametersDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, Object>, PauseParametersDataContract> factory)
        {
            // Registering an existing name again replaces its factory.
            PauseParametersDataContract._SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Prints '<not set>' unless On was assigned; for example, On = true yields
            // [PauseParametersDataContract: On='True'].
            return string.Format(CultureInfo.CurrentCulture, "[PauseParametersDataContract: On='{0}']", _OnHasValue ? Convert.ToString(On) : "<not set>");
        }

        private static readonly Dictionary<string, Func<IDictionary<string, Object>, PauseParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, Object>, PauseParametersDataContract>>();

        private const string _OnPropertyName = "on";
    }
}
