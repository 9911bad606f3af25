/*
 * Carries the settings of a channel request, read from and written to a JSON object: a name,
 * keyword and handle lists, and two workgroup names. The protected constructor lets the base read
 * first, then fills each property from its key, converting the two lists element by element to
 * strings. AddMembers writes the members back in the same order, with the same key and option for
 * each. ConvertFromJson chooses between a registered subtype factory and this class, and every
 * setter raises a HasValue flag that both ToString and AddMembers consult.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.SocialMedia {
    public class TwitterChannelRequestDataContract : DataContractBase {
        /// <summary>
        /// Creates a request with all five members unset, ready to be filled through the setters
        /// before serialization.
        /// </summary>
        public TwitterChannelRequestDataContract() {}

        /// <summary>
        /// Only socialDirectMessageWorkgroup is passed JsonBuilderOptions.ReadOnly here; the other
        /// four keys use Default, matching the options in AddMembers.
        /// </summary>
        protected TwitterChannelRequestDataContract(IDictionary<string, object> json) : base(json) {
            json.SetValue(_NamePropertyName, v => { Name = v; }, JsonConverters.ToString, JsonBuilderOptions.Default, "TwitterChannelRequestDataContract");
            // Each element of the keywords array is converted separately with
            // JsonConverters.ToString, giving a List<string>.
            json.SetValue(_KeywordsPropertyName, v => { Keywords = v; }, o => JsonConverters.ToList(o, JsonConverters.ToString), JsonBuilderOptions.Default, "TwitterChannelRequestDataContract");
            json.SetValue(_HandlesPropertyName, v => { Handles = v; }, o => JsonConverters.ToList(o, JsonConverters.ToString), JsonBuilderOptions.Default, "TwitterChannelRequestDataContract");
            json.SetValue(_SocialConversationWorkgroupPropertyName, v => { SocialConversationWorkgroup = v; }, JsonConverters.ToString, JsonBuilderOptions.Default, "TwitterChannelRequestDataContract");
            json.SetValue(_SocialDirectMessageWorkgroupPropertyName, v => { SocialDirectMessageWorkgroup = v; }, JsonConverters.ToString, JsonBuilderOptions.ReadOnly, "TwitterChannelRequestDataContract");
        }

        /// <summary>
        /// Static map from type name to factory; the indexer in RegisterSubtype replaces any
        /// earlier entry under the same name.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, TwitterChannelRequestDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, TwitterChannelRequestDataContract>>();

        public string Name {
            get { return _Name; }
            set {
                _Name = value;
                _NameHasValue = true;
            }
        }

        public bool NameHasValue {
            get { return _NameHasValue; }
        }

        public List<string> Keywords {
            get { return _Keywords; }
            // Stores the list reference as given and flags it as set, even for null or an empty
            // list, so an empty list and an unset member are distinct states.
            set {
                _Keywords = value;
                _KeywordsHasValue = true;
            }
        }

        public bool KeywordsHasValue {
            get { return _KeywordsHasValue; }
        }

        public List<string> Handles {
            get { return _Handles; }
            set {
                _Handles = value;
                _HandlesHasValue = true;
            }
        }

        public bool HandlesHasValue {
            get { return _HandlesHasValue; }
        }

        public string SocialConversationWorkgroup {
            get { return _SocialConversationWorkgroup; }
            set {
                _SocialConversationWorkgroup = value;
                _SocialConversationWorkgroupHasValue = true;
            }
        }

        public bool SocialConversationWorkgroupHasValue {
            get { return _SocialConversationWorkgroupHasValue; }
        }

        public string SocialDirectMessageWorkgroup {
            get { return _SocialDirectMessageWorkgroup; }
            set {
                _SocialDirectMessageWorkgroup = value;
                _SocialDirectMessageWorkgroupHasValue = true;
            }
        }

        public bool SocialDirectMessageWorkgroupHasValue {
            get { return _SocialDirectMessageWorkgroupHasValue; }
        }

        /// <summary>
        /// Base members go first; the lists reuse SerializeString for every element, mirroring the
        /// per-element conversion in the constructor.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
            builder.AddMember(_KeywordsPropertyName, _Keywords, _KeywordsHasValue, JsonBuilderOptions.Default, list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeString));
            builder.AddMember(_HandlesPropertyName, _Handles, _HandlesHasValue, JsonBuilderOptions.Default, list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeString));
            builder.AddMember(_SocialConversationWorkgroupPropertyName, _SocialConversationWorkgroup, _SocialConversationWorkgroupHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
            builder.AddMember(_SocialDirectMessageWorkgroupPropertyName, _SocialDirectMessageWorkgroup, _SocialDirectMessageWorkgroupHasValue, JsonBuilderOptions.ReadOnly, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Parses the text and defers to ConvertFromJson, so subtype dispatch applies to string
        /// input as well.
        /// </summary>
        public static TwitterChannelRequestDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static TwitterChannelRequestDataContract ConvertFromJson(IDictionary<string, object> json) {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, TwitterChannelRequestDataContract> factory;
            // The null check guards TryGetValue, which throws on a null key; with no name or no
            // match, this class reads the object.
            if ((typeName != null) && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }
            else {
                return new TwitterChannelRequestDataContract(json);
            }
        }

        /// <summary>
        /// Registration is process-wide, so later ConvertFromJson and CreateFromJson calls see it.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, TwitterChannelRequestDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Lists print as their type name through Convert.ToString, not as their items; unset
        /// members print &lt;not set&gt;, and null strings print as empty quotes.
        /// </summary>
        public override string ToString() {
            return "[TwitterChannelRequestDataContract: " 
                + "Name='" + (_NameHasValue ? Convert.ToString(_Name) : "<not set>") + "', "
                + "Keywords='" + (_KeywordsHasValue ? Convert.ToString(_Keywords) : "<not set>") + "', "
                + "Handles='" + (_HandlesHasValue ? Convert.ToString(_Handles) : "<not set>") + "', "
                + "SocialConversationWorkgroup='" + (_SocialConversationWorkgroupHasValue ? Convert.ToString(_SocialConversationWorkgroup) : "<not set>") + "', "
                + "SocialDirectMessageWorkgroup='" + (_SocialDirectMessageWorkgroupHasValue ? Convert.ToString(_SocialDirectMessageWorkgroup) : "<not set>") + "']";
        }

        /// <summary>
        /// Shared by the constructor and AddMembers, so the JSON key for each member is defined in
        /// one place.
        /// </summary>
        private const string _NamePropertyName = "name";
        private const string _KeywordsPropertyName = "keywords";
        private const string _HandlesPropertyName = "handles";
        private const string _SocialConversationWorkgroupPropertyName = "socialConversationWorkgroup";
        private const string _SocialDirectMessageWorkgroupPropertyName = "socialDirectMessageWorkgroup";

        /// <summary>
        /// Every value field has a flag that only its setter sets; the parameterless constructor
        /// leaves all five false.
        /// </summary>
        private string _Name;
        private bool _NameHasValue;
        private List<string> _Keywords;
        private bool _KeywordsHasValue;
        private List<string> _Handles;
        private bool _HandlesHasValue;
        private string _SocialConversationWorkgroup;
        private bool _SocialConversationWorkgroupHasValue;
        private string _SocialDirectMessageWorkgroup;
        private bool _SocialDirectMessageWorkgroupHasValue;
    }
}
