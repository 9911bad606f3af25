using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Data contract for a date property definition, carrying optional initial values and
    /// validation rules. Each field has a paired flag so an explicit null can be told apart from a
    /// field that was never set.
    /// </summary>
    public class DatePropDefDataContract : BasePropDefBasicSimpleDataContract, ISpgInitialValues
    {
        private const string _InitialValuesPropertyName = "initialValues";
        private const string _RulesPropertyName = "rules";

        private List<string> _InitialValues;
        private bool _InitialValuesHasValue;
        private DateDataValidationRulesDataContract _Rules;
        private bool _RulesHasValue;

        /// <summary>
        /// Initializes a new DatePropDefDataContract instance.
        /// </summary>
        public DatePropDefDataContract()
        {
            // This type name is what ConvertFromJson in a base type can match against registered
            // factories, so it must stay equal to the name registered for this class.
            __TypeValue = "urn:pelmedex.com:ipa:datePropDef";
        }

        /// <summary>
        /// Base fields are read first by the base constructor; this constructor adds only the two
        /// fields declared here.
        /// </summary>
        protected DatePropDefDataContract(IDictionary<string, object> json)
            : base(json)
        {
            var thisjson = json;
            // Going through the property setter marks the field as set, so a round trip writes
            // back only the keys that the incoming JSON held.
            thisjson.SetValue(_InitialValuesPropertyName, v => InitialValues = v, v => v.ToList(JsonConverters.ToString), JsonBuilderOptions.OmitNone, "DatePropDefDataContract");
            thisjson.SetValue(_RulesPropertyName, v => Rules = v, v => v.ToObject(DateDataValidationRulesDataContract.ConvertFromJson), JsonBuilderOptions.OmitNone, "DatePropDefDataContract");
        }

        #region Public properties

        /// <summary>
        /// Gets or sets the "initialValues" property of this DatePropDefDataContract instance.
        /// </summary>
        public List<string> InitialValues
        {
            get { return _InitialValues; }
            set
            {
                // Assigning null still counts as set; AddMembers will then emit the key, as null
                // is not omitted under OmitNone.
                _InitialValues = value;
                _InitialValuesHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether the "InitialValues" property has been set.
        /// </summary>
        public bool InitialValuesHasValue { get { return _InitialValuesHasValue; } }

        /// <summary>
        /// Gets or sets the "rules" property of this DatePropDefDataContract instance.
        /// </summary>
        public DateDataValidationRulesDataContract Rules
        {
            get { return _Rules; }
            set
            {
                _Rules = value;
                _RulesHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether the "Rules" property has been set.
        /// </summary>
        public bool RulesHasValue { get { return _RulesHasValue; } }

        #endregion Public properties

        /// <summary>
        /// Adds the members in this DataContract instance to the specified JsonBuilder.
        /// In general, this method should not be called directly. Use
        /// JsonBuilder.AddMember and related overrides instead.
        /// </summary>
        /// <param name="builder">A JSON builder instance to add keys and values to.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written first so the inherited keys come before the fields of this
            // type in the output.
            base.AddMembers(builder);
            builder.AddMember(_InitialValuesPropertyName, _InitialValues, _InitialValuesHasValue, JsonBuilderOptions.OmitNone, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
            builder.AddMember(_RulesPropertyName, _Rules, _RulesHasValue, JsonBuilderOptions.OmitNone, JsonBuilder.SerializeDataContract);
        }

        /// <summary>
        /// Converts a string of JSON text into an instance of DatePropDefDataContract.
        /// </summary>
        /// <param name="json">A string of JSON text which represents this object.</param>
        /// <returns>An instance of DatePropDefDataContract.</returns>
        public static DatePropDefDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// An exact match on a registered type name wins; an unknown or missing type name falls
        /// back to this class rather than failing.
        /// </summary>
        public static DatePropDefDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, DatePropDefDataContract> subtypeFactory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
            {
                return subtypeFactory(json);
            }
            return new DatePropDefDataContract(json);
        }

        /// <summary>
        /// Static and unsynchronized, so subtypes should be registered before parsing begins on
        /// other threads.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, DatePropDefDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DatePropDefDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DatePropDefDataContract> factory)
        {
            // Registering the same name twice replaces the earlier factory.
            _SubtypeFactories[typeName] = factory;
            // Also registering with the base type lets a parse that starts from the base type
            // reach this subtype.
            BasePropDefBasicSimpleDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            return string.Format("[DatePropDefDataContract: InitialValues='{0}', Rules='{1}']",
                _InitialValuesHasValue ? Convert.ToString(_InitialValues) : "<not set>",
                _RulesHasValue ? Convert.ToString(_Rules) : "<not set>");
        }
    }
}
