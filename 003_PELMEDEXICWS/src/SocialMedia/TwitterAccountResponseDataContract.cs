/*
 * Maps a JSON object with up to five string members to typed properties and back. ConvertFromJson
 * picks a factory from the static subtype map by the object's type name, or falls back to the
 * protected constructor. That constructor lets the base read its members first, then copies each
 * known key into a property through its setter. Each setter also raises a paired HasValue flag,
 * and AddMembers hands value and flag together to the JsonBuilder, so reading and writing share
 * the same key constants and the same set/unset state.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.SocialMedia {
    public class TwitterAccountResponseDataContract : DataContractBase {
        /// <summary>
        /// Leaves every member unset, so each HasValue flag stays false until its setter runs.
        /// </summary>
        public TwitterAccountResponseDataContract() {}

        /// <summary>
        /// Reached through ConvertFromJson or a subtype's constructor; base(json) runs before any
        /// member below is read.
        /// </summary>
        protected TwitterAccountResponseDataContract(IDictionary<string, object> json) : base(json) {
            // Only accountId is passed JsonBuilderOptions.Default; the other four keys are passed
            // ReadOnly, and AddMembers uses the same option for each key, so both directions stay
            // paired.
            json.SetValue(_AccountIdPropertyName, v => { AccountId = v; }, JsonConverters.ToString, JsonBuilderOptions.Default, "TwitterAccountResponseDataContract");
            json.SetValue(_ChannelIdPropertyName, v => { ChannelId = v; }, JsonConverters.ToString, JsonBuilderOptions.ReadOnly, "TwitterAccountResponseDataContract");
            json.SetValue(_TwitterHandlePropertyName, v => { TwitterHandle = v; }, JsonConverters.ToString, JsonBuilderOptions.ReadOnly, "TwitterAccountResponseDataContract");
            json.SetValue(_TwitterProfileImageUrlPropertyName, v => { TwitterProfileImageUrl = v; }, JsonConverters.ToString, JsonBuilderOptions.ReadOnly, "TwitterAccountResponseDataContract");
            json.SetValue(_TwitterAuthUrlPropertyName, v => { TwitterAuthUrl = v; }, JsonConverters.ToString, JsonBuilderOptions.ReadOnly, "TwitterAccountResponseDataContract");
        }

        /// <summary>
        /// Keyed by type name and static, so one registration affects every later ConvertFromJson
        /// call in the process.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, TwitterAccountResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, TwitterAccountResponseDataContract>>();

        public string AccountId {
            get { return _AccountId; }
            // Raises the flag even for null, so a member set to null still counts as set: HasValue
            // tells "set to null" apart from "never set", which a null check on the value cannot.
            set {
                _AccountId = value;
                _AccountIdHasValue = true;
            }
        }

        public bool AccountIdHasValue {
            get { return _AccountIdHasValue; }
        }

        public string ChannelId {
            get { return _ChannelId; }
            set {
                _ChannelId = value;
                _ChannelIdHasValue = true;
            }
        }

        public bool ChannelIdHasValue {
            get { return _ChannelIdHasValue; }
        }

        public string TwitterHandle {
            get { return _TwitterHandle; }
            set {
                _TwitterHandle = value;
                _TwitterHandleHasValue = true;
            }
        }

        public bool TwitterHandleHasValue {
            get { return _TwitterHandleHasValue; }
        }

        public string TwitterProfileImageUrl {
            get { return _TwitterProfileImageUrl; }
            set {
                _TwitterProfileImageUrl = value;
                _TwitterProfileImageUrlHasValue = true;
            }
        }

        public bool TwitterProfileImageUrlHasValue {
            get { return _TwitterProfileImageUrlHasValue; }
        }

        public string TwitterAuthUrl {
            get { return _TwitterAuthUrl; }
            set {
                _TwitterAuthUrl = value;
                _TwitterAuthUrlHasValue = true;
            }
        }

        public bool TwitterAuthUrlHasValue {
            get { return _TwitterAuthUrlHasValue; }
        }

        /// <summary>
        /// Base members are added first, then the five members in declaration order, each with its
        /// own HasValue flag and the same option used when reading.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            builder.AddMember(_AccountIdPropertyName, _AccountId, _AccountIdHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
            builder.AddMember(_ChannelIdPropertyName, _ChannelId, _ChannelIdHasValue, JsonBuilderOptions.ReadOnly, JsonBuilder.SerializeString);
            builder.AddMember(_TwitterHandlePropertyName, _TwitterHandle, _TwitterHandleHasValue, JsonBuilderOptions.ReadOnly, JsonBuilder.SerializeString);
            builder.AddMember(_TwitterProfileImageUrlPropertyName, _TwitterProfileImageUrl, _TwitterProfileImageUrlHasValue, JsonBuilderOptions.ReadOnly, JsonBuilder.SerializeString);
            builder.AddMember(_TwitterAuthUrlPropertyName, _TwitterAuthUrl, _TwitterAuthUrlHasValue, JsonBuilderOptions.ReadOnly, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Parses the text into a dictionary and defers to ConvertFromJson, so a registered subtype
        /// factory applies to string input too.
        /// </summary>
        public static TwitterAccountResponseDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static TwitterAccountResponseDataContract ConvertFromJson(IDictionary<string, object> json) {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, TwitterAccountResponseDataContract> factory;
            // The null test comes first because Dictionary.TryGetValue throws on a null key.
            // Example: with a factory registered under "X", an object whose type name is "X" goes
            // to that factory; any other name, or none, yields this class.
            if ((typeName != null) && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }
            else {
                return new TwitterAccountResponseDataContract(json);
            }
        }

        /// <summary>
        /// Uses the indexer, so registering the same name twice keeps the later factory instead of
        /// throwing.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, TwitterAccountResponseDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// An unset member prints as &lt;not set&gt;, while a member set to null prints as empty
        /// quotes, e.g. AccountId=''.
        /// </summary>
        public override string ToString() {
            return "[TwitterAccountResponseDataContract: " 
                + "AccountId='" + (_AccountIdHasValue ? Convert.ToString(_AccountId) : "<not set>") + "', "
                + "ChannelId='" + (_ChannelIdHasValue ? Convert.ToString(_ChannelId) : "<not set>") + "', "
                + "TwitterHandle='" + (_TwitterHandleHasValue ? Convert.ToString(_TwitterHandle) : "<not set>") + "', "
                + "TwitterProfileImageUrl='" + (_TwitterProfileImageUrlHasValue ? Convert.ToString(_TwitterProfileImageUrl) : "<not set>") + "', "
                + "TwitterAuthUrl='" + (_TwitterAuthUrlHasValue ? Convert.ToString(_TwitterAuthUrl) : "<not set>") + "']";
        }

        /// <summary>
        /// Each key is used both when reading in the constructor and when writing in AddMembers, so
        /// changing one constant renames the JSON member in both directions.
        /// </summary>
        private const string _AccountIdPropertyName = "accountId";
        private const string _ChannelIdPropertyName = "channelId";
        private const string _TwitterHandlePropertyName = "twitterHandle";
        private const string _TwitterProfileImageUrlPropertyName = "twitterProfileImageUrl";
        private const string _TwitterAuthUrlPropertyName = "twitterAuthUrl";

        /// <summary>
        /// Each value field pairs with a flag that only its setter sets to true; nothing here
        /// resets a flag to false.
        /// </summary>
        private string _AccountId;
        private bool _AccountIdHasValue;
        private string _ChannelId;
        private bool _ChannelIdHasValue;
        private string _TwitterHandle;
        private bool _TwitterHandleHasValue;
        private string _TwitterProfileImageUrl;
        private bool _TwitterProfileImageUrlHasValue;
        private string _TwitterAuthUrl;
        private bool _TwitterAuthUrlHasValue;
    }
}
