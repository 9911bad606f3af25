/*
 * Models the body of a request to start a web chat: participant and target names, a transcript
 * address, language, routing contexts, free-form attributes, notes, prior chat history and a
 * webhook string. The JSON constructor reads each member from the parsed object. It hands nested
 * objects to RoutingContextDataContract.ConvertFromJson and
 * ChatHistoryItemDataContract.ConvertFromJson, so their own registered subtypes apply. AddMembers
 * writes the same members back in the same order with matching options. Each property has a
 * HasValue flag raised by its setter, which the builder and ToString consult; three members use
 * the Optional option and the other seven use NullValue.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.WebChat
{
    public class StartChatRequestDataContract : DataContractBase
    {
        // Construction and initialization

        public StartChatRequestDataContract()
        {
        }

        /// <summary>
        /// base(json) runs first, so members owned by DataContractBase are read before any of the
        /// ten below.
        /// </summary>
        protected StartChatRequestDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_ParticipantNamePropertyName, v => ParticipantName = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "StartChatRequestDataContract");
            json.SetValue(_TranscriptEmailAddressPropertyName, v => TranscriptEmailAddress = v, JsonConverters.ToString, JsonBuilderOptions.NullValue, "StartChatRequestDataContract");
            json.SetValue(_TargetNamePropertyName, v => TargetName = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "StartChatRequestDataContract");
            json.SetValue(_TargetTypePropertyName, v => TargetType = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "StartChatRequestDataContract");
            json.SetValue(_LanguagePropertyName, v => Language = v, JsonConverters.ToString, JsonBuilderOptions.NullValue, "StartChatRequestDataContract");
            // The routingContexts value is converted element by element. Each object goes through
            // RoutingContextDataContract.ConvertFromJson, so a registered routing subtype is
            // chosen per element by its own type name.
            json.SetValue(_RoutingContextsPropertyName, v => RoutingContexts = v, j => j.ToList(o => o.ToObject(RoutingContextDataContract.ConvertFromJson)), JsonBuilderOptions.NullValue, "StartChatRequestDataContract");
            // Attribute values are converted with JsonConverters.ToString into a string-keyed
            // dictionary, matching the string serializer AddMembers uses for them.
            json.SetValue(_AdditionalAttributesPropertyName, v => AdditionalAttributes = v, j => j.ToDictionary(JsonConverters.ToString), JsonBuilderOptions.NullValue, "StartChatRequestDataContract");
            json.SetValue(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.NullValue, "StartChatRequestDataContract");
            // History items are built through ChatHistoryItemDataContract.ConvertFromJson, the
            // same per-element pattern used for routing contexts.
            json.SetValue(_ChatHistoryPropertyName, v => ChatHistory = v, j => j.ToList(o => o.ToObject(ChatHistoryItemDataContract.ConvertFromJson)), JsonBuilderOptions.NullValue, "StartChatRequestDataContract");
            json.SetValue(_WebhookPropertyName, v => Webhook = v, JsonConverters.ToString, JsonBuilderOptions.NullValue, "StartChatRequestDataContract");
        }

        // Properties

        //
        // ParticipantName
        //
        private const string _ParticipantNamePropertyName = "participantName";
        private string _ParticipantName;
        private bool _ParticipantNameHasValue;

        /// <summary>
        /// Assigning any value, null included, marks the member as set. Nothing in this class
        /// clears the flag again.
        /// </summary>
        public string ParticipantName { get { return _ParticipantName; } set { _ParticipantName = value; _ParticipantNameHasValue = true; } }

        public bool ParticipantNameHasValue { get { return _ParticipantNameHasValue; } }

        //
        // TranscriptEmailAddress
        //
        private const string _TranscriptEmailAddressPropertyName = "transcriptEmailAddress";
        private string _TranscriptEmailAddress;
        private bool _TranscriptEmailAddressHasValue;

        public string TranscriptEmailAddress { get { return _TranscriptEmailAddress; } set { _TranscriptEmailAddress = value; _TranscriptEmailAddressHasValue = true; } }

        public bool TranscriptEmailAddressHasValue { get { return _TranscriptEmailAddressHasValue; } }

        //
        // TargetName
        //
        private const string _TargetNamePropertyName = "targetName";
        private string _TargetName;
        private bool _TargetNameHasValue;

        public string TargetName { get { return _TargetName; } set { _TargetName = value; _TargetNameHasValue = true; } }

        public bool TargetNameHasValue { get { return _TargetNameHasValue; } }

        //
        // TargetType
        //
        private const string _TargetTypePropertyName = "targetType";
        private string _TargetType;
        private bool _TargetTypeHasValue;

        public string TargetType { get { return _TargetType; } set { _TargetType = value; _TargetTypeHasValue = true; } }

        public bool TargetTypeHasValue { get { return _TargetTypeHasValue; } }

        //
        // Language
        //
        private const string _LanguagePropertyName = "language";
        private string _Language;
        private bool _LanguageHasValue;

        public string Language { get { return _Language; } set { _Language = value; _LanguageHasValue = true; } }

        public bool LanguageHasValue { get { return _LanguageHasValue; } }

        //
        // RoutingContexts
        //
        private const string _RoutingContextsPropertyName = "routingContexts";
        private List<RoutingContextDataContract> _RoutingContexts;
        private bool _RoutingContextsHasValue;

        /// <summary>
        /// The list reference is stored as given, so changes the caller later makes to that list
        /// show up when AddMembers serializes it.
        /// </summary>
        public List<RoutingContextDataContract> RoutingContexts { get { return _RoutingContexts; } set { _RoutingContexts = value; _RoutingContextsHasValue = true; } }

        public bool RoutingContextsHasValue { get { return _RoutingContextsHasValue; } }

        //
        // AdditionalAttributes
        //
        private const string _AdditionalAttributesPropertyName = "additionalAttributes";
        private Dictionary<string, string> _AdditionalAttributes;
        private bool _AdditionalAttributesHasValue;

        public Dictionary<string, string> AdditionalAttributes { get { return _AdditionalAttributes; } set { _AdditionalAttributes = value; _AdditionalAttributesHasValue = true; } }

        public bool AdditionalAttributesHasValue { get { return _AdditionalAttributesHasValue; } }

        //
        // Notes
        //
        private const string _NotesPropertyName = "notes";
        private string _Notes;
        private bool _NotesHasValue;

        public string Notes { get { return _Notes; } set { _Notes = value; _NotesHasValue = true; } }

        public bool NotesHasValue { get { return _NotesHasValue; } }

        //
        // ChatHistory
        //
        private const string _ChatHistoryPropertyName = "chatHistory";
        private List<ChatHistoryItemDataContract> _ChatHistory;
        private bool _ChatHistoryHasValue;

        public List<ChatHistoryItemDataContract> ChatHistory { get { return _ChatHistory; } set { _ChatHistory = value; _ChatHistoryHasValue = true; } }

        public bool ChatHistoryHasValue { get { return _ChatHistoryHasValue; } }

        //
        // Webhook
        //
        private const string _WebhookPropertyName = "webhook";
        private string _Webhook;
        private bool _WebhookHasValue;

        public string Webhook { get { return _Webhook; } set { _Webhook = value; _WebhookHasValue = true; } }

        public bool WebhookHasValue { get { return _WebhookHasValue; } }

        // Methods

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            // Each AddMember call passes the HasValue flag alongside the value, together with the
            // same option the constructor used when reading. A member that is read and then
            // written therefore keeps its Optional or NullValue handling on both paths.
            builder.AddMember(_ParticipantNamePropertyName, _ParticipantName, _ParticipantNameHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            builder.AddMember(_TranscriptEmailAddressPropertyName, _TranscriptEmailAddress, _TranscriptEmailAddressHasValue, JsonBuilderOptions.NullValue, JsonBuilder.SerializeString);
            builder.AddMember(_TargetNamePropertyName, _TargetName, _TargetNameHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            builder.AddMember(_TargetTypePropertyName, _TargetType, _TargetTypeHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            builder.AddMember(_LanguagePropertyName, _Language, _LanguageHasValue, JsonBuilderOptions.NullValue, JsonBuilder.SerializeString);
            // Lists are serialized by SerializeList, with each element handed to
            // SerializeDataContract.
            builder.AddMember(_RoutingContextsPropertyName, _RoutingContexts, _RoutingContextsHasValue, JsonBuilderOptions.NullValue, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            // Dictionary values are written with SerializeString, mirroring the ToString converter
            // used when reading.
            builder.AddMember(_AdditionalAttributesPropertyName, _AdditionalAttributes, _AdditionalAttributesHasValue, JsonBuilderOptions.NullValue, dict0 => JsonBuilder.SerializeDictionary(dict0, JsonBuilder.SerializeString));
            builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.NullValue, JsonBuilder.SerializeString);
            builder.AddMember(_ChatHistoryPropertyName, _ChatHistory, _ChatHistoryHasValue, JsonBuilderOptions.NullValue, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_WebhookPropertyName, _Webhook, _WebhookHasValue, JsonBuilderOptions.NullValue, JsonBuilder.SerializeString);
        }

        public static StartChatRequestDataContract CreateFromJson(string json)
        {
            // JsonParser.ParseObject turns the text into the dictionary form that ConvertFromJson
            // and the constructor read.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static StartChatRequestDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, StartChatRequestDataContract> factory;

            // Falls back to this class when the type name is null or has no registered factory. A
            // registered factory receives the whole parsed object.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            // Apart from subclasses, this is the only route to the protected JSON constructor.
            return new StartChatRequestDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StartChatRequestDataContract> factory)
        {
            // Registrations go into a static dictionary shared by every caller. A second
            // registration under the same name replaces the first, and only JSON parsed afterwards
            // sees it.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Keyed by the type name read from JSON. It starts empty, so until something registers,
        /// ConvertFromJson always returns this class.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, StartChatRequestDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StartChatRequestDataContract>>();

        public override string ToString()
        {
            // Unset members print as <not set>. Lists and the attribute dictionary go through
            // Convert.ToString, which for these collection types yields the type name rather than
            // their contents.
            return string.Format("[StartChatRequestDataContract: ParticipantName='{0}', TranscriptEmailAddress='{1}', TargetName='{2}', TargetType='{3}', Language='{4}', RoutingContexts='{5}', AdditionalAttributes='{6}', Notes='{7}', ChatHistory='{8}', Webhook='{9}']", _ParticipantNameHasValue ? Convert.ToString(_ParticipantName) : "<not set>", _TranscriptEmailAddressHasValue ? Convert.ToString(_TranscriptEmailAddress) : "<not set>", _TargetNameHasValue ? Convert.ToString(_TargetName) : "<not set>", _TargetTypeHasValue ? Convert.ToString(_TargetType) : "<not set>", _LanguageHasValue ? Convert.ToString(_Language) : "<not set>", _RoutingContextsHasValue ? Convert.ToString(_RoutingContexts) : "<not set>", _AdditionalAttributesHasValue ? Convert.ToString(_AdditionalAttributes) : "<not set>", _NotesHasValue ? Convert.ToString(_Notes) : "<not set>", _ChatHistoryHasValue ? Convert.ToString(_ChatHistory) : "<not set>", _WebhookHasValue ? Convert.ToString(_Webhook) : "<not set>");
        }
    }
}
