using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
    /// <summary>Base type of all alert conditions which can evaluate a property on some object against a set value.</summary>
    public class NumericConditionDataContract : AlertConditionDataContract
    {
        /// <summary>Initializes a new instance of type <c>NumericConditionDataContract</c>. It is only really useful for subtypes; this constructor
        /// directly is not generally useful.</summary>
        protected NumericConditionDataContract()
        {
            // Subtypes set their own type name after this constructor runs, so this value is kept
            // only for instances of this exact type.
            __TypeValue = "urn:pelmedex.com:alerts:numericCondition";
        }

        /// <summary>Initializes a new instance of type <c>NumericConditionDataContract</c> from a JSON dictionary.</summary>
        protected NumericConditionDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
        }

        /// <summary>
        /// No members of its own. The override keeps the chain explicit so subtypes can call it.
        /// </summary>
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
        }

        /// <summary>
        /// The four built-in numeric kinds are registered here in advance, so a base-typed parse
        /// can yield them without any RegisterSubtype call.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, NumericConditionDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, NumericConditionDataContract>>()
        {
            { "urn:pelmedex.com:alerts:numericDoubleCondition", json => NumericDoubleConditionDataContract.ConvertFromJson(json) },
            { "urn:pelmedex.com:alerts:numericIntCondition", json => NumericIntConditionDataContract.ConvertFromJson(json) },
            { "urn:pelmedex.com:alerts:numericTimeSpanCondition", json => NumericTimeSpanConditionDataContract.ConvertFromJson(json) },
            { "urn:pelmedex.com:alerts:numericTimeStampCondition", json => NumericTimeStampConditionDataContract.ConvertFromJson(json) },
        };

        /// <summary>Creates a <c>NumericConditionDataContract</c> instance from a JSON string.</summary>
        public static NumericConditionDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>Creates a <c>NumericConditionDataContract</c> instance from a parsed JSON dictionary.</summary>
        public static NumericConditionDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string jsonTypeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, NumericConditionDataContract> jsonFactory;
            // An unknown or missing type name yields a bare NumericConditionDataContract, which
            // has no limit values at all.
            return (jsonTypeName != null && _SubtypeFactories.TryGetValue(jsonTypeName, out jsonFactory)) ? jsonFactory(json) : new NumericConditionDataContract(json);
        }

        /// <summary>Registers a subtype of <see cref="NumericConditionDataContract">NumericConditionDataContract</see>.</summary>
        /// <param name="typeName">The JSON <c>__type</c> property value that identifies this type.</param>
        /// <param name="factory">A function that will create an instance of this type from a JSON dictionary.</param>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, NumericConditionDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // Registering also goes up to the alert condition base, so a parse through either
            // parent type can produce the subtype.
            PELMEDEX.ICWS.Alerts.AlertConditionDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            return string.Format("[NumericConditionDataContract]");
        }
    }
}
