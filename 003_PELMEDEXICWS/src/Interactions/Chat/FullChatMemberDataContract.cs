using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Chat
{
    /// <summary>
    /// Contains information about a chat participant and whether or not they are actively typing.
    /// </summary>
    public class FullChatMemberDataContract : ChatMemberDataContract
    {
        /// <summary>
        /// The JSON member name for the typing flag, added on top of the members the base class
        /// writes.
        /// </summary>
        private const string _IsTypingPropertyName = "isTyping";

        /// <summary>
        /// A bool defaults to false, so the HasValue flag separates "not typing" from "not
        /// reported".
        /// </summary>
        private bool _IsTyping;
        private bool _IsTypingHasValue = false;

        /// <summary>
        /// Implementation of default constructor.
        /// </summary>
        public FullChatMemberDataContract()
            :
            base()
        {
            // Sets the type name that ConvertFromJson on the base class uses to choose this
            // subtype.
            this.__TypeValue = "urn:pelmedex.com:interactions.chat:fullChatMember";
        }

        /// <summary>
        /// Constructor given JSON data.
        /// </summary>
        /// <param name="json">JSON object with member properties.</param>
        protected FullChatMemberDataContract(IDictionary<string, object> json)
            :
            base(json)
        {
            // Reads only isTyping; the inherited members are already filled in by the base
            // constructor.
            json.SetValue(_IsTypingPropertyName, v => this.IsTyping = v, JsonConverters.ToBoolean, JsonBuilderOptions.None, "FullChatMemberDataContract");
        }

        /// <summary>
        /// Whether or not the chat participant is typing.
        /// </summary>
        public bool IsTyping
        {
            get
            {
                return _IsTyping;
            }
            set
            {
                _IsTyping = value;
                // Setting false still counts as a value, and nothing resets the flag.
                _IsTypingHasValue = true;
            }
        }

        /// <summary>
        /// Gets if IsTyping has been set and has a value.
        /// </summary>
        public bool IsTypingHasValue
        {
            get
            {
                return _IsTypingHasValue;
            }
        }

        /// <summary>
        /// Adds the member values of this class to the builder.
        /// </summary>
        /// <param name="builder">JSON builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The base members are written first; isTyping is added only when it was set.
            builder.AddMember<Boolean>(_IsTypingPropertyName, _IsTyping, _IsTypingHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
        }

        /// <summary>
        /// Creates a new FullChatMemberDataContract from JSON text.
        /// </summary>
        /// <param name="json">JSON text.</param>
        /// <returns>Populated FullChatMemberDataContract.</returns>
        public static FullChatMemberDataContract CreateFromJson(string json)
        {
            // Assumes the text is a JSON object; anything else fails in ParseObject.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates a new FullChatMemberDataContract from pre-parsed JSON data.
        /// </summary>
        /// <param name="json">Pre-parsed JSON data.</param>
        /// <returns>Populated FullChatMemberDataContract.</returns>
        public static FullChatMemberDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, FullChatMemberDataContract> factory;
            // With no type name, or one that was never registered, the result is a plain
            // FullChatMemberDataContract.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new FullChatMemberDataContract(json);
        }

        /// <summary>
        /// The registry is static and has no lock, so registrations belong in startup code.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, FullChatMemberDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, FullChatMemberDataContract>>();

        /// <summary>
        /// Registers a subtype with a factory.
        /// </summary>
        /// <param name="typeName">Type name.</param>
        /// <param name="factory">Factory delegate.</param>
        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, FullChatMemberDataContract> factory)
        {
            // A later registration for the same name silently replaces the earlier one.
            _SubtypeFactories[typeName] = factory;
            // Also registers with ChatMemberDataContract, so parsing a generic chat member can
            // yield this subtype.
            ChatMemberDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Returns the string representation of this object.
        /// </summary>
        /// <returns>String value.</returns>
        public override string ToString()
        {
            // Shows only IsTyping; inherited member values do not appear in this text.
            return "[FullChatMemberDataContract: IsTyping=\u0027" + (_IsTypingHasValue ? Convert.ToString(_IsTyping) : "<not set>") + "\u0027]";
        }
    }
}
