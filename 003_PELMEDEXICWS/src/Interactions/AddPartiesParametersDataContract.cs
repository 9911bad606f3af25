using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
        /// <summary>
        /// Request body listing interaction IDs to add as parties. The HasValue flag separates
        /// "never set" from "set to null", and only set members are written.
        /// </summary>
        public class AddPartiesParametersDataContract : DataContractBase
        {
            /// <summary>
            /// The registry is per type and shared process-wide. It is a plain Dictionary, so
            /// registration must finish before concurrent parsing starts.
            /// </summary>
            private static readonly Dictionary<String, Func<IDictionary<String, Object>, AddPartiesParametersDataContract>> _SubtypeFactories =
                new Dictionary<String, Func<IDictionary<String, Object>, AddPartiesParametersDataContract>>();

            private const String _InteractionsPropertyName = "interactions";
            private List<String> _Interactions;
            private Boolean _InteractionsHasValue;

            /// <summary>
            /// Initializes a new instance of the <see cref="AddPartiesParametersDataContract"/> class.
            /// </summary>
            public AddPartiesParametersDataContract()
            {
            }

            protected AddPartiesParametersDataContract(IDictionary<String, Object> json)
                : base(json)
            {
                // The member is read with no Optional option, unlike the alert subscription
                // member. The builder decides what happens when it is absent.
                json.SetValue(_InteractionsPropertyName, v => Interactions = v, o0 => o0.ToList(JsonConverters.ToString), JsonBuilderOptions.None, "AddPartiesParametersDataContract");
            }

            /// <summary>
            /// Desired interactions to be added to the interaction. An interaction ID can only be added to one interaction at a time.
            /// </summary>
            public List<String> Interactions // interactions
            {
                get {
                    return _Interactions;
                }
                set {
                    // Any assignment, including null, marks the member as set, so a null list is
                    // still emitted.
                    _Interactions = value;
                    _InteractionsHasValue = true;
                }
            }

            /// <summary>
            /// Returns true if Interactions has a value; otherwise, false.
            /// </summary>
            public Boolean InteractionsHasValue {
                get {
                    return _InteractionsHasValue;
                }
            }

            protected override void AddMembers(JsonBuilder builder)
            {
                base.AddMembers(builder);
                // The HasValue flag decides whether the member is written. An unset list is left
                // out rather than sent as null.
                builder.AddMember(_InteractionsPropertyName, _Interactions, _InteractionsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
            }

            /// <summary>
            /// Initializes a <see cref="AddPartiesParametersDataContract"/> instance from a JSON string.
            /// </summary>
            /// <param name="json">The JSON source as a string.</param>
            public static AddPartiesParametersDataContract CreateFromJson(String json)
            {
                return ConvertFromJson(JsonParser.ParseObject(json));
            }

            /// <summary>
            /// Initializes a <see cref="AddPartiesParametersDataContract"/> instance from a JSON object.
            /// </summary>
            /// <param name="json">The JSON object.</param>
            public static AddPartiesParametersDataContract ConvertFromJson(IDictionary<String, Object> json)
            {
                // A subtype is chosen only when the JSON carries a type name that has been
                // registered. Otherwise the base type is built, so unknown names fall back
                // silently.
                String jsonTypeName = json.GetTypeNameOrNull();
                Func<IDictionary<String, Object>, AddPartiesParametersDataContract> factory;
                if (jsonTypeName != null && _SubtypeFactories.TryGetValue(jsonTypeName, out factory))
                {
                    return factory(json);
                }

                return new AddPartiesParametersDataContract(json);
            }

            /// <summary>
            /// Registers a subtype type.
            /// </summary>
            /// <param name="typeName">The type name of the subtype.</param>
            /// <param name="factory">A method used to convert a JSON object to the subtype.</param>
            public static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, AddPartiesParametersDataContract> factory)
            {
                // The indexer overwrites an existing entry, so the last registration for a type
                // name wins.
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
                // Convert.ToString on a List yields its type name, not its items.
                return String.Format("[AddPartiesParametersDataContract: Interactions='{0}']", _InteractionsHasValue ? Convert.ToString(_Interactions) : "<not set>");
            }
        }
}
