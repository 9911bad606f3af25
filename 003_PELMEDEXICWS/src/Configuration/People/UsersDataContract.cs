namespace PELMEDEX.ICWS.Configuration.People {
    
    
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Diagnostics.CodeAnalysis;
    using PELMEDEX.WebServices.Core;
    
    
    /// <remarks>
    /// The PELMEDEX.ICWS.Configuration.People.UsersDataContract data contract representation.
    /// </remarks>
    /// <summary>
    /// DataContract represting list of users.
    /// </summary>
    public class UsersDataContract : DataContractBase {
        #region Constants
        
        private const string _ItemsPropertyName = "items";

        #endregion
        
        #region Private Fields
        
        /// <summary>
        /// A null list and an empty list are different states here. Assigning either one sets the
        /// flag, so each is sent.
        /// </summary>
        private List<UserDataContract> _Items;
        private bool _ItemsHasValue;

        #endregion
        
        #region Constructors
        
        public UsersDataContract() {
        }

        /// <summary>
        /// Parses a JSON object dictionary to initialize an instance of UsersDataContract.
        /// </summary>
        protected UsersDataContract(IDictionary<string, object> json) : base(json) {
            // Each element is built through UserDataContract.ConvertFromJson, so subtypes
            // registered on that class are honoured inside the list.
            json.SetValue(_ItemsPropertyName, v => Items = v, v => JsonConverters.ToList(v, o => JsonConverters.ToObject(o, UserDataContract.ConvertFromJson)), JsonBuilderOptions.None, "UsersDataContract");
        }
        
        #endregion
        
        #region Public Properties
        
        /// <summary>
        /// Gets or sets <see cref="UsersDataContract.Items"/> and sets <see cref="UsersDataContract.ItemsHasValue"/> to true.
        /// A list of users.
        /// </summary>
        public List<UserDataContract> Items {
            get {
                return _Items;
            }
            set {
                // The list is stored by reference, so later changes made by the caller show up
                // when it is serialized.
                _Items = value;
                _ItemsHasValue = true;
            }
        }
        
        /// <summary>
        /// Returns true if <see cref="UsersDataContract.Items"/> value has been set.
        /// </summary>
        public bool ItemsHasValue {
            get {
                return _ItemsHasValue;
            }
        }
        
        #endregion
        
        #region Protected Methods

        /// <summary>
        /// Adds the contents of this instance to the JsonBuilder.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            // Elements are written through SerializeDataContract, which keeps each user's own
            // members and HasValue rules.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, list => JsonBuilder.SerializeList(list, item => JsonBuilder.SerializeDataContract(item)));
        }

        #endregion
		
		#region Statics
		
		/// <summary>
        /// Initialize an instance of UsersDataContract from a JSON string.
        /// </summary>
        public static UsersDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Initialize an instance of UsersDataContract from a JSON dictionary.
        /// </summary>
        public static UsersDataContract ConvertFromJson(IDictionary<string, object> json) {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, UsersDataContract> factory;
            // When the type name is missing or unregistered, a plain UsersDataContract is built
            // from the same dictionary.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }
            return new UsersDataContract(json);
        }

		static readonly Dictionary<string, Func<IDictionary<string, object>, UsersDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, UsersDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UsersDataContract> factory) {
			// A later registration under the same name overwrites the earlier one.
			_SubtypeFactories[typeName] = factory;
        }

		#endregion
		
		#region Public Methods
		
		/// <summary>
        /// Returns a human readable string representation of UsersDataContract.
        /// </summary>
        public override string ToString() {
            // Convert.ToString on a List gives its type name rather than the users it holds.
            return String.Format("[UsersDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }

        #endregion
    }
}
