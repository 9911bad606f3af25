/*
 * A property-definition data contract carrying an optional refId string, read from a parsed JSON
 * dictionary and written back through a JsonBuilder. A static table maps type-name URNs to subtype
 * converters, so ConvertFromJson returns the subtype named by the JSON's type name and falls back
 * to a plain instance otherwise. RegisterSubtype adds entries to this table and to the base
 * class's table, which keeps both lookups in step.
 */
namespace PELMEDEX.ICWS.Ipa
{
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    public class BasePropDefBasicSimpleDataContract : BasePropDefDataContract, ISpgRefIdOptional
    {
        private const string _RefIdPropertyName = "refId";

        /// <summary>
        /// A null assigned through RefId still sets the flag below, so the flag, not a null check,
        /// tells whether refId was given.
        /// </summary>
        private string _RefId;
        private bool _RefIdHasValue;

        /// <summary>
        /// Static, so every instance and caller shares one table. Assigning an existing key, here
        /// or in RegisterSubtype, replaces its converter.
        /// </summary>
        private static readonly Dictionary<string, global::System.Func<IDictionary<string, object>, BasePropDefBasicSimpleDataContract>> _SubtypeFactories = new Dictionary<string, global::System.Func<IDictionary<string, object>, BasePropDefBasicSimpleDataContract>>();

        static BasePropDefBasicSimpleDataContract()
        {
            _SubtypeFactories["urn:pelmedex.com:ipa:booleanPropDef"] = json => BooleanPropDefDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:currencyPropDef"] = json => CurrencyPropDefDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:datePropDef"] = json => DatePropDefDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:dateTimePropDef"] = json => DateTimePropDefDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:decimalPropDef"] = json => DecimalPropDefDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:durationPropDef"] = json => DurationPropDefDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:longPropDef"] = json => LongPropDefDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:mailboxPropDef"] = json => MailboxPropDefDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:skillPropDef"] = json => SkillPropDefDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:stringPropDef"] = json => StringPropDefDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:timePropDef"] = json => TimePropDefDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:uriPropDef"] = json => UriPropDefDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:userQueuePropDef"] = json => UserQueuePropDefDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:workgroupQueuePropDef"] = json => WorkgroupQueuePropDefDataContract.ConvertFromJson(json);
        }

        protected BasePropDefBasicSimpleDataContract()
        {
            // Only the parameterless constructor sets this URN; the JSON constructor relies on
            // base(json) instead.
            __TypeValue = "urn:pelmedex.com:ipa:basePropDefBasicSimple";
        }

        protected BasePropDefBasicSimpleDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // When SetValue assigns the value, it goes through the RefId setter, so RefIdHasValue
            // also becomes true.
            json.SetValue(_RefIdPropertyName, v => RefId = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "BasePropDefBasicSimpleDataContract");
        }

        public string RefId
        {
            get { return _RefId; }
            set
            {
                _RefId = value;
                _RefIdHasValue = true;
            }
        }

        public bool RefIdHasValue { get { return _RefIdHasValue; } }

        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are added first, so inherited fields come before refId in the output.
            base.AddMembers(builder);
            // The flag is passed along with the value so an unset refId can be told apart from one
            // set to null.
            builder.AddMember(_RefIdPropertyName, _RefId, _RefIdHasValue, JsonBuilderOptions.Optional, value => JsonBuilder.SerializeString(value));
        }

        public static BasePropDefBasicSimpleDataContract CreateFromJson(string json)
        {
            // ParseObject throws if the parsed JSON is not an object.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static BasePropDefBasicSimpleDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var subtypeName = json.GetTypeNameOrNull();
            global::System.Func<IDictionary<string, object>, BasePropDefBasicSimpleDataContract> subtypeFactory;
            // For example, the type name "urn:pelmedex.com:ipa:booleanPropDef" goes to
            // BooleanPropDefDataContract.ConvertFromJson. A missing or unregistered name skips
            // this branch and builds this class directly.
            if (subtypeName != null && _SubtypeFactories.TryGetValue(subtypeName, out subtypeFactory))
            {
                return subtypeFactory(json);
            }

            return new BasePropDefBasicSimpleDataContract(json);
        }

        public static void RegisterSubtype(string typeName, global::System.Func<IDictionary<string, object>, BasePropDefBasicSimpleDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // Registering in the base table as well lets BasePropDefDataContract.ConvertFromJson
            // resolve the same type name.
            BasePropDefDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // An unset refId shows as "<not set>", while a refId set to null formats as an empty
            // string between the quotes.
            return string.Format("[BasePropDefBasicSimpleDataContract: RefId='{0}']", _RefIdHasValue ? 
                global::System.Convert.ToString(_RefId) : "<not set>");
        }
    }
}
