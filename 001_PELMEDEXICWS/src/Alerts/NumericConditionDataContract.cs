using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
    /// <summary>
    /// Base for the numeric conditions. The parameterless constructor is protected, so client code
    /// builds one of the concrete numeric subtypes rather than this class.
    /// </summary>
    public class NumericConditionDataContract : AlertConditionDataContract
    {
        protected NumericConditionDataContract()
        {
            // Subtypes can overwrite this in their own constructors, since theirs run after this
            // one.
            __TypeValue = "urn:pelmedex.com:alerts:numericCondition";
        }

        /// <summary>
        /// Converts JSON to a data contract.
        /// </summary>
        /// <param name="json">
        /// JSON dictionary representing the data contract.
        /// </param>
        protected NumericConditionDataContract(IDictionary<string, object> json)
            : base(json)
        {
        }

        /// <summary>
        /// Serializes the object to a JSON string.
        /// </summary>
        /// <param name="builder">
        /// JSON builder.
        /// </param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
        }

        /// <summary>
        /// Converts the specified JSON string to an object.
        /// </summary>
        /// <param name="json">
        /// Valid JSON representing the object.
        /// </param>
        /// <returns>
        /// New object.
        /// </returns>
        public static new NumericConditionDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts the specified JSON dictionary to an object.
        /// </summary>
        /// <param name="json">
        /// JSON dictionary representing the object.
        /// </param>
        /// <returns>
        /// New object.
        /// </returns>
        public static new NumericConditionDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = DictionaryExtensions.GetTypeNameOrNull(json);
            Func<IDictionary<string, object>, NumericConditionDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            // An unknown or missing type name yields a plain NumericConditionDataContract, which
            // has no fields of its own beyond those of the base condition.
            return new NumericConditionDataContract(json);
        }

        /// <summary>
        /// Also registered with the base condition type, so lookups that start from
        /// AlertConditionDataContract find this factory as well.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, NumericConditionDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            AlertConditionDataContract.RegisterSubtype(typeName, factory);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, NumericConditionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, NumericConditionDataContract>>();

        /// <summary>
        /// Returns a string representation of this object.
        /// </summary>
        /// <returns>
        /// String representation of this object.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override string ToString()
        {
            return String.Format(
                "[NumericConditionDataContract]"
            );
        }

        /// <summary>
        /// The four built-in numeric subtypes are registered when the type is first used. They are
        /// entered only in this class's own table, not in AlertConditionDataContract's, because
        /// they are added directly rather than through RegisterSubtype.
        /// </summary>
        static NumericConditionDataContract()
        {
            _SubtypeFactories["urn:pelmedex.com:alerts:numericDoubleCondition"] = json => NumericDoubleConditionDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:alerts:numericIntCondition"] = json => NumericIntConditionDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:alerts:numericTimeSpanCondition"] = json => NumericTimeSpanConditionDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:alerts:numericTimeStampCondition"] = json => NumericTimeStampConditionDataContract.ConvertFromJson(json);
        }
    }
}
