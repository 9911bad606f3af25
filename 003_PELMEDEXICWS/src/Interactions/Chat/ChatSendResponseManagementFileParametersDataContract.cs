/*
 * Holds one GUID, itemId, and converts it to and from JSON dictionaries. The protected JSON
 * constructor assigns it through its setter, which raises the presence flag. AddMembers writes it
 * after the base members together with that flag. ConvertFromJson defers to a factory registered
 * under the JSON type name before falling back to this class.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Chat {
	public class ChatSendResponseManagementFileParametersDataContract : PELMEDEX.WebServices.Core.DataContractBase {
		private const string _ItemIdPropertyName = "itemId";

		private global::System.Guid _ItemId;
		/// <summary>
		/// Guid is a value type, so an unassigned ItemId still returns a GUID; only this flag tells
		/// unassigned apart from assigned.
		/// </summary>
		private bool _ItemIdHasValue;

		public ChatSendResponseManagementFileParametersDataContract() {
		}

		/// <summary>
		/// ToGuid converts the raw JSON value, and the ItemId setter raises the flag only when
		/// SetValue actually invokes the lambda.
		/// </summary>
		protected ChatSendResponseManagementFileParametersDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json) {
			(json).SetValue<global::System.Guid>(_ItemIdPropertyName, (global::System.Guid v) => ItemId = v, PELMEDEX.WebServices.Core.JsonConverters.ToGuid, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "ChatSendResponseManagementFileParametersDataContract");
		}

		public global::System.Guid ItemId {
			get {
				return _ItemId;
			}
			set {
				_ItemId = value;
				_ItemIdHasValue = true;
			}
		}

		public bool ItemIdHasValue {
			get {
				return _ItemIdHasValue;
			}
		}

		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder) {
			base.AddMembers(builder);
			// The flag is passed alongside the value, so an unassigned ItemId reaches the builder
			// marked absent rather than as a default GUID.
			builder.AddMember<global::System.Guid>(_ItemIdPropertyName, _ItemId, _ItemIdHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeGuid);
		}

		public static ChatSendResponseManagementFileParametersDataContract CreateFromJson(string json) {
			return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}

		/// <summary>
		/// A type name registered through RegisterSubtype yields that factory's result; a null or
		/// unknown name builds this class directly.
		/// </summary>
		public static ChatSendResponseManagementFileParametersDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
			string typeName = json.GetTypeNameOrNull();
			if (typeName != null) {
				global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ChatSendResponseManagementFileParametersDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory)) {
					return factory(json);
				}
			}
			return new ChatSendResponseManagementFileParametersDataContract(json);
		}

		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ChatSendResponseManagementFileParametersDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ChatSendResponseManagementFileParametersDataContract>>();

		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ChatSendResponseManagementFileParametersDataContract> factory) {
			// Replaces any earlier factory for the same name; unlike
			// ChatMembersMessageDataContract, nothing is forwarded to a base registry.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Prints &lt;not set&gt; until ItemId has been assigned, whatever GUID the field holds.
		/// </summary>
		public override string ToString() {
			return string.Format(
				"[ChatSendResponseManagementFileParametersDataContract: ItemId='{0}']",
				_ItemIdHasValue ? global::System.Convert.ToString(_ItemId) : "<not set>");
		}

	}
}
