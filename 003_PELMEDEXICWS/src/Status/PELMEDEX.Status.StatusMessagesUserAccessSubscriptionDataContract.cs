/*
 * Maps a JSON object with a single "userIds" string array to and from a data contract, and records
 * whether that array was ever assigned separately from its value. Parsing runs CreateFromJson,
 * then JsonParser.ParseObject, then ConvertFromJson, which picks a registered subtype factory by
 * the object's type name or falls back to the protected JSON constructor. AddMembers writes the
 * field back out after the base class members. Subtype factories live in one static dictionary, so
 * a subtype is only chosen if RegisterSubtype ran before parsing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Status {
	public class StatusMessagesUserAccessSubscriptionDataContract : DataContractBase {
		private const string _UserIdsPropertyName = "userIds";
		private List<string> _UserIds;
		private bool _UserIdsHasValue;
		/// <summary>
		/// Keyed by the type name read from the JSON object; a later RegisterSubtype call with the
		/// same name replaces the earlier factory.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, StatusMessagesUserAccessSubscriptionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StatusMessagesUserAccessSubscriptionDataContract>>();

		public StatusMessagesUserAccessSubscriptionDataContract() {
		}

		protected StatusMessagesUserAccessSubscriptionDataContract(IDictionary<string, object> json) : base(json) {
			// The setter lambda goes through UserIds, so UserIdsHasValue becomes true only if
			// SetValue invokes it.
			json.SetValue<List<string>>(_UserIdsPropertyName, v => UserIds = v, o => o.ToList<string>(JsonConverters.ToString), JsonBuilderOptions.None, "StatusMessagesUserAccessSubscriptionDataContract");
		}

		public List<string> UserIds {
			get {
				return this._UserIds;
			}
			// Assigning null still counts as set, so an unset list and a null list are told apart
			// by UserIdsHasValue, not by the value.
			set {
				this._UserIds = value;
				this._UserIdsHasValue = true;
			}
		}

		public bool UserIdsHasValue {
			get {
				return this._UserIdsHasValue;
			}
		}

		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			// The flag is passed with the value so the builder can tell an unset list from a set
			// one; each element is written with SerializeString.
			builder.AddMember<List<string>>(_UserIdsPropertyName, _UserIds, _UserIdsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList<string>(list0, JsonBuilder.SerializeString));
		}

		public static StatusMessagesUserAccessSubscriptionDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static StatusMessagesUserAccessSubscriptionDataContract ConvertFromJson(IDictionary<string, object> json) {
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, StatusMessagesUserAccessSubscriptionDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				return factory(json);
			}
			return new StatusMessagesUserAccessSubscriptionDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StatusMessagesUserAccessSubscriptionDataContract> factory) {
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString() {
			return String.Format("[StatusMessagesUserAccessSubscriptionDataContract: UserIds='{0}']", this._UserIdsHasValue ? Convert.ToString(this._UserIds) : "<not set>");
		}
	}
}
