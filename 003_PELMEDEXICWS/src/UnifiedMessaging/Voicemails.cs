using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Messaging;

namespace PELMEDEX.ICWS.UnifiedMessaging
{
    /// <summary>
    /// Represents a message announcing a change to a voicemail play status.
    /// </summary>
    public class VoicemailPlayStatusMessageDataContract : MessageDataContract
    {
        /// <summary>
        /// Maps a "__type" name to a factory so ConvertFromJson can build a registered derived
        /// contract instead of this class. Entries are added through RegisterSubtype; a second
        /// registration of the same name replaces the first.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, VoicemailPlayStatusMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, VoicemailPlayStatusMessageDataContract>>();

        /// <summary>
        /// Gets or sets UnifiedMessageId.
        /// </summary>
        public string UnifiedMessageId
        {
            get
            {
                return _UnifiedMessageId;
            }

            // Setting the property, even to null, marks it as present, so AddMembers will write it
            // out. Leaving it untouched keeps it out of the JSON.
            set
            {
                _UnifiedMessageId = value;
                _UnifiedMessageIdHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether UnifiedMessageId has been set.
        /// </summary>
        public bool UnifiedMessageIdHasValue
        {
            get
            {
                return _UnifiedMessageIdHasValue;
            }
        }

        private string _UnifiedMessageId;
        private bool _UnifiedMessageIdHasValue;

        /// <summary>
        /// Gets or sets PlayStatus.
        /// </summary>
        public VoicemailPlayStatusDataContract PlayStatus
        {
            get
            {
                return _PlayStatus;
            }

            // Assigning marks the value as present even when the assigned value is null. Only
            // present values are passed to the builder as set.
            set
            {
                _PlayStatus = value;
                _PlayStatusHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether PlayStatus has been set.
        /// </summary>
        public bool PlayStatusHasValue
        {
            get
            {
                return _PlayStatusHasValue;
            }
        }

        private VoicemailPlayStatusDataContract _PlayStatus;
        private bool _PlayStatusHasValue;

        private const string _UnifiedMessageIdPropertyName = "unifiedMessageId";
        private const string _PlayStatusPropertyName = "playStatus";

        /// <summary>
        /// Initializes a new instance of the <see cref="VoicemailPlayStatusMessageDataContract" /> class.
        /// </summary>
        public VoicemailPlayStatusMessageDataContract()
        {
            // Type discriminator written for this contract. Derived types registered with
            // RegisterSubtype are expected to carry their own name so the right factory is chosen
            // when reading.
            __TypeValue = @"urn:pelmedex.com:unifiedMessaging:voicemailPlayStatusMessage";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VoicemailPlayStatusMessageDataContract" /> class.
        /// </summary>
        /// <param name="json">The json.</param>
        protected VoicemailPlayStatusMessageDataContract(IDictionary<string, object> json) : base(json)
        {
            // Converts the "unifiedMessageId" member with JsonBuilderOptions.None, while
            // "playStatus" below uses IgnoreErrorsDuringDeserialization. The play status is read
            // through the enum converter, so the two members are handled with different error
            // options.
            json.SetValue<string>(_UnifiedMessageIdPropertyName, v => { UnifiedMessageId = v; }, JsonConverters.ToString, JsonBuilderOptions.None, "VoicemailPlayStatusMessageDataContract");
            json.SetValue<VoicemailPlayStatusDataContract>(_PlayStatusPropertyName, v => { PlayStatus = v; }, JsonSerializedEnumConverters.ToVoicemailPlayStatusDataContract, JsonBuilderOptions.IgnoreErrorsDuringDeserialization, "VoicemailPlayStatusMessageDataContract");
        }

        /// <summary>
        /// Adds the members.
        /// </summary>
        /// <param name="builder">The builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written first so the inherited fields, including the type
            // discriminator, come before this contract's own members.
            base.AddMembers(builder);
            builder.AddMember(_UnifiedMessageIdPropertyName, _UnifiedMessageId, _UnifiedMessageIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            // The options passed here match the ones used when reading "playStatus", so the member
            // is written and read under the same rules.
            builder.AddMember(_PlayStatusPropertyName, _PlayStatus, _PlayStatusHasValue, JsonBuilderOptions.IgnoreErrorsDuringDeserialization, JsonSerializedEnumConverters.Serialize);
        }

        /// <summary>
        /// Creates from JSON.
        /// </summary>
        /// <param name="json">The json.</param>
        /// <returns><see cref="VoicemailPlayStatusMessageDataContract" />.</returns>
        public static VoicemailPlayStatusMessageDataContract CreateFromJson(string json)
        {
            // Parses the text into a dictionary first, so a registered subtype can still be chosen
            // from its "__type" value.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts from JSON.
        /// </summary>
        /// <param name="json">The json.</param>
        /// <returns><see cref="VoicemailPlayStatusMessageDataContract" />.</returns>
        public static VoicemailPlayStatusMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A missing type name, or one with no registered factory, falls back to building this
            // class directly rather than failing.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, VoicemailPlayStatusMessageDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new VoicemailPlayStatusMessageDataContract(json);
        }

        /// <summary>
        /// Registers the subtype.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="factory">The factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, VoicemailPlayStatusMessageDataContract> factory)
        {
            // Registers in this class's table and in the base table as well, so the subtype is
            // recognised whether the message is read through this type or through
            // MessageDataContract.
            _SubtypeFactories[typeName] = factory;
            MessageDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns><see cref="System.String" />.</returns>
        public override string ToString()
        {
            // Unset members print as "<not set>" so that an absent value can be told apart from
            // one explicitly set to null or empty.
            return string.Format("[VoicemailPlayStatusMessageDataContract: UnifiedMessageId='{0}', PlayStatus='{1}']", _UnifiedMessageIdHasValue ? Convert.ToString(_UnifiedMessageId) : "<not set>", _PlayStatusHasValue ? Convert.ToString(_PlayStatus) : "<not set>");
        }
    }

    /// <summary>
    /// Encapsulates operations to play voicemails.
    /// </summary>
    public class VoicemailPlayTargetDataContract : VoicemailPlayOperationDataContract
    {
        /// <summary>
        /// Per-type factory table used by ConvertFromJson. It is kept separate from the base table,
        /// which RegisterSubtype also updates.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, VoicemailPlayTargetDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, VoicemailPlayTargetDataContract>>();

        /// <summary>
        /// Gets or sets Target.
        /// </summary>
        public string Target
        {
            get
            {
                return _Target;
            }

            // Assigning marks Target as present, so a null assignment is still written by
            // AddMembers.
            set
            {
                _Target = value;
                _TargetHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether Target has been set.
        /// </summary>
        public bool TargetHasValue
        {
            get
            {
                return _TargetHasValue;
            }
        }

        private string _Target;
        private bool _TargetHasValue;

        private const string _TargetPropertyName = "target";

        /// <summary>
        /// Initializes a new instance of the <see cref="VoicemailPlayTargetDataContract" /> class.
        /// </summary>
        protected VoicemailPlayTargetDataContract()
        {
            // This constructor is protected, so the only way to get an instance from outside is
            // ConvertFromJson or a derived class.
            __TypeValue = @"urn:pelmedex.com:unifiedMessaging:voicemailPlayTarget";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VoicemailPlayTargetDataContract" /> class.
        /// </summary>
        /// <param name="json">The json.</param>
        protected VoicemailPlayTargetDataContract(IDictionary<string, object> json) : base(json)
        {
            // After the base constructor has read the inherited members, this reads "target" with
            // no error-ignoring option.
            json.SetValue<string>(_TargetPropertyName, v => { Target = v; }, JsonConverters.ToString, JsonBuilderOptions.None, "VoicemailPlayTargetDataContract");
        }

        /// <summary>
        /// Adds the members.
        /// </summary>
        /// <param name="builder">The builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_TargetPropertyName, _Target, _TargetHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Creates from JSON.
        /// </summary>
        /// <param name="json">The json.</param>
        /// <returns><see cref="VoicemailPlayTargetDataContract" />.</returns>
        public static VoicemailPlayTargetDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts from JSON.
        /// </summary>
        /// <param name="json">The json.</param>
        /// <returns><see cref="VoicemailPlayTargetDataContract" />.</returns>
        public static VoicemailPlayTargetDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, VoicemailPlayTargetDataContract> factory;
            // Only an exact, non-null type name with a registered factory selects a subtype.
            // Anything else produces a plain VoicemailPlayTargetDataContract.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new VoicemailPlayTargetDataContract(json);
        }

        /// <summary>
        /// Registers the subtype.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="factory">The factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, VoicemailPlayTargetDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // Also registers with VoicemailPlayOperationDataContract so that reading through the
            // base type yields this subtype too.
            VoicemailPlayOperationDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns><see cref="System.String" />.</returns>
        public override string ToString()
        {
            return string.Format("[VoicemailPlayTargetDataContract: Target='{0}']", _TargetHasValue ? Convert.ToString(_Target) : "<not set>");
        }
    }
}
