using System;
using System.Collections;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.WebChat {
	/// <summary>
	/// Represents a chat message.
	/// </summary>
    public class ChatMessageDataContract : DataContractBase {
		private const string _ParticipantIdPropertyName = "participantId";
		private const string _SequenceNumberPropertyName = "sequenceNumber";
		private const string _TimestampPropertyName = "timestamp";
		
		/// <summary>
		/// Maps a type URN to the factory that builds the matching subclass. Every
		/// ChatMessageDataContract conversion shares this table, and a later entry for the same URN
		/// replaces the earlier one.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, ChatMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ChatMessageDataContract>>();
		
		private string _ParticipantId;
		/// <summary>
		/// Each field has a HasValue flag so that an unset member is told apart from one holding
		/// its default, such as 0 or null. Serialization writes a member only when its flag is set.
		/// </summary>
		private bool _ParticipantIdHasValue;
		private int _SequenceNumber;
		private bool _SequenceNumberHasValue;
		private string _Timestamp;
		private bool _TimestampHasValue;
        
		/// <summary>
		/// Registers the four known message kinds before any conversion runs. Because of this, JSON
		/// tagged as a file message comes back as a ChatFileMessageDataContract rather than the
		/// base class.
		/// </summary>
		static ChatMessageDataContract() {
            _SubtypeFactories["urn:pelmedex.com:webChat:chatTextMessage"] = (json) => 
				ChatTextMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:webChat:chatTypingIndicatorMessage"] = (json) => 
				ChatTypingIndicatorMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:webChat:chatFileMessage"] = (json) => 
				ChatFileMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:webChat:chatParticipantStateChangedMessage"] = (json) => 
				ChatParticipantStateChangedMessageDataContract.ConvertFromJson(json);
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ChatMessageDataContract" /> class.
		/// </summary>
		protected ChatMessageDataContract() : base() { }
		
		#region JSON Deserialization
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ChatMessageDataContract" /> class.
		/// </summary>
		/// <param name="json">The JSON representation.</param>
		protected ChatMessageDataContract(IDictionary<string, object> json) : base(json) {
			// This runs after the base constructor has read its members. Each assignment goes
			// through the property setter, which also raises the matching HasValue flag.
			json.SetValue(_ParticipantIdPropertyName, v => ParticipantId = v, JsonConverters.ToString, JsonBuilderOptions.None, "ChatMessageDataContract");
			json.SetValue(_SequenceNumberPropertyName, v => SequenceNumber = v, JsonConverters.ToInt32, JsonBuilderOptions.None, "ChatMessageDataContract");
			json.SetValue(_TimestampPropertyName, v => Timestamp = v, JsonConverters.ToString, JsonBuilderOptions.None, "ChatMessageDataContract");
		}
		
		#endregion
		
		#region Properties

		/// <summary>
		/// Gets or sets the participant id.
		/// </summary>
		public string ParticipantId {
			get { return _ParticipantId; }
			// Assigning through the setter marks the property as set even when the value is null.
			// Once raised, the flag is never cleared.
			set {
				_ParticipantId = value;
				_ParticipantIdHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the <see cref="ParticipantId" /> property is set.
		/// </summary>
		/// <value>
		///   <c>true</c> if the property is set; otherwise, <c>false</c> if the property is not set.
		/// </value>
		public bool ParticipantIdHasValue {
			get { return _ParticipantIdHasValue; }
		}

		/// <summary>
		/// Gets or sets the sequence number.
		/// </summary>
		public int SequenceNumber {
			get { return _SequenceNumber; }
			set {
				_SequenceNumber = value;
				_SequenceNumberHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the <see cref="SequenceNumber" /> property is set.
		/// </summary>
		/// <value>
		///   <c>true</c> if the property is set; otherwise, <c>false</c> if the property is not set.
		/// </value>
		public bool SequenceNumberHasValue {
			get { return _SequenceNumberHasValue; }
		}

		/// <summary>
		/// Gets or sets the timestamp.
		/// </summary>
		public string Timestamp {
			get { return _Timestamp; }
			set {
				_Timestamp = value;
				_TimestampHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the <see cref="Timestamp" /> property is set.
		/// </summary>
		/// <value>
		///   <c>true</c> if the property is set; otherwise, <c>false</c> if the property is not set.
		/// </value>
		public bool TimestampHasValue {
			get { return _TimestampHasValue; }
		}
		
		#endregion

        #region JSON Serialization

		/// <summary>
		/// Adds the instance members to the JSON representation.
		/// </summary>
		/// <param name="builder">The JSON builder.</param>
		protected override void AddMembers(JsonBuilder builder) {
			// Base members are written first and this class's members after them, so member order
			// follows the inheritance chain.
			base.AddMembers(builder);
			builder.AddMember(_ParticipantIdPropertyName, _ParticipantId, _ParticipantIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_SequenceNumberPropertyName, _SequenceNumber, _SequenceNumberHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeInt);
			builder.AddMember(_TimestampPropertyName, _Timestamp, _TimestampHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
		}

        #endregion
		
		/// <summary>
		/// Creates an instance of <see cref="ChatMessageDataContract" /> from the JSON representation.
		/// </summary>
		/// <param name="json">The JSON.</param>
		/// <returns>The data contract.</returns>
		public static ChatMessageDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts the JSON representation to an instance of <see cref="ChatMessageDataContract" />. This method is called by JSON converters.
		/// </summary>
		/// <param name="json">The JSON representation.</param>
		/// <returns>The <see cref="ChatMessageDataContract" /> instance.</returns>
		public static ChatMessageDataContract ConvertFromJson(IDictionary<string, object> json) {
			// A missing type name, or one not in the table, falls back to a plain
			// ChatMessageDataContract. An unknown message kind therefore still keeps its
			// participant id, sequence number and timestamp.
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ChatMessageDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				return factory(json);
			} else {
				return new ChatMessageDataContract(json);
			}
		}

		/// <summary>
		/// Registers the JSON converter for the generic-type URN.
		/// </summary>
		/// <param name="typeName">Name of the type to register.</param>
		/// <param name="factory">The JSON converter.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ChatMessageDataContract> factory) {
			// Indexer assignment replaces any factory already held for the same URN, including the
			// four built-in ones, rather than throwing.
			_SubtypeFactories[typeName] = factory;
		}
		
		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>A <see cref="System.String" /> that represents this instance.</returns>
		public override string ToString() {
			// Unset members print as "<not set>", while a member set to null prints as an empty
			// string.
			return string.Format("[ChatMessageDataContract: ParticipantId='{0}', SequenceNumber='{1}', Timestamp='{2}']", 
				_ParticipantIdHasValue ? Convert.ToString(_ParticipantId) : "<not set>",
				_SequenceNumberHasValue ? Convert.ToString(_SequenceNumber) : "<not set>",
				_TimestampHasValue ? Convert.ToString(_Timestamp) : "<not set>");
		}
	}
}
