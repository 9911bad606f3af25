/*
 * Holds a JSON object with optional from, objectType, and values members, where values is a
 * duration. ConvertFromJson picks a registered subtype factory or the protected constructor. The
 * constructor converts each key and assigns it through setters that raise presence flags.
 * AddMembers serializes values with a duration writer and passes each flag along. ToString reports
 * unset members from those flags.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Configuration
{
    public class InheritedDurationDataContract : DataContractBase
    {
        const string _FromPropertyName = "from";
        const string _ObjectTypePropertyName = "objectType";
        const string _ValuesPropertyName = "values";

        ConfigurationIdDataContract _From;
        bool _FromHasValue;
        InheritedFromTypeDataContract _ObjectType;
        bool _ObjectTypeHasValue;
        /// <summary>
        /// TimeSpan is a value type, so an unset Values reads as TimeSpan.Zero. Only ValuesHasValue
        /// tells that apart from an explicit zero duration.
        /// </summary>
        TimeSpan _Values;
        bool _ValuesHasValue;

        /// <summary>
        /// This table is shared statically by all callers and keyed by the type name read from the
        /// JSON.
        /// </summary>
        static readonly Dictionary<string, Func<IDictionary<string, object>, InheritedDurationDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, InheritedDurationDataContract>>();

        public InheritedDurationDataContract()
        {
        }

        /// <summary>
        /// The base constructor consumes the dictionary first, and then the three SetValue calls
        /// fill the local members through their setters.
        /// </summary>
        protected InheritedDurationDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_FromPropertyName, v => From = v, o => JsonConverters.ToObject(o, ConfigurationIdDataContract.ConvertFromJson), contractName: "InheritedDurationDataContract");
            json.SetValue(_ObjectTypePropertyName, v => ObjectType = v, JsonSerializedEnumConverters.ToInheritedFromTypeDataContract, contractName: "InheritedDurationDataContract");
            // The values member is converted with JsonConverters.ToTimeSpan rather than an object
            // converter.
            json.SetValue(_ValuesPropertyName, v => Values = v, JsonConverters.ToTimeSpan, contractName: "InheritedDurationDataContract");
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
        /// Even assigning TimeSpan.Zero raises the flag, which a plain zero check could not detect.
        /// </summary>
        public TimeSpan Values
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
            base.AddMembers(builder);
            builder.AddMember(_FromPropertyName, _From, _FromHasValue, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ObjectTypePropertyName, _ObjectType, _ObjectTypeHasValue, JsonSerializedEnumConverters.Serialize);
            // SerializeDuration writes the TimeSpan, with the flag passed beside it as for the
            // other members.
            builder.AddMember(_ValuesPropertyName, _Values, _ValuesHasValue, JsonBuilder.SerializeDuration);
        }

        public static InheritedDurationDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject((json)));
        }

        public static InheritedDurationDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, InheritedDurationDataContract> factory;
            // An unregistered or missing type name falls through to the plain constructor.
            if (typeName != null && _SubtypeFactories.TryGetValue((typeName), out factory))
            {
                return factory(json);
            }
            else
            {
                return new InheritedDurationDataContract(json);
            }
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InheritedDurationDataContract> factory)
        {
            // A later registration under the same name replaces the earlier one.
            _SubtypeFactories[(typeName)] = factory;
        }

        public override string ToString()
        {
            // A set duration prints with TimeSpan's standard format, so 90 seconds shows as
            // Values='00:01:30'. An unset one shows <not set> rather than 00:00:00.
            return string.Format(
                "[InheritedDurationDataContract: From='{0}', ObjectType='{1}', Values='{2}']",
                _FromHasValue ? Convert.ToString(_From) : "<not set>",
                _ObjectTypeHasValue ? Convert.ToString(_ObjectType) : "<not set>",
                _ValuesHasValue ? Convert.ToString(_Values) : "<not set>");
        }
    }
}
