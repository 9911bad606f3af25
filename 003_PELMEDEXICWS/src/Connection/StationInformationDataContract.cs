using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Connection
{
	/// <summary>
	/// Station Information Data Contract class
    /// </summary>
    public class StationInformationDataContract : DataContractBase
    {
        /// <summary>
        /// These strings are the JSON keys on the wire; the reading constructor and AddMembers both
        /// depend on them matching.
        /// </summary>
        private const string _CanBeDialedPropertyName = "canBeDialed";
        private const string _ExtensionPropertyName = "extension";
        private const string _IdPropertyName = "id";
        private const string _RingAlwaysPropertyName = "ringAlways";
        private const string _SipAddressPropertyName = "sipAddress";
        private const string _SipPasswordPropertyName = "sipPassword";
        private const string _SipUserPropertyName = "sipUser";
        private const string _RemoteNumberPropertyName = "remoteNumber";
        private const string _ManagedIPPhonePropertyName = "managedIPPhone";
        private const string _EmergencyResponderLocationIDPropertyName = "emergencyResponderLocationID";
        private const string _StationSettingPropertyName = "stationSetting";
        private const string _AllowedMediaTypesPropertyName = "allowedMediaTypes";

        /// <summary>
        /// Every field below has a HasValue flag so "absent" and "false, empty or null" stay
        /// distinct through a round trip.
        /// </summary>
        private bool _CanBeDialed;
		private bool _CanBeDialedHasValue;

        private string _Extension;
		private bool _ExtensionHasValue;

        private string _Id;
		private bool _IdHasValue;

        private bool _RingAlways;
		private bool _RingAlwaysHasValue;

        private string _SipAddress;
		private bool _SipAddressHasValue;

        private string _SipPassword;
		private bool _SipPasswordHasValue;

        private string _SipUser;
		private bool _SipUserHasValue;

        private string _RemoteNumber;
		private bool _RemoteNumberHasValue;

        private string _ManagedIPPhone;
		private bool _ManagedIPPhoneHasValue;

        private string _EmergencyResponderLocationID;
		private bool _EmergencyResponderLocationIDHasValue;

        private StationSettingsTypeDataContract _StationSetting;
		private bool _StationSettingHasValue;

        private List<SupportedMediaTypeDataContract> _AllowedMediaTypes;
		private bool _AllowedMediaTypesHasValue;

        /// <summary>
        /// Create a new StationInformationDataContract object
        /// </summary>
        public StationInformationDataContract()
        {
        }

        /// <summary>
        /// Create a new StationInformationDataContract object from the provided json dictionary
        /// </summary>
        /// <param name="json"></param>
        protected StationInformationDataContract(IDictionary<string, object> json) : base(json)
        {
            // Fields are read in the same order they are written in AddMembers; the Required ones
            // are extension, id, managedIPPhone, emergencyResponderLocationID and stationSetting.
            json.SetValue(_CanBeDialedPropertyName, v => CanBeDialed = v, JsonConverters.ToBoolean, JsonBuilderOptions.NotRequired, "StationInformationDataContract");
            json.SetValue(_ExtensionPropertyName, v => Extension = v, JsonConverters.ToString, JsonBuilderOptions.Required, "StationInformationDataContract");
            json.SetValue(_IdPropertyName, v => Id = v, JsonConverters.ToString, JsonBuilderOptions.Required, "StationInformationDataContract");
            json.SetValue(_RingAlwaysPropertyName, v => RingAlways = v, JsonConverters.ToBoolean, JsonBuilderOptions.NotRequired, "StationInformationDataContract");
            json.SetValue(_SipAddressPropertyName, v => SipAddress = v, JsonConverters.ToString, JsonBuilderOptions.NotRequired, "StationInformationDataContract");
            json.SetValue(_SipPasswordPropertyName, v => SipPassword = v, JsonConverters.ToString, JsonBuilderOptions.NotRequired, "StationInformationDataContract");
            json.SetValue(_SipUserPropertyName, v => SipUser = v, JsonConverters.ToString, JsonBuilderOptions.NotRequired, "StationInformationDataContract");
            json.SetValue(_RemoteNumberPropertyName, v => RemoteNumber = v, JsonConverters.ToString, JsonBuilderOptions.NotRequired, "StationInformationDataContract");
            json.SetValue(_ManagedIPPhonePropertyName, v => ManagedIPPhone = v, JsonConverters.ToString, JsonBuilderOptions.Required, "StationInformationDataContract");
            json.SetValue(_EmergencyResponderLocationIDPropertyName, v => EmergencyResponderLocationID = v, JsonConverters.ToString, JsonBuilderOptions.Required, "StationInformationDataContract");
            // Station setting comes in as a serialized enum value and is turned into the enum by
            // its own converter.
            json.SetValue(_StationSettingPropertyName, v => StationSetting = v, JsonSerializedEnumConverters.ToStationSettingsTypeDataContract, JsonBuilderOptions.Required, "StationInformationDataContract");
            // Each list element goes through the enum converter; if the key is absent the list
            // stays null with its HasValue flag false.
            json.SetValue(_AllowedMediaTypesPropertyName, v => AllowedMediaTypes = v, v => JsonConverters.ToList(v, JsonSerializedEnumConverters.ToSupportedMediaTypeDataContract), JsonBuilderOptions.NotRequired, "StationInformationDataContract");
        }

        /// <summary>
        /// Get or set the value determining the value of the CanBeDialed field
        /// </summary>
        public bool CanBeDialed
        {
            get { return _CanBeDialed; }
            // Setting false still marks the field as set, so false is written out, not dropped.
            set { _CanBeDialed = value; _CanBeDialedHasValue = true; }
        }

        /// <summary>
        /// Determine if the CanBeDialed field has been set or not
        /// </summary>
        public bool CanBeDialedHasValue
        {
            get { return _CanBeDialedHasValue; }
        }

        /// <summary>
        /// Get or set the value determining the value of the Extension field
        /// </summary>
        public string Extension
        {
            get { return _Extension; }
            set { _Extension = value; _ExtensionHasValue = true; }
        }

        /// <summary>
        /// Determine if the Extension field has been set or not
        /// </summary>
        public bool ExtensionHasValue
        {
            get { return _ExtensionHasValue; }
        }

        /// <summary>
        /// Get or set the value determining the value of the Id field
        /// </summary>
        public string Id
        {
            get { return _Id; }
            set { _Id = value; _IdHasValue = true; }
        }

        /// <summary>
        /// Determine if the Id field has been set or not
        /// </summary>
        public bool IdHasValue
        {
            get { return _IdHasValue; }
        }

        /// <summary>
        /// Get or set the value determining the value of the RingAlways field
        /// </summary>
        public bool RingAlways
        {
            get { return _RingAlways; }
            set { _RingAlways = value; _RingAlwaysHasValue = true; }
        }

        /// <summary>
        /// Determine if the RingAlways field has been set or not
        /// </summary>
        public bool RingAlwaysHasValue
        {
            get { return _RingAlwaysHasValue; }
        }

        /// <summary>
        /// Get or set the value determining the value of the SipAddress field
        /// </summary>
        public string SipAddress
        {
            get { return _SipAddress; }
            set { _SipAddress = value; _SipAddressHasValue = true; }
        }

        /// <summary>
        /// Determine if the SipAddress field has been set or not
        /// </summary>
        public bool SipAddressHasValue
        {
            get { return _SipAddressHasValue; }
        }

        /// <summary>
        /// Get or set the value determining the value of the SipPassword field
        /// </summary>
        public string SipPassword
        {
            get { return _SipPassword; }
            // Assigning null marks the password as set; it is then written to JSON even if the
            // value is null.
            set { _SipPassword = value; _SipPasswordHasValue = true; }
        }

        /// <summary>
        /// Determine if the SipPassword field has been set or not
        /// </summary>
        public bool SipPasswordHasValue
        {
            get { return _SipPasswordHasValue; }
        }

        /// <summary>
        /// Get or set the value determining the value of the SipUser field
        /// </summary>
        public string SipUser
        {
            get { return _SipUser; }
            set { _SipUser = value; _SipUserHasValue = true; }
        }

        /// <summary>
        /// Determine if the SipUser field has been set or not
        /// </summary>
        public bool SipUserHasValue
        {
            get { return _SipUserHasValue; }
        }

        /// <summary>
        /// Get or set the value determining the value of the RemoteNumber field
        /// </summary>
        public string RemoteNumber
        {
            get { return _RemoteNumber; }
            set { _RemoteNumber = value; _RemoteNumberHasValue = true; }
        }

        /// <summary>
        /// Determine if the RemoteNumber field has been set or not
        /// </summary>
        public bool RemoteNumberHasValue
        {
            get { return _RemoteNumberHasValue; }
        }

        /// <summary>
        /// Get or set the value determining the value of the ManagedIPPhone field
        /// </summary>
        public string ManagedIPPhone
        {
            get { return _ManagedIPPhone; }
            set { _ManagedIPPhone = value; _ManagedIPPhoneHasValue = true; }
        }

        /// <summary>
        /// Determine if the ManagedIPPhone field has been set or not
        /// </summary>
        public bool ManagedIPPhoneHasValue
        {
            get { return _ManagedIPPhoneHasValue; }
        }

        /// <summary>
        /// Get or set the value determining the value of the EmergencyResponderLocationID field
        /// </summary>
        public string EmergencyResponderLocationID
        {
            get { return _EmergencyResponderLocationID; }
            set { _EmergencyResponderLocationID = value; _EmergencyResponderLocationIDHasValue = true; }
        }

        /// <summary>
        /// Determine if the EmergencyResponderLocationID field has been set or not
        /// </summary>
        public bool EmergencyResponderLocationIDHasValue
        {
            get { return _EmergencyResponderLocationIDHasValue; }
        }

        /// <summary>
        /// Get or set the value determining the value of the StationSetting field
        /// </summary>
        public StationSettingsTypeDataContract StationSetting
        {
            get { return _StationSetting; }
            set { _StationSetting = value; _StationSettingHasValue = true; }
        }

        /// <summary>
        /// Determine if the StationSetting field has been set or not
        /// </summary>
        public bool StationSettingHasValue
        {
            get { return _StationSettingHasValue; }
        }

        /// <summary>
        /// Get or set the value determining the value of the AllowedMediaTypes field
        /// </summary>
        public List<SupportedMediaTypeDataContract> AllowedMediaTypes
        {
            get { return _AllowedMediaTypes; }
            // The list is stored by reference, so later changes to the caller's list appear in
            // what gets serialized.
            set { _AllowedMediaTypes = value; _AllowedMediaTypesHasValue = true; }
        }

        /// <summary>
        /// Determine if the AllowedMediaTypes field has been set or not
        /// </summary>
        public bool AllowedMediaTypesHasValue
        {
            get { return _AllowedMediaTypesHasValue; }
        }

	    /// <summary>
	    /// Serialize a StationInformationDataContract to a json dictionary
	    /// </summary>
	    /// <param name="builder"></param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Inherited members are emitted first, then this type's in the same order as the
            // reading constructor.
            base.AddMembers(builder);
            builder.AddMember(_CanBeDialedPropertyName, _CanBeDialed, _CanBeDialedHasValue, JsonBuilderOptions.NotRequired, JsonBuilder.SerializeBoolean);
            builder.AddMember(_ExtensionPropertyName, _Extension, _ExtensionHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
            builder.AddMember(_IdPropertyName, _Id, _IdHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
            builder.AddMember(_RingAlwaysPropertyName, _RingAlways, _RingAlwaysHasValue, JsonBuilderOptions.NotRequired, JsonBuilder.SerializeBoolean);
            builder.AddMember(_SipAddressPropertyName, _SipAddress, _SipAddressHasValue, JsonBuilderOptions.NotRequired, JsonBuilder.SerializeString);
            builder.AddMember(_SipPasswordPropertyName, _SipPassword, _SipPasswordHasValue, JsonBuilderOptions.NotRequired, JsonBuilder.SerializeString);
            builder.AddMember(_SipUserPropertyName, _SipUser, _SipUserHasValue, JsonBuilderOptions.NotRequired, JsonBuilder.SerializeString);
            builder.AddMember(_RemoteNumberPropertyName, _RemoteNumber, _RemoteNumberHasValue, JsonBuilderOptions.NotRequired, JsonBuilder.SerializeString);
            builder.AddMember(_ManagedIPPhonePropertyName, _ManagedIPPhone, _ManagedIPPhoneHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
            builder.AddMember(_EmergencyResponderLocationIDPropertyName, _EmergencyResponderLocationID, _EmergencyResponderLocationIDHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
            // The enum is written with the same converter family that reads it, keeping the round
            // trip symmetric.
            builder.AddMember(_StationSettingPropertyName, _StationSetting, _StationSettingHasValue, JsonBuilderOptions.Required, JsonSerializedEnumConverters.Serialize);
            // Each list element is serialized individually with the enum serializer.
            builder.AddMember(_AllowedMediaTypesPropertyName, _AllowedMediaTypes, _AllowedMediaTypesHasValue, JsonBuilderOptions.NotRequired, list0 => JsonBuilder.SerializeList(list0, JsonSerializedEnumConverters.Serialize));
        }
        
		/// <summary>
		/// Create a new StationInformationDataContract from the JSON input
		/// </summary>
		/// <param name="json"></param>
		/// <returns></returns>
		public static StationInformationDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

	    /// <summary>
	    /// Convert the provided JSON dictionary to a StationInformationDataContract object
	    /// </summary>
	    /// <param name="json"></param>
	    /// <returns></returns>
        public static StationInformationDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A registered subtype factory wins when the type tag matches one; otherwise a plain
            // StationInformationDataContract is built.
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, StationInformationDataContract> factory;
            if( typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory) )
            {
                return factory(json);
            }

            return new StationInformationDataContract(json);
        }

        /// <summary>
		/// Register a factory for the given subtype
		/// </summary>
		/// <param name="typeName">The name of the subtype id.</param>
		/// <param name="factory">The factory.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StationInformationDataContract> factory)
		{
			// Unlike the message and settings classes, this registration stays local, since
			// DataContractBase has no registry shown here.
			_SubtypeFactories[typeName] = factory;
		}

        private static readonly Dictionary<string, Func<IDictionary<string, object>, StationInformationDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StationInformationDataContract>>();

        /// <summary>
        /// Convert the StationInformationDataContract object to string form
        /// </summary>
        /// <returns>String representation of the StationInformationDataContract object</returns>
        public override string ToString()
        {
            // The password is masked whenever it has been set, so logging this string does not
            // expose it.
            return string.Format("[StationInformationDataContract: " +
                "CanBeDialed='{0}', " +
                "Extension='{1}', " +
                "Id='{2}', " +
                "RingAlways='{3}', " +
                "SipAddress='{4}', " +
                "SipPassword='{5}', " +
                "SipUser='{6}', " +
                "RemoteNumber='{7}', " +
                "ManagedIPPhone='{8}', " +
                "EmergencyResponderLocationID='{9}', " +
                "StationSetting='{10}', " +
                "AllowedMediaTypes='{11}']",
                _CanBeDialedHasValue ? Convert.ToString(_CanBeDialed) : "<not set>",
                _ExtensionHasValue ? Convert.ToString(_Extension) : "<not set>",
                _IdHasValue ? Convert.ToString(_Id) : "<not set>",
                _RingAlwaysHasValue ? Convert.ToString(_RingAlways) : "<not set>",
                _SipAddressHasValue ? Convert.ToString(_SipAddress) : "<not set>",
                _SipPasswordHasValue ? "********" : "<not set>",
                _SipUserHasValue ? Convert.ToString(_SipUser) : "<not set>",
                _RemoteNumberHasValue ? Convert.ToString(_RemoteNumber) : "<not set>",
                _ManagedIPPhoneHasValue ? Convert.ToString(_ManagedIPPhone) : "<not set>",
                _EmergencyResponderLocationIDHasValue ? Convert.ToString(_EmergencyResponderLocationID) : "<not set>",
                _StationSettingHasValue ? Convert.ToString(_StationSetting) : "<not set>",
                _AllowedMediaTypesHasValue ? Convert.ToString(_AllowedMediaTypes) : "<not set>");
        }
    }
}
