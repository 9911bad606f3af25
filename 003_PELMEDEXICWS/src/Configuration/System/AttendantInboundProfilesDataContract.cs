using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using System.Runtime.Serialization;

namespace PELMEDEX.ICWS.Configuration.System
{
    #region Data model

    /// <summary>
    /// Data contract holding a list of inbound profiles under "items"; the list is emitted only
    /// when it was assigned.
    /// </summary>
    [DataContract(Name = "AttendantInboundProfilesDataContract", Namespace = IcConstants.ConfigurationSystemNamespace)]
    public class AttendantInboundProfilesDataContract : DataContractBase
    {
        #region Members

        /// <summary>
        /// The JSON key and the data contract member name share this constant.
        /// </summary>
        private const string _ItemsPropertyName = "items";
        [DataMember(IsRequired = false, EmitDefaultValue = false, Name = _ItemsPropertyName)]
        private List<AttendantInboundProfileDataContract> _Items;
        /// <summary>
        /// Separates an unassigned list from one assigned null or empty.
        /// </summary>
        private bool _ItemsHasValue;

        #endregion Members

        #region Constructors

        /// <summary>
        /// Creates a new instance of the <see cref="AttendantInboundProfilesDataContract"/> class.
        /// </summary>
        public AttendantInboundProfilesDataContract() : base()
        {
        }

        /// <summary>
		/// Creates a new instance of the <see cref="AttendantInboundProfilesDataContract"/> class from the specified JSON object.
		/// </summary>
		/// <param name="json">The raw JSON object.</param>
        protected AttendantInboundProfilesDataContract(IDictionary<string, object> json) : base(json)
        {
            // Setting through the property marks the list as set. Each element is converted
            // through the inbound profile's ConvertFromJson, so element subtypes registered there
            // are created.
            json.SetValue(
                _ItemsPropertyName,
                value => { Items = value; },
                value => value.ToList(item => item.ToObject(AttendantInboundProfileDataContract.ConvertFromJson)),
                default(JsonBuilderOptions),
                "AttendantInboundProfilesDataContract"
            );
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
		/// Gets or sets the value of <see cref="Items"/> and stores whether the value is set.
		/// </summary>
		public List<AttendantInboundProfileDataContract> Items
        {
            get { return _Items; }
            // Any assignment, including null, sets the flag permanently.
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

            // Emission depends on the set flag and not on whether the list is null; elements are
            // serialized as data contracts.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, default(JsonBuilderOptions), list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeDataContract));

        }

        #endregion Private Methods
        
        #region Factory

        /// <summary>
		/// Main factory method for instantiating an <see cref="AttendantInboundProfilesDataContract"/> object from the specified JSON string.
		/// </summary>
		/// <param name="json">The JSON string.</param>
        /// <returns>The new instance.</returns>
        public static AttendantInboundProfilesDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
		/// Converts the specified JSON object into an <see cref="AttendantInboundProfilesDataContract"/> object.
		/// </summary>
		/// <param name="json">The JSON to convert.</param>
        /// <returns>The new instance.</returns>
        public static AttendantInboundProfilesDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A registered factory for the $type takes precedence; an unknown name falls back to
            // this type.
            Func<IDictionary<string, object>, AttendantInboundProfilesDataContract> factory;
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            return new AttendantInboundProfilesDataContract(json);
        }

        /// <summary>
		/// Registers a specific <see cref="AttendantInboundProfilesDataContract"/> subtype from a $type within a JSON document
		/// </summary>
		/// <param name="typeName">The type name.</param>
        /// <param name="factory">The subtype's factory method.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AttendantInboundProfilesDataContract> factory)
        {
            // Re-registering a name replaces its factory. There is no locking, so register
            // subtypes before parsing runs concurrently.
            _SubtypeFactories[typeName] = factory;
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, AttendantInboundProfilesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AttendantInboundProfilesDataContract>>();
            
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
            // "<not set>" marks an unassigned list, as distinct from an assigned null.
            return
                "[AttendantInboundProfilesDataContract: " +
                    @"Items='" + (_ItemsHasValue ? Convert.ToString(_Items) : "<not set>") + @"'" +
                "]";
        }

        #endregion Overrides

    }
    #endregion Data model
}
