using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
        /// <summary>
        /// Consult message that extends the messaging base type with an audience member.
        /// </summary>
        public class ConsultMessageDataContract : PELMEDEX.ICWS.Messaging.MessageDataContract
        {
            private static readonly Dictionary<String, Func<IDictionary<String, Object>, ConsultMessageDataContract>> _SubtypeFactories =
                new Dictionary<String, Func<IDictionary<String, Object>, ConsultMessageDataContract>>();

            private const String _AudiencePropertyName = "audience";
            private ConsultTransferAudienceDataContract _Audience;
            private Boolean _AudienceHasValue;

            /// <summary>
            /// Initializes a new instance of the <see cref="ConsultMessageDataContract"/> class.
            /// </summary>
            public ConsultMessageDataContract()
            {
                // Only the public constructor stamps the type URN. The JSON constructor relies on
                // the base class to pick it up from the input.
                __TypeValue = "urn:pelmedex.com:interactions:consultMessage";
            }

            protected ConsultMessageDataContract(IDictionary<String, Object> json)
                : base(json)
            {
                // The base constructor runs first and reads the inherited members, then this
                // member is read.
                json.SetValue(_AudiencePropertyName, v => Audience = v, o0 => o0.ToObject(ConsultTransferAudienceDataContract.ConvertFromJson), JsonBuilderOptions.None, "ConsultMessageDataContract");
            }

            public ConsultTransferAudienceDataContract Audience // audience
            {
                get {
                    return _Audience;
                }
                set {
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
                // The inherited members are written before the audience member.
                builder.AddMember(_AudiencePropertyName, _Audience, _AudienceHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
            }

            /// <summary>
            /// Initializes a <see cref="ConsultMessageDataContract"/> instance from a JSON string.
            /// </summary>
            /// <param name="json">The JSON source as a string.</param>
            public static ConsultMessageDataContract CreateFromJson(String json)
            {
                return ConvertFromJson(JsonParser.ParseObject(json));
            }

            /// <summary>
            /// Initializes a <see cref="ConsultMessageDataContract"/> instance from a JSON object.
            /// </summary>
            /// <param name="json">The JSON object.</param>
            public static ConsultMessageDataContract ConvertFromJson(IDictionary<String, Object> json)
            {
                String jsonTypeName = json.GetTypeNameOrNull();
                Func<IDictionary<String, Object>, ConsultMessageDataContract> factory;
                // This registry holds only consult-message subtypes, and anything else falls back
                // to the base consult message.
                if (jsonTypeName != null && _SubtypeFactories.TryGetValue(jsonTypeName, out factory))
                {
                    return factory(json);
                }

                return new ConsultMessageDataContract(json);
            }

            /// <summary>
            /// Registers a subtype type.
            /// </summary>
            /// <param name="typeName">The type name of the subtype.</param>
            /// <param name="factory">A method used to convert a JSON object to the subtype.</param>
            public static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, ConsultMessageDataContract> factory)
            {
                // Registration goes into both this registry and the base message registry. Parsing
                // through either entry point then finds the subtype.
                _SubtypeFactories[typeName] = factory;
                // A factory registered here also replaces any base message factory with the same
                // type name.
                PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
            }

            /// <summary>
            /// Returns a string that represents the current object.
            /// </summary>
            /// <returns>
            /// A string that represents the current object.
            /// </returns>
            public override String ToString()
            {
                return String.Format("[ConsultMessageDataContract: Audience='{0}']", _AudienceHasValue ? Convert.ToString(_Audience) : "<not set>");
            }
        }
}
