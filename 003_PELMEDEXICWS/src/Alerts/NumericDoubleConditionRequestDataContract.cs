using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
    /// <summary>This is a numeric condition that checks a numeric double property.</summary>
    public class NumericDoubleConditionRequestDataContract : NumericConditionRequestDataContract
    {
        /// <summary>
        /// These keys match the stored form, so a request can echo a stored condition's limits.
        /// </summary>
        private const string _MinimumPropertyName = "minimum";
        private const string _MaximumPropertyName = "maximum";

        private double _Minimum;
        private bool _MinimumHasValue;
        private double _Maximum;
        private bool _MaximumHasValue;

        /// <summary>Initializes a new instance of type <c>NumericDoubleConditionRequestDataContract</c>. It is only really useful for subtypes; this constructor
        /// directly is not generally useful.</summary>
        public NumericDoubleConditionRequestDataContract()
        {
            __TypeValue = "urn:pelmedex.com:alerts:numericDoubleConditionRequest";
        }

        /// <summary>Initializes a new instance of type <c>NumericDoubleConditionRequestDataContract</c> from a JSON dictionary.</summary>
        protected NumericDoubleConditionRequestDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            // Both limits are Optional, so a request may set just one bound, for example only
            // maximum 30.5, and leave minimum unset.
            json.SetValue<double>(_MinimumPropertyName, v => { Minimum = v; }, PELMEDEX.WebServices.Core.JsonConverters.ToDouble, PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "NumericDoubleConditionRequestDataContract");
            json.SetValue<double>(_MaximumPropertyName, v => { Maximum = v; }, PELMEDEX.WebServices.Core.JsonConverters.ToDouble, PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, "NumericDoubleConditionRequestDataContract");
        }

        /// <summary>Gets or sets a <see cref="double">double</see>, .NET type.</summary>
        public double Minimum
        {
            get { return _Minimum; }
            // Any assignment sets the flag, so assigning 0 sends "minimum":0 rather than leaving
            // the key out.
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
            // Unset limits are left out of the request because the flags are checked and the
            // members are Optional.
            builder.AddMember<double>(_MinimumPropertyName, _Minimum, _MinimumHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDouble);
            builder.AddMember<double>(_MaximumPropertyName, _Maximum, _MaximumHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDouble);
        }

        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, NumericDoubleConditionRequestDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, NumericDoubleConditionRequestDataContract>>();

        /// <summary>Creates a <c>NumericDoubleConditionRequestDataContract</c> instance from a JSON string.</summary>
        public static NumericDoubleConditionRequestDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>Creates a <c>NumericDoubleConditionRequestDataContract</c> instance from a parsed JSON dictionary.</summary>
        public static NumericDoubleConditionRequestDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string jsonTypeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, NumericDoubleConditionRequestDataContract> jsonFactory;
            // An unregistered type name falls back to this class, so the limits and the inherited
            // comparison are still read.
            return (jsonTypeName != null && _SubtypeFactories.TryGetValue(jsonTypeName, out jsonFactory)) ? jsonFactory(json) : new NumericDoubleConditionRequestDataContract(json);
        }

        /// <summary>Registers a subtype of <see cref="NumericDoubleConditionRequestDataContract">NumericDoubleConditionRequestDataContract</see>.</summary>
        /// <param name="typeName">The JSON <c>__type</c> property value that identifies this type.</param>
        /// <param name="factory">A function that will create an instance of this type from a JSON dictionary.</param>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, NumericDoubleConditionRequestDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // Registration is passed up to the numeric request base, and from there to the alert
            // request base.
            PELMEDEX.ICWS.Alerts.NumericConditionRequestDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            return string.Format("[NumericDoubleConditionRequestDataContract: Minimum='{0}', Maximum='{1}']", _MinimumHasValue ? global::System.Convert.ToString(_Minimum) : "<not set>", _MaximumHasValue ? global::System.Convert.ToString(_Maximum) : "<not set>");
        }
    }
}
