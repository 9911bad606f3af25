/*
 * Holds mute parameters: a single optional boolean, on, carried on top of the base contract
 * members. CreateFromJson parses the text, and ConvertFromJson dispatches by JSON type name to a
 * registered factory, falling back to the protected JSON constructor. AddMembers serialises the
 * base members and then on. A separate flag records whether on was ever assigned, since its field
 * default of false would otherwise look the same as an explicit false.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
    public class MuteParametersDataContract : DataContractBase
    {
        public MuteParametersDataContract()
        {
        }

        protected MuteParametersDataContract(IDictionary<string, Object> json)
            : base(json)
        {
            json.SetValue(_OnPropertyName, v => On = v, JsonConverters.ToBoolean, default(JsonBuilderOptions), "MuteParametersDataContract");
        }

        public bool On
        {
            get { return _On; }
            // Assigning false still sets OnHasValue. After On = false, ToString gives On='False',
            // while a fresh instance gives On='<not set>'.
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
            
            // The flag goes to AddMember with the value, mirroring the setter-driven read in the
            // JSON constructor.
            builder.AddMember(_OnPropertyName, _On, _OnHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeBoolean);
        }

        public static MuteParametersDataContract CreateFromJson(string json)
        {
            var data = JsonParser.ParseObject(json);
            return ConvertFromJson(data);
        }

        public static MuteParametersDataContract ConvertFromJson(IDictionary<string, Object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, Object>, MuteParametersDataContract> subtypeFactory;
            // Absent or unregistered type names build MuteParametersDataContract itself.
            if (null != typeName && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
            {
                return subtypeFactory(json);
            }
            return new MuteParametersDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, Object>, MuteParametersDataContract> factory)
        {
            // Overwrites any earlier factory for typeName.
            MuteParametersDataContract._SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.CurrentCulture, "[MuteParametersDataContract: On='{0}']", _OnHasValue ? Convert.ToString(On) : "<not set>");
        }

        private static readonly Dictionary<string, Func<IDictionary<string, Object>, MuteParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, Object>, MuteParametersDataContract>>();

        private const string _OnPropertyName = "on";
    }
}
