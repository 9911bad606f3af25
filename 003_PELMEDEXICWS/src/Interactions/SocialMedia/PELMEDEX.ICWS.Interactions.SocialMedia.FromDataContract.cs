/*
 * Carries five JSON-backed values (name, screenName, agent, pictureURL and an integer followers
 * count) and converts them to and from JSON. Each property setter also raises a companion HasValue
 * flag, so the JSON constructor, AddMembers and ToString can tell a member that was never assigned
 * from one assigned null or 0. Parsing runs CreateFromJson, then ConvertFromJson, which either
 * hands the parsed dictionary to a factory registered under its type name or calls the protected
 * constructor. Writing runs through the AddMembers override. The factory table is static, so
 * registrations are shared by the whole process and must be made before the JSON that needs them
 * is converted.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.SocialMedia
{
    
    public class FromDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        /// <summary>
        /// The constructor and AddMembers both read these JSON member names, so editing one changes
        /// reading and writing together.
        /// </summary>
        private const string _NamePropertyName = "name";
        private const string _ScreenNamePropertyName = "screenName";
        private const string _AgentPropertyName = "agent";
        private const string _PictureURLPropertyName = "pictureURL";
        private const string _FollowersPropertyName = "followers";
        /// <summary>
        /// Each backing field is paired with a flag that only its property setter sets to true, and
        /// nothing in this class resets a flag to false.
        /// </summary>
        private string _Name;
        private bool _NameHasValue;
        private string _ScreenName;
        private bool _ScreenNameHasValue;
        private string _Agent;
        private bool _AgentHasValue;
        private string _PictureURL;
        private bool _PictureURLHasValue;
        /// <summary>
        /// An unassigned Followers still reads as 0, so callers must check FollowersHasValue to
        /// tell "not set" from a real count of zero.
        /// </summary>
        private int _Followers;
        private bool _FollowersHasValue;

        /// <summary>
        /// There is one table per class, keyed by type name, holding constructors for derived
        /// types; RegisterSubtype fills it and ConvertFromJson reads it.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FromDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FromDataContract>>();

        public FromDataContract()
        {
        }

        /// <summary>
        /// The base constructor consumes the dictionary first, then each member is read in turn;
        /// this is the constructor that registered subtype factories are expected to chain to.
        /// </summary>
        protected FromDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            // The setter lambda goes through the property rather than the field, so any value
            // assigned here also sets NameHasValue. Name uses option None, while the other four
            // members use EmitDefaultValue.
            json.SetValue<string>(_NamePropertyName, v => this.Name = v, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "FromDataContract");
            json.SetValue<string>(_ScreenNamePropertyName, v => this.ScreenName = v, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.EmitDefaultValue, "FromDataContract");
            json.SetValue<string>(_AgentPropertyName, v => this.Agent = v, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.EmitDefaultValue, "FromDataContract");
            json.SetValue<string>(_PictureURLPropertyName, v => this.PictureURL = v, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.EmitDefaultValue, "FromDataContract");
            json.SetValue<int>(_FollowersPropertyName, v => this.Followers = v, PELMEDEX.WebServices.Core.JsonConverters.ToInt32, PELMEDEX.WebServices.Core.JsonBuilderOptions.EmitDefaultValue, "FromDataContract");
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; _NameHasValue = true; }
        }

        public bool NameHasValue
        {
            get { return _NameHasValue; }
        }

        public string ScreenName
        {
            get { return _ScreenName; }
            set { _ScreenName = value; _ScreenNameHasValue = true; }
        }

        public bool ScreenNameHasValue
        {
            get { return _ScreenNameHasValue; }
        }

        public string Agent
        {
            get { return _Agent; }
            set { _Agent = value; _AgentHasValue = true; }
        }

        public bool AgentHasValue
        {
            get { return _AgentHasValue; }
        }

        public string PictureURL
        {
            get { return _PictureURL; }
            set { _PictureURL = value; _PictureURLHasValue = true; }
        }

        public bool PictureURLHasValue
        {
            get { return _PictureURLHasValue; }
        }

        public int Followers
        {
            get { return _Followers; }
            set { _Followers = value; _FollowersHasValue = true; }
        }

        public bool FollowersHasValue
        {
            get { return _FollowersHasValue; }
        }

        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            // Base members are written before this class's members; a subtype overriding this
            // method should call it in the same way to keep them.
            base.AddMembers(builder);
            // The HasValue flag travels with each value, which gives the builder the difference
            // between an unset member and one holding null or 0.
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember(_ScreenNamePropertyName, _ScreenName, _ScreenNameHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.EmitDefaultValue, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember(_AgentPropertyName, _Agent, _AgentHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.EmitDefaultValue, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember(_PictureURLPropertyName, _PictureURL, _PictureURLHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.EmitDefaultValue, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember(_FollowersPropertyName, _Followers, _FollowersHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.EmitDefaultValue, PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt);
        }

        public static FromDataContract CreateFromJson(string json)
        {
            // This parses the text into a dictionary first, so subtype dispatch happens exactly as
            // for ConvertFromJson.
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        public static FromDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FromDataContract> factory;

            // If the type name is missing or has no registered factory, the lookup fails and a
            // plain FromDataContract is built instead.
            if ((typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)))
                return factory(json);

            return new FromDataContract(json);
        }

        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FromDataContract> factory)
        {
            // The indexer overwrites an earlier factory registered under the same name, and a null
            // typeName throws ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Unset members print as <not set>. A Name set to null prints as Name='', because
            // Convert.ToString returns null and string.Format writes null as empty. Followers set
            // to 0 prints '0'.
            return string.Format("[FromDataContract: Name='{0}', ScreenName='{1}', Agent='{2}', PictureURL='{3}', Followers='{4}']", _NameHasValue ? global::System.Convert.ToString(_Name) : "<not set>", _ScreenNameHasValue ? global::System.Convert.ToString(_ScreenName) : "<not set>", _AgentHasValue ? global::System.Convert.ToString(_Agent) : "<not set>", _PictureURLHasValue ? global::System.Convert.ToString(_PictureURL) : "<not set>", _FollowersHasValue ? global::System.Convert.ToString(_Followers) : "<not set>");
        }
    }
}
