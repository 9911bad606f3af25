using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
    /// <summary>Base type of all alert conditions which can evaluate a property on some object against a set value.</summary>
    public class NumericConditionRequestDataContract : AlertConditionRequestDataContract
    {
        /// <summary>
        /// In the request form, the comparison is held on this shared base type, while the stored
        /// form defines none.
        /// </summary>
        private const string _AlertConditionComparisonPropertyName = "alertConditionComparison";

        private NumericAlertConditionComparisonDataContract _AlertConditionComparison;
        private bool _AlertConditionComparisonHasValue;

        /// <summary>Initializes a new instance of type <c>NumericConditionRequestDataContract</c>. It is only really useful for subtypes; this constructor
        /// directly is not generally useful.</summary>
        protected NumericConditionRequestDataContract()
        {
            __TypeValue = "urn:pelmedex.com:alerts:numericConditionRequest";
        }

        /// <summary>Initializes a new instance of type <c>NumericConditionRequestDataContract</c> from a JSON dictionary.</summary>
        protected NumericConditionRequestDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            // Options are None here, not Optional. Whether a missing key is rejected depends on
            // SetValue with that option.
            json.SetValue<NumericAlertConditionComparisonDataContract>(_AlertConditionComparisonPropertyName, v => { AlertConditionComparison = v; }, JsonSerializedEnumConverters.ToNumericAlertConditionComparisonDataContract, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "NumericConditionRequestDataContract");
        }

        /// <summary>Gets or sets a <see cref="NumericAlertConditionComparisonDataContract">NumericAlertConditionComparisonDataContract</see>, .NET type.</summary>
        public NumericAlertConditionComparisonDataContract AlertConditionComparison
        {
            get { return _AlertConditionComparison; }
            // Setting any value, including the enum's default, marks the comparison as present for
            // serialization.
            set { _AlertConditionComparison = value; _AlertConditionComparisonHasValue = true; }
        }
        /// <summary>Gets whether the <see cref="AlertConditionComparison">AlertConditionComparison</see> property has a value.</summary>
        public bool AlertConditionComparisonHasValue
        {
            get { return _AlertConditionComparisonHasValue; }
        }

        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            // This is written only when it has been set. The enum uses its own serializer, not a
            // numeric value.
            builder.AddMember<NumericAlertConditionComparisonDataContract>(_AlertConditionComparisonPropertyName, _AlertConditionComparison, _AlertConditionComparisonHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
        }

        /// <summary>
        /// The keys carry a "Request" suffix that sets them apart from the stored-condition names,
        /// so the two families never pick each other's factories.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, NumericConditionRequestDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, NumericConditionRequestDataContract>>()
        {
            { "urn:pelmedex.com:alerts:numericDoubleConditionRequest", json => NumericDoubleConditionRequestDataContract.ConvertFromJson(json) },
            { "urn:pelmedex.com:alerts:numericIntConditionRequest", json => NumericIntConditionRequestDataContract.ConvertFromJson(json) },
            { "urn:pelmedex.com:alerts:numericTimeSpanConditionRequest", json => NumericTimeSpanConditionRequestDataContract.ConvertFromJson(json) },
            { "urn:pelmedex.com:alerts:numericTimeStampConditionRequest", json => NumericTimeStampConditionRequestDataContract.ConvertFromJson(json) },
        };

        /// <summary>Creates a <c>NumericConditionRequestDataContract</c> instance from a JSON string.</summary>
        public static NumericConditionRequestDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>Creates a <c>NumericConditionRequestDataContract</c> instance from a parsed JSON dictionary.</summary>
        public static NumericConditionRequestDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string jsonTypeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, NumericConditionRequestDataContract> jsonFactory;
            // If the type name is not in the table, a base request object is built that holds only
            // the comparison.
            return (jsonTypeName != null && _SubtypeFactories.TryGetValue(jsonTypeName, out jsonFactory)) ? jsonFactory(json) : new NumericConditionRequestDataContract(json);
        }

        /// <summary>Registers a subtype of <see cref="NumericConditionRequestDataContract">NumericConditionRequestDataContract</see>.</summary>
        /// <param name="typeName">The JSON <c>__type</c> property value that identifies this type.</param>
        /// <param name="factory">A function that will create an instance of this type from a JSON dictionary.</param>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, NumericConditionRequestDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // Chaining the registration up to AlertConditionRequestDataContract lets a generic
            // request parse reach this subtype.
            PELMEDEX.ICWS.Alerts.AlertConditionRequestDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            return string.Format("[NumericConditionRequestDataContract: AlertConditionComparison='{0}']", _AlertConditionComparisonHasValue ? global::System.Convert.ToString(_AlertConditionComparison) : "<not set>");
        }
    }
}
