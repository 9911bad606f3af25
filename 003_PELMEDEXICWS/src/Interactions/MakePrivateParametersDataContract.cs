/*
 * Holds the parameter for making an interaction private: one optional boolean, on. CreateFromJson
 * parses the text, and ConvertFromJson maps it to a registered subtype or to the protected JSON
 * constructor. AddMembers writes the base members and then on. The HasValue flag raised by the
 * property setter is handed to AddMember and decides what ToString prints.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
    public class MakePrivateParametersDataContract : DataContractBase
    {
        public MakePrivateParametersDataContract()
        {
        }

        protected MakePrivateParametersDataContract(IDictionary<string, Object> json)
            : base(json)
        {
            // Reading goes through the On setter, so a parsed value raises OnHasValue.
            json.SetValue(_OnPropertyName, v => On = v, JsonConverters.ToBoolean, default(JsonBuilderOptions), "MakePrivateParametersDataContract");
        }

        public bool On
        {
            get { return _On; }
            // Any assignment counts, including false, and the flag is never reset.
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
            
            // OnHasValue is passed with _On, so an unset member is distinguishable from false.
            builder.AddMember(_OnPropertyName, _On, _OnHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeBoolean);
        }

        public static MakePrivateParametersDataContract CreateFromJson(string json)
        {
            var data = JsonParser.ParseObject(json);
            return ConvertFromJson(data);
        }

        public static MakePrivateParametersDataContract ConvertFromJson(IDictionary<string, Object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, Object>, MakePrivateParametersDataContract> subtypeFactory;
            // Without a matching factory, this class is built directly from the dictionary.
            if (null != typeName && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
            {
                return subtypeFactory(json);
            }
            return new MakePrivateParametersDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, Object>, MakePrivateParametersDataContract> factory)
        {
            // A later registration under the same name replaces the earlier factory.
            MakePrivateParametersDataContract._SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.CurrentCulture, "[MakePrivateParametersDataContract: On='{0}']", _OnHasValue ? Convert.ToString(On) : "<not set>");
        }

        private static readonly Dictionary<string, Func<IDictionary<string, Object>, MakePrivateParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, Object>, MakePrivateParametersDataContract>>();

        private const string _OnPropertyName = "on";
    }
}
