using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
        /// <summary>
        /// Request body that carries a new consult-transfer audience as a nested object.
        /// </summary>
        public class ChangeAudienceParametersDataContract : DataContractBase
        {
            private static readonly Dictionary<String, Func<IDictionary<String, Object>, ChangeAudienceParametersDataContract>> _SubtypeFactories =
                new Dictionary<String, Func<IDictionary<String, Object>, ChangeAudienceParametersDataContract>>();

            private const String _AudiencePropertyName = "audience";
            private ConsultTransferAudienceDataContract _Audience;
            private Boolean _AudienceHasValue;

            /// <summary>
            /// Initializes a new instance of the <see cref="ChangeAudienceParametersDataContract"/> class.
            /// </summary>
            public ChangeAudienceParametersDataContract()
            {
            }

            protected ChangeAudienceParametersDataContract(IDictionary<String, Object> json)
                : base(json)
            {
                // The nested object is converted through
                // ConsultTransferAudienceDataContract.ConvertFromJson, so subtypes registered
                // there are honoured.
                json.SetValue(_AudiencePropertyName, v => Audience = v, o0 => o0.ToObject(ConsultTransferAudienceDataContract.ConvertFromJson), JsonBuilderOptions.None, "ChangeAudienceParametersDataContract");
            }

            public ConsultTransferAudienceDataContract Audience // audience
            {
                get {
                    return _Audience;
                }
                set {
                    // A null assignment still sets the flag.
                    _Audience = value;
                    _AudienceHasValue = true;
                }
            }

            /// <summary>
            /// Returns true if Audience has a value; otherwise, false.
            /// </summary>
            public Boolean AudienceHasValue {
                get {
                    return _AudienceHasValue;
                }
            }

            protected override void AddMembers(JsonBuilder builder)
            {
                base.AddMembers(builder);
                // The nested object is written by its own AddMembers.
                builder.AddMember(_AudiencePropertyName, _Audience, _AudienceHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
            }

            /// <summary>
            /// Initializes a <see cref="ChangeAudienceParametersDataContract"/> instance from a JSON string.
            /// </summary>
            /// <param name="json">The JSON source as a string.</param>
            public static ChangeAudienceParametersDataContract CreateFromJson(String json)
            {
                return ConvertFromJson(JsonParser.ParseObject(json));
            }

            /// <summary>
            /// Initializes a <see cref="ChangeAudienceParametersDataContract"/> instance from a JSON object.
            /// </summary>
            /// <param name="json">The JSON object.</param>
            public static ChangeAudienceParametersDataContract ConvertFromJson(IDictionary<String, Object> json)
            {
                String jsonTypeName = json.GetTypeNameOrNull();
                Func<IDictionary<String, Object>, ChangeAudienceParametersDataContract> factory;
                // The fallback is the base type when no factory matches.
                if (jsonTypeName != null && _SubtypeFactories.TryGetValue(jsonTypeName, out factory))
                {
                    return factory(json);
                }

                return new ChangeAudienceParametersDataContract(json);
            }

            /// <summary>
            /// Registers a subtype type.
            /// </summary>
            /// <param name="typeName">The type name of the subtype.</param>
            /// <param name="factory">A method used to convert a JSON object to the subtype.</param>
            public static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, ChangeAudienceParametersDataContract> factory)
            {
                // A repeated registration replaces the earlier factory.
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
                return String.Format("[ChangeAudienceParametersDataContract: Audience='{0}']", _AudienceHasValue ? Convert.ToString(_Audience) : "<not set>");
            }
        }
}
