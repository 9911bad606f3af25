using System;
using System.Collections.Generic;
using System.Globalization;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Connection
{
    /// <summary>
    /// An implementation of the <see cref="IDataContract"/> interface,
    /// providing various convenience methods for converting the object into other formats.
    /// </summary>
    /// <remarks>
    /// This class is auto-generated.
    /// </remarks>
    public class StationSettingsDataContract : DataContractBase
    {
        /// <summary>
        /// The name of the '<see cref="SupportedMediaTypes"/>' JSON element.
        /// </summary>
        private const string _SupportedMediaTypesPropertyName = "supportedMediaTypes";
        /// <summary>
        /// The value of the '<see cref="SupportedMediaTypes"/>' JSON element.
        /// </summary>
        /// <seealso cref="SupportedMediaTypes"/>
        private List<SupportedMediaTypeDataContract> _SupportedMediaTypes;
        /// <summary>
        /// Indicates whether the '<see cref="SupportedMediaTypes"/>' JSON element has been set for this dataobject instance.
        /// </summary>
        /// <seealso cref="SupportedMediaTypes"/>
        /// <seealso cref="SupportedMediaTypesHasValue"/>
        private bool _SupportedMediaTypesHasValue;

        /// <summary>
        /// The name of the '<see cref="StationConnectionMode"/>' JSON element.
        /// </summary>
        private const string _StationConnectionModePropertyName = "stationConnectionMode";
        /// <summary>
        /// The value of the '<see cref="StationConnectionMode"/>' JSON element.
        /// </summary>
        /// <seealso cref="StationConnectionMode"/>
        private StationConnectionModeDataContract _StationConnectionMode;
        /// <summary>
        /// Indicates whether the '<see cref="StationConnectionMode"/>' JSON element has been set for this dataobject instance.
        /// </summary>
        /// <seealso cref="StationConnectionMode"/>
        /// <seealso cref="StationConnectionModeHasValue"/>
        private bool _StationConnectionModeHasValue;

        /// <summary>
        /// The name of the '<see cref="ReadyForInteractions"/>' JSON element.
        /// </summary>
        private const string _ReadyForInteractionsPropertyName = "readyForInteractions";
        /// <summary>
        /// The value of the '<see cref="ReadyForInteractions"/>' JSON element.
        /// </summary>
        /// <seealso cref="ReadyForInteractions"/>
        private bool _ReadyForInteractions;
        /// <summary>
        /// Indicates whether the '<see cref="ReadyForInteractions"/>' JSON element has been set for this dataobject instance.
        /// </summary>
        /// <seealso cref="ReadyForInteractions"/>
        /// <seealso cref="ReadyForInteractionsHasValue"/>
        private bool _ReadyForInteractionsHasValue;

        /// <summary>
        /// The registered subtype factories, keyed by __type value.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, StationSettingsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StationSettingsDataContract>>();

        #region Static Constructors
        /// <summary>
        /// Static constructor, that gets called before any class members are accessed.
        /// Used to register the known subtypes.
        /// </summary>
        static StationSettingsDataContract()
        {
            // These registrations run before any member of the class is first used, so dispatch to
            // the four known workstation kinds is always available to ConvertFromJson.
            _SubtypeFactories["urn:pelmedex.com:connection:workstationSettings"] = json => WorkstationSettingsDataContract.ConvertFromJson(json);
            // Each factory delegates to the subtype's own ConvertFromJson, which can in turn
            // dispatch to further registered subtypes of that type.
            _SubtypeFactories["urn:pelmedex.com:connection:remoteWorkstationSettings"] = json => RemoteWorkstationSettingsDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:connection:remoteNumberSettings"] = json => RemoteNumberSettingsDataContract.ConvertFromJson(json);
            // A later RegisterSubtype call with one of these four names replaces the built-in
            // factory.
            _SubtypeFactories["urn:pelmedex.com:connection:stationlessSettings"] = json => StationlessSettingsDataContract.ConvertFromJson(json);
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="StationSettingsDataContract" /> class.
        /// </summary>
        protected StationSettingsDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StationSettingsDataContract" /> class.
        /// </summary>
        /// <param name="json">JSON object value to use to initialize this instance. This is only meant for internal use.</param>
        protected StationSettingsDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The list is converted element by element with the media-type enum converter. The
            // whole list is assigned through the property, which marks it as set.
            json.SetValue(_SupportedMediaTypesPropertyName, v => SupportedMediaTypes = v, o => JsonConverters.ToList(o, JsonSerializedEnumConverters.ToSupportedMediaTypeDataContract), JsonBuilderOptions.RemoveCommentsOnDeserialize, "StationSettingsDataContract");
            // The connection mode is read as a serialized enum rather than as a raw string.
            json.SetValue(_StationConnectionModePropertyName, v => StationConnectionMode = v, JsonSerializedEnumConverters.ToStationConnectionModeDataContract, JsonBuilderOptions.RemoveCommentsOnDeserialize, "StationSettingsDataContract");
            // All three elements use RemoveCommentsOnDeserialize, matching the options passed to
            // the builder in AddMembers.
            json.SetValue(_ReadyForInteractionsPropertyName, v => ReadyForInteractions = v, JsonConverters.ToBoolean, JsonBuilderOptions.RemoveCommentsOnDeserialize, "StationSettingsDataContract");
        }

        #endregion

        #region Properties
        /// <summary>
        /// The list of SupportedMediaTypes for the station.
        /// </summary>
        public List<SupportedMediaTypeDataContract> SupportedMediaTypes
        {
            get
            {
                return _SupportedMediaTypes;
            }
            set
            {
                // The list reference is stored as given and is not copied, so later changes to the
                // caller's list show up here.
                _SupportedMediaTypes = value;
                _SupportedMediaTypesHasValue = true;
            }
        }

        /// <summary>
        /// Indicates whether the '<see cref="SupportedMediaTypes"/>' JSON element has been set for this dataobject instance.
        /// </summary>
        /// <seealso cref="SupportedMediaTypes"/>
        public bool SupportedMediaTypesHasValue
        {
            get
            {
                return _SupportedMediaTypesHasValue;
            }
        }

        /// <summary>
        /// The connection mode of the station.
        /// </summary>
        public StationConnectionModeDataContract StationConnectionMode
        {
            get
            {
                return _StationConnectionMode;
            }
            set
            {
                // Assigning the enum's default value still marks the element as set.
                _StationConnectionMode = value;
                _StationConnectionModeHasValue = true;
            }
        }

        /// <summary>
        /// Indicates whether the '<see cref="StationConnectionMode"/>' JSON element has been set for this dataobject instance.
        /// </summary>
        /// <seealso cref="StationConnectionMode"/>
        public bool StationConnectionModeHasValue
        {
            get
            {
                return _StationConnectionModeHasValue;
            }
        }

        /// <summary>
        /// If the station is ready to receive interactions.
        /// </summary>
        public bool ReadyForInteractions
        {
            get
            {
                return _ReadyForInteractions;
            }
            set
            {
                // Assigning false still marks the element as set, so an explicit false is written
                // out.
                _ReadyForInteractions = value;
                _ReadyForInteractionsHasValue = true;
            }
        }

        /// <summary>
        /// Indicates whether the '<see cref="ReadyForInteractions"/>' JSON element has been set for this dataobject instance.
        /// </summary>
        /// <seealso cref="ReadyForInteractions"/>
        public bool ReadyForInteractionsHasValue
        {
            get
            {
                return _ReadyForInteractionsHasValue;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds the members of this dataobject to a <see cref="JsonBuilder"/>
        /// </summary>
        /// <param name="builder">The builder.</param>
        /// <remarks>
        /// This is only intended for internal use.
        /// </remarks>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members come first, then the station fields.
            base.AddMembers(builder);
            // Each list element is written through the enum serializer, the counterpart of the
            // converter used when reading.
            builder.AddMember(_SupportedMediaTypesPropertyName, _SupportedMediaTypes, _SupportedMediaTypesHasValue, JsonBuilderOptions.RemoveCommentsOnDeserialize, list0 => JsonBuilder.SerializeList(list0, JsonSerializedEnumConverters.Serialize));
            // The enum goes through the same serializer family used in the constructor, so the
            // value written can be read back in the same form.
            builder.AddMember(_StationConnectionModePropertyName, _StationConnectionMode, _StationConnectionModeHasValue, JsonBuilderOptions.RemoveCommentsOnDeserialize, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_ReadyForInteractionsPropertyName, _ReadyForInteractions, _ReadyForInteractionsHasValue, JsonBuilderOptions.RemoveCommentsOnDeserialize, JsonBuilder.SerializeBoolean);
        }

        /// <summary>
        /// Returns an instance of <see cref="StationSettingsDataContract" /> created from a JSON string
        /// </summary>
        /// <param name="json">The JSON string to parse.</param>
        /// <returns>Instance of <see cref="StationSettingsDataContract" />, created from the JSON string.</returns>
        public static StationSettingsDataContract CreateFromJson(string json)
        {
            // The JSON root must be an object, otherwise ParseObject throws an ArgumentException.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a Json Dictionary to an instance of <see cref="StationSettingsDataContract" />.
        /// </summary>
        /// <param name="json">The JSON Dictionary to extract values from.</param>
        /// <returns>A deserialized instance of <see cref="StationSettingsDataContract" />.</returns>
        public static StationSettingsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // With no tag, typeName is null and this class is built directly, even though its
            // public constructor is protected.
            var typeName = json.GetTypeNameOrNull();
	        Func<IDictionary<string, object>, StationSettingsDataContract> factory;
	        // The four workstation tags registered in the static constructor are matched here. Any
	        // other tag falls through.
	        if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
	            return factory(json);

	        // The fallback reads only the three shared station fields.
	        return new StationSettingsDataContract(json);
        }

        /// <summary>
        /// Registers a new JSON subtype - a specific implementation per __type value
        /// </summary>
        /// <param name="typeName">Type of the service contract.</param>
        /// <param name="factory">The factory method.</param>
        /// <remarks>
        /// This method is intended for internal internal use only.
        /// </remarks>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StationSettingsDataContract> factory)
        {
	        // Registration replaces any factory under the same name, including the four built-in
	        // ones.
	        _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a string representation of the properties of the current instance.
        /// </summary>
        /// <returns>String representation of the properties of the current instance.</returns>
        public override string ToString()
        {
			// The list and the connection mode are converted without an explicit culture. Only the
			// boolean uses the invariant culture.
			return string.Format(CultureInfo.InvariantCulture, "[StationSettingsDataContract: SupportedMediaTypes='{0}', StationConnectionMode='{1}', ReadyForInteractions='{2}']", _SupportedMediaTypesHasValue ? Convert.ToString(_SupportedMediaTypes) : "<not set>", _StationConnectionModeHasValue ? Convert.ToString(_StationConnectionMode) : "<not set>", _ReadyForInteractionsHasValue ? Convert.ToString(_ReadyForInteractions, CultureInfo.InvariantCulture) : "<not set>");
        }

        #endregion
    }
}
