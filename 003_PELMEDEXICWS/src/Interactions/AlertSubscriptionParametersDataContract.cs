using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
        /// <summary>
        /// Request body for alert subscriptions. The attribute name list is marked Optional both
        /// when read and when written.
        /// </summary>
        public class AlertSubscriptionParametersDataContract : DataContractBase
        {
            /// <summary>
            /// This registry is shared across all instances and has no locking, so subtypes must be
            /// registered before parsing runs on several threads.
            /// </summary>
            private static readonly Dictionary<String, Func<IDictionary<String, Object>, AlertSubscriptionParametersDataContract>> _SubtypeFactories =
                new Dictionary<String, Func<IDictionary<String, Object>, AlertSubscriptionParametersDataContract>>();

            private const String _AttributeNamesPropertyName = "attributeNames";
            private List<String> _AttributeNames;
            private Boolean _AttributeNamesHasValue;

            /// <summary>
            /// Initializes a new instance of the <see cref="AlertSubscriptionParametersDataContract"/> class.
            /// </summary>
            public AlertSubscriptionParametersDataContract()
            {
            }

            protected AlertSubscriptionParametersDataContract(IDictionary<String, Object> json)
                : base(json)
            {
                // Optional lets the member be missing without failing. AttributeNamesHasValue then
                // stays false.
                json.SetValue(_AttributeNamesPropertyName, v => AttributeNames = v, o0 => o0.ToList(JsonConverters.ToString), JsonBuilderOptions.Optional, "AlertSubscriptionParametersDataContract");
            }

            /// <summary>
            /// Attribute names for which to receive attribute change events. This value is only required if "PELMEDEX.InteractionSpecificEventNames.ActiveDataAvailableById" is a desired event name. The maximum number of attribute names that can be queried is determined by server configuration.
            /// </summary>
            public List<String> AttributeNames // attributeNames
            {
                get {
                    return _AttributeNames;
                }
                set {
                    // Setting null still counts as having a value.
                    _AttributeNames = value;
                    _AttributeNamesHasValue = true;
                }
            }

            /// <summary>
            /// Returns true if AttributeNames has a value; otherwise, false.
            /// </summary>
            public Boolean AttributeNamesHasValue {
                get {
                    return _AttributeNamesHasValue;
                }
            }

            protected override void AddMembers(JsonBuilder builder)
            {
                base.AddMembers(builder);
                // The member is written only when the HasValue flag is set. The list items are
                // written in their current order.
                builder.AddMember(_AttributeNamesPropertyName, _AttributeNames, _AttributeNamesHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
            }

            /// <summary>
            /// Initializes a <see cref="AlertSubscriptionParametersDataContract"/> instance from a JSON string.
            /// </summary>
            /// <param name="json">The JSON source as a string.</param>
            public static AlertSubscriptionParametersDataContract CreateFromJson(String json)
            {
                return ConvertFromJson(JsonParser.ParseObject(json));
            }

            /// <summary>
            /// Initializes a <see cref="AlertSubscriptionParametersDataContract"/> instance from a JSON object.
            /// </summary>
            /// <param name="json">The JSON object.</param>
            public static AlertSubscriptionParametersDataContract ConvertFromJson(IDictionary<String, Object> json)
            {
                String jsonTypeName = json.GetTypeNameOrNull();
                Func<IDictionary<String, Object>, AlertSubscriptionParametersDataContract> factory;
                // A null or unregistered type name falls through to the base constructor.
                if (jsonTypeName != null && _SubtypeFactories.TryGetValue(jsonTypeName, out factory))
                {
                    return factory(json);
                }

                return new AlertSubscriptionParametersDataContract(json);
            }

            /// <summary>
            /// Registers a subtype type.
            /// </summary>
            /// <param name="typeName">The type name of the subtype.</param>
            /// <param name="factory">A method used to convert a JSON object to the subtype.</param>
            public static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, AlertSubscriptionParametersDataContract> factory)
            {
                _SubtypeFactories[typeName] = factory;
            }

            /// <summary>
            /// Returns a string that represents the current object.
            /// </summary>
            /// <returns>
            /// A string that represents the current object.
            /// </returns>
            public override String ToString()
            {
                // The list prints as its type name, not its contents.
                return String.Format("[AlertSubscriptionParametersDataContract: AttributeNames='{0}']", _AttributeNamesHasValue ? Convert.ToString(_AttributeNames) : "<not set>");
            }
        }
}
