/*
 * Maps a JSON object with "time", "text" and "images" members to typed properties and back.
 * Reading goes through CreateFromJson or ConvertFromJson, which pick a registered subtype factory
 * by the object's type name or fall back to the protected JSON constructor. Writing goes through
 * the AddMembers override. Each property pairs a backing field with a HasValue flag that only its
 * setter raises, and both the constructor and AddMembers work through those setters and flags.
 */
namespace PELMEDEX.ICWS.Interactions.Conversation
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using PELMEDEX.WebServices.Core;
	using PELMEDEX.ICWS.Interactions.SocialMedia;

    public class ContentRevisionsDataContract : DataContractBase
    {
        public ContentRevisionsDataContract()
        {
        }
		
		protected ContentRevisionsDataContract(IDictionary<string, object> json) : base(json)
        {
            // Each member goes through its converter and then to the property setter, so a value
            // that arrives here also raises the matching HasValue flag; images are converted
            // element by element into a list of strings.
            json.SetValue(_TimePropertyName, v => Time = v, JsonConverters.ToDateTime, contractName: "ContentRevisionsDataContract");
			json.SetValue(_TextPropertyName, v => Text = v, JsonConverters.ToString, contractName: "ContentRevisionsDataContract");
			json.SetValue(_ImagesPropertyName, v => Images = v, v0 => JsonConverters.ToList(v0, JsonConverters.ToString), contractName: "ContentRevisionsDataContract");
        }

        public DateTime Time
        {
            get
            {
                return _Time;
            }

            set
            {
                // The flag is raised on every assignment, even default(DateTime), so a value set
                // on purpose can be told apart from one never set.
                _Time = value;
                _TimeHasValue = true;
            }
        }

        public bool TimeHasValue
        {
            get
            {
                return _TimeHasValue;
            }
        }

		public string Text
        {
            get
            {
                return _Text;
            }

            set
            {
                _Text = value;
                _TextHasValue = true;
            }
        }

        public bool TextHasValue
        {
            get
            {
                return _TextHasValue;
            }
        }

		public List<string> Images
        {
            get
            {
                return _Images;
            }

            set
            {
                _Images = value;
                _ImagesHasValue = true;
            }
        }

        public bool ImagesHasValue
        {
            get
            {
                return _ImagesHasValue;
            }
        }
		
		protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are added first, then this class's three, each passed together with its
            // flag rather than its value alone.
            base.AddMembers(builder);

            builder.AddMember(_TimePropertyName, Time, TimeHasValue, serializer: JsonBuilder.SerializeDateTime);
            builder.AddMember(_TextPropertyName, Text, TextHasValue, serializer: JsonBuilder.SerializeString);
            builder.AddMember(_ImagesPropertyName, Images, ImagesHasValue, serializer: list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
        }

        public static ContentRevisionsDataContract CreateFromJson(String json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
		
		public static ContentRevisionsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // Example: if RegisterSubtype("x", f) ran earlier and the object's type name is "x", f
            // receives this same dictionary; a null or unregistered name builds this class
            // directly.
            String type = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ContentRevisionsDataContract> factory;

            if (type != null && _SubtypeFactories.TryGetValue(type, out factory))
            {
                return factory(json);
            }

            return new ContentRevisionsDataContract(json);
        }
		
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ContentRevisionsDataContract> factory)
        {
            // Indexer assignment replaces a factory already registered under the same name instead
            // of throwing; keys use the default ordinal, case-sensitive comparer.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Convert.ToString on the images list yields the list's type name, not its items.
            return String.Format("[ContentRevisionsDataContract: Time='{0}', Text='{1}', Images='{2}']", _TimeHasValue ? Convert.ToString(_Time) : "<not set>", _TextHasValue ? Convert.ToString(_Text) : "<not set>", _ImagesHasValue ? Convert.ToString(_Images) : "<not set>");
        }

        /// <summary>
        /// Static, so one registry is shared by every caller of this class.
        /// </summary>
        private static readonly Dictionary<String, Func<IDictionary<string, object>, ContentRevisionsDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<string, object>, ContentRevisionsDataContract>>();

		private const String _TimePropertyName = "time";
		private const String _TextPropertyName = "text";
		private const String _ImagesPropertyName = "images";

        private DateTime _Time;
        private bool _TimeHasValue;
        private String _Text;
        private bool _TextHasValue;
        private List<String> _Images;
        private bool _ImagesHasValue;
    }
}
