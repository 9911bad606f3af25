/*
 * Holds a JSON object with optional from, objectType, and values members, where values is a single
 * configuration id. ConvertFromJson chooses a registered subtype factory by type name, or else the
 * protected constructor. That constructor fills the properties through setters that record
 * presence flags. AddMembers and ToString read the flags when writing the object back out or
 * describing it.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Configuration
{
    public class InheritedConfigurationIdDataContract : DataContractBase
    {
        const string _FromPropertyName = "from";
        const string _ObjectTypePropertyName = "objectType";
        const string _ValuesPropertyName = "values";

        ConfigurationIdDataContract _From;
        bool _FromHasValue;
        InheritedFromTypeDataContract _ObjectType;
        bool _ObjectTypeHasValue;
        /// <summary>
        /// Unlike the list-based variants, values holds exactly one id, converted the same way as
        /// From.
        /// </summary>
        ConfigurationIdDataContract _Values;
        bool _ValuesHasValue;

        /// <summary>
        /// The factory table is static, so a registration made anywhere affects every later
        /// ConvertFromJson call.
        /// </summary>
        static readonly Dictionary<string, Func<IDictionary<string, object>, InheritedConfigurationIdDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, InheritedConfigurationIdDataContract>>();

        public InheritedConfigurationIdDataContract()
        {
        }

        /// <summary>
        /// After the base constructor runs, each SetValue call routes a converted value through a
        /// property setter, which also raises the matching flag.
        /// </summary>
        protected InheritedConfigurationIdDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_FromPropertyName, v => From = v, o => JsonConverters.ToObject(o, ConfigurationIdDataContract.ConvertFromJson), contractName: "InheritedConfigurationIdDataContract");
            json.SetValue(_ObjectTypePropertyName, v => ObjectType = v, JsonSerializedEnumConverters.ToInheritedFromTypeDataContract, contractName: "InheritedConfigurationIdDataContract");
            // Uses the same converter as From, because both members have the same type.
            json.SetValue(_ValuesPropertyName, v => Values = v, o => JsonConverters.ToObject(o, ConfigurationIdDataContract.ConvertFromJson), contractName: "InheritedConfigurationIdDataContract");
        }

        public ConfigurationIdDataContract From
        {
            get { return _From; }

            set
            {
                _From = value;
                _FromHasValue = true;
            }
        }

        public bool FromHasValue
        {
            get { return _FromHasValue; }
        }

        public InheritedFromTypeDataContract ObjectType
        {
            get { return _ObjectType; }

            set
            {
                _ObjectType = value;
                _ObjectTypeHasValue = true;
            }
        }

        public bool ObjectTypeHasValue
        {
            get { return _ObjectTypeHasValue; }
        }

        /// <summary>
        /// Assigning here always marks the member present, even when the value is null.
        /// </summary>
        public ConfigurationIdDataContract Values
        {
            get { return _Values; }

            set
            {
                _Values = value;
                _ValuesHasValue = true;
            }
        }

        public bool ValuesHasValue
        {
            get { return _ValuesHasValue; }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members come first, and both id members go through SerializeDataContract with
            // their own flags.
            base.AddMembers(builder);
            builder.AddMember(_FromPropertyName, _From, _FromHasValue, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ObjectTypePropertyName, _ObjectType, _ObjectTypeHasValue, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_ValuesPropertyName, _Values, _ValuesHasValue, JsonBuilder.SerializeDataContract);
        }

        public static InheritedConfigurationIdDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject((json)));
        }

        public static InheritedConfigurationIdDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, InheritedConfigurationIdDataContract> factory;
            // The type name only selects a factory. When it is absent or unregistered, the plain
            // class is constructed from the same dictionary.
            if (typeName != null && _SubtypeFactories.TryGetValue((typeName), out factory))
            {
                return factory(json);
            }
            else
            {
                return new InheritedConfigurationIdDataContract(json);
            }
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InheritedConfigurationIdDataContract> factory)
        {
            // Registering the same name again overwrites the earlier factory.
            _SubtypeFactories[(typeName)] = factory;
        }

        public override string ToString()
        {
            // Prints <not set> only for members whose flag is false. A member set to null prints
            // as ''.
            return string.Format(
                "[InheritedConfigurationIdDataContract: From='{0}', ObjectType='{1}', Values='{2}']",
                _FromHasValue ? Convert.ToString(_From) : "<not set>",
                _ObjectTypeHasValue ? Convert.ToString(_ObjectType) : "<not set>",
                _ValuesHasValue ? Convert.ToString(_Values) : "<not set>");
        }
    }
}
