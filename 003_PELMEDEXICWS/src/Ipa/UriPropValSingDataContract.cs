using System;
using System.Collections.Generic;
using PELMEDEX.ICWS.Configuration;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Ipa {
    
    /// <summary>
    /// JSON record for a single URI setting value; "val" is sent only once it has been set, so an
    /// unset value and an explicit null stay distinct on the wire.
    /// </summary>
    public class UriPropValSingDataContract : BasePropValSingDataContract, ISpgValForStringSing {
        
        private static readonly Dictionary<String, Func<IDictionary<String, Object>, UriPropValSingDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<String, Object>, UriPropValSingDataContract>>();
        
        private const String _ValPropertyName = "val";

        private String _Val;
        /// <summary>
        /// Tracks assignment separately from _Val so that setting Val to null still counts as set
        /// and is serialized.
        /// </summary>
        private Boolean _ValHasValue;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="UriPropValSingDataContract"/> class.
        /// </summary>
        public UriPropValSingDataContract() {
            // This type name is stored before any member is set, so a default-constructed instance
            // serializes with its own "__type" rather than the base one.
            this.__TypeValue = "urn:pelmedex.com:ipa:uriPropValSing";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UriPropValSingDataContract"/> class.
        /// </summary>
        /// <param name="json">
        /// Dictionary of JSON values
        /// </param>
        /// <exception cref="System.InvalidOperationException">
        /// '__type' property is missing or not set to a valid subtype name for UriPropValSingDataContract.
        /// </exception>
        protected UriPropValSingDataContract(IDictionary<String, Object> json) : 
                base(json) {
            // "val" may be absent; in that case the setter never runs and ValHasValue stays false.
            DictionaryExtensions.SetValue<String>(json, _ValPropertyName, (String v) => {
                        this.Val = v;
                    }, (Object o0) => {
                        return JsonConverters.ToString(o0);
                    }, JsonBuilderOptions.MayBeOmitted, "UriPropValSingDataContract");
        }
        
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public String Val {
            get {
                return this._Val;
            }
            set {
                this._Val = value;
                this._ValHasValue = true;
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether the value has been set.
        /// </summary>
        public Boolean ValHasValue {
            get {
                return this._ValHasValue;
            }
        }
        
        /// <summary>
        /// Builds with members for the <see cref="UriPropValSingDataContract"/> class.
        /// </summary>
        /// <param name="builder">
        /// JSON string container builder.
        /// </param>
        protected override void AddMembers(JsonBuilder builder) {
            // Base members are written first so the inherited fields, including the type name,
            // precede "val" in the output.
            base.AddMembers(builder);
            builder.AddMember<String>(_ValPropertyName, this._Val, this._ValHasValue, JsonBuilderOptions.MayBeOmitted, (String v) => {
                        return JsonBuilder.SerializeString(v);
                    });
        }
        
        /// <summary>
        /// Creates an instance of the <see cref="UriPropValSingDataContract"/> class from a JSON string.
        /// </summary>
        /// <param name="json">
        /// JSON string
        /// </param>
        /// <returns>
        /// An instance of UriPropValSingDataContract.
        /// </returns>
        public static UriPropValSingDataContract CreateFromJson(String json) {
            Object parsedObject;
            parsedObject = JsonParser.ParseObject(json);
            return ConvertFromJson(((IDictionary<String, Object>)(parsedObject)));
        }
        
        /// <summary>
        /// Converts a dictionary of JSON values to an instance of <see cref="UriPropValSingDataContract"/>.
        /// </summary>
        /// <param name="json">
        /// Dictionary of JSON values.
        /// </param>
        /// <returns>
        /// An instance of the <see cref="UriPropValSingDataContract"/> class.
        /// </returns>
        public new static UriPropValSingDataContract ConvertFromJson(IDictionary<String, Object> json) {
            String typeName;
            Func<IDictionary<String, Object>, UriPropValSingDataContract> factory;
            typeName = DictionaryExtensions.GetTypeNameOrNull(json);
            // An unknown or missing type name falls back to this class rather than failing, so
            // unregistered subtypes lose their extra fields.
            if (((typeName != null) 
                        && _SubtypeFactories.TryGetValue(typeName, out factory))) {
                return factory(json);
            }
            return new UriPropValSingDataContract(json);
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
        public static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, UriPropValSingDataContract> factory) {
            // A repeated registration for the same name replaces the earlier factory without
            // error.
            _SubtypeFactories[typeName] = factory;
            // Registering with the base as well lets parsing through the base type produce this
            // subtype.
            BasePropValSingDataContract.RegisterSubtype(typeName, factory);
        }
        
        /// <summary>
        /// Returns a string representation of the UriPropValSingDataContract class.
        /// </summary>
        /// <returns>
        /// The string representation for the UriPropValSingDataContract class.
        /// </returns>
        public override String ToString() {
            // Shows "<not set>" only when Val was never assigned; an assigned null prints as empty
            // quotes.
            return String.Format("[UriPropValSingDataContract: Val=\'{0}\']", (this._ValHasValue ? Convert.ToString(this._Val) : "<not set>"));
        }
    }
}
