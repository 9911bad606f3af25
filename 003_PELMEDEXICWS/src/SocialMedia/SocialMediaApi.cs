/*
 * Defines the JSON data contracts for Facebook accounts and channels: a request carrying a
 * channel's name, pages and workgroups; a response that adds account and channel ids; and two
 * wrappers holding lists of accounts or of channels. Every class follows one pattern. A string is
 * parsed into a dictionary by CreateFromJson, ConvertFromJson picks a registered subtype factory
 * or the protected dictionary constructor, and that constructor fills the public properties.
 * AddMembers writes set properties back through a JsonBuilder. Each property pairs its value with
 * a HasValue flag, so a member that was never assigned can be told apart from one assigned null.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.SocialMedia
{
    #region DataContracts

    /// <summary>
    /// Wraps a list of account contracts under the "accounts" key; it has only that member beyond
    /// what DataContractBase supplies.
    /// </summary>
    public class FacebookAccountsResponseDataContract
        : DataContractBase
    {
        public FacebookAccountsResponseDataContract()
        {
        }

        /// <summary>
        /// Protected so that outside code builds instances from JSON only through ConvertFromJson,
        /// while a subtype's registered factory can still chain to it. Each list element goes
        /// through FacebookAccountResponseDataContract.ConvertFromJson, so subtypes registered on
        /// that class are honoured for nested items too.
        /// </summary>
        protected FacebookAccountsResponseDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_AccountsPropertyName, v => Accounts = v, o0 => o0.ToList(o1 => o1.ToObject(FacebookAccountResponseDataContract.ConvertFromJson)), contractName: "FacebookAccountsResponseDataContract");
        }

        /// <summary>
        /// Assigning through the setter, even assigning null, marks the member as set; nothing in
        /// this class clears the flag again.
        /// </summary>
        public List<FacebookAccountResponseDataContract> Accounts
        {
            get { return _Accounts; }
            set { _Accounts = value; _AccountsHasValue = true; }
        }
        public bool AccountsHasValue { get { return _AccountsHasValue; } }

        /// <summary>
        /// Base members are written first, then this class's members in the order of the AddMember
        /// calls below; the HasValue flag is passed alongside the value for each one.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_AccountsPropertyName, _Accounts, _AccountsHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Convenience entry point: parses the text into a dictionary and hands it to
        /// ConvertFromJson, so subtype dispatch applies here as well.
        /// </summary>
        public static FacebookAccountsResponseDataContract CreateFromJson(String json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Dispatch rule: a type name found in the registry selects that factory; a null type name,
        /// or one nobody registered, falls back to a plain instance. For example, with "X"
        /// registered, {type "X"} goes to the X factory, while an unregistered "Y" yields a
        /// FacebookAccountsResponseDataContract.
        /// </summary>
        public static FacebookAccountsResponseDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            if (typeName != null)
            {
                Func<IDictionary<string, object>, FacebookAccountsResponseDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                    return factory(json);
            }
            return new FacebookAccountsResponseDataContract(json);
        }

        /// <summary>
        /// Uses the indexer rather than Add, so registering the same type name twice keeps only the
        /// later factory instead of throwing.
        /// </summary>
        public static void RegisterSubtype(String typeName, Func<IDictionary<string, object>, FacebookAccountsResponseDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }
        /// <summary>
        /// Static, so one registry is shared by every instance and every caller of ConvertFromJson
        /// for this class.
        /// </summary>
        static readonly Dictionary<String, Func<IDictionary<string, object>, FacebookAccountsResponseDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<string, object>, FacebookAccountsResponseDataContract>>();

        /// <summary>
        /// Prints "&lt;not set&gt;" for an unassigned member rather than the value, which keeps an
        /// unset list distinguishable from a null one; Convert.ToString on a List yields its type
        /// name, not its elements.
        /// </summary>
        public override String ToString()
        {
            return String.Format("[FacebookAccountsResponseDataContract: Accounts='{0}']", _AccountsHasValue ? Convert.ToString(_Accounts) : "<not set>");
        }

        /// <summary>
        /// Single source for the JSON key, used by both the parsing constructor and AddMembers so
        /// the two directions cannot drift apart.
        /// </summary>
        const String _AccountsPropertyName = "accounts";

        List<FacebookAccountResponseDataContract> _Accounts;
        bool _AccountsHasValue;
    }

    /// <summary>
    /// Request contract carrying a channel's name, its pages and two workgroup names; it has the
    /// same members as the response contract below minus the account and channel ids.
    /// </summary>
    public class FacebookChannelRequestDataContract
        : DataContractBase
    {
        public FacebookChannelRequestDataContract()
        {
        }

        /// <summary>
        /// Every SetValue call routes through the public property setter, so each member that gets
        /// assigned also has its HasValue flag raised. The contractName argument passes this
        /// class's name to SetValue alongside each member.
        /// </summary>
        protected FacebookChannelRequestDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_NamePropertyName, v => Name = v, JsonConverters.ToString, contractName: "FacebookChannelRequestDataContract");
            // Pages are converted element by element through PageDataContract.ConvertFromJson, so
            // a page subtype registered there is produced here as well.
            json.SetValue(_PagesPropertyName, v => Pages = v, o0 => o0.ToList(o1 => o1.ToObject(PageDataContract.ConvertFromJson)), contractName: "FacebookChannelRequestDataContract");
            json.SetValue(_SocialConversationWorkgroupPropertyName, v => SocialConversationWorkgroup = v, JsonConverters.ToString, contractName: "FacebookChannelRequestDataContract");
            // The direct-message workgroup is the only member given OmitNull instead of Default,
            // and AddMembers uses the same option for it, keeping parse and write in step.
            json.SetValue(_SocialDirectMessageWorkgroupPropertyName, v => SocialDirectMessageWorkgroup = v, JsonConverters.ToString, JsonBuilderOptions.OmitNull, contractName: "FacebookChannelRequestDataContract");
        }

        public String Name
        {
            get { return _Name; }
            set { _Name = value; _NameHasValue = true; }
        }
        public bool NameHasValue { get { return _NameHasValue; } }

        public List<PageDataContract> Pages
        {
            get { return _Pages; }
            set { _Pages = value; _PagesHasValue = true; }
        }
        public bool PagesHasValue { get { return _PagesHasValue; } }

        public String SocialConversationWorkgroup
        {
            get { return _SocialConversationWorkgroup; }
            set { _SocialConversationWorkgroup = value; _SocialConversationWorkgroupHasValue = true; }
        }
        public bool SocialConversationWorkgroupHasValue { get { return _SocialConversationWorkgroupHasValue; } }

        public String SocialDirectMessageWorkgroup
        {
            get { return _SocialDirectMessageWorkgroup; }
            set { _SocialDirectMessageWorkgroup = value; _SocialDirectMessageWorkgroupHasValue = true; }
        }
        public bool SocialDirectMessageWorkgroupHasValue { get { return _SocialDirectMessageWorkgroupHasValue; } }

        /// <summary>
        /// Members are written in the same order they are read in the constructor; only the
        /// direct-message workgroup differs in its options.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
            builder.AddMember(_PagesPropertyName, _Pages, _PagesHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_SocialConversationWorkgroupPropertyName, _SocialConversationWorkgroup, _SocialConversationWorkgroupHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
            // Passes OmitNull to match the parsing side; changing one without the other would make
            // this member round-trip differently from the rest.
            builder.AddMember(_SocialDirectMessageWorkgroupPropertyName, _SocialDirectMessageWorkgroup, _SocialDirectMessageWorkgroupHasValue, JsonBuilderOptions.OmitNull, JsonBuilder.SerializeString);
        }

        public static FacebookChannelRequestDataContract CreateFromJson(String json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Same dispatch as the other contracts: a registered type name wins, anything else builds
        /// this class directly through the protected constructor.
        /// </summary>
        public static FacebookChannelRequestDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            if (typeName != null)
            {
                Func<IDictionary<string, object>, FacebookChannelRequestDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                    return factory(json);
            }
            return new FacebookChannelRequestDataContract(json);
        }

        /// <summary>
        /// Later registrations for the same name replace earlier ones.
        /// </summary>
        public static void RegisterSubtype(String typeName, Func<IDictionary<string, object>, FacebookChannelRequestDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }
        static readonly Dictionary<String, Func<IDictionary<string, object>, FacebookChannelRequestDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<string, object>, FacebookChannelRequestDataContract>>();

        /// <summary>
        /// Each member is shown either as its value or as "&lt;not set&gt;", decided by its flag
        /// rather than by a null check.
        /// </summary>
        public override String ToString()
        {
            return String.Format("[FacebookChannelRequestDataContract: Name='{0}', Pages='{1}', SocialConversationWorkgroup='{2}', SocialDirectMessageWorkgroup='{3}']",
                _NameHasValue ? Convert.ToString(_Name) : "<not set>",
                _PagesHasValue ? Convert.ToString(_Pages) : "<not set>",
                _SocialConversationWorkgroupHasValue ? Convert.ToString(_SocialConversationWorkgroup) : "<not set>",
                _SocialDirectMessageWorkgroupHasValue ? Convert.ToString(_SocialDirectMessageWorkgroup) : "<not set>");
        }

        /// <summary>
        /// Key constants shared by reading and writing; the names must match the JSON keys exactly.
        /// </summary>
        const String _NamePropertyName = "name";
        const String _PagesPropertyName = "pages";
        const String _SocialConversationWorkgroupPropertyName = "socialConversationWorkgroup";
        const String _SocialDirectMessageWorkgroupPropertyName = "socialDirectMessageWorkgroup";

        /// <summary>
        /// Each value field is paired with a flag that only the property setter raises.
        /// </summary>
        String _Name;
        bool _NameHasValue;
        List<PageDataContract> _Pages;
        bool _PagesHasValue;
        String _SocialConversationWorkgroup;
        bool _SocialConversationWorkgroupHasValue;
        String _SocialDirectMessageWorkgroup;
        bool _SocialDirectMessageWorkgroupHasValue;
    }

    /// <summary>
    /// Response form of a channel: the request's name, pages and workgroups, plus accountId and
    /// channelId. It is also the element type of the channels list in
    /// FacebookChannelsResponseDataContract.
    /// </summary>
    public class FacebookChannelResponseDataContract
        : DataContractBase
    {
        public FacebookChannelResponseDataContract()
        {
        }

        /// <summary>
        /// Reads six members, each through its property setter so the matching flag is raised.
        /// Pages again go through PageDataContract.ConvertFromJson for nested subtype dispatch.
        /// </summary>
        protected FacebookChannelResponseDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_AccountIdPropertyName, v => AccountId = v, JsonConverters.ToString, contractName: "FacebookChannelResponseDataContract");
            json.SetValue(_ChannelIdPropertyName, v => ChannelId = v, JsonConverters.ToString, contractName: "FacebookChannelResponseDataContract");
            json.SetValue(_NamePropertyName, v => Name = v, JsonConverters.ToString, contractName: "FacebookChannelResponseDataContract");
            json.SetValue(_PagesPropertyName, v => Pages = v, o0 => o0.ToList(o1 => o1.ToObject(PageDataContract.ConvertFromJson)), contractName: "FacebookChannelResponseDataContract");
            json.SetValue(_SocialConversationWorkgroupPropertyName, v => SocialConversationWorkgroup = v, JsonConverters.ToString, contractName: "FacebookChannelResponseDataContract");
            // As in the request contract, only this member uses OmitNull, mirrored in AddMembers.
            json.SetValue(_SocialDirectMessageWorkgroupPropertyName, v => SocialDirectMessageWorkgroup = v, JsonConverters.ToString, JsonBuilderOptions.OmitNull, contractName: "FacebookChannelResponseDataContract");
        }

        public String AccountId
        {
            get { return _AccountId; }
            set { _AccountId = value; _AccountIdHasValue = true; }
        }
        public bool AccountIdHasValue { get { return _AccountIdHasValue; } }

        public String ChannelId
        {
            get { return _ChannelId; }
            set { _ChannelId = value; _ChannelIdHasValue = true; }
        }
        public bool ChannelIdHasValue { get { return _ChannelIdHasValue; } }

        public String Name
        {
            get { return _Name; }
            set { _Name = value; _NameHasValue = true; }
        }
        public bool NameHasValue { get { return _NameHasValue; } }

        public List<PageDataContract> Pages
        {
            get { return _Pages; }
            set { _Pages = value; _PagesHasValue = true; }
        }
        public bool PagesHasValue { get { return _PagesHasValue; } }

        public String SocialConversationWorkgroup
        {
            get { return _SocialConversationWorkgroup; }
            set { _SocialConversationWorkgroup = value; _SocialConversationWorkgroupHasValue = true; }
        }
        public bool SocialConversationWorkgroupHasValue { get { return _SocialConversationWorkgroupHasValue; } }

        public String SocialDirectMessageWorkgroup
        {
            get { return _SocialDirectMessageWorkgroup; }
            set { _SocialDirectMessageWorkgroup = value; _SocialDirectMessageWorkgroupHasValue = true; }
        }
        public bool SocialDirectMessageWorkgroupHasValue { get { return _SocialDirectMessageWorkgroupHasValue; } }

        /// <summary>
        /// Writes base members first, then the six members in declaration order, each with its
        /// HasValue flag.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_AccountIdPropertyName, _AccountId, _AccountIdHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
            builder.AddMember(_ChannelIdPropertyName, _ChannelId, _ChannelIdHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
            builder.AddMember(_PagesPropertyName, _Pages, _PagesHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_SocialConversationWorkgroupPropertyName, _SocialConversationWorkgroup, _SocialConversationWorkgroupHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
            // OmitNull here matches the option used when parsing this member.
            builder.AddMember(_SocialDirectMessageWorkgroupPropertyName, _SocialDirectMessageWorkgroup, _SocialDirectMessageWorkgroupHasValue, JsonBuilderOptions.OmitNull, JsonBuilder.SerializeString);
        }

        public static FacebookChannelResponseDataContract CreateFromJson(String json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Also invoked for each element of FacebookChannelsResponseDataContract.Channels, so a
        /// subtype registered here applies inside channel lists too.
        /// </summary>
        public static FacebookChannelResponseDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            if (typeName != null)
            {
                Func<IDictionary<string, object>, FacebookChannelResponseDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                    return factory(json);
            }
            return new FacebookChannelResponseDataContract(json);
        }

        /// <summary>
        /// Overwrites any earlier factory under the same type name.
        /// </summary>
        public static void RegisterSubtype(String typeName, Func<IDictionary<string, object>, FacebookChannelResponseDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }
        static readonly Dictionary<String, Func<IDictionary<string, object>, FacebookChannelResponseDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<string, object>, FacebookChannelResponseDataContract>>();

        /// <summary>
        /// Builds one line listing all six members, with "&lt;not set&gt;" for those never
        /// assigned.
        /// </summary>
        public override String ToString()
        {
            return String.Format("[FacebookChannelResponseDataContract: " +
                                 "AccountId='{0}', " +
                                 "ChannelId='{1}', " +
                                 "Name='{2}', " +
                                 "Pages='{3}', " +
                                 "SocialConversationWorkgroup='{4}', " +
                                 "SocialDirectMessageWorkgroup='{5}']",
                _AccountIdHasValue ? Convert.ToString(_AccountId) : "<not set>",
                _ChannelIdHasValue ? Convert.ToString(_ChannelId) : "<not set>",
                _NameHasValue ? Convert.ToString(_Name) : "<not set>",
                _PagesHasValue ? Convert.ToString(_Pages) : "<not set>",
                _SocialConversationWorkgroupHasValue ? Convert.ToString(_SocialConversationWorkgroup) : "<not set>",
                _SocialDirectMessageWorkgroupHasValue ? Convert.ToString(_SocialDirectMessageWorkgroup) : "<not set>");
        }

        /// <summary>
        /// Shared keys for both directions of conversion.
        /// </summary>
        const String _AccountIdPropertyName = "accountId";
        const String _ChannelIdPropertyName = "channelId";
        const String _NamePropertyName = "name";
        const String _PagesPropertyName = "pages";
        const String _SocialConversationWorkgroupPropertyName = "socialConversationWorkgroup";
        const String _SocialDirectMessageWorkgroupPropertyName = "socialDirectMessageWorkgroup";

        /// <summary>
        /// Paired value and flag fields; a flag stays true once set, even when the value assigned
        /// was null.
        /// </summary>
        String _AccountId;
        bool _AccountIdHasValue;
        String _ChannelId;
        bool _ChannelIdHasValue;
        String _Name;
        bool _NameHasValue;
        List<PageDataContract> _Pages;
        bool _PagesHasValue;
        String _SocialConversationWorkgroup;
        bool _SocialConversationWorkgroupHasValue;
        String _SocialDirectMessageWorkgroup;
        bool _SocialDirectMessageWorkgroupHasValue;
    }

    /// <summary>
    /// Wraps a list of channel responses under the "channels" key.
    /// </summary>
    public class FacebookChannelsResponseDataContract
        : DataContractBase
    {
        public FacebookChannelsResponseDataContract()
        {
        }

        /// <summary>
        /// Each element is built by FacebookChannelResponseDataContract.ConvertFromJson, so
        /// per-element subtype lookup uses that class's registry, not this one's.
        /// </summary>
        protected FacebookChannelsResponseDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_ChannelsPropertyName, v => Channels = v, o0 => o0.ToList(o1 => o1.ToObject(FacebookChannelResponseDataContract.ConvertFromJson)), contractName: "FacebookChannelsResponseDataContract");
        }

        /// <summary>
        /// Setting the list, to null or to an empty list, marks the member as set.
        /// </summary>
        public List<FacebookChannelResponseDataContract> Channels
        {
            get { return _Channels; }
            set { _Channels = value; _ChannelsHasValue = true; }
        }
        public bool ChannelsHasValue { get { return _ChannelsHasValue; } }

        /// <summary>
        /// Serializes each channel in the list as a nested data contract after the base members.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_ChannelsPropertyName, _Channels, _ChannelsHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        public static FacebookChannelsResponseDataContract CreateFromJson(String json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// A registered type name selects its factory; otherwise a plain wrapper is built.
        /// </summary>
        public static FacebookChannelsResponseDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            if (typeName != null)
            {
                Func<IDictionary<string, object>, FacebookChannelsResponseDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                    return factory(json);
            }
            return new FacebookChannelsResponseDataContract(json);
        }

        /// <summary>
        /// Indexer assignment: a second registration for the same name replaces the first.
        /// </summary>
        public static void RegisterSubtype(String typeName, Func<IDictionary<string, object>, FacebookChannelsResponseDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }
        static readonly Dictionary<String, Func<IDictionary<string, object>, FacebookChannelsResponseDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<string, object>, FacebookChannelsResponseDataContract>>();

        /// <summary>
        /// Shows "&lt;not set&gt;" when Channels was never assigned; otherwise Convert.ToString on
        /// the list, which gives its type name rather than each channel.
        /// </summary>
        public override String ToString()
        {
            return String.Format("[FacebookChannelsResponseDataContract: Channels='{0}']", _ChannelsHasValue ? Convert.ToString(_Channels) : "<not set>");
        }

        /// <summary>
        /// Key used both when reading and when writing the channel list.
        /// </summary>
        const String _ChannelsPropertyName = "channels";

        List<FacebookChannelResponseDataContract> _Channels;
        bool _ChannelsHasValue;
    }

    #endregion
}
