namespace PELMEDEX.ICWS.Configuration
{
    /// <summary>
    /// A data contract for the *ValidationError* type.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class ValidationErrorDataContract : global::PELMEDEX.WebServices.Core.DataContractBase
    {
        private const string _ValidationErrorTypePropertyName = "validationErrorType";
        private const string _PropertyNamePropertyName = "propertyName";
        private const string _PropertyValuePropertyName = "propertyValue";

        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ValidationErrorDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ValidationErrorDataContract>>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationErrorDataContract"/> class.
        /// </summary>
        public ValidationErrorDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationErrorDataContract"/> class.
        /// </summary>
        /// <param name="json">The JSON representation to use to populate the object. This parameter cannot be <c>null</c>.</param>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1809:AvoidExcessiveLocals")]
        protected ValidationErrorDataContract(
            global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {
            // Deserialization here passes JsonBuilderOptions.None, unlike the other two contracts,
            // which pass ThrowIfInvalidCast.
            global::System.Action<global::PELMEDEX.ICWS.Configuration.ValidationErrorTypeDataContract> action0 = null;
            global::System.Action<string> action1 = null;
            global::System.Action<string> action2 = null;

            var jsonDictionary = json;

            string propertyName = _ValidationErrorTypePropertyName;
            if (action0 == null) action0 = v => this.ValidationErrorType = v;
            // The error type arrives as a serialized enum and is mapped by
            // JsonSerializedEnumConverters; the property is a non-nullable enum, so when unset it
            // keeps the enum's default value and only ValidationErrorTypeHasValue tells the two
            // cases apart.
            global::PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<global::PELMEDEX.ICWS.Configuration.ValidationErrorTypeDataContract>(jsonDictionary, propertyName, action0, global::PELMEDEX.ICWS.Configuration.JsonSerializedEnumConverters.ToValidationErrorTypeDataContract, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.None, typeof(ValidationErrorDataContract).Name);

            propertyName = _PropertyNamePropertyName;
            if (action1 == null) action1 = v => this.PropertyName = v;
            global::PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<string>(jsonDictionary, propertyName, action1, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.None, typeof(ValidationErrorDataContract).Name);

            propertyName = _PropertyValuePropertyName;
            if (action2 == null) action2 = v => this.PropertyValue = v;
            // PropertyValue is read as a string regardless of the offending property's own type,
            // so callers get the text form rather than a typed value.
            global::PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<string>(jsonDictionary, propertyName, action2, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.None, typeof(ValidationErrorDataContract).Name);
        }
        
        /// <summary>
        /// Gets the validation error type
        /// </summary>
        public ValidationErrorTypeDataContract ValidationErrorType
        {
            get
            {
                return this._ValidationErrorType;
            }
            // Like every setter in these contracts, this sets the flag on any assignment, so
            // assigning the default enum value still causes validationErrorType to be serialized.
            set
            {
                this._ValidationErrorType = value;
                this._ValidationErrorTypeHasValue = true;
            }
        }
        private bool _ValidationErrorTypeHasValue = false;
        private ValidationErrorTypeDataContract _ValidationErrorType;
        
        /// <summary>
        /// Gets a value indicating whether the ValidationErrorType property has been set.
        /// </summary>
        public bool ValidationErrorTypeHasValue
        {
            get
            {
                return this._ValidationErrorTypeHasValue;
            }
        }
        
        /// <summary>
        /// Gets the name of the property causing the validation error.
        /// </summary>
        public string PropertyName
        {
            get
            {
                return this._PropertyName;
            }
            set
            {
                this._PropertyName = value;
                this._PropertyNameHasValue = true;
            }
        }
        private bool _PropertyNameHasValue = false;
        private string _PropertyName;
        
        /// <summary>
        /// Gets a value indicating whether the PropertyName property has been set.
        /// </summary>
        public bool PropertyNameHasValue
        {
            get
            {
                return this._PropertyNameHasValue;
            }
        }
        
        /// <summary>
        /// Gets the value of the property causing the validation error.
        /// </summary>
        public string PropertyValue
        {
            get
            {
                return this._PropertyValue;
            }
            set
            {
                this._PropertyValue = value;
                this._PropertyValueHasValue = true;
            }
        }
        private bool _PropertyValueHasValue = false;
        private string _PropertyValue;
        
        /// <summary>
        /// Gets a value indicating whether the PropertyValue property has been set.
        /// </summary>
        public bool PropertyValueHasValue
        {
            get
            {
                return this._PropertyValueHasValue;
            }
        }
        
        /// <summary>
        /// Serializes this data contract.
        /// </summary>
        /// <param name="builder">The JSON builder to use to build the JSON object.</param>
        protected override void AddMembers(global::PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Uses the same enum converter family as the constructor, so the member written here
            // is parsed back by ToValidationErrorTypeDataContract on a round trip.
            builder.AddMember<global::PELMEDEX.ICWS.Configuration.ValidationErrorTypeDataContract>(@"validationErrorType", this.ValidationErrorType, this.ValidationErrorTypeHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.None, global::PELMEDEX.ICWS.Configuration.JsonSerializedEnumConverters.Serialize);
            builder.AddMember<string>(@"propertyName", this.PropertyName, this.PropertyNameHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.None, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember<string>(@"propertyValue", this.PropertyValue, this.PropertyValueHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.None, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Parses the specified JSON string and returns the corresponding data contract.
        /// </summary>
        /// <param name="json">The JSON string to be parsed. This parameter cannot be <c>null</c>.</param>
        /// <returns>The corresponding data contract.</returns>
        public static ValidationErrorDataContract CreateFromJson(string json)
        {
            // The root of the JSON text must be an object for ParseObject to succeed.
            return global::PELMEDEX.ICWS.Configuration.ValidationErrorDataContract.ConvertFromJson(global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts the specified JSON to the Data Contract.
        /// </summary>
        /// <param name="json">The JSON object to be converted. This parameter cannot be <c>null</c>.</param>
        /// <returns>The corresponding data contract, created by a registered subtype factory when the JSON names one.</returns>
        public static ValidationErrorDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            // Subtype selection uses the same type-name rule as the other contracts: a null name
            // or an unknown name both yield a plain ValidationErrorDataContract.
            var typeName = global::PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json);
            if (typeName != null)
            {
                global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ValidationErrorDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory(json);
                }
            }
            return new ValidationErrorDataContract(json);
        }
        
        /// <summary>
        /// Registers a factory for the corresponding data contract based on a type name.
        /// </summary>
        /// <param name="typeName">The name of the type to use the specified factory to create.</param>
        /// <param name="factory">The factory method used to create <see cref="ValidationErrorDataContract"/> objects.</param>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ValidationErrorDataContract> factory)
        {
            // A repeated name overwrites the earlier factory, and the last registration wins for
            // all later parses.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a human-readable string representation of this data contract.
        /// </summary>
        /// <returns>Returns a human-readable string representation of this data contract.</returns>
        public override string ToString()
        {
            // An unset field shows as "<not set>" while a field set to null shows as empty quotes,
            // so the output separates the two cases.
            return string.Format("[ValidationErrorDataContract: ValidationErrorType='{0}', PropertyName='{1}', PropertyValue='{2}']", this._ValidationErrorTypeHasValue ? global::System.Convert.ToString(this._ValidationErrorType) : "<not set>", this._PropertyNameHasValue ? global::System.Convert.ToString(this._PropertyName) : "<not set>", this._PropertyValueHasValue ? global::System.Convert.ToString(this._PropertyValue) : "<not set>");
        }
    }
}
