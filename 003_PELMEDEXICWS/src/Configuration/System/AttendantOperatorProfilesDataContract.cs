using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using System.Runtime.Serialization;

namespace PELMEDEX.ICWS.Configuration.System
{
    #region Data model

    /// <summary>
    /// Data contract holding a list of operator profiles under "items"; the list is written only
    /// when it was assigned.
    /// </summary>
    [DataContract(Name = "AttendantOperatorProfilesDataContract", Namespace = IcConstants.ConfigurationSystemNamespace)]
    public class AttendantOperatorProfilesDataContract : DataContractBase
    {
        #region Members

        /// <summary>
        /// The JSON key and the data contract member name share this constant.
        /// </summary>
        private const string _ItemsPropertyName = "items";
        [DataMember(IsRequired = false, EmitDefaultValue = false, Name = _ItemsPropertyName)]
        private List<AttendantOperatorProfileDataContract> _Items;
        /// <summary>
        /// Separates an unassigned list from an assigned null or empty one.
        /// </summary>
        private bool _ItemsHasValue;

        #endregion Members

        #region Constructors

        /// <summary>
        /// Creates a new instance of the <see cref="AttendantOperatorProfilesDataContract"/> class.
        /// </summary>
        public AttendantOperatorProfilesDataContract() : base()
        {
        }

        /// <summary>
		/// Creates a new instance of the <see cref="AttendantOperatorProfilesDataContract"/> class from the specified JSON object.
		/// </summary>
		/// <param name="json">The raw JSON object.</param>
        protected AttendantOperatorProfilesDataContract(IDictionary<string, object> json) : base(json)
        {
            // The property setter marks the list as set. Each element is converted through the
            // operator profile's ConvertFromJson, so its registered subtypes apply.
            json.SetValue(
                _ItemsPropertyName,
                value => { Items = value; },
                value => value.ToList(item => item.ToObject(AttendantOperatorProfileDataContract.ConvertFromJson)),
                default(JsonBuilderOptions),
                "AttendantOperatorProfilesDataContract"
            );
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
		/// Gets or sets the value of <see cref="Items"/> and stores whether the value is set.
		/// </summary>
		public List<AttendantOperatorProfileDataContract> Items
        {
            get { return _Items; }
            // Any assignment, including null, sets the flag, and the flag is never reset.
            set
            {
                _Items = value;
                _ItemsHasValue = true;
            }
        }
        public bool ItemsHasValue { get { return _ItemsHasValue; } }

        #endregion Public Properties

        #region Private Methods

        /// <summary>
        /// Adds the member key-value pairs to the specified <see cref="JsonBuilder" />.
        /// </summary>
        /// <param name="builder">The <see cref="JsonBuilder" />.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written before "items".
            base.AddMembers(builder);

            // The set flag, not a null check, controls whether "items" is emitted; each element is
            // serialized as a data contract.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, default(JsonBuilderOptions), list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeDataContract));

        }

        #endregion Private Methods
        
        #region Factory

        /// <summary>
		/// Main factory method for instantiating an <see cref="AttendantOperatorProfilesDataContract"/> object from the specified JSON string.
		/// </summary>
		/// <param name="json">The JSON string.</param>
        /// <returns>The new instance.</returns>
        public static AttendantOperatorProfilesDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
		/// Converts the specified JSON object into an <see cref="AttendantOperatorProfilesDataContract"/> object.
		/// </summary>
		/// <param name="json">The JSON to convert.</param>
        /// <returns>The new instance.</returns>
        public static AttendantOperatorProfilesDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A registered factory for the $type is preferred; an unknown or missing name falls
            // back to this type.
            Func<IDictionary<string, object>, AttendantOperatorProfilesDataContract> factory;
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            return new AttendantOperatorProfilesDataContract(json);
        }

        /// <summary>
		/// Registers a specific <see cref="AttendantOperatorProfilesDataContract"/> subtype from a $type within a JSON document
		/// </summary>
		/// <param name="typeName">The type name.</param>
        /// <param name="factory">The subtype's factory method.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AttendantOperatorProfilesDataContract> factory)
        {
            // Registering a name again replaces its factory. There is no locking around the static
            // dictionary.
            _SubtypeFactories[typeName] = factory;
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, AttendantOperatorProfilesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AttendantOperatorProfilesDataContract>>();
            
        #endregion Factory

        #region Overrides

        /// <summary>
        /// Returns a <see cref="string" /> that represents this instance for debugging purposes.
        /// </summary>
        /// <returns>
        /// A <see cref="string" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // "<not set>" distinguishes an unassigned list from an assigned null.
            return
                "[AttendantOperatorProfilesDataContract: " +
                    @"Items='" + (_ItemsHasValue ? Convert.ToString(_Items) : "<not set>") + @"'" +
                "]";
        }

        #endregion Overrides

    }
    #endregion Data model
}
