using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
    /// <summary>This is a numeric condition that checks a numeric double property.</summary>
    public class NumericDoubleConditionDataContract : NumericConditionDataContract
    {
        /// <summary>
        /// The same key names are used in the request form, so both forms share the JSON shape for
        /// limits.
        /// </summary>
        private const string _MinimumPropertyName = "minimum";
        private const string _MaximumPropertyName = "maximum";

        /// <summary>
        /// A double defaults to 0, so a limit of 0 cannot be told apart from an unset one without
        /// the HasValue flag.
        /// </summary>
        private double _Minimum;
        private bool _MinimumHasValue;
        private double _Maximum;
        private bool _MaximumHasValue;

        /// <summary>Initializes a new instance of type <c>NumericDoubleConditionDataContract</c>. It is only really useful for subtypes; this constructor
        /// directly is not generally useful.</summary>
        public NumericDoubleConditionDataContract()
        {
            // The public constructor lets callers build a condition directly; this string must
            // match the key used in the parent's factory table.
            __TypeValue = "urn:pelmedex.com:alerts:numericDoubleCondition";
        }

        /// <summary>Initializes a new instance of type <c>NumericDoubleConditionDataContract</c> from a JSON dictionary.</summary>
        protected NumericDoubleConditionDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            // Both limits use None here, unlike the request form, where they are Optional. Nothing
            // here checks that Minimum does not exceed Maximum.
            json.SetValue<double>(_MinimumPropertyName, v => { Minimum = v; }, PELMEDEX.WebServices.Core.JsonConverters.ToDouble, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "NumericDoubleConditionDataContract");
            json.SetValue<double>(_MaximumPropertyName, v => { Maximum = v; }, PELMEDEX.WebServices.Core.JsonConverters.ToDouble, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "NumericDoubleConditionDataContract");
        }

        /// <summary>Gets or sets a <see cref="double">double</see>, .NET type.</summary>
        public double Minimum
        {
            get { return _Minimum; }
            // The flag is set even when the value assigned is 0, so an explicit 0 limit still gets
            // written.
            set { _Minimum = value; _MinimumHasValue = true; }
        }
        /// <summary>Gets whether the <see cref="Minimum">Minimum</see> property has a value.</summary>
        public bool MinimumHasValue
        {
            get { return _MinimumHasValue; }
        }
        /// <summary>Gets or sets a <see cref="double">double</see>, .NET type.</summary>
        public double Maximum
        {
            get { return _Maximum; }
            set { _Maximum = value; _MaximumHasValue = true; }
        }
        /// <summary>Gets whether the <see cref="Maximum">Maximum</see> property has a value.</summary>
        public bool MaximumHasValue
        {
            get { return _MaximumHasValue; }
        }

        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Minimum is written before Maximum, after the base members. Each is left out while
            // its flag is false.
            builder.AddMember<double>(_MinimumPropertyName, _Minimum, _MinimumHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDouble);
            builder.AddMember<double>(_MaximumPropertyName, _Maximum, _MaximumHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDouble);
        }

        /// <summary>
        /// This table is empty by default. Deeper subtypes must register here, or they parse as
        /// this class.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, NumericDoubleConditionDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, NumericDoubleConditionDataContract>>();

        /// <summary>Creates a <c>NumericDoubleConditionDataContract</c> instance from a JSON string.</summary>
        public static NumericDoubleConditionDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>Creates a <c>NumericDoubleConditionDataContract</c> instance from a parsed JSON dictionary.</summary>
        public static NumericDoubleConditionDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string jsonTypeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, NumericDoubleConditionDataContract> jsonFactory;
            // A type name not registered here falls back to this class, which reads minimum and
            // maximum as plain doubles.
            return (jsonTypeName != null && _SubtypeFactories.TryGetValue(jsonTypeName, out jsonFactory)) ? jsonFactory(json) : new NumericDoubleConditionDataContract(json);
        }

        /// <summary>Registers a subtype of <see cref="NumericDoubleConditionDataContract">NumericDoubleConditionDataContract</see>.</summary>
        /// <param name="typeName">The JSON <c>__type</c> property value that identifies this type.</param>
        /// <param name="factory">A function that will create an instance of this type from a JSON dictionary.</param>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, NumericDoubleConditionDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // Chaining keeps the parent's table and this one in step, so either entry point finds
            // the factory.
            PELMEDEX.ICWS.Alerts.NumericConditionDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // Convert.ToString formats with the current culture, so for example 1.5 may show as
            // "1,5".
            return string.Format("[NumericDoubleConditionDataContract: Minimum='{0}', Maximum='{1}']", _MinimumHasValue ? global::System.Convert.ToString(_Minimum) : "<not set>", _MaximumHasValue ? global::System.Convert.ToString(_Maximum) : "<not set>");
        }
    }
}
