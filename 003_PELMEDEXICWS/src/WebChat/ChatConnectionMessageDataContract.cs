using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using Crla = PELMEDEX.ICWS.WebCallback;
using Cwsa = PELMEDEX.ICWS.WebChat;

namespace PELMEDEX.ICWS.WebChat
{
    /// <summary>
    /// Base type for chat connection messages; ConvertFromJson picks a subtype from the JSON type
    /// name.
    /// </summary>
    public class ChatConnectionMessageDataContract : DataContractBase
    {
        //
        // Specifies the serialization property name for the PollWaitSuggestion property.
        private const string _PollWaitSuggestionPropertyName = "pollWaitSuggestion";
        //
        // Summary:
        //     Specifies the serialization property name for the ParticipantId property.
        private const string _ParticipantIdPropertyName = "participantId";
        //
        // Summary:
        //     Storage for the PollWaitSuggestion property.
        private string _PollWaitSuggestion;
        //
        // Summary:
        //     Indicates whether the PollWaitSuggestion property value has been set.
        private bool _PollWaitSuggestionHasValue = false;
        //
        // Summary:
        //     Storage for the ParticipantId property.
        private string _ParticipantId;
        //
        // Summary:
        //     Indicates whether the ParticipantId property value has been set.
        private bool _ParticipantIdHasValue = false;
        
        //
        // Summary:
        //     Subtype factories.
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ChatConnectionMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ChatConnectionMessageDataContract>>
        {
            { "urn:pelmedex.com:webChat:startChatResponse", json => StartChatResponseDataContract.ConvertFromJson(json) },
        };

        //
        // Summary:
        //     The default protected constructor.
        protected ChatConnectionMessageDataContract()
        {
        }
        //
        // Summary:
        //     A protected constructor that converts a generically deserialized JSON data into a 'ChatConnectionMessageDataContract' object.
        //
        // Parameters:
        //   json:
        //     The generically deserialized JSON data used to construct the 'ChatConnectionMessageDataContract' object.
        protected ChatConnectionMessageDataContract(IDictionary<string, object> json)
            : base(json)
        {
            //
            // Set the PollWaitSuggestion property.
            json.SetValue<string>(_PollWaitSuggestionPropertyName, (v) => PollWaitSuggestion = v,
                                JsonConverters.ToString, JsonBuilderOptions.None, typeof(ChatConnectionMessageDataContract).Name);
            //
            // Set the ParticipantId property.
            json.SetValue<string>(_ParticipantIdPropertyName, (v) => ParticipantId = v,
                                JsonConverters.ToString, JsonBuilderOptions.None, typeof(ChatConnectionMessageDataContract).Name);
        }
        //
        // Summary:
        //     Gets or sets the poll wait suggestion.
        //
        // Value:
        //     The poll wait suggestion.
        public string PollWaitSuggestion
        {
            get
            {
                return _PollWaitSuggestion;
            }
            // Setting the value, even to null, marks it present, so a null set here is serialized
            // rather than omitted.
            set
            {
                _PollWaitSuggestion = value;
                _PollWaitSuggestionHasValue = true;
            }
        }
        //
        // Summary:
        //     Is the poll wait suggestion set?
        public bool PollWaitSuggestionHasValue
        {
            get
            {
                return _PollWaitSuggestionHasValue;
            }
        }
        //
        // Summary:
        //     Gets or sets the participant id.
        //
        // Value:
        //     The participant id.
        public string ParticipantId
        {
            get
            {
                return _ParticipantId;
            }
            // Setting the value, even to null, marks it present, so a null set here is serialized
            // rather than omitted.
            set
            {
                _ParticipantId = value;
                _ParticipantIdHasValue = true;
            }
        }
        //
        // Summary:
        //     Is the participant id set?
        public bool ParticipantIdHasValue
        {
            get
            {
                return _ParticipantIdHasValue;
            }
        }

        //
        // Summary:
        //     Serializes the data contract object as a JSON string.
        //
        // Parameters:
        //   builder:
        //     The JSON builder to append the serialized properties to for inclusion in
        //     the JSON string.
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written first so the subclass members follow them in the output.
            base.AddMembers(builder);

            // The HasValue flag decides whether the member is written, which keeps "never set"
            // distinct from "set to null".
            builder.AddMember<string>(_PollWaitSuggestionPropertyName, _PollWaitSuggestion, _PollWaitSuggestionHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember<string>(_ParticipantIdPropertyName, _ParticipantId, _ParticipantIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        //
        // Summary:
        //     Creates a new 'ChatConnectionMessageDataContract' from the specified JSON string.
        //
        // Parameters:
        //   json:
        //     The JSON string from which to create the 'ChatConnectionMessageDataContract' from.
        public static ChatConnectionMessageDataContract CreateFromJson(string json)
        {
            // ParseObject throws ArgumentException if the parsed JSON root is not an object.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        //
        // Summary:
        //     Converts JSON object data to a 'ChatConnectionMessageDataContract'.
        //
        // Parameters:
        //   json:
        //     The JSON string that is to be converted to a 'ChatConnectionMessageDataContract'.
        public static ChatConnectionMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A missing type name or one not registered yields the base type, not an error.
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ChatConnectionMessageDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            return new ChatConnectionMessageDataContract(json);
        }

        /// <summary>
        /// Replaces any existing factory for the same name. The shared static dictionary has no
        /// locking, so register before reading messages on other threads.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ChatConnectionMessageDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }
        
        //
        // Summary:
        //     Returns a string representation of the object.
        public override string ToString()
        {
            // Unset members show as "<not set>" to tell them apart from members set to null or
            // empty.
            return string.Format("[ChatConnectionMessageDataContract: PollWaitSuggestion='{0}', ParticipantId='{1}']", _PollWaitSuggestionHasValue ? Convert.ToString(_PollWaitSuggestion) : "<not set>", _ParticipantIdHasValue ? Convert.ToString(_ParticipantId) : "<not set>");
        }
    }
}
