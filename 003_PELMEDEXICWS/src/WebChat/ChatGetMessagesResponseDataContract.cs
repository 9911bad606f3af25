using System;
using System.Collections;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.WebChat {
	/// <summary>
	/// Represents the current chat messages.
	/// </summary>
    public class ChatGetMessagesResponseDataContract : DataContractBase {
		private const string _PollWaitSuggestionPropertyName = "pollWaitSuggestion";
		private const string _MessagesPropertyName = "messages";
		
		private static readonly Dictionary<string, Func<IDictionary<string, object>, ChatGetMessagesResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ChatGetMessagesResponseDataContract>>();
		
		/// <summary>
		/// The poll wait suggestion is kept as the raw string from the JSON and is never parsed
		/// into a number or a duration here.
		/// </summary>
		private string _PollWaitSuggestion;
		private bool _PollWaitSuggestionHasValue;
		private List<ChatMessageDataContract> _Messages;
		private bool _MessagesHasValue;
        
		/// <summary>
		/// Initializes a new instance of the <see cref="ChatGetMessagesResponseDataContract" /> class.
		/// </summary>
		public ChatGetMessagesResponseDataContract() : base() { }
		
		#region JSON Deserialization
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ChatGetMessagesResponseDataContract" /> class.
		/// </summary>
		/// <param name="json">The JSON representation.</param>
		protected ChatGetMessagesResponseDataContract(IDictionary<string, object> json) : base(json) {
			// The poll wait suggestion is read before the messages. Both are independent, and a
			// missing member leaves its HasValue flag false.
			json.SetValue(_PollWaitSuggestionPropertyName, v => PollWaitSuggestion = v, JsonConverters.ToString, JsonBuilderOptions.None, "ChatGetMessagesResponseDataContract");
			// As in the all-messages response, each element is built by the base message factory
			// table, so every entry keeps the subclass named by its type tag.
			json.SetValue(_MessagesPropertyName, v => Messages = v, json0 => JsonConverters.ToList(json0, json1 => JsonConverters.ToObject(json1, ChatMessageDataContract.ConvertFromJson)), JsonBuilderOptions.None, "ChatGetMessagesResponseDataContract");
		}
		
		#endregion
		
		#region Properties

		/// <summary>
		/// Gets or sets the poll wait suggestion.
		/// </summary>
		public string PollWaitSuggestion {
			get { return _PollWaitSuggestion; }
			set {
				_PollWaitSuggestion = value;
				_PollWaitSuggestionHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the <see cref="PollWaitSuggestion" /> property is set.
		/// </summary>
		/// <value>
		///   <c>true</c> if the property is set; otherwise, <c>false</c> if the property is not set.
		/// </value>
		public bool PollWaitSuggestionHasValue {
			get { return _PollWaitSuggestionHasValue; }
		}

		/// <summary>
		/// Gets or sets the messages.
		/// </summary>
		public List<ChatMessageDataContract> Messages {
			get { return _Messages; }
			set {
				// The list reference is stored as given. Assigning null still marks Messages as
				// set, so it is written out even though no list is held.
				_Messages = value;
				_MessagesHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the <see cref="Messages" /> property is set.
		/// </summary>
		/// <value>
		///   <c>true</c> if the property is set; otherwise, <c>false</c> if the property is not set.
		/// </value>
		public bool MessagesHasValue {
			get { return _MessagesHasValue; }
		}
		
		#endregion

        #region JSON Serialization

		/// <summary>
		/// Adds the instance members to the JSON representation.
		/// </summary>
		/// <param name="builder">The JSON builder.</param>
		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			builder.AddMember(_PollWaitSuggestionPropertyName, _PollWaitSuggestion, _PollWaitSuggestionHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			// Elements are serialized by their own AddMembers overrides, so each message is
			// written with its subclass members.
			builder.AddMember(_MessagesPropertyName, _Messages, _MessagesHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

        #endregion
		
		/// <summary>
		/// Creates an instance of <see cref="ChatGetMessagesResponseDataContract" /> from the JSON representation.
		/// </summary>
		/// <param name="json">The JSON.</param>
		/// <returns>The data contract.</returns>
		public static ChatGetMessagesResponseDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the JSON representation to an instance of <see cref="ChatGetMessagesResponseDataContract" />. This method is called by JSON converters.
		/// </summary>
		/// <param name="json">The JSON representation.</param>
		/// <returns>The <see cref="ChatGetMessagesResponseDataContract" /> instance.</returns>
		public static ChatGetMessagesResponseDataContract ConvertFromJson(IDictionary<string, object> json) {
			// Only types registered on this response class are matched here. Any other tag gives a
			// plain ChatGetMessagesResponseDataContract.
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ChatGetMessagesResponseDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				return factory(json);
			} else {
				return new ChatGetMessagesResponseDataContract(json);
			}
		}

		/// <summary>
		/// Registers the JSON converter for the generic-type URN.
		/// </summary>
		/// <param name="typeName">Name of the type to register.</param>
		/// <param name="factory">The JSON converter.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ChatGetMessagesResponseDataContract> factory) {
			_SubtypeFactories[typeName] = factory;
		}
		
		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>A <see cref="System.String" /> that represents this instance.</returns>
		public override string ToString() {
			return string.Format("[ChatGetMessagesResponseDataContract: PollWaitSuggestion='{0}', Messages='{1}']", 
				_PollWaitSuggestionHasValue ? Convert.ToString(_PollWaitSuggestion) : "<not set>",
				_MessagesHasValue ? Convert.ToString(_Messages) : "<not set>");
		}
	}
}
