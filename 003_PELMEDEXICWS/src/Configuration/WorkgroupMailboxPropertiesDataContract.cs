namespace PELMEDEX.ICWS.Configuration
{
    /// <summary>
    /// A data contract for the *WorkgroupMailboxProperties* type.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class WorkgroupMailboxPropertiesDataContract : global::PELMEDEX.WebServices.Core.DataContractBase
    {
        private const string _DisplayNamePropertyName = "displayName";
        private const string _EmailAddressPropertyName = "emailAddress";
        private const string _TypePropertyName = "type";

        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, WorkgroupMailboxPropertiesDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, WorkgroupMailboxPropertiesDataContract>>();

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkgroupMailboxPropertiesDataContract"/> class.
        /// </summary>
        public WorkgroupMailboxPropertiesDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkgroupMailboxPropertiesDataContract"/> class.
        /// </summary>
        /// <param name="json">The JSON representation to use to populate the object. This parameter cannot be <c>null</c>.</param>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1809:AvoidExcessiveLocals")]
        protected WorkgroupMailboxPropertiesDataContract(
            global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {
            // These setter delegates run only for keys present in the JSON, so a missing key
            // leaves its HasValue flag false.
            global::System.Action<string> action0 = null;
            global::System.Action<string> action1 = null;
            global::System.Action<global::System.Nullable<global::PELMEDEX.ICWS.Configuration.MailboxTypeDataContract>> action2 = null;

            var jsonDictionary = json;

            string propertyName = _DisplayNamePropertyName;
            if (action0 == null) action0 = v => this.DisplayName = v;
            // ThrowIfInvalidCast makes a non-string displayName fail construction of the whole
            // object rather than being dropped.
            global::PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<string>(jsonDictionary, propertyName, action0, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.ThrowIfInvalidCast, typeof(WorkgroupMailboxPropertiesDataContract).Name);

            propertyName = _EmailAddressPropertyName;
            if (action1 == null) action1 = v => this.EmailAddress = v;
            global::PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<string>(jsonDictionary, propertyName, action1, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.ThrowIfInvalidCast, typeof(WorkgroupMailboxPropertiesDataContract).Name);

            propertyName = _TypePropertyName;
            if (action2 == null) action2 = v => this.Type = v;
            // Type is nullable, so a JSON null can be stored as a set property with no value,
            // distinct from an absent key, which leaves TypeHasValue false.
            global::PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<global::System.Nullable<global::PELMEDEX.ICWS.Configuration.MailboxTypeDataContract>>(jsonDictionary, propertyName, action2, o0 => global::PELMEDEX.WebServices.Core.JsonConverters.ToNullable<global::PELMEDEX.ICWS.Configuration.MailboxTypeDataContract>(o0, global::PELMEDEX.ICWS.Configuration.JsonSerializedEnumConverters.ToMailboxTypeDataContract), global::PELMEDEX.WebServices.Core.JsonBuilderOptions.ThrowIfInvalidCast, typeof(WorkgroupMailboxPropertiesDataContract).Name);
        }
        
        /// <summary>
        /// Gets the display name of the workgroup.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return this._DisplayName;
            }
            set
            {
                this._DisplayName = value;
                this._DisplayNameHasValue = true;
            }
        }
        private bool _DisplayNameHasValue = false;
        private string _DisplayName;
        
        /// <summary>
        /// Gets a value indicating whether the DisplayName property has been set.
        /// </summary>
        public bool DisplayNameHasValue
        {
            get
            {
                return this._DisplayNameHasValue;
            }
        }
        
        /// <summary>
        /// Gets the email address of the workgroup.
        /// </summary>
        public string EmailAddress
        {
            get
            {
                return this._EmailAddress;
            }
            set
            {
                this._EmailAddress = value;
                this._EmailAddressHasValue = true;
            }
        }
        private bool _EmailAddressHasValue = false;
        private string _EmailAddress;
        
        /// <summary>
        /// Gets a value indicating whether the EmailAddress property has been set.
        /// </summary>
        public bool EmailAddressHasValue
        {
            get
            {
                return this._EmailAddressHasValue;
            }
        }
        
        /// <summary>
        /// Gets the type of mailbox.
        /// </summary>
        public global::System.Nullable<global::PELMEDEX.ICWS.Configuration.MailboxTypeDataContract> Type
        {
            get
            {
                return this._Type;
            }
            // Assigning null still sets TypeHasValue, so the key is then written to the output
            // rather than omitted.
            set
            {
                this._Type = value;
                this._TypeHasValue = true;
            }
        }
        private bool _TypeHasValue = false;
        private global::System.Nullable<global::PELMEDEX.ICWS.Configuration.MailboxTypeDataContract> _Type;
        
        /// <summary>
        /// Gets a value indicating whether the Type property has been set.
        /// </summary>
        public bool TypeHasValue
        {
            get
            {
                return this._TypeHasValue;
            }
        }
        
        /// <summary>
        /// Serializes this data contract.
        /// </summary>
        /// <param name="builder">The JSON builder to use to build the JSON object.</param>
        protected override void AddMembers(global::PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember<string>(@"displayName", this.DisplayName, this.DisplayNameHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.ThrowIfInvalidCast, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember<string>(@"emailAddress", this.EmailAddress, this.EmailAddressHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.ThrowIfInvalidCast, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            // The same Serialize overload family as ValidationErrorDataContract handles the
            // nullable enum here.
            builder.AddMember<global::System.Nullable<global::PELMEDEX.ICWS.Configuration.MailboxTypeDataContract>>(@"type", this.Type, this.TypeHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.ThrowIfInvalidCast, global::PELMEDEX.ICWS.Configuration.JsonSerializedEnumConverters.Serialize);
        }

        /// <summary>
        /// Parses the specified JSON string and returns the corresponding data contract.
        /// </summary>
        /// <param name="json">The JSON string to be parsed. This parameter cannot be <c>null</c>.</param>
        /// <returns>The corresponding data contract.</returns>
        public static WorkgroupMailboxPropertiesDataContract CreateFromJson(string json)
        {
            // The JSON root must be an object; any other root value throws in ParseObject.
            return global::PELMEDEX.ICWS.Configuration.WorkgroupMailboxPropertiesDataContract.ConvertFromJson(global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts the specified JSON to the Data Contract.
        /// </summary>
        /// <param name="json">The JSON object to be converted. This parameter cannot be <c>null</c>.</param>
        /// <returns>The corresponding data contract, created by a registered subtype factory when the JSON names one.</returns>
        public static WorkgroupMailboxPropertiesDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            // A registered factory for the named type takes precedence; without one, only the
            // three fields known here are kept.
            var typeName = global::PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json);
            if (typeName != null)
            {
                global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, WorkgroupMailboxPropertiesDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory(json);
                }
            }
            return new WorkgroupMailboxPropertiesDataContract(json);
        }
        
        /// <summary>
        /// Registers a factory for the corresponding data contract based on a type name.
        /// </summary>
        /// <param name="typeName">The name of the type to use the specified factory to create.</param>
        /// <param name="factory">The factory method used to create <see cref="WorkgroupMailboxPropertiesDataContract"/> objects.</param>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, WorkgroupMailboxPropertiesDataContract> factory)
        {
            // Registration replaces any factory already held under the same name.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a human-readable string representation of this data contract.
        /// </summary>
        /// <returns>Returns a human-readable string representation of this data contract.</returns>
        public override string ToString()
        {
            // For the nullable Type, a value set to null formats as empty quotes and an unset one
            // as "<not set>".
            return string.Format("[WorkgroupMailboxPropertiesDataContract: DisplayName='{0}', EmailAddress='{1}', Type='{2}']", this._DisplayNameHasValue ? global::System.Convert.ToString(this._DisplayName) : "<not set>", this._EmailAddressHasValue ? global::System.Convert.ToString(this._EmailAddress) : "<not set>", this._TypeHasValue ? global::System.Convert.ToString(this._Type) : "<not set>");
        }
    }
}
