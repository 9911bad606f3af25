using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using System.Runtime.Serialization;

namespace PELMEDEX.ICWS.Configuration.System
{
    #region Data model

    /// <summary>
    /// Data contract for an inbound profile that carries a single configuration id under
    /// "configurationId".
    /// </summary>
    [DataContract(Name = "AttendantInboundProfileDataContract", Namespace = IcConstants.ConfigurationSystemNamespace)]
    public class AttendantInboundProfileDataContract : DataContractBase
    {
        #region Members

        private const string _ConfigurationIdPropertyName = "configurationId";
        /// <summary>
        /// The JSON key and the data contract member name share this constant.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false, Name = _ConfigurationIdPropertyName)]
        private ConfigurationIdDataContract _ConfigurationId;
        /// <summary>
        /// Distinguishes a configuration id that was never assigned from one explicitly set to
        /// null.
        /// </summary>
        private bool _ConfigurationIdHasValue;

        #endregion Members

        #region Constructors

        /// <summary>
        /// Creates a new instance of the <see cref="AttendantInboundProfileDataContract"/> class.
        /// </summary>
        public AttendantInboundProfileDataContract() : base()
        {
        }

        /// <summary>
		/// Creates a new instance of the <see cref="AttendantInboundProfileDataContract"/> class from the specified JSON object.
		/// </summary>
		/// <param name="json">The raw JSON object.</param>
        protected AttendantInboundProfileDataContract(IDictionary<string, object> json) : base(json)
        {
            // The nested object is built through ConfigurationIdDataContract.ConvertFromJson, so
            // its registered subtypes apply. ExplicitNullOrEmptyList is passed here and in
            // AddMembers so that reading and writing treat an explicit null the same way.
            json.SetValue(
                _ConfigurationIdPropertyName,
                value => { ConfigurationId = value; },
                value => value.ToObject(ConfigurationIdDataContract.ConvertFromJson),
                JsonBuilderOptions.ExplicitNullOrEmptyList,
                "AttendantInboundProfileDataContract"
            );
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
		/// Gets or sets the value of <see cref="ConfigurationId"/> and stores whether the value is set.
		/// </summary>
		public ConfigurationIdDataContract ConfigurationId
        {
            get { return _ConfigurationId; }
            // Assigning null still marks the value as set.
            set
            {
                _ConfigurationId = value;
                _ConfigurationIdHasValue = true;
            }
        }
        public bool ConfigurationIdHasValue { get { return _ConfigurationIdHasValue; } }

        #endregion Public Properties

        #region Private Methods

        /// <summary>
        /// Adds the member key-value pairs to the specified <see cref="JsonBuilder" />.
        /// </summary>
        /// <param name="builder">The <see cref="JsonBuilder" />.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written before this type's own members.
            base.AddMembers(builder);

            // The options must match those used in the JSON constructor, or a value read back in
            // would be written out differently.
            builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.ExplicitNullOrEmptyList, JsonBuilder.SerializeDataContract);

        }

        #endregion Private Methods
        
        #region Factory

        /// <summary>
		/// Main factory method for instantiating an <see cref="AttendantInboundProfileDataContract"/> object from the specified JSON string.
		/// </summary>
		/// <param name="json">The JSON string.</param>
        /// <returns>The new instance.</returns>
        public static AttendantInboundProfileDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
		/// Converts the specified JSON object into an <see cref="AttendantInboundProfileDataContract"/> object.
		/// </summary>
		/// <param name="json">The JSON to convert.</param>
        /// <returns>The new instance.</returns>
        public static AttendantInboundProfileDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A registered factory for the document's $type is used first; an unknown or missing
            // type name falls back to this type.
            Func<IDictionary<string, object>, AttendantInboundProfileDataContract> factory;
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            return new AttendantInboundProfileDataContract(json);
        }

        /// <summary>
		/// Registers a specific <see cref="AttendantInboundProfileDataContract"/> subtype from a $type within a JSON document
		/// </summary>
		/// <param name="typeName">The type name.</param>
        /// <param name="factory">The subtype's factory method.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AttendantInboundProfileDataContract> factory)
        {
            // A later registration under the same name overwrites the earlier one. The static
            // dictionary has no locking.
            _SubtypeFactories[typeName] = factory;
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, AttendantInboundProfileDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AttendantInboundProfileDataContract>>();
            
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
            // An unassigned value prints as "<not set>", while an assigned null prints as empty.
            return
                "[AttendantInboundProfileDataContract: " +
                    @"ConfigurationId='" + (_ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>") + @"'" +
                "]";
        }

        #endregion Overrides

    }
    #endregion Data model
}
