/*
 * Wraps an image as two JSON string members, contentType and image, with setters that mark each as
 * assigned. The same pattern as the other contracts holds: CreateFromJson parses text, then
 * ConvertFromJson picks a registered subtype factory by type name or falls back to the protected
 * constructor. That constructor reads both members through their properties, and AddMembers writes
 * them back after the base members.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.SocialMedia
{
    
    public class SocialMediaImageDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        private const string _ContentTypePropertyName = "contentType";
        private const string _ImagePropertyName = "image";
        /// <summary>
        /// Each value has a flag that only its setter raises, so an image explicitly set to null
        /// stays distinguishable from one never set.
        /// </summary>
        private string _ContentType;
        private bool _ContentTypeHasValue;
        private string _Image;
        private bool _ImageHasValue;

        /// <summary>
        /// These factories are static and shared by all callers. Registering a derived type here
        /// makes ConvertFromJson return it for dictionaries carrying that type name.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SocialMediaImageDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SocialMediaImageDataContract>>();

        public SocialMediaImageDataContract()
        {
        }

        protected SocialMediaImageDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            // Both members use option None, unlike most members of the sender contract, which use
            // EmitDefaultValue.
            json.SetValue<string>(_ContentTypePropertyName, v => this.ContentType = v, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "SocialMediaImageDataContract");
            // This assignment goes through the Image property, so ImageHasValue becomes true
            // whenever the setter is called.
            json.SetValue<string>(_ImagePropertyName, v => this.Image = v, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "SocialMediaImageDataContract");
        }

        public string ContentType
        {
            get { return _ContentType; }
            set { _ContentType = value; _ContentTypeHasValue = true; }
        }

        public bool ContentTypeHasValue
        {
            get { return _ContentTypeHasValue; }
        }

        public string Image
        {
            get { return _Image; }
            set { _Image = value; _ImageHasValue = true; }
        }

        public bool ImageHasValue
        {
            get { return _ImageHasValue; }
        }

        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The flag is passed with each value, keeping unset members separate from ones
            // assigned null.
            builder.AddMember(_ContentTypePropertyName, _ContentType, _ContentTypeHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember(_ImagePropertyName, _Image, _ImageHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
        }

        public static SocialMediaImageDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        public static SocialMediaImageDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SocialMediaImageDataContract> factory;

            // With a null type name the dictionary is never consulted and the base contract is
            // built.
            if ((typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)))
                return factory(json);

            return new SocialMediaImageDataContract(json);
        }

        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SocialMediaImageDataContract> factory)
        {
            // A repeat registration under the same name replaces the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Only the assignment flags decide between the value and <not set>, so an assigned
            // null prints as ''.
            return string.Format("[SocialMediaImageDataContract: ContentType='{0}', Image='{1}']", _ContentTypeHasValue ? global::System.Convert.ToString(_ContentType) : "<not set>", _ImageHasValue ? global::System.Convert.ToString(_Image) : "<not set>");
        }
    }
}
