namespace PELMEDEX.ICWS.Status
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;
    using PELMEDEX.ICWS.Status;

    /// <summary>
    /// User status update
    /// </summary>
    public class UserStatusUpdateDataContract : DataContractBase
    {
        /// <summary>
        /// Id of the status, retrieved by /icws/{sessionId}/status/status-messages.
        /// </summary>
        private const string _StatusIdPropertyName = "statusId";
        /// <summary>
        /// Null means "send null" only when _StatusIdHasValue is true; when false the member is
        /// left out of the JSON entirely, so the flag, not the value, decides presence.
        /// </summary>
        private string _StatusId;
        private bool _StatusIdHasValue;

        /// <summary>
        /// Notes about the user's availability. May be an empty string.
        /// </summary>
        private const string _NotesPropertyName = "notes";
        /// <summary>
        /// Notes is only emitted when set; an empty string is a real value here, distinct from
        /// never having been set.
        /// </summary>
        private string _Notes;
        private bool _NotesHasValue;

        /// <summary>
        /// Number to forward all interactions to. May be an empty string.
        /// </summary>
        private const string _ForwardNumberPropertyName = "forwardNumber";
        private string _ForwardNumber;
        private bool _ForwardNumberHasValue;

        /// <summary>
        /// Time limitation when status will be effective. If not specified, status is persistent.
        /// </summary>
        private const string _UntilPropertyName = "until";
        /// <summary>
        /// When left unset the request carries no "until" member, which the field comment above
        /// describes as a persistent status.
        /// </summary>
        private UserStatusUntilDataContract _Until;
        private bool _UntilHasValue;

        /// <summary>
        /// Creates an instance of <see cref="UserStatusUpdateDataContract"/>.
        /// </summary>
        public UserStatusUpdateDataContract()
        {
        }

        /// <summary>
        /// Creates an instance of <see cref="UserStatusUpdateDataContract"/> from a <see cref="System.Collections.Generic.IDictionary{TKey,TValue}"/>.
        /// </summary>
        /// <param name="json">A <see cref="System.Collections.Generic.IDictionary{TKey,TValue}"/> representing an instance of <see cref="UserStatusUpdateDataContract"/>.</param>
        protected UserStatusUpdateDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // StatusId uses JsonBuilderOptions.None while the other members use
            // CheckForNullBeforeSet, so a null "statusId" is handled differently from a null
            // "notes", "forwardNumber" or "until".
            json.SetValue(_StatusIdPropertyName, v => StatusId = v, JsonConverters.ToString, JsonBuilderOptions.None, "UserStatusUpdateDataContract");
            json.SetValue(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.CheckForNullBeforeSet, "UserStatusUpdateDataContract");
            json.SetValue(_ForwardNumberPropertyName, v => ForwardNumber = v, JsonConverters.ToString, JsonBuilderOptions.CheckForNullBeforeSet, "UserStatusUpdateDataContract");
            // The nested object is built through UserStatusUntilDataContract.ConvertFromJson, so
            // any subtype registered for that contract is honoured here too.
            json.SetValue(_UntilPropertyName, v => Until = v, o => o.ToObject(UserStatusUntilDataContract.ConvertFromJson), JsonBuilderOptions.CheckForNullBeforeSet, "UserStatusUpdateDataContract");
        }

        /// <summary>
        /// Id of the status, retrieved by /icws/{sessionId}/status/status-messages.
        /// </summary>
        public string StatusId
        {
            get { return _StatusId; }
            // Assigning through the setter, even with null, marks the member as set; there is no
            // way to clear the flag once raised.
            set
            {
                _StatusId = value;
                _StatusIdHasValue = true;
            }
        }

        /// <summary>
        /// Returns <c>true</c> if <see cref="StatusId"/> has been set.
        /// </summary>
        public bool StatusIdHasValue
        {
            get { return _StatusIdHasValue; }
        }

        /// <summary>
        /// Notes about the user's availability. May be an empty string.
        /// </summary>
        public string Notes
        {
            get { return _Notes; }
            set
            {
                _Notes = value;
                _NotesHasValue = true;
            }
        }

        /// <summary>
        /// Returns <c>true</c> if <see cref="Notes"/> has been set.
        /// </summary>
        public bool NotesHasValue
        {
            get { return _NotesHasValue; }
        }

        /// <summary>
        /// Number to forward all interactions to. May be an empty string.
        /// </summary>
        public string ForwardNumber
        {
            get { return _ForwardNumber; }
            set
            {
                _ForwardNumber = value;
                _ForwardNumberHasValue = true;
            }
        }

        /// <summary>
        /// Returns <c>true</c> if <see cref="ForwardNumber"/> has been set.
        /// </summary>
        public bool ForwardNumberHasValue
        {
            get { return _ForwardNumberHasValue; }
        }

        /// <summary>
        /// Time limitation when status will be effective. If not specified, status is persistent.
        /// </summary>
        public UserStatusUntilDataContract Until
        {
            get { return _Until; }
            set
            {
                _Until = value;
                _UntilHasValue = true;
            }
        }

        /// <summary>
        /// Returns <c>true</c> if <see cref="Until"/> has been set.
        /// </summary>
        public bool UntilHasValue
        {
            get { return _UntilHasValue; }
        }

        /// <summary>
        /// Adds members to <paramref name="builder"/>.
        /// </summary>
        /// <param name="builder">A <see cref="JsonBuilder"/> which represents an instance of <see cref="UserStatusUpdateDataContract"/>.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are added first so the inherited part of the object is written before
            // this class's own members.
            base.AddMembers(builder);

            // Each HasValue flag is passed with its value, so only members assigned through a
            // setter or read from JSON are written.
            builder.AddMember(_StatusIdPropertyName, _StatusId, _StatusIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.CheckForNullBeforeSet, JsonBuilder.SerializeString);
            builder.AddMember(_ForwardNumberPropertyName, _ForwardNumber, _ForwardNumberHasValue, JsonBuilderOptions.CheckForNullBeforeSet, JsonBuilder.SerializeString);
            builder.AddMember(_UntilPropertyName, _Until, _UntilHasValue, JsonBuilderOptions.CheckForNullBeforeSet, JsonBuilder.SerializeDataContract);
        }

        /// <summary>
        /// Creates an instance of <see cref="UserStatusUpdateDataContract"/> from a <see cref="String"/> containing json.
        /// </summary>
        /// <param name="json">A <see cref="String"/> of json text representing an instance of <see cref="UserStatusUpdateDataContract"/>.</param>
        /// <returns>An instance of <see cref="UserStatusUpdateDataContract"/>.</returns>
        public static UserStatusUpdateDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates an instance of <see cref="UserStatusUpdateDataContract"/> from a <see cref="IDictionary{TKey,TValue}"/> returned by <see cref="JsonParser.Parse"/> or this class's <see cref="ToDictionary"/>.
        /// </summary>
        /// <param name="json">A <see cref="IDictionary{TKey,TValue}"/> representing an instance of <see cref="UserStatusUpdateDataContract"/>.</param>
        /// <returns>An instance of <see cref="UserStatusUpdateDataContract"/>.</returns>
        public static UserStatusUpdateDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A type name in the JSON picks a registered subtype factory; with no type name or no
            // match, the plain contract is built.
            var type = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, UserStatusUpdateDataContract> factory;
            if (type != null && _SubtypeFactories.TryGetValue(type, out factory))
                return factory.Invoke(json);

            return new UserStatusUpdateDataContract(json);
        }

        /// <summary>
        /// Shared by all callers and written without a lock, so registration is expected to finish
        /// before concurrent parsing starts.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, UserStatusUpdateDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, UserStatusUpdateDataContract>>();

        /// <summary>
        /// Registers a subtype factory for <see cref="UserStatusUpdateDataContract"/>.
        /// </summary>
        /// <param name="typeName">The subtype name that will trigger the use of the factory method to produce an instance of the subtype.</param>
        /// <param name="factory">The factory method used to produce an instance of the subtype.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UserStatusUpdateDataContract> factory)
        {
            // Registering the same typeName again replaces the earlier factory rather than
            // throwing.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current <see cref="UserStatusUpdateDataContract"/>.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents the current <see cref="UserStatusUpdateDataContract"/>.</returns>
        public override string ToString()
        {
            // Unset members show as "<not set>" so an unset value can be told apart from one set
            // to null or empty.
            return string.Format("[UserStatusUpdateDataContract: StatusId='{0}', Notes='{1}', ForwardNumber='{2}', Until='{3}']", _StatusIdHasValue ? Convert.ToString(_StatusId) : "<not set>", _NotesHasValue ? Convert.ToString(_Notes) : "<not set>", _ForwardNumberHasValue ? Convert.ToString(_ForwardNumber) : "<not set>", _UntilHasValue ? Convert.ToString(_Until) : "<not set>");
        }
    }
}
