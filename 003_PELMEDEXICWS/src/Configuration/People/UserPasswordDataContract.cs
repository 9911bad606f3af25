namespace PELMEDEX.ICWS.Configuration.People {
    
    
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Diagnostics.CodeAnalysis;
    using PELMEDEX.WebServices.Core;
    
    
    /// <remarks>
    /// The PELMEDEX.ICWS.Configuration.People.UserPasswordDataContract data contract representation.
    /// </remarks>
    /// <summary>
    /// This datacontract is used to change a user's password.
    /// </summary>
    public class UserPasswordDataContract : DataContractBase {
        #region Constants
        
        /// <summary>
        /// The keys are the JSON member names on the wire, so renaming either one breaks both
        /// reading and writing.
        /// </summary>
        private const string _PasswordPropertyName = "password";
        private const string _ForcePropertyName = "force";

        #endregion
        
        #region Private Fields
        
        /// <summary>
        /// Each value is paired with a HasValue flag so that an unset member can be told apart from
        /// one set to null or false.
        /// </summary>
        private string _Password;
        private bool _PasswordHasValue;
        private bool _Force;
        private bool _ForceHasValue;

        #endregion
        
        #region Constructors
        
        public UserPasswordDataContract() {
        }

        /// <summary>
        /// Parses a JSON object dictionary to initialize an instance of UserPasswordDataContract.
        /// </summary>
        protected UserPasswordDataContract(IDictionary<string, object> json) : base(json) {
            // Password is read with JsonBuilderOptions.None and Force with ThrowOnMismatch, so the
            // two members may react differently to a value of the wrong JSON type.
            json.SetValue(_PasswordPropertyName, v => Password = v, v => JsonConverters.ToString(v), JsonBuilderOptions.None, "UserPasswordDataContract");
            json.SetValue(_ForcePropertyName, v => Force = v, v => JsonConverters.ToBoolean(v), JsonBuilderOptions.ThrowOnMismatch, "UserPasswordDataContract");
        }
        
        #endregion
        
        #region Public Properties
        
        /// <summary>
        /// Gets or sets <see cref="UserPasswordDataContract.Password"/> and sets <see cref="UserPasswordDataContract.PasswordHasValue"/> to true.
        /// The user's new plaintext password.
        /// </summary>
        public string Password {
            get {
                return _Password;
            }
            set {
                // The setter always marks the value as present, even when it is assigned null, so
                // a null password is still written out.
                _Password = value;
                _PasswordHasValue = true;
            }
        }
        
        /// <summary>
        /// Returns true if <see cref="UserPasswordDataContract.Password"/> value has been set.
        /// </summary>
        public bool PasswordHasValue {
            get {
                return _PasswordHasValue;
            }
        }

        /// <summary>
        /// Gets or sets <see cref="UserPasswordDataContract.Force"/> and sets <see cref="UserPasswordDataContract.ForceHasValue"/> to true.
        /// Can the password of a user be forcibly changed?
        /// </summary>
        public bool Force {
            get {
                return _Force;
            }
            set {
                // Assigning false still counts as set, so "force": false is emitted rather than
                // left out.
                _Force = value;
                _ForceHasValue = true;
            }
        }
        
        /// <summary>
        /// Returns true if <see cref="UserPasswordDataContract.Force"/> value has been set.
        /// </summary>
        public bool ForceHasValue {
            get {
                return _ForceHasValue;
            }
        }
        
        #endregion
        
        #region Protected Methods

        /// <summary>
        /// Adds the contents of this instance to the JsonBuilder.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            // Members whose flag is false are passed with that flag, which lets the builder leave
            // out fields the caller never touched.
            builder.AddMember(_PasswordPropertyName, _Password, _PasswordHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_ForcePropertyName, _Force, _ForceHasValue, JsonBuilderOptions.ThrowOnMismatch, JsonBuilder.SerializeBoolean);
        }

        #endregion
		
		#region Statics
		
		/// <summary>
        /// Initialize an instance of UserPasswordDataContract from a JSON string.
        /// </summary>
        public static UserPasswordDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Initialize an instance of UserPasswordDataContract from a JSON dictionary.
        /// </summary>
        public static UserPasswordDataContract ConvertFromJson(IDictionary<string, object> json) {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, UserPasswordDataContract> factory;
            // A registered subtype factory takes precedence over this class, but only when the
            // JSON carries a type name that matches a registration.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }
            return new UserPasswordDataContract(json);
        }

		static readonly Dictionary<string, Func<IDictionary<string, object>, UserPasswordDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, UserPasswordDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UserPasswordDataContract> factory) {
			// Registering a type name that is already present replaces the earlier factory rather
			// than throwing.
			_SubtypeFactories[typeName] = factory;
        }

		#endregion
		
		#region Public Methods
		
		/// <summary>
        /// Returns a human readable string representation of UserPasswordDataContract.
        /// </summary>
        public override string ToString() {
            // Only whether the password has been set goes into this string, never its text.
            return String.Format("[UserPasswordDataContract: Password='{0}', Force='{1}']", _PasswordHasValue ? "<set>" : "<not set>", _ForceHasValue ? Convert.ToString(_Force) : "<not set>");
        }

        #endregion
    }
}
