namespace PELMEDEX.ICWS.Configuration.People {
    
    
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Diagnostics.CodeAnalysis;
    using PELMEDEX.ICWS.Messaging;
    using PELMEDEX.WebServices.Core;
    
    
    /// <remarks>
    /// The PELMEDEX.ICWS.Configuration.People.UsersMessageDataContract data contract representation.
    /// </remarks>
    /// <summary>
    /// A message representing the added, changed, and removed user objects when the requested
    /// user data changes.
    /// </summary>
    public class UsersMessageDataContract : MultipleSubscriptionMessageDataContract {
        #region Constants
        
        private const string _AddedPropertyName = "added";
        private const string _ChangedPropertyName = "changed";
        private const string _RemovedPropertyName = "removed";

        #endregion
        
        #region Private Fields
        
        /// <summary>
        /// Added and Changed hold full user objects, while Removed holds only id strings.
        /// </summary>
        private List<UserDataContract> _Added;
        private bool _AddedHasValue;
        private List<UserDataContract> _Changed;
        private bool _ChangedHasValue;
        private List<string> _Removed;
        private bool _RemovedHasValue;

        #endregion
        
        #region Constructors
        
        public UsersMessageDataContract() {
            // Instances built in code carry this fixed type name, which ConvertFromJson can read
            // back to choose a factory. Changing it breaks matching against registered subtypes.
            __TypeValue = "urn:pelmedex.com:configuration.people:usersMessage";
        }

        /// <summary>
        /// Parses a JSON object dictionary to initialize an instance of UsersMessageDataContract.
        /// </summary>
        protected UsersMessageDataContract(IDictionary<string, object> json) : base(json) {
            // All three lists use ThrowOnMismatch, which is stricter than the None option used by
            // UsersDataContract.
            json.SetValue(_AddedPropertyName, v => Added = v, v => JsonConverters.ToList(v, o => JsonConverters.ToObject(o, UserDataContract.ConvertFromJson)), JsonBuilderOptions.ThrowOnMismatch, "UsersMessageDataContract");
            json.SetValue(_ChangedPropertyName, v => Changed = v, v => JsonConverters.ToList(v, o => JsonConverters.ToObject(o, UserDataContract.ConvertFromJson)), JsonBuilderOptions.ThrowOnMismatch, "UsersMessageDataContract");
            // Removed entries are converted to strings, not parsed as user objects.
            json.SetValue(_RemovedPropertyName, v => Removed = v, v => JsonConverters.ToList(v, o => JsonConverters.ToString(o)), JsonBuilderOptions.ThrowOnMismatch, "UsersMessageDataContract");
        }
        
        #endregion
        
        #region Public Properties
        
        /// <summary>
        /// Gets or sets <see cref="UsersMessageDataContract.Added"/> and sets <see cref="UsersMessageDataContract.AddedHasValue"/> to true.
        /// A list of users that have been added.
        /// </summary>
        public List<UserDataContract> Added {
            get {
                return _Added;
            }
            set {
                // Setting a list to null still marks it as present.
                _Added = value;
                _AddedHasValue = true;
            }
        }
        
        /// <summary>
        /// Returns true if <see cref="UsersMessageDataContract.Added"/> value has been set.
        /// </summary>
        public bool AddedHasValue {
            get {
                return _AddedHasValue;
            }
        }

        /// <summary>
        /// Gets or sets <see cref="UsersMessageDataContract.Changed"/> and sets <see cref="UsersMessageDataContract.ChangedHasValue"/> to true.
        /// A list of users that have been changed.
        /// </summary>
        public List<UserDataContract> Changed {
            get {
                return _Changed;
            }
            set {
                _Changed = value;
                _ChangedHasValue = true;
            }
        }
        
        /// <summary>
        /// Returns true if <see cref="UsersMessageDataContract.Changed"/> value has been set.
        /// </summary>
        public bool ChangedHasValue {
            get {
                return _ChangedHasValue;
            }
        }

        /// <summary>
        /// Gets or sets <see cref="UsersMessageDataContract.Removed"/> and sets <see cref="UsersMessageDataContract.RemovedHasValue"/> to true.
        /// A list of UserIds that have been removed
        /// </summary>
        public List<string> Removed {
            get {
                return _Removed;
            }
            set {
                // Assigning Removed marks it present even when the list is empty, so an empty
                // "removed" array is sent rather than left out.
                _Removed = value;
                _RemovedHasValue = true;
            }
        }
        
        /// <summary>
        /// Returns true if <see cref="UsersMessageDataContract.Removed"/> value has been set.
        /// </summary>
        public bool RemovedHasValue {
            get {
                return _RemovedHasValue;
            }
        }
        
        #endregion
        
        #region Protected Methods

        /// <summary>
        /// Adds the contents of this instance to the JsonBuilder.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            // The base members are written first, followed by added, changed and removed in that
            // order.
            builder.AddMember(_AddedPropertyName, _Added, _AddedHasValue, JsonBuilderOptions.ThrowOnMismatch, list => JsonBuilder.SerializeList(list, item => JsonBuilder.SerializeDataContract(item)));
            builder.AddMember(_ChangedPropertyName, _Changed, _ChangedHasValue, JsonBuilderOptions.ThrowOnMismatch, list => JsonBuilder.SerializeList(list, item => JsonBuilder.SerializeDataContract(item)));
            builder.AddMember(_RemovedPropertyName, _Removed, _RemovedHasValue, JsonBuilderOptions.ThrowOnMismatch, list => JsonBuilder.SerializeList(list, item => JsonBuilder.SerializeString(item)));
        }

        #endregion
		
		#region Statics
		
		/// <summary>
        /// Initialize an instance of UsersMessageDataContract from a JSON string.
        /// </summary>
        public static UsersMessageDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Initialize an instance of UsersMessageDataContract from a JSON dictionary.
        /// </summary>
        public static UsersMessageDataContract ConvertFromJson(IDictionary<string, object> json) {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, UsersMessageDataContract> factory;
            // The subtype lookup runs only when the JSON names a type that has been registered
            // here. Otherwise the base message type is built.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }
            return new UsersMessageDataContract(json);
        }

		static readonly Dictionary<string, Func<IDictionary<string, object>, UsersMessageDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, UsersMessageDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UsersMessageDataContract> factory) {
			_SubtypeFactories[typeName] = factory;
			// The factory is also registered with the base message class, so a message parsed
			// through MultipleSubscriptionMessageDataContract can reach this subtype as well. If
			// this call is dropped, that path loses the subtype.
			MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
        }

		#endregion
		
		#region Public Methods
		
		/// <summary>
        /// Returns a human readable string representation of UsersMessageDataContract.
        /// </summary>
        public override string ToString() {
            // The lists appear only as their type names, not as their contents.
            return String.Format("[UsersMessageDataContract: Added='{0}', Changed='{1}', Removed='{2}']", _AddedHasValue ? Convert.ToString(_Added) : "<not set>", _ChangedHasValue ? Convert.ToString(_Changed) : "<not set>", _RemovedHasValue ? Convert.ToString(_Removed) : "<not set>");
        }

        #endregion
    }
}
