using System;
using System.Collections.Generic;
using PELMEDEX.ICWS.Configuration;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Ipa {
    
    /// <summary>
    /// A single user-queue setting, holding one user-queue value as "val".
    /// </summary>
    public class UserQueueDataInstSingDataContract : BaseDataInstSingDataContract, ISpgValForUserQueueSing {
        
        private static readonly Dictionary<String, Func<IDictionary<String, Object>, UserQueueDataInstSingDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<String, Object>, UserQueueDataInstSingDataContract>>();
        
        private const String _ValPropertyName = "val";

        private UserQueueValueDataContract _Val;
        /// <summary>
        /// Separate flag so an assigned null is emitted while a never-assigned value is left out.
        /// </summary>
        private Boolean _ValHasValue;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="UserQueueDataInstSingDataContract"/> class.
        /// </summary>
        public UserQueueDataInstSingDataContract() {
            // Default construction stamps the single-instance type name for serialization.
            this.__TypeValue = "urn:pelmedex.com:ipa:userQueueDataInstSing";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserQueueDataInstSingDataContract"/> class.
        /// </summary>
        /// <param name="json">
        /// Dictionary of JSON values
        /// </param>
        /// <exception cref="System.InvalidOperationException">
        /// '__type' property is missing or not set to a valid subtype name for UserQueueDataInstSingDataContract.
        /// </exception>
        protected UserQueueDataInstSingDataContract(IDictionary<String, Object> json) : 
                base(json) {
            // "val" is optional; when absent Val stays null and ValHasValue stays false.
            DictionaryExtensions.SetValue<UserQueueValueDataContract>(json, _ValPropertyName, (UserQueueValueDataContract v) => {
                        this.Val = v;
                    }, (Object o0) => {
                        return JsonConverters.ToObject<UserQueueValueDataContract>(o0, UserQueueValueDataContract.ConvertFromJson);
                    }, JsonBuilderOptions.MayBeOmitted, "UserQueueDataInstSingDataContract");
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
        /// Builds with members for the <see cref="UserQueueDataInstSingDataContract"/> class.
        /// </summary>
        /// <param name="builder">
        /// JSON string container builder.
        /// </param>
        protected override void AddMembers(JsonBuilder builder) {
            // Inherited members come first, then "val".
            base.AddMembers(builder);
            builder.AddMember<UserQueueValueDataContract>(_ValPropertyName, this._Val, this._ValHasValue, JsonBuilderOptions.MayBeOmitted, (UserQueueValueDataContract v) => {
                        return JsonBuilder.SerializeDataContract(v);
                    });
        }
        
        /// <summary>
        /// Creates an instance of the <see cref="UserQueueDataInstSingDataContract"/> class from a JSON string.
        /// </summary>
        /// <param name="json">
        /// JSON string
        /// </param>
        /// <returns>
        /// An instance of UserQueueDataInstSingDataContract.
        /// </returns>
        public static UserQueueDataInstSingDataContract CreateFromJson(String json) {
            Object parsedObject;
            parsedObject = JsonParser.ParseObject(json);
            return ConvertFromJson(((IDictionary<String, Object>)(parsedObject)));
        }
        
        /// <summary>
        /// Converts a dictionary of JSON values to an instance of <see cref="UserQueueDataInstSingDataContract"/>.
        /// </summary>
        /// <param name="json">
        /// Dictionary of JSON values.
        /// </param>
        /// <returns>
        /// An instance of the <see cref="UserQueueDataInstSingDataContract"/> class.
        /// </returns>
        public new static UserQueueDataInstSingDataContract ConvertFromJson(IDictionary<String, Object> json) {
            String typeName;
            Func<IDictionary<String, Object>, UserQueueDataInstSingDataContract> factory;
            typeName = DictionaryExtensions.GetTypeNameOrNull(json);
            // Without a matching registered factory, the plain single-instance class is built.
            if (((typeName != null) 
                        && _SubtypeFactories.TryGetValue(typeName, out factory))) {
                return factory(json);
            }
            return new UserQueueDataInstSingDataContract(json);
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
        public static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, UserQueueDataInstSingDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
            // Registered with the base single-instance type too, so parsing through the base finds
            // it.
            BaseDataInstSingDataContract.RegisterSubtype(typeName, factory);
        }
        
        /// <summary>
        /// Returns a string representation of the UserQueueDataInstSingDataContract class.
        /// </summary>
        /// <returns>
        /// The string representation for the UserQueueDataInstSingDataContract class.
        /// </returns>
        public override String ToString() {
            // Prints the nested value's ToString, or "<not set>" if Val was never assigned.
            return String.Format("[UserQueueDataInstSingDataContract: Val=\'{0}\']", (this._ValHasValue ? Convert.ToString(this._Val) : "<not set>"));
        }
    }
}
