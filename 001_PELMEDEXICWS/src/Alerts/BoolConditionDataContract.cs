using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
    /// <summary>
    /// A condition that evaluates to true or false. It adds no fields of its own; its meaning comes
    /// from the type name it carries.
    /// </summary>
    public class BoolConditionDataContract : AlertConditionDataContract
    {
        public BoolConditionDataContract()
        {
            // Only objects built in code get this type name; objects read from JSON go through the
            // other constructor, so whatever the base class reads from the JSON stays in place.
            __TypeValue = "urn:pelmedex.com:alerts:boolCondition";
        }

        /// <summary>
        /// Converts JSON to a data contract.
        /// </summary>
        /// <param name="json">
        /// JSON dictionary representing the data contract.
        /// </param>
        protected BoolConditionDataContract(IDictionary<string, object> json)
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
        public static new BoolConditionDataContract CreateFromJson(string json)
        {
            // Uses ConvertFromJson so a registered subtype of this condition can be picked from
            // the type name.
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
        public static new BoolConditionDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = DictionaryExtensions.GetTypeNameOrNull(json);
            Func<IDictionary<string, object>, BoolConditionDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new BoolConditionDataContract(json);
        }

        /// <summary>
        /// The factory is also registered with AlertConditionDataContract, so parsing through the
        /// base condition type reaches this subtype too, not only parsing through this class.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BoolConditionDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            AlertConditionDataContract.RegisterSubtype(typeName, factory);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, BoolConditionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, BoolConditionDataContract>>();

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
                "[BoolConditionDataContract]"
            );
        }
    }
}
