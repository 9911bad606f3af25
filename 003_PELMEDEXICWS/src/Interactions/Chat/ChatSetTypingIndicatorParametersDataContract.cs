/*
 * Holds one boolean, on, and converts it to and from JSON dictionaries. The JSON constructor
 * assigns it through the property, which raises its presence flag. AddMembers writes it after the
 * base members along with that flag. ConvertFromJson picks a registered subtype factory by type
 * name before falling back to this class.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Chat {
	public class ChatSetTypingIndicatorParametersDataContract : PELMEDEX.WebServices.Core.DataContractBase {
		private const string _OnPropertyName = "on";

		private bool _On;
		/// <summary>
		/// _On reads false both before assignment and after On = false; only this flag separates
		/// the two cases.
		/// </summary>
		private bool _OnHasValue;

		public ChatSetTypingIndicatorParametersDataContract() {
		}

		/// <summary>
		/// ToBoolean converts the raw value, and the On setter marks the field present only if
		/// SetValue invokes the lambda.
		/// </summary>
		protected ChatSetTypingIndicatorParametersDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json) {
			(json).SetValue<bool>(_OnPropertyName, (bool v) => On = v, PELMEDEX.WebServices.Core.JsonConverters.ToBoolean, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "ChatSetTypingIndicatorParametersDataContract");
		}

		public bool On {
			get {
				return _On;
			}
			set {
				_On = value;
				_OnHasValue = true;
			}
		}

		public bool OnHasValue {
			get {
				return _OnHasValue;
			}
		}

		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder) {
			base.AddMembers(builder);
			// The flag travels with the value, so whether on counts as present depends on
			// assignment, not on the value being true.
			builder.AddMember<bool>(_OnPropertyName, _On, _OnHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean);
		}

		public static ChatSetTypingIndicatorParametersDataContract CreateFromJson(string json) {
			return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}

		/// <summary>
		/// A null or unregistered type name falls through to the protected constructor.
		/// </summary>
		public static ChatSetTypingIndicatorParametersDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
			string typeName = json.GetTypeNameOrNull();
			if (typeName != null) {
				global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ChatSetTypingIndicatorParametersDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory)) {
					return factory(json);
				}
			}
			return new ChatSetTypingIndicatorParametersDataContract(json);
		}

		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ChatSetTypingIndicatorParametersDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ChatSetTypingIndicatorParametersDataContract>>();

		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ChatSetTypingIndicatorParametersDataContract> factory) {
			// Re-registering a name replaces the earlier factory.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Shows &lt;not set&gt; before assignment, and True or False after.
		/// </summary>
		public override string ToString() {
			return string.Format(
				"[ChatSetTypingIndicatorParametersDataContract: On='{0}']",
				_OnHasValue ? global::System.Convert.ToString(_On) : "<not set>");
		}

	}
}
