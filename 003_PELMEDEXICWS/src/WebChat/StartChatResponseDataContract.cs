/*
 * Represents the reply to a start-chat request: a chat connection message that adds one optional
 * chat ID. The parameterless constructor stamps a fixed type URN into the inherited type field.
 * The JSON constructor lets the base class read its members before reading chatId. Its static
 * CreateFromJson, ConvertFromJson and RegisterSubtype hide the base versions, and registration is
 * forwarded to the base class so the subtype is also found when JSON is parsed as a
 * ChatConnectionMessageDataContract.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.WebChat
{
    public class StartChatResponseDataContract : ChatConnectionMessageDataContract
    {
        // Construction and initialization

        public StartChatResponseDataContract()
        {
            // This constructor is the only place in this class that sets the type value, so
            // instances created in code carry it.
            __TypeValue = "urn:pelmedex.com:webChat:startChatResponse";
        }

        protected StartChatResponseDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_ChatIdPropertyName, v => ChatId = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "StartChatResponseDataContract");
        }

        // Properties

        //
        // ChatId: The ID of the chat.
        //
        private const string _ChatIdPropertyName = "chatId";
        private string _ChatId;
        private bool _ChatIdHasValue;

        public string ChatId { get { return _ChatId; } set { _ChatId = value; _ChatIdHasValue = true; } }

        public bool ChatIdHasValue { get { return _ChatIdHasValue; } }

        // Methods

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            builder.AddMember(_ChatIdPropertyName, _ChatId, _ChatIdHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
        }

        public static new StartChatResponseDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public new static StartChatResponseDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, StartChatResponseDataContract> factory;

            // Only this class's own registry is consulted here; a null or unregistered type name
            // yields this class.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new StartChatResponseDataContract(json);
        }

        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StartChatResponseDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // This works because a factory returning StartChatResponseDataContract converts to the
            // base factory type through delegate return covariance. The base registry then yields
            // this subtype for the same type name.
            ChatConnectionMessageDataContract.RegisterSubtype(typeName, factory);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, StartChatResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StartChatResponseDataContract>>();

        public override string ToString()
        {
            return string.Format("[StartChatResponseDataContract: ChatId='{0}']", _ChatIdHasValue ? Convert.ToString(_ChatId) : "<not set>");
        }
    }
}
