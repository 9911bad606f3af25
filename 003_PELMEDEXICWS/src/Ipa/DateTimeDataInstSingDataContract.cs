using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Data contract for one date-time data instance whose value is carried as a string.
    /// </summary>
    public class DateTimeDataInstSingDataContract : BaseDataInstSingDataContract, ISpgValForStringSing
    {
        private const string _ValPropertyName = "val";

        private string _Val;
        private bool _ValHasValue;

        /// <summary>
        /// Initializes a new DateTimeDataInstSingDataContract instance.
        /// </summary>
        public DateTimeDataInstSingDataContract()
        {
            // Must match the registered type name for polymorphic parsing to pick this class.
            __TypeValue = "urn:pelmedex.com:ipa:dateTimeDataInstSing";
        }

        protected DateTimeDataInstSingDataContract(IDictionary<string, object> json)
            : base(json)
        {
            var thisjson = json;
            // The value stays as raw text; any date-time parsing is left to the caller.
            thisjson.SetValue(_ValPropertyName, v => Val = v, JsonConverters.ToString, JsonBuilderOptions.OmitNone, "DateTimeDataInstSingDataContract");
        }

        #region Public properties

        /// <summary>
        /// Gets or sets the "val" property of this DateTimeDataInstSingDataContract instance.
        /// </summary>
        public string Val
        {
            get { return _Val; }
            set
            {
                // Assigning null marks the value as set and serializes it as null.
                _Val = value;
                _ValHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether the "Val" property has been set.
        /// </summary>
        public bool ValHasValue { get { return _ValHasValue; } }

        #endregion Public properties

        /// <summary>
        /// Adds the members in this DataContract instance to the specified JsonBuilder.
        /// In general, this method should not be called directly. Use
        /// JsonBuilder.AddMember and related overrides instead.
        /// </summary>
        /// <param name="builder">A JSON builder instance to add keys and values to.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Inherited keys are written first, then "val".
            base.AddMembers(builder);
            builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.OmitNone, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Converts a string of JSON text into an instance of DateTimeDataInstSingDataContract.
        /// </summary>
        /// <param name="json">A string of JSON text which represents this object.</param>
        /// <returns>An instance of DateTimeDataInstSingDataContract.</returns>
        public static DateTimeDataInstSingDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// A missing or unregistered type name falls back to this class.
        /// </summary>
        public static DateTimeDataInstSingDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, DateTimeDataInstSingDataContract> subtypeFactory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
            {
                return subtypeFactory(json);
            }
            return new DateTimeDataInstSingDataContract(json);
        }

        /// <summary>
        /// Static and not thread-safe; register subtypes before concurrent parsing.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, DateTimeDataInstSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DateTimeDataInstSingDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DateTimeDataInstSingDataContract> factory)
        {
            // Overwrites any factory already registered under the same name.
            _SubtypeFactories[typeName] = factory;
            // Forwarding makes the subtype reachable when parsing starts from the base type.
            BaseDataInstSingDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            return string.Format("[DateTimeDataInstSingDataContract: Val='{0}']",
                _ValHasValue ? Convert.ToString(_Val) : "<not set>");
        }
    }
}
