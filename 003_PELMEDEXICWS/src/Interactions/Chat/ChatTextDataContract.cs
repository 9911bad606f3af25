/*
 * Describes one chat text entry and converts it to and from JSON dictionaries; the entry holds a
 * ChatMemberDataContract, a text string, a timestamp and a ChatMessageTypeDataContract value. The
 * nested member is read through ChatMemberDataContract.ConvertFromJson and written with
 * SerializeDataContract. The message type uses JsonSerializedEnumConverters in both directions.
 * Each setter raises a presence flag that AddMembers and ToString consult. ConvertFromJson routes
 * to a registered subtype factory by JSON type name or otherwise builds this class.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Chat {
	public class ChatTextDataContract : PELMEDEX.WebServices.Core.DataContractBase {
		private const string _ChatMemberPropertyName = "chatMember";

		/// <summary>
		/// Held by reference. Because it is read through ChatMemberDataContract.ConvertFromJson,
		/// any subtype registered there is the object stored here.
		/// </summary>
		private ChatMemberDataContract _ChatMember;
		private bool _ChatMemberHasValue;

		private const string _TextPropertyName = "text";

		private string _Text;
		private bool _TextHasValue;

		private const string _TimestampPropertyName = "timestamp";

		private global::System.DateTime _Timestamp;
		/// <summary>
		/// DateTime is a value type, so an unassigned Timestamp still returns default(DateTime);
		/// only this flag marks it as unset.
		/// </summary>
		private bool _TimestampHasValue;

		private const string _MessageTypePropertyName = "messageType";

		private ChatMessageTypeDataContract _MessageType;
		/// <summary>
		/// Like the other value-typed fields, an unassigned MessageType still returns the enum's
		/// default, so callers must check MessageTypeHasValue.
		/// </summary>
		private bool _MessageTypeHasValue;

		public ChatTextDataContract() {
		}

		/// <summary>
		/// messageType is the only key here read with JsonBuilderOptions.Nullable instead of None,
		/// and AddMembers writes it with the same option. Each of the four keys is assigned through
		/// its property setter, so presence flags follow what SetValue applies.
		/// </summary>
		protected ChatTextDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json) {
			(json).SetValue<ChatMemberDataContract>(_ChatMemberPropertyName, (ChatMemberDataContract v) => ChatMember = v, delegate(object o0) { return PELMEDEX.WebServices.Core.JsonConverters.ToObject<ChatMemberDataContract>(o0, ChatMemberDataContract.ConvertFromJson); }, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "ChatTextDataContract");
			(json).SetValue<string>(_TextPropertyName, (string v) => Text = v, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "ChatTextDataContract");
			(json).SetValue<global::System.DateTime>(_TimestampPropertyName, (global::System.DateTime v) => Timestamp = v, PELMEDEX.WebServices.Core.JsonConverters.ToDateTime, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "ChatTextDataContract");
			(json).SetValue<ChatMessageTypeDataContract>(_MessageTypePropertyName, (ChatMessageTypeDataContract v) => MessageType = v, JsonSerializedEnumConverters.ToChatMessageTypeDataContract, PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, "ChatTextDataContract");
		}

		public ChatMemberDataContract ChatMember {
			get {
				return _ChatMember;
			}
			set {
				// Assigning a null member still raises the flag, so it is written as a present
				// member rather than skipped as unset.
				_ChatMember = value;
				_ChatMemberHasValue = true;
			}
		}

		public bool ChatMemberHasValue {
			get {
				return _ChatMemberHasValue;
			}
		}

		public string Text {
			get {
				return _Text;
			}
			set {
				_Text = value;
				_TextHasValue = true;
			}
		}

		public bool TextHasValue {
			get {
				return _TextHasValue;
			}
		}

		public global::System.DateTime Timestamp {
			get {
				return _Timestamp;
			}
			set {
				_Timestamp = value;
				_TimestampHasValue = true;
			}
		}

		public bool TimestampHasValue {
			get {
				return _TimestampHasValue;
			}
		}

		public ChatMessageTypeDataContract MessageType {
			get {
				return _MessageType;
			}
			set {
				_MessageType = value;
				_MessageTypeHasValue = true;
			}
		}

		public bool MessageTypeHasValue {
			get {
				return _MessageTypeHasValue;
			}
		}

		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder) {
			base.AddMembers(builder);
			// The nested member goes to SerializeDataContract, with its flag deciding presence
			// independently of whether the reference is null.
			builder.AddMember<ChatMemberDataContract>(_ChatMemberPropertyName, _ChatMember, _ChatMemberHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract);
			builder.AddMember<string>(_TextPropertyName, _Text, _TextHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			// SerializeDateTime receives the flag too, so an unassigned default timestamp is
			// passed marked absent rather than as a real time.
			builder.AddMember<global::System.DateTime>(_TimestampPropertyName, _Timestamp, _TimestampHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDateTime);
			// Pairs JsonSerializedEnumConverters.Serialize with the Nullable option, matching how
			// messageType is read in the JSON constructor.
			builder.AddMember<ChatMessageTypeDataContract>(_MessageTypePropertyName, _MessageType, _MessageTypeHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable, JsonSerializedEnumConverters.Serialize);
		}

		public static ChatTextDataContract CreateFromJson(string json) {
			return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Example: a registered type name returns that factory's ChatTextDataContract; a missing
		/// or unknown name builds this class, which reads all four keys.
		/// </summary>
		public static ChatTextDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
			string typeName = json.GetTypeNameOrNull();
			if (typeName != null) {
				global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ChatTextDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory)) {
					return factory(json);
				}
			}
			return new ChatTextDataContract(json);
		}

		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ChatTextDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ChatTextDataContract>>();

		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ChatTextDataContract> factory) {
			// Only this class's own dictionary is filled; a repeated name overwrites the previous
			// factory.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Timestamp prints through Convert.ToString, which formats a DateTime with the current
		/// culture. ChatMember prints through its own ToString, so the output can differ between
		/// cultures and member subtypes.
		/// </summary>
		public override string ToString() {
			return string.Format(
				"[ChatTextDataContract: ChatMember='{0}', Text='{1}', Timestamp='{2}', MessageType='{3}']",
				_ChatMemberHasValue ? global::System.Convert.ToString(_ChatMember) : "<not set>",
				_TextHasValue ? global::System.Convert.ToString(_Text) : "<not set>",
				_TimestampHasValue ? global::System.Convert.ToString(_Timestamp) : "<not set>",
				_MessageTypeHasValue ? global::System.Convert.ToString(_MessageType) : "<not set>");
		}

	}
}
