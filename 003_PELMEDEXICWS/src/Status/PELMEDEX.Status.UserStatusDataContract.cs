/*
 * Represents one user's status record as a data contract of twelve JSON properties, each stored as
 * a value plus a flag recording whether it was ever assigned. The protected JSON constructor fills
 * every property through its public setter, so the flags follow what SetValue hands over.
 * AddMembers writes the same twelve properties back in the same order after the base members,
 * passing each flag so the builder can tell unset from set. ConvertFromJson chooses a subtype
 * factory registered under the object's type name or falls back to this class, and
 * UserStatusMessageDataContract uses it for each element of its list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Status {
	public class UserStatusDataContract : DataContractBase {
		/// <summary>
		/// These JSON member names are shared by the constructor and AddMembers, so renaming one
		/// changes both reading and writing.
		/// </summary>
		private const string _UserIdPropertyName = "userId";
		private const string _StatusIdPropertyName = "statusId";
		private const string _NotesPropertyName = "notes";
		private const string _ForwardNumberPropertyName = "forwardNumber";
		private const string _UntilPropertyName = "until";
		private const string _OnPhonePropertyName = "onPhone";
		private const string _OnPhoneChangedPropertyName = "onPhoneChanged";
		private const string _StatusChangedPropertyName = "statusChanged";
		private const string _StationsPropertyName = "stations";
		private const string _IcServersPropertyName = "icServers";
		private const string _PresenceServerPropertyName = "presenceServer";
		private const string _LoggedInPropertyName = "loggedIn";
		/// <summary>
		/// Each backing field is paired with a HasValue flag; the bool and DateTime fields default
		/// to false and DateTime.MinValue, so only the flag shows whether that default was received
		/// or never assigned.
		/// </summary>
		private string _UserId;
		private bool _UserIdHasValue;
		private string _StatusId;
		private bool _StatusIdHasValue;
		private string _Notes;
		private bool _NotesHasValue;
		private string _ForwardNumber;
		private bool _ForwardNumberHasValue;
		private UserStatusUntilDataContract _Until;
		private bool _UntilHasValue;
		private bool _OnPhone;
		private bool _OnPhoneHasValue;
		private DateTime _OnPhoneChanged;
		private bool _OnPhoneChangedHasValue;
		private DateTime _StatusChanged;
		private bool _StatusChangedHasValue;
		private List<string> _Stations;
		private bool _StationsHasValue;
		private List<string> _IcServers;
		private bool _IcServersHasValue;
		private string _PresenceServer;
		private bool _PresenceServerHasValue;
		private bool _LoggedIn;
		private bool _LoggedInHasValue;
		/// <summary>
		/// Shared by all callers in the process; RegisterSubtype writes with the indexer, so a
		/// repeated type name replaces the earlier factory.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, UserStatusDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, UserStatusDataContract>>();

		public UserStatusDataContract() {
		}

		protected UserStatusDataContract(IDictionary<string, object> json) : base(json) {
			// userId and statusId are read with JsonBuilderOptions.None while the other ten use
			// Nullable; AddMembers passes the matching option for each, and the two must stay
			// aligned when a property is added or changed.
			json.SetValue<string>(_UserIdPropertyName, v => UserId = v, JsonConverters.ToString, JsonBuilderOptions.None, "UserStatusDataContract");
			json.SetValue<string>(_StatusIdPropertyName, v => StatusId = v, JsonConverters.ToString, JsonBuilderOptions.None, "UserStatusDataContract");
			json.SetValue<string>(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.Nullable, "UserStatusDataContract");
			json.SetValue<string>(_ForwardNumberPropertyName, v => ForwardNumber = v, JsonConverters.ToString, JsonBuilderOptions.Nullable, "UserStatusDataContract");
			// The nested until object is built through
			// UserStatusUntilDataContract.ConvertFromJson, so subtypes registered on that class
			// are picked here too.
			json.SetValue<UserStatusUntilDataContract>(_UntilPropertyName, v => Until = v, o => o.ToObject<UserStatusUntilDataContract>(UserStatusUntilDataContract.ConvertFromJson), JsonBuilderOptions.Nullable, "UserStatusDataContract");
			json.SetValue<bool>(_OnPhonePropertyName, v => OnPhone = v, JsonConverters.ToBoolean, JsonBuilderOptions.Nullable, "UserStatusDataContract");
			json.SetValue<DateTime>(_OnPhoneChangedPropertyName, v => OnPhoneChanged = v, JsonConverters.ToDateTime, JsonBuilderOptions.Nullable, "UserStatusDataContract");
			json.SetValue<DateTime>(_StatusChangedPropertyName, v => StatusChanged = v, JsonConverters.ToDateTime, JsonBuilderOptions.Nullable, "UserStatusDataContract");
			// Each array element goes through JsonConverters.ToString into the resulting
			// List<string>.
			json.SetValue<List<string>>(_StationsPropertyName, v => Stations = v, o => o.ToList<string>(JsonConverters.ToString), JsonBuilderOptions.Nullable, "UserStatusDataContract");
			json.SetValue<List<string>>(_IcServersPropertyName, v => IcServers = v, o => o.ToList<string>(JsonConverters.ToString), JsonBuilderOptions.Nullable, "UserStatusDataContract");
			json.SetValue<string>(_PresenceServerPropertyName, v => PresenceServer = v, JsonConverters.ToString, JsonBuilderOptions.Nullable, "UserStatusDataContract");
			json.SetValue<bool>(_LoggedInPropertyName, v => LoggedIn = v, JsonConverters.ToBoolean, JsonBuilderOptions.Nullable, "UserStatusDataContract");
		}

		public string UserId {
			get {
				return this._UserId;
			}
			// Any assignment, including null or a type's default, marks the property as set, and
			// no member shown here sets a flag back to false.
			set {
				this._UserId = value;
				this._UserIdHasValue = true;
			}
		}

		public bool UserIdHasValue {
			get {
				return this._UserIdHasValue;
			}
		}

		public string StatusId {
			get {
				return this._StatusId;
			}
			set {
				this._StatusId = value;
				this._StatusIdHasValue = true;
			}
		}

		public bool StatusIdHasValue {
			get {
				return this._StatusIdHasValue;
			}
		}

		public string Notes {
			get {
				return this._Notes;
			}
			set {
				this._Notes = value;
				this._NotesHasValue = true;
			}
		}

		public bool NotesHasValue {
			get {
				return this._NotesHasValue;
			}
		}

		public string ForwardNumber {
			get {
				return this._ForwardNumber;
			}
			set {
				this._ForwardNumber = value;
				this._ForwardNumberHasValue = true;
			}
		}

		public bool ForwardNumberHasValue {
			get {
				return this._ForwardNumberHasValue;
			}
		}

		public UserStatusUntilDataContract Until {
			get {
				return this._Until;
			}
			set {
				this._Until = value;
				this._UntilHasValue = true;
			}
		}

		public bool UntilHasValue {
			get {
				return this._UntilHasValue;
			}
		}

		public bool OnPhone {
			get {
				return this._OnPhone;
			}
			// Setting OnPhone to false still sets OnPhoneHasValue, which is how an explicit false
			// differs from an absent one.
			set {
				this._OnPhone = value;
				this._OnPhoneHasValue = true;
			}
		}

		public bool OnPhoneHasValue {
			get {
				return this._OnPhoneHasValue;
			}
		}

		public DateTime OnPhoneChanged {
			get {
				return this._OnPhoneChanged;
			}
			set {
				this._OnPhoneChanged = value;
				this._OnPhoneChangedHasValue = true;
			}
		}

		public bool OnPhoneChangedHasValue {
			get {
				return this._OnPhoneChangedHasValue;
			}
		}

		public DateTime StatusChanged {
			get {
				return this._StatusChanged;
			}
			set {
				this._StatusChanged = value;
				this._StatusChangedHasValue = true;
			}
		}

		public bool StatusChangedHasValue {
			get {
				return this._StatusChangedHasValue;
			}
		}

		public List<string> Stations {
			get {
				return this._Stations;
			}
			set {
				this._Stations = value;
				this._StationsHasValue = true;
			}
		}

		public bool StationsHasValue {
			get {
				return this._StationsHasValue;
			}
		}

		public List<string> IcServers {
			get {
				return this._IcServers;
			}
			set {
				this._IcServers = value;
				this._IcServersHasValue = true;
			}
		}

		public bool IcServersHasValue {
			get {
				return this._IcServersHasValue;
			}
		}

		public string PresenceServer {
			get {
				return this._PresenceServer;
			}
			set {
				this._PresenceServer = value;
				this._PresenceServerHasValue = true;
			}
		}

		public bool PresenceServerHasValue {
			get {
				return this._PresenceServerHasValue;
			}
		}

		public bool LoggedIn {
			get {
				return this._LoggedIn;
			}
			set {
				this._LoggedIn = value;
				this._LoggedInHasValue = true;
			}
		}

		public bool LoggedInHasValue {
			get {
				return this._LoggedInHasValue;
			}
		}

		/// <summary>
		/// Properties are written in the order the constructor reads them; base.AddMembers runs
		/// first so inherited members come before these.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			builder.AddMember<string>(_UserIdPropertyName, _UserId, _UserIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember<string>(_StatusIdPropertyName, _StatusId, _StatusIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember<string>(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.Nullable, JsonBuilder.SerializeString);
			builder.AddMember<string>(_ForwardNumberPropertyName, _ForwardNumber, _ForwardNumberHasValue, JsonBuilderOptions.Nullable, JsonBuilder.SerializeString);
			// The nested contract is written with SerializeDataContract, the writing counterpart
			// of the ConvertFromJson call used when reading it.
			builder.AddMember<UserStatusUntilDataContract>(_UntilPropertyName, _Until, _UntilHasValue, JsonBuilderOptions.Nullable, JsonBuilder.SerializeDataContract);
			builder.AddMember<bool>(_OnPhonePropertyName, _OnPhone, _OnPhoneHasValue, JsonBuilderOptions.Nullable, JsonBuilder.SerializeBoolean);
			builder.AddMember<DateTime>(_OnPhoneChangedPropertyName, _OnPhoneChanged, _OnPhoneChangedHasValue, JsonBuilderOptions.Nullable, JsonBuilder.SerializeDateTime);
			builder.AddMember<DateTime>(_StatusChangedPropertyName, _StatusChanged, _StatusChangedHasValue, JsonBuilderOptions.Nullable, JsonBuilder.SerializeDateTime);
			builder.AddMember<List<string>>(_StationsPropertyName, _Stations, _StationsHasValue, JsonBuilderOptions.Nullable, list0 => JsonBuilder.SerializeList<string>(list0, JsonBuilder.SerializeString));
			builder.AddMember<List<string>>(_IcServersPropertyName, _IcServers, _IcServersHasValue, JsonBuilderOptions.Nullable, list0 => JsonBuilder.SerializeList<string>(list0, JsonBuilder.SerializeString));
			builder.AddMember<string>(_PresenceServerPropertyName, _PresenceServer, _PresenceServerHasValue, JsonBuilderOptions.Nullable, JsonBuilder.SerializeString);
			builder.AddMember<bool>(_LoggedInPropertyName, _LoggedIn, _LoggedInHasValue, JsonBuilderOptions.Nullable, JsonBuilder.SerializeBoolean);
		}

		public static UserStatusDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Example: an object whose type name was passed to RegisterSubtype goes to that factory; a
		/// null type name, or one absent from the dictionary, yields a plain
		/// UserStatusDataContract.
		/// </summary>
		public static UserStatusDataContract ConvertFromJson(IDictionary<string, object> json) {
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, UserStatusDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				return factory(json);
			}
			return new UserStatusDataContract(json);
		}

		/// <summary>
		/// Must run before parsing for the factory to be used.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UserStatusDataContract> factory) {
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString() {
			// Unset properties print as <not set>; set ones go through Convert.ToString, so
			// DateTimes follow the current culture and the two lists show List<string>'s own
			// ToString text, its type name, rather than their elements.
			return String.Format("[UserStatusDataContract: UserId='{0}', StatusId='{1}', Notes='{2}', ForwardNumber='{3}', Until='{4}', OnPhone='{5}', OnPhoneChanged='{6}', StatusChanged='{7}', Stations='{8}', IcServers='{9}', PresenceServer='{10}', LoggedIn='{11}']", this._UserIdHasValue ? Convert.ToString(this._UserId) : "<not set>", this._StatusIdHasValue ? Convert.ToString(this._StatusId) : "<not set>", this._NotesHasValue ? Convert.ToString(this._Notes) : "<not set>", this._ForwardNumberHasValue ? Convert.ToString(this._ForwardNumber) : "<not set>", this._UntilHasValue ? Convert.ToString(this._Until) : "<not set>", this._OnPhoneHasValue ? Convert.ToString(this._OnPhone) : "<not set>", this._OnPhoneChangedHasValue ? Convert.ToString(this._OnPhoneChanged) : "<not set>", this._StatusChangedHasValue ? Convert.ToString(this._StatusChanged) : "<not set>", this._StationsHasValue ? Convert.ToString(this._Stations) : "<not set>", this._IcServersHasValue ? Convert.ToString(this._IcServers) : "<not set>", this._PresenceServerHasValue ? Convert.ToString(this._PresenceServer) : "<not set>", this._LoggedInHasValue ? Convert.ToString(this._LoggedIn) : "<not set>");
		}
	}
}
