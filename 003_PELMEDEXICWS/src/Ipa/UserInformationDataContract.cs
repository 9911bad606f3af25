using System;
using System.Collections.Generic;
using PELMEDEX.ICWS.Configuration;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Ipa {
    
    /// <summary>
    /// JSON record for user identity details; unlike the other records here it sets no type name
    /// and does not register subtypes with a base.
    /// </summary>
    public class UserInformationDataContract : DataContractBase, IConfigurationId {
        
        private static readonly Dictionary<String, Func<IDictionary<String, Object>, UserInformationDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<String, Object>, UserInformationDataContract>>();
        
        private const String _IdPropertyName = "id";

        private const String _DisplayNamePropertyName = "displayName";

        private const String _UriPropertyName = "uri";
        
        private String _Id;
        private Boolean _IdHasValue;
        
        private String _DisplayName;
        private Boolean _DisplayNameHasValue;
        
        /// <summary>
        /// Uri is parsed into a System.Uri, so a malformed string fails in JsonConverters.ToUri
        /// rather than later.
        /// </summary>
        private Uri _Uri;
        private Boolean _UriHasValue;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="UserInformationDataContract"/> class.
        /// </summary>
        public UserInformationDataContract() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserInformationDataContract"/> class.
        /// </summary>
        /// <param name="json">
        /// Dictionary of JSON values
        /// </param>
        protected UserInformationDataContract(IDictionary<String, Object> json) : 
                base(json) {
            // "id" is marked Required, so the builder options are told an absent id is an error
            // for this record.
            DictionaryExtensions.SetValue<String>(json, _IdPropertyName, (String v) => {
                        this.Id = v;
                    }, (Object o0) => {
                        return JsonConverters.ToString(o0);
                    }, JsonBuilderOptions.Required, "UserInformationDataContract");
            // Display name and URI may be omitted; their flags stay false when absent.
            DictionaryExtensions.SetValue<String>(json, _DisplayNamePropertyName, (String v) => {
                        this.DisplayName = v;
                    }, (Object o0) => {
                        return JsonConverters.ToString(o0);
                    }, JsonBuilderOptions.MayBeOmitted, "UserInformationDataContract");
            DictionaryExtensions.SetValue<Uri>(json, _UriPropertyName, (Uri v) => {
                        this.Uri = v;
                    }, (Object o0) => {
                        return JsonConverters.ToUri(o0);
                    }, JsonBuilderOptions.MayBeOmitted, "UserInformationDataContract");
        }
        
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        public String Id {
            get {
                return this._Id;
            }
            // Setting Id, even to null, marks it present; the Required check in AddMembers looks
            // at this flag.
            set {
                this._Id = value;
                this._IdHasValue = true;
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether the identifier has been set.
        /// </summary>
        public Boolean IdHasValue {
            get {
                return this._IdHasValue;
            }
        }
        
        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        public String DisplayName {
            get {
                return this._DisplayName;
            }
            set {
                this._DisplayName = value;
                this._DisplayNameHasValue = true;
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether the display name has been set.
        /// </summary>
        public Boolean DisplayNameHasValue {
            get {
                return this._DisplayNameHasValue;
            }
        }
        
        /// <summary>
        /// Gets or sets the URI.
        /// </summary>
        public Uri Uri {
            get {
                return this._Uri;
            }
            set {
                this._Uri = value;
                this._UriHasValue = true;
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether the URI has been set.
        /// </summary>
        public Boolean UriHasValue {
            get {
                return this._UriHasValue;
            }
        }
        
        /// <summary>
        /// Builds with members for the <see cref="UserInformationDataContract"/> class.
        /// </summary>
        /// <param name="builder">
        /// JSON string container builder.
        /// </param>
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            // Id is emitted as Required while the other two are written only if assigned; a
            // default-constructed record has no id set.
            builder.AddMember<String>(_IdPropertyName, this._Id, this._IdHasValue, JsonBuilderOptions.Required, (String v) => {
                        return JsonBuilder.SerializeString(v);
                    });
            builder.AddMember<String>(_DisplayNamePropertyName, this._DisplayName, this._DisplayNameHasValue, JsonBuilderOptions.MayBeOmitted, (String v) => {
                        return JsonBuilder.SerializeString(v);
                    });
            builder.AddMember<Uri>(_UriPropertyName, this._Uri, this._UriHasValue, JsonBuilderOptions.MayBeOmitted, (Uri v) => {
                        return JsonBuilder.SerializeUri(v);
                    });
        }
        
        /// <summary>
        /// Creates an instance of the <see cref="UserInformationDataContract"/> class from a JSON string.
        /// </summary>
        /// <param name="json">
        /// JSON string
        /// </param>
        /// <returns>
        /// An instance of UserInformationDataContract.
        /// </returns>
        public static UserInformationDataContract CreateFromJson(String json) {
            Object parsedObject;
            parsedObject = JsonParser.ParseObject(json);
            return ConvertFromJson(((IDictionary<String, Object>)(parsedObject)));
        }
        
        /// <summary>
        /// Converts a dictionary of JSON values to an instance of <see cref="UserInformationDataContract"/>.
        /// </summary>
        /// <param name="json">
        /// Dictionary of JSON values.
        /// </param>
        /// <returns>
        /// An instance of the <see cref="UserInformationDataContract"/> class.
        /// </returns>
        public new static UserInformationDataContract ConvertFromJson(IDictionary<String, Object> json) {
            String typeName;
            Func<IDictionary<String, Object>, UserInformationDataContract> factory;
            typeName = DictionaryExtensions.GetTypeNameOrNull(json);
            // A missing type name is normal here, since this class never sets one, and yields the
            // plain record.
            if (((typeName != null) 
                        && _SubtypeFactories.TryGetValue(typeName, out factory))) {
                return factory(json);
            }
            return new UserInformationDataContract(json);
        }
        
        /// <summary>
        /// Registers a subtype factory method for a subtype type name.
        /// </summary>
        /// <param name="typeName">
        /// Subtype type name.
        /// </param>
        /// <param name="factory">
        /// Subtype factory method.
        /// </param>
        public static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, UserInformationDataContract> factory) {
            // Registers only locally; there is no base registry to forward to for this type.
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// Returns a string representation of the UserInformationDataContract class.
        /// </summary>
        /// <returns>
        /// The string representation for the UserInformationDataContract class.
        /// </returns>
        public override String ToString() {
            // Each field prints "<not set>" only when never assigned, so a null that was set shows
            // as empty quotes.
            return String.Format("[UserInformationDataContract: Id=\'{0}\', DisplayName=\'{1}\', Uri=\'{2}\']", (this._IdHasValue ? Convert.ToString(this._Id) : "<not set>"), (this._DisplayNameHasValue ? Convert.ToString(this._DisplayName) : "<not set>"), (this._UriHasValue ? Convert.ToString(this._Uri) : "<not set>"));
        }
    }
}
