using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using System.Runtime.Serialization;

namespace PELMEDEX.ICWS.Configuration.System
{
    #region Data model

    /// <summary>
    /// Data contract holding a list of outbound profiles under "items"; the list is emitted only
    /// when it was assigned.
    /// </summary>
    [DataContract(Name = "AttendantOutboundProfilesDataContract", Namespace = IcConstants.ConfigurationSystemNamespace)]
    public class AttendantOutboundProfilesDataContract : DataContractBase
    {
        #region Members

        /// <summary>
        /// The JSON key and the data contract member name share this constant.
        /// </summary>
        private const string _ItemsPropertyName = "items";
        [DataMember(IsRequired = false, EmitDefaultValue = false, Name = _ItemsPropertyName)]
        private List<AttendantOutboundProfileDataContract> _Items;
        /// <summary>
        /// Separates an unassigned list from an assigned null or empty one.
        /// </summary>
        private bool _ItemsHasValue;

        #endregion Members

        #region Constructors

        /// <summary>
        /// Creates a new instance of the <see cref="AttendantOutboundProfilesDataContract"/> class.
        /// </summary>
        public AttendantOutboundProfilesDataContract() : base()
        {
        }

        /// <summary>
		/// Creates a new instance of the <see cref="AttendantOutboundProfilesDataContract"/> class from the specified JSON object.
		/// </summary>
		/// <param name="json">The raw JSON object.</param>
        protected AttendantOutboundProfilesDataContract(IDictionary<string, object> json) : base(json)
        {
            // Assigning through the property marks the list as set. Each element goes through the
            // outbound profile's ConvertFromJson, so element subtypes are honoured.
            json.SetValue(
                _ItemsPropertyName,
                value => { Items = value; },
                value => value.ToList(item => item.ToObject(AttendantOutboundProfileDataContract.ConvertFromJson)),
                default(JsonBuilderOptions),
                "AttendantOutboundProfilesDataContract"
            );
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
		/// Gets or sets the value of <see cref="Items"/> and stores whether the value is set.
		/// </summary>
		public List<AttendantOutboundProfileDataContract> Items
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

            // Emission follows the set flag rather than a null check; elements are serialized as
            // data contracts.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, default(JsonBuilderOptions), list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeDataContract));

        }

        #endregion Private Methods
        
        #region Factory

        /// <summary>
		/// Main factory method for instantiating an <see cref="AttendantOutboundProfilesDataContract"/> object from the specified JSON string.
		/// </summary>
		/// <param name="json">The JSON string.</param>
        /// <returns>The new instance.</returns>
        public static AttendantOutboundProfilesDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
		/// Converts the specified JSON object into an <see cref="AttendantOutboundProfilesDataContract"/> object.
		/// </summary>
		/// <param name="json">The JSON to convert.</param>
        /// <returns>The new instance.</returns>
        public static AttendantOutboundProfilesDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A registered factory for the $type takes precedence; an unknown name falls back to
            // this type.
            Func<IDictionary<string, object>, AttendantOutboundProfilesDataContract> factory;
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            return new AttendantOutboundProfilesDataContract(json);
        }

        /// <summary>
		/// Registers a specific <see cref="AttendantOutboundProfilesDataContract"/> subtype from a $type within a JSON document
		/// </summary>
		/// <param name="typeName">The type name.</param>
        /// <param name="factory">The subtype's factory method.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AttendantOutboundProfilesDataContract> factory)
        {
            // Re-registering a name replaces its factory. There is no locking, so register before
            // concurrent use.
            _SubtypeFactories[typeName] = factory;
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, AttendantOutboundProfilesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AttendantOutboundProfilesDataContract>>();
            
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
                "[AttendantOutboundProfilesDataContract: " +
                    @"Items='" + (_ItemsHasValue ? Convert.ToString(_Items) : "<not set>") + @"'" +
                "]";
        }

        #endregion Overrides

    }
    #endregion Data model
}
