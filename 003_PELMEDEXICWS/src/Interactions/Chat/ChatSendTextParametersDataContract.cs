/*
 * Holds a text string and a clearTypingIndicator boolean and converts them to and from JSON
 * dictionaries. Each field pairs with a HasValue flag raised by its setter. The JSON constructor,
 * AddMembers and ToString all work from which fields were assigned rather than from their values.
 * ConvertFromJson looks up a subtype factory by the JSON type name and otherwise builds this
 * class.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Chat {
	public class ChatSendTextParametersDataContract : PELMEDEX.WebServices.Core.DataContractBase {
		private const string _TextPropertyName = "text";

		private string _Text;
		private bool _TextHasValue;

		private const string _ClearTypingIndicatorPropertyName = "clearTypingIndicator";

		private bool _ClearTypingIndicator;
		/// <summary>
		/// A bool cannot show absence, so this flag separates explicit false from never set. A new
		/// instance reads false with the flag false; after ClearTypingIndicator = false it still
		/// reads false, but the flag is true.
		/// </summary>
		private bool _ClearTypingIndicatorHasValue;

		public ChatSendTextParametersDataContract() {
		}

		/// <summary>
		/// Text is read with ToString and clearTypingIndicator with ToBoolean. Both are assigned
		/// through the properties, so the flags follow exactly what SetValue applies.
		/// </summary>
		protected ChatSendTextParametersDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json) {
			(json).SetValue<string>(_TextPropertyName, (string v) => Text = v, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "ChatSendTextParametersDataContract");
			(json).SetValue<bool>(_ClearTypingIndicatorPropertyName, (bool v) => ClearTypingIndicator = v, PELMEDEX.WebServices.Core.JsonConverters.ToBoolean, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "ChatSendTextParametersDataContract");
		}

		public string Text {
			get {
				return _Text;
			}
			set {
				// A null assignment is accepted and still marks Text as present.
				_Text = value;
				_TextHasValue = true;
			}
		}

		public bool TextHasValue {
			get {
				return _TextHasValue;
			}
		}

		public bool ClearTypingIndicator {
			get {
				return _ClearTypingIndicator;
			}
			set {
				_ClearTypingIndicator = value;
				_ClearTypingIndicatorHasValue = true;
			}
		}

		public bool ClearTypingIndicatorHasValue {
			get {
				return _ClearTypingIndicatorHasValue;
			}
		}

		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder) {
			base.AddMembers(builder);
			// Both members are passed with their flags. A request with only Text assigned
			// therefore hands the builder clearTypingIndicator marked absent, not false.
			builder.AddMember<string>(_TextPropertyName, _Text, _TextHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember<bool>(_ClearTypingIndicatorPropertyName, _ClearTypingIndicator, _ClearTypingIndicatorHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean);
		}

		public static ChatSendTextParametersDataContract CreateFromJson(string json) {
			return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}

		/// <summary>
		/// A registered type name returns that factory's object; a null or unregistered name falls
		/// back to the protected constructor.
		/// </summary>
		public static ChatSendTextParametersDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
			string typeName = json.GetTypeNameOrNull();
			if (typeName != null) {
				global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ChatSendTextParametersDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory)) {
					return factory(json);
				}
			}
			return new ChatSendTextParametersDataContract(json);
		}

		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ChatSendTextParametersDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ChatSendTextParametersDataContract>>();

		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ChatSendTextParametersDataContract> factory) {
			// The indexer overwrites silently, so the last registration for a name wins.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Example: with only Text = "hi" assigned, this returns
		/// [ChatSendTextParametersDataContract: Text='hi', ClearTypingIndicator='&lt;not set&gt;'].
		/// Once assigned, the bool prints as True or False.
		/// </summary>
		public override string ToString() {
			return string.Format(
				"[ChatSendTextParametersDataContract: Text='{0}', ClearTypingIndicator='{1}']",
				_TextHasValue ? global::System.Convert.ToString(_Text) : "<not set>",
				_ClearTypingIndicatorHasValue ? global::System.Convert.ToString(_ClearTypingIndicator) : "<not set>");
		}

	}
}
