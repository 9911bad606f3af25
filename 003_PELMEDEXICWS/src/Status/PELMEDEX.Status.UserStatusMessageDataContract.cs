/*
 * Carries a batch of user status records as a message whose userStatusList property holds
 * UserStatusDataContract objects. Each element is parsed through
 * UserStatusDataContract.ConvertFromJson and written back with SerializeDataContract, so subtypes
 * registered on that class apply to elements. Unlike the other contracts here, RegisterSubtype
 * also forwards the factory to MessageDataContract, so the base message type's registry holds it
 * too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Status {
	using PELMEDEX.ICWS.Messaging;
	public class UserStatusMessageDataContract : PELMEDEX.ICWS.Messaging.MessageDataContract {
		private const string _UserStatusListPropertyName = "userStatusList";
		private List<UserStatusDataContract> _UserStatusList;
		private bool _UserStatusListHasValue;
		private static readonly Dictionary<string, Func<IDictionary<string, object>, UserStatusMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, UserStatusMessageDataContract>>();

		public UserStatusMessageDataContract() {
			// Only the parameterless constructor sets this type URN; the JSON constructor does not
			// set it here and hands the object to the base constructor.
			base.__TypeValue = "urn:pelmedex.com:status:userStatusMessage";
		}

		protected UserStatusMessageDataContract(IDictionary<string, object> json) : base(json) {
			// Each element goes through ToObject with UserStatusDataContract.ConvertFromJson; the
			// list is read with JsonBuilderOptions.None, matching AddMembers.
			json.SetValue<List<UserStatusDataContract>>(_UserStatusListPropertyName, v => UserStatusList = v, o => o.ToList<UserStatusDataContract>(o0 => o0.ToObject<UserStatusDataContract>(UserStatusDataContract.ConvertFromJson)), JsonBuilderOptions.None, "UserStatusMessageDataContract");
		}

		public List<UserStatusDataContract> UserStatusList {
			get {
				return this._UserStatusList;
			}
			set {
				this._UserStatusList = value;
				this._UserStatusListHasValue = true;
			}
		}

		public bool UserStatusListHasValue {
			get {
				return this._UserStatusListHasValue;
			}
		}

		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			// Inherited message members are written first, then the list, with each element
			// serialized as a nested data contract.
			builder.AddMember<List<UserStatusDataContract>>(_UserStatusListPropertyName, _UserStatusList, _UserStatusListHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList<UserStatusDataContract>(list0, JsonBuilder.SerializeDataContract));
		}

		public static UserStatusMessageDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static UserStatusMessageDataContract ConvertFromJson(IDictionary<string, object> json) {
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, UserStatusMessageDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				return factory(json);
			}
			// A null or unregistered type name falls back to this class, not to a subtype of the
			// base message type.
			return new UserStatusMessageDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UserStatusMessageDataContract> factory) {
			_SubtypeFactories[typeName] = factory;
			// The same factory is stored under the same name in both dictionaries, so replacing it
			// later through this method updates both.
			MessageDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString() {
			return String.Format("[UserStatusMessageDataContract: UserStatusList='{0}']", this._UserStatusListHasValue ? Convert.ToString(this._UserStatusList) : "<not set>");
		}
	}
}
