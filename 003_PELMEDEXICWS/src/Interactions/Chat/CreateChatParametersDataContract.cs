using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Chat
{
    /// <summary>
    /// Parameters when creating a chat interaction.
    /// </summary>
    public class CreateChatParametersDataContract : CreateInteractionParametersDataContract
    {
        /// <summary>
        /// The JSON member name used both when reading and when writing Target, so renaming it
        /// changes the wire format in both directions.
        /// </summary>
        private const string _TargetPropertyName = "target";

        /// <summary>
        /// Paired with the HasValue flag below so that "never set" can be told apart from "set to
        /// null".
        /// </summary>
        private string _Target;
        private bool _TargetHasValue = false;

        /// <summary>
        /// Implementation of default constructor.
        /// </summary>
        public CreateChatParametersDataContract()
            :
            base()
        {
            // Stamps the type name so that a reader calling ConvertFromJson on the serialized
            // output can pick the matching registered factory.
            this.__TypeValue = "urn:pelmedex.com:interactions.chat:createChatParameters";
        }

        /// <summary>
        /// Constructor given JSON data.
        /// </summary>
        /// <param name="json">JSON object with member properties.</param>
        protected CreateChatParametersDataContract(IDictionary<string, object> json)
            :
            base(json)
        {
            // Routed through the property setter, so Target is marked as set whenever the key is
            // found in the JSON, even when its value is null.
            json.SetValue(_TargetPropertyName, v => this.Target = v, JsonConverters.ToString, JsonBuilderOptions.None, "CreateChatParametersDataContract");
        }

        /// <summary>
        /// The user ID of the person you wish to target with this chat request.
        /// </summary>
        public string Target
        {
            get
            {
                return _Target;
            }
            set
            {
                _Target = value;
                // Any assignment, null included, marks the value as set, and nothing clears the
                // flag again.
                _TargetHasValue = true;
            }
        }

        /// <summary>
        /// Gets if Target has been set and has a value.
        /// </summary>
        public bool TargetHasValue
        {
            get
            {
                return _TargetHasValue;
            }
        }

        /// <summary>
        /// Adds the member values of this class to the builder.
        /// </summary>
        /// <param name="builder">JSON builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The member is written only when the flag is set, so an untouched Target is left out
            // of the JSON instead of being sent as null.
            builder.AddMember<String>(_TargetPropertyName, _Target, _TargetHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Creates a new CreateChatParametersDataContract from JSON text.
        /// </summary>
        /// <param name="json">JSON text.</param>
        /// <returns>Populated CreateChatParametersDataContract.</returns>
        public static CreateChatParametersDataContract CreateFromJson(string json)
        {
            // ParseObject assumes the text is a JSON object; a top-level array or scalar fails
            // there with ArgumentException.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates a new CreateChatParametersDataContract from pre-parsed JSON data.
        /// </summary>
        /// <param name="json">Pre-parsed JSON data.</param>
        /// <returns>Populated CreateChatParametersDataContract.</returns>
        public static CreateChatParametersDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, CreateChatParametersDataContract> factory;
            // Falls back to this class when the type name is missing or was never registered, so
            // unknown subtypes lose their extra members without any error.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new CreateChatParametersDataContract(json);
        }

        /// <summary>
        /// Static and not locked, so registrations are expected to finish before any parsing runs
        /// on other threads.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, CreateChatParametersDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, CreateChatParametersDataContract>>();

        /// <summary>
        /// Registers a subtype with a factory.
        /// </summary>
        /// <param name="typeName">Type name.</param>
        /// <param name="factory">Factory delegate.</param>
        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CreateChatParametersDataContract> factory)
        {
            // A second registration under the same name replaces the first one instead of
            // throwing.
            _SubtypeFactories[typeName] = factory;
            // Also registers with the base class, so parsing through
            // CreateInteractionParametersDataContract can produce this type too.
            CreateInteractionParametersDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Returns the string representation of this object.
        /// </summary>
        /// <returns>String value.</returns>
        public override string ToString()
        {
            // Reports "<not set>" only when Target was never assigned; an assigned null shows up
            // as empty quotes.
            return "[CreateChatParametersDataContract: Target=\u0027" + (_TargetHasValue ? Convert.ToString(_Target) : "<not set>") + "\u0027]";
        }
    }
}
