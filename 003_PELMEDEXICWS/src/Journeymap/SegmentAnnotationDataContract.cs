/*
 * Holds a segment annotation as a JSON data contract. Each of its six fields has a companion flag
 * that records whether it was ever assigned, so an unset field can be told apart from null, false
 * or zero. CreateFromJson turns text into a dictionary and ConvertFromJson handles that dictionary
 * in one of two ways. It either hands it to a factory registered for its type name, or runs the
 * protected dictionary constructor, which feeds each key through a property setter. Writing goes
 * back through AddMembers, which passes each field with its flag, and ToString shows unset fields
 * as <not set>.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
    public class SegmentAnnotationDataContract : DataContractBase
    {
        /// <summary>
        /// These JSON key names are shared by the reading constructor and AddMembers, so each field
        /// is read and written under the same key.
        /// </summary>
        private const string _AnnotationIdPropertyName = "annotationId";
        private const string _IndivIdPropertyName = "indivId";
        private const string _TextPropertyName = "text";
        private const string _IsPrivatePropertyName = "isPrivate";
        private const string _IcUserIdPropertyName = "icUserId";
        private const string _VersionPropertyName = "version";

        /// <summary>
        /// Each value field is paired with a HasValue flag. Only the public setter raises the flag,
        /// and nothing in this class clears it again.
        /// </summary>
        private string _AnnotationId;
        private bool _AnnotationIdHasValue;
        private string _IndivId;
        private bool _IndivIdHasValue;
        private string _Text;
        private bool _TextHasValue;
        private bool _IsPrivate;
        private bool _IsPrivateHasValue;
        private string _IcUserId;
        private bool _IcUserIdHasValue;
        private int _Version;
        private bool _VersionHasValue;
        public SegmentAnnotationDataContract() { }
        /// <summary>
        /// Every setter lambda goes through the public property, so each field taken from the JSON
        /// also gets its HasValue flag set. AnnotationId and IndivId pass JsonBuilderOptions.None
        /// while the other four pass Optional, and AddMembers passes the same option for each key.
        /// </summary>
        protected SegmentAnnotationDataContract(IDictionary<string, object> json) : base(json) 
        {
            json.SetValue<string>(_AnnotationIdPropertyName, (v) => AnnotationId = v, JsonConverters.ToString, JsonBuilderOptions.None, "SegmentAnnotationDataContract");
            json.SetValue<string>(_IndivIdPropertyName, (v) => IndivId = v, JsonConverters.ToString, JsonBuilderOptions.None, "SegmentAnnotationDataContract");
            json.SetValue<string>(_TextPropertyName, (v) => Text = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "SegmentAnnotationDataContract");
            json.SetValue<bool>(_IsPrivatePropertyName, (v) => IsPrivate = v, JsonConverters.ToBoolean, JsonBuilderOptions.Optional, "SegmentAnnotationDataContract");
            json.SetValue<string>(_IcUserIdPropertyName, (v) => IcUserId = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "SegmentAnnotationDataContract");
            json.SetValue<int>(_VersionPropertyName, (v) => Version = v, JsonConverters.ToInt32, JsonBuilderOptions.Optional, "SegmentAnnotationDataContract");
        }

        public string AnnotationId
        {
            get { return _AnnotationId; }
            // Assigning null still sets the flag, so AnnotationIdHasValue becomes true and
            // ToString prints AnnotationId='' rather than <not set>.
            set { _AnnotationId = value; _AnnotationIdHasValue = true; }
        }

        public bool AnnotationIdHasValue
        {
            get { return _AnnotationIdHasValue; }
        }

        public string IndivId
        {
            get { return _IndivId; }
            set { _IndivId = value; _IndivIdHasValue = true; }
        }

        public bool IndivIdHasValue
        {
            get { return _IndivIdHasValue; }
        }

        public string Text
        {
            get { return _Text; }
            set { _Text = value; _TextHasValue = true; }
        }

        public bool TextHasValue
        {
            get { return _TextHasValue; }
        }

        public bool IsPrivate
        {
            get { return _IsPrivate; }
            // The flag matters here because false is also the default. A new instance and one
            // explicitly set to false both read IsPrivate as false, and only IsPrivateHasValue
            // tells them apart.
            set { _IsPrivate = value; _IsPrivateHasValue = true; }
        }

        public bool IsPrivateHasValue
        {
            get { return _IsPrivateHasValue; }
        }

        public string IcUserId
        {
            get { return _IcUserId; }
            set { _IcUserId = value; _IcUserIdHasValue = true; }
        }

        public bool IcUserIdHasValue
        {
            get { return _IcUserIdHasValue; }
        }

        public int Version
        {
            get { return _Version; }
            // The same applies to Version, where 0 is both the default and a value that can be
            // set.
            set { _Version = value; _VersionHasValue = true; }
        }

        public bool VersionHasValue
        {
            get { return _VersionHasValue; }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members are added first, then these six in declaration order, each with its
            // own flag so the builder can tell which ones were set.
            base.AddMembers(builder);
            builder.AddMember(_AnnotationIdPropertyName, _AnnotationId, _AnnotationIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_IndivIdPropertyName, _IndivId, _IndivIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_TextPropertyName, _Text, _TextHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            builder.AddMember(_IsPrivatePropertyName, _IsPrivate, _IsPrivateHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
            builder.AddMember(_IcUserIdPropertyName, _IcUserId, _IcUserIdHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            builder.AddMember(_VersionPropertyName, _Version, _VersionHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
        }

        public static SegmentAnnotationDataContract CreateFromJson(string json)
        {
            // This goes through ConvertFromJson so text input gets the same subtype lookup as an
            // already parsed dictionary.
            return SegmentAnnotationDataContract.ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static SegmentAnnotationDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, SegmentAnnotationDataContract> factory;
            // If the JSON has no type name, or a name with no registered factory, the plain
            // contract is built. A name registered earlier through RegisterSubtype dispatches to
            // that factory instead.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            else
            {
                return new SegmentAnnotationDataContract(json);
            }
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SegmentAnnotationDataContract> factory)
        {
            // The indexer overwrites any factory already stored under the same name, so the last
            // registration wins. A registration only affects ConvertFromJson calls made after it.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Convert.ToString on a null string gives null, which concatenates as empty. So a
            // field set to null shows as '' while a field never set shows <not set>.
            return "[SegmentAnnotationDataContract: "
                 + "AnnotationId='" + (_AnnotationIdHasValue ? Convert.ToString(_AnnotationId) : "<not set>") + "', "
                 + "IndivId='" + (_IndivIdHasValue ? Convert.ToString(_IndivId) : "<not set>") + "', "
                 + "Text='" + (_TextHasValue ? Convert.ToString(_Text) : "<not set>") + "', "
                 + "IsPrivate='" + (_IsPrivateHasValue ? Convert.ToString(_IsPrivate) : "<not set>") + "', "
                 + "IcUserId='" + (_IcUserIdHasValue ? Convert.ToString(_IcUserId) : "<not set>") + "', "
                 + "Version='" + (_VersionHasValue ? Convert.ToString(_Version) : "<not set>") + "'"
                 + "]";
        }
        /// <summary>
        /// There is one registry for this class, shared by every call and filled only through
        /// RegisterSubtype.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, SegmentAnnotationDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SegmentAnnotationDataContract>>();
    }
}
