using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
        /// <summary>
        /// Result returned when a conference is created. It holds only the new conference's ID.
        /// </summary>
        public class ConferenceCreationResultDataContract : DataContractBase
        {
            private static readonly Dictionary<String, Func<IDictionary<String, Object>, ConferenceCreationResultDataContract>> _SubtypeFactories =
                new Dictionary<String, Func<IDictionary<String, Object>, ConferenceCreationResultDataContract>>();

            private const String _ConferenceIdPropertyName = "conferenceId";
            private String _ConferenceId;
            private Boolean _ConferenceIdHasValue;

            /// <summary>
            /// Initializes a new instance of the <see cref="ConferenceCreationResultDataContract"/> class.
            /// </summary>
            public ConferenceCreationResultDataContract()
            {
            }

            protected ConferenceCreationResultDataContract(IDictionary<String, Object> json)
                : base(json)
            {
                // The string is read with no Optional option.
                json.SetValue(_ConferenceIdPropertyName, v => ConferenceId = v, JsonConverters.ToString, JsonBuilderOptions.None, "ConferenceCreationResultDataContract");
            }

            /// <summary>
            /// The Conference Interaction ID of the new conference interaction.
            /// </summary>
            public String ConferenceId // conferenceId
            {
                get {
                    return _ConferenceId;
                }
                set {
                    // An empty or null ID still counts as set.
                    _ConferenceId = value;
                    _ConferenceIdHasValue = true;
                }
            }

            /// <summary>
            /// Returns true if ConferenceId has a value; otherwise, false.
            /// </summary>
            public Boolean ConferenceIdHasValue {
                get {
                    return _ConferenceIdHasValue;
                }
            }

            protected override void AddMembers(JsonBuilder builder)
            {
                base.AddMembers(builder);
                // An unset ID is left out of the output entirely.
                builder.AddMember(_ConferenceIdPropertyName, _ConferenceId, _ConferenceIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            }

            /// <summary>
            /// Initializes a <see cref="ConferenceCreationResultDataContract"/> instance from a JSON string.
            /// </summary>
            /// <param name="json">The JSON source as a string.</param>
            public static ConferenceCreationResultDataContract CreateFromJson(String json)
            {
                return ConvertFromJson(JsonParser.ParseObject(json));
            }

            /// <summary>
            /// Initializes a <see cref="ConferenceCreationResultDataContract"/> instance from a JSON object.
            /// </summary>
            /// <param name="json">The JSON object.</param>
            public static ConferenceCreationResultDataContract ConvertFromJson(IDictionary<String, Object> json)
            {
                String jsonTypeName = json.GetTypeNameOrNull();
                Func<IDictionary<String, Object>, ConferenceCreationResultDataContract> factory;
                // Registered subtypes take precedence over the base constructor.
                if (jsonTypeName != null && _SubtypeFactories.TryGetValue(jsonTypeName, out factory))
                {
                    return factory(json);
                }

                return new ConferenceCreationResultDataContract(json);
            }

            /// <summary>
            /// Registers a subtype type.
            /// </summary>
            /// <param name="typeName">The type name of the subtype.</param>
            /// <param name="factory">A method used to convert a JSON object to the subtype.</param>
            public static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, ConferenceCreationResultDataContract> factory)
            {
                // Writing through the indexer means later registrations replace earlier ones.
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
                return String.Format("[ConferenceCreationResultDataContract: ConferenceId='{0}']", _ConferenceIdHasValue ? Convert.ToString(_ConferenceId) : "<not set>");
            }
        }
}
