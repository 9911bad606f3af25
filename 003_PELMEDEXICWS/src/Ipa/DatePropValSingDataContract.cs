using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Data contract holding one date property value, kept as a string and not as a parsed date.
    /// </summary>
    public class DatePropValSingDataContract : BasePropValSingDataContract, ISpgValForStringSing
    {
        private const string _ValPropertyName = "val";

        private string _Val;
        private bool _ValHasValue;

        /// <summary>
        /// Initializes a new DatePropValSingDataContract instance.
        /// </summary>
        public DatePropValSingDataContract()
        {
            // Must match the registered type name for subtype dispatch to work.
            __TypeValue = "urn:pelmedex.com:ipa:datePropValSing";
        }

        protected DatePropValSingDataContract(IDictionary<string, object> json)
            : base(json)
        {
            var thisjson = json;
            // The value is kept as text; no date parsing or format check happens here.
            thisjson.SetValue(_ValPropertyName, v => Val = v, JsonConverters.ToString, JsonBuilderOptions.OmitNone, "DatePropValSingDataContract");
        }

        #region Public properties

        /// <summary>
        /// Gets or sets the "val" property of this DatePropValSingDataContract instance.
        /// </summary>
        public string Val
        {
            get { return _Val; }
            set
            {
                // Setting null still marks the value as set, so "val" is serialized as null.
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
            // Base members come first, then "val".
            base.AddMembers(builder);
            builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.OmitNone, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Converts a string of JSON text into an instance of DatePropValSingDataContract.
        /// </summary>
        /// <param name="json">A string of JSON text which represents this object.</param>
        /// <returns>An instance of DatePropValSingDataContract.</returns>
        public static DatePropValSingDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Unknown or absent type names produce an instance of this class.
        /// </summary>
        public static DatePropValSingDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, DatePropValSingDataContract> subtypeFactory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
            {
                return subtypeFactory(json);
            }
            return new DatePropValSingDataContract(json);
        }

        /// <summary>
        /// Unsynchronized static registry; fill it before concurrent use.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, DatePropValSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DatePropValSingDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DatePropValSingDataContract> factory)
        {
            // Re-registering a name replaces its factory.
            _SubtypeFactories[typeName] = factory;
            // Forwarding to the base registry makes the subtype reachable from base-type parsing.
            BasePropValSingDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            return string.Format("[DatePropValSingDataContract: Val='{0}']",
                _ValHasValue ? Convert.ToString(_Val) : "<not set>");
        }
    }
}
