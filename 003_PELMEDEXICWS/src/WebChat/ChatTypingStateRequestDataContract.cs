/*
 * Holds a single boolean typing flag for a chat request, moving it between a parsed JSON object
 * and the shared builder. JSON enters through CreateFromJson or ConvertFromJson, which pick a
 * registered subtype factory by type name or fall back to this class. This class's constructor
 * copies the member into the property, and AddMembers writes it back after the base class adds its
 * own members. The companion HasValue flag records whether the value was ever assigned, so an
 * explicit false can be told apart from never set.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.WebChat
{
    /// <summary>
    /// Data Contract
    /// </summary>
    public class ChatTypingStateRequestDataContract : DataContractBase
    {
        // Construction and initialization

        public ChatTypingStateRequestDataContract()
        {
        }

        protected ChatTypingStateRequestDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_TypingIndicatorPropertyName, v => TypingIndicator = v, JsonConverters.ToBoolean, JsonBuilderOptions.Optional, "ChatTypingStateRequestDataContract");
        }

        // Properties

        //
        // TypingIndicator
        //
        private const string _TypingIndicatorPropertyName = "typingIndicator";
        private bool _TypingIndicator;
        /// <summary>
        /// Set by the property setter and never cleared. AddMembers passes it along with the value,
        /// so the builder can tell an assigned false from one that was never assigned.
        /// </summary>
        private bool _TypingIndicatorHasValue;

        public bool TypingIndicator { get { return _TypingIndicator; } set { _TypingIndicator = value; _TypingIndicatorHasValue = true; } }

        public bool TypingIndicatorHasValue { get { return _TypingIndicatorHasValue; } }

        // Methods

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            builder.AddMember(_TypingIndicatorPropertyName, _TypingIndicator, _TypingIndicatorHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
        }

        public static ChatTypingStateRequestDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static ChatTypingStateRequestDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ChatTypingStateRequestDataContract> factory;

            // A null type name, or one with no registered factory, falls through to constructing
            // this class directly.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new ChatTypingStateRequestDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ChatTypingStateRequestDataContract> factory)
        {
            // Indexer assignment means that registering the same name again replaces the earlier
            // factory rather than throwing.
            _SubtypeFactories[typeName] = factory;
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, ChatTypingStateRequestDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ChatTypingStateRequestDataContract>>();

        public override string ToString()
        {
            return string.Format("[ChatTypingStateRequestDataContract: TypingIndicator='{0}']", _TypingIndicatorHasValue ? Convert.ToString(_TypingIndicator) : "<not set>");
        }
    }
}
