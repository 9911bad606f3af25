using System;
using System.Collections.Generic;
using PELMEDEX.ICWS.Configuration;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Ipa {
    
    /// <summary>
    /// One entry of a user-queue collection, holding a single user-queue value as "val".
    /// </summary>
    public class UserQueueDataInstCollItemDataContract : BaseDataInstCollItemDataContract, ISpgValForUserQueueSing {
        
        private static readonly Dictionary<String, Func<IDictionary<String, Object>, UserQueueDataInstCollItemDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<String, Object>, UserQueueDataInstCollItemDataContract>>();
        
        private const String _ValPropertyName = "val";

        private UserQueueValueDataContract _Val;
        /// <summary>
        /// Assignment flag lets an explicitly null value still be emitted.
        /// </summary>
        private Boolean _ValHasValue;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="UserQueueDataInstCollItemDataContract"/> class.
        /// </summary>
        public UserQueueDataInstCollItemDataContract() {
            // Default construction stamps the item type name for serialization.
            this.__TypeValue = "urn:pelmedex.com:ipa:userQueueDataInstCollItem";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserQueueDataInstCollItemDataContract"/> class.
        /// </summary>
        /// <param name="json">
        /// Dictionary of JSON values
        /// </param>
        /// <exception cref="System.InvalidOperationException">
        /// '__type' property is missing or not set to a valid subtype name for UserQueueDataInstCollItemDataContract.
        /// </exception>
        protected UserQueueDataInstCollItemDataContract(IDictionary<String, Object> json) : 
                base(json) {
            // The nested value is built through its own ConvertFromJson so registered value
            // subtypes apply.
            DictionaryExtensions.SetValue<UserQueueValueDataContract>(json, _ValPropertyName, (UserQueueValueDataContract v) => {
                        this.Val = v;
                    }, (Object o0) => {
                        return JsonConverters.ToObject<UserQueueValueDataContract>(o0, UserQueueValueDataContract.ConvertFromJson);
                    }, JsonBuilderOptions.MayBeOmitted, "UserQueueDataInstCollItemDataContract");
        }
        
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public UserQueueValueDataContract Val {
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
        /// Builds with members for the <see cref="UserQueueDataInstCollItemDataContract"/> class.
        /// </summary>
        /// <param name="builder">
        /// JSON string container builder.
        /// </param>
        protected override void AddMembers(JsonBuilder builder) {
            // Base members are written before "val".
            base.AddMembers(builder);
            builder.AddMember<UserQueueValueDataContract>(_ValPropertyName, this._Val, this._ValHasValue, JsonBuilderOptions.MayBeOmitted, (UserQueueValueDataContract v) => {
                        return JsonBuilder.SerializeDataContract(v);
                    });
        }
        
        /// <summary>
        /// Creates an instance of the <see cref="UserQueueDataInstCollItemDataContract"/> class from a JSON string.
        /// </summary>
        /// <param name="json">
        /// JSON string
        /// </param>
        /// <returns>
        /// An instance of UserQueueDataInstCollItemDataContract.
        /// </returns>
        public static UserQueueDataInstCollItemDataContract CreateFromJson(String json) {
            Object parsedObject;
            parsedObject = JsonParser.ParseObject(json);
            return ConvertFromJson(((IDictionary<String, Object>)(parsedObject)));
        }
        
        /// <summary>
        /// Converts a dictionary of JSON values to an instance of <see cref="UserQueueDataInstCollItemDataContract"/>.
        /// </summary>
        /// <param name="json">
        /// Dictionary of JSON values.
        /// </param>
        /// <returns>
        /// An instance of the <see cref="UserQueueDataInstCollItemDataContract"/> class.
        /// </returns>
        public new static UserQueueDataInstCollItemDataContract ConvertFromJson(IDictionary<String, Object> json) {
            String typeName;
            Func<IDictionary<String, Object>, UserQueueDataInstCollItemDataContract> factory;
            typeName = DictionaryExtensions.GetTypeNameOrNull(json);
            // Unknown or absent type names fall back to this item class.
            if (((typeName != null) 
                        && _SubtypeFactories.TryGetValue(typeName, out factory))) {
                return factory(json);
            }
            return new UserQueueDataInstCollItemDataContract(json);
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
        public static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, UserQueueDataInstCollItemDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
            // Also registered with the base item type so the base parser can produce this subtype.
            BaseDataInstCollItemDataContract.RegisterSubtype(typeName, factory);
        }
        
        /// <summary>
        /// Returns a string representation of the UserQueueDataInstCollItemDataContract class.
        /// </summary>
        /// <returns>
        /// The string representation for the UserQueueDataInstCollItemDataContract class.
        /// </returns>
        public override String ToString() {
            // The nested value is rendered with its own ToString, or "<not set>" if never
            // assigned.
            return String.Format("[UserQueueDataInstCollItemDataContract: Val=\'{0}\']", (this._ValHasValue ? Convert.ToString(this._Val) : "<not set>"));
        }
    }
}
