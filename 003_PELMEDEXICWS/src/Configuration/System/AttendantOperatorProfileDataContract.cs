using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using System.Runtime.Serialization;

namespace PELMEDEX.ICWS.Configuration.System
{
    #region Data model

    /// <summary>
    /// Data contract for an operator profile that carries a single configuration id under
    /// "configurationId".
    /// </summary>
    [DataContract(Name = "AttendantOperatorProfileDataContract", Namespace = IcConstants.ConfigurationSystemNamespace)]
    public class AttendantOperatorProfileDataContract : DataContractBase
    {
        #region Members

        /// <summary>
        /// The JSON key and the data contract member name share this constant.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";
        [DataMember(IsRequired = false, EmitDefaultValue = false, Name = _ConfigurationIdPropertyName)]
        private ConfigurationIdDataContract _ConfigurationId;
        /// <summary>
        /// Distinguishes an unassigned configuration id from one explicitly set to null.
        /// </summary>
        private bool _ConfigurationIdHasValue;

        #endregion Members

        #region Constructors

        /// <summary>
        /// Creates a new instance of the <see cref="AttendantOperatorProfileDataContract"/> class.
        /// </summary>
        public AttendantOperatorProfileDataContract() : base()
        {
        }

        /// <summary>
		/// Creates a new instance of the <see cref="AttendantOperatorProfileDataContract"/> class from the specified JSON object.
		/// </summary>
		/// <param name="json">The raw JSON object.</param>
        protected AttendantOperatorProfileDataContract(IDictionary<string, object> json) : base(json)
        {
            // The nested id is converted through ConfigurationIdDataContract.ConvertFromJson, so
            // registered subtypes are honoured. ExplicitNullOrEmptyList matches the option used in
            // AddMembers, so explicit nulls survive a round trip consistently.
            json.SetValue(
                _ConfigurationIdPropertyName,
                value => { ConfigurationId = value; },
                value => value.ToObject(ConfigurationIdDataContract.ConvertFromJson),
                JsonBuilderOptions.ExplicitNullOrEmptyList,
                "AttendantOperatorProfileDataContract"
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
            // Assigning null still counts as set.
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

            // Keep these options identical to the constructor's, or read and write handling of
            // null diverges.
            builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.ExplicitNullOrEmptyList, JsonBuilder.SerializeDataContract);

        }

        #endregion Private Methods
        
        #region Factory

        /// <summary>
		/// Main factory method for instantiating an <see cref="AttendantOperatorProfileDataContract"/> object from the specified JSON string.
		/// </summary>
		/// <param name="json">The JSON string.</param>
        /// <returns>The new instance.</returns>
        public static AttendantOperatorProfileDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
		/// Converts the specified JSON object into an <see cref="AttendantOperatorProfileDataContract"/> object.
		/// </summary>
		/// <param name="json">The JSON to convert.</param>
        /// <returns>The new instance.</returns>
        public static AttendantOperatorProfileDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // The document's $type selects a registered factory when present; otherwise this type
            // is built.
            Func<IDictionary<string, object>, AttendantOperatorProfileDataContract> factory;
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            return new AttendantOperatorProfileDataContract(json);
        }

        /// <summary>
		/// Registers a specific <see cref="AttendantOperatorProfileDataContract"/> subtype from a $type within a JSON document
		/// </summary>
		/// <param name="typeName">The type name.</param>
        /// <param name="factory">The subtype's factory method.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AttendantOperatorProfileDataContract> factory)
        {
            // A duplicate name overwrites the earlier factory. The shared dictionary is not
            // synchronized.
            _SubtypeFactories[typeName] = factory;
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, AttendantOperatorProfileDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AttendantOperatorProfileDataContract>>();
            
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
            // An unassigned value prints "<not set>"; an assigned null prints empty.
            return
                "[AttendantOperatorProfileDataContract: " +
                    @"ConfigurationId='" + (_ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>") + @"'" +
                "]";
        }

        #endregion Overrides

    }
    #endregion Data model
}
