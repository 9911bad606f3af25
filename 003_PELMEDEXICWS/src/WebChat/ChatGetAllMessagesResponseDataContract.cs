using System;
using System.Collections;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.WebChat {
	/// <summary>
	/// Represents the collected chat messages from the beginning of a chat.
	/// </summary>
    public class ChatGetAllMessagesResponseDataContract : DataContractBase {
		private const string _MessagesPropertyName = "messages";
		
		private static readonly Dictionary<string, Func<IDictionary<string, object>, ChatGetAllMessagesResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ChatGetAllMessagesResponseDataContract>>();
		
		/// <summary>
		/// The list may hold any mix of message subclasses.
		/// </summary>
		private List<ChatMessageDataContract> _Messages;
		private bool _MessagesHasValue;
        
		/// <summary>
		/// Initializes a new instance of the <see cref="ChatGetAllMessagesResponseDataContract" /> class.
		/// </summary>
		public ChatGetAllMessagesResponseDataContract() : base() { }
		
		#region JSON Deserialization
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ChatGetAllMessagesResponseDataContract" /> class.
		/// </summary>
		/// <param name="json">The JSON representation.</param>
		protected ChatGetAllMessagesResponseDataContract(IDictionary<string, object> json) : base(json) {
			// Each element goes through ChatMessageDataContract.ConvertFromJson, so it comes out
			// as the subclass matching its own type tag. A list of text, typing and file messages
			// therefore keeps each kind.
			json.SetValue(_MessagesPropertyName, v => Messages = v, json0 => JsonConverters.ToList(json0, json1 => JsonConverters.ToObject(json1, ChatMessageDataContract.ConvertFromJson)), JsonBuilderOptions.None, "ChatGetAllMessagesResponseDataContract");
		}
		
		#endregion
		
		#region Properties

		/// <summary>
		/// Gets or sets the messages.
		/// </summary>
		public List<ChatMessageDataContract> Messages {
			get { return _Messages; }
			set {
				// The caller's list reference is stored, not a copy. Later changes to that list
				// show up when this contract is serialized.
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
			// Each element is written through its own AddMembers, so subclass members such as file
			// name and size survive a round trip.
			builder.AddMember(_MessagesPropertyName, _Messages, _MessagesHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

        #endregion
		
		/// <summary>
		/// Creates an instance of <see cref="ChatGetAllMessagesResponseDataContract" /> from the JSON representation.
		/// </summary>
		/// <param name="json">The JSON.</param>
		/// <returns>The data contract.</returns>
		public static ChatGetAllMessagesResponseDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the JSON representation to an instance of <see cref="ChatGetAllMessagesResponseDataContract" />. This method is called by JSON converters.
		/// </summary>
		/// <param name="json">The JSON representation.</param>
		/// <returns>The <see cref="ChatGetAllMessagesResponseDataContract" /> instance.</returns>
		public static ChatGetAllMessagesResponseDataContract ConvertFromJson(IDictionary<string, object> json) {
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ChatGetAllMessagesResponseDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				return factory(json);
			} else {
				return new ChatGetAllMessagesResponseDataContract(json);
			}
		}

		/// <summary>
		/// Registers the JSON converter for the generic-type URN.
		/// </summary>
		/// <param name="typeName">Name of the type to register.</param>
		/// <param name="factory">The JSON converter.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ChatGetAllMessagesResponseDataContract> factory) {
			_SubtypeFactories[typeName] = factory;
		}
		
		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>A <see cref="System.String" /> that represents this instance.</returns>
		public override string ToString() {
			return string.Format("[ChatGetAllMessagesResponseDataContract: Messages='{0}']", 
				_MessagesHasValue ? Convert.ToString(_Messages) : "<not set>");
		}
	}
}
