using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
    /// <summary>
    /// Provides a deserialized and normalized view of the 'LocationInfo' type.
    /// </summary>
    public partial class LocationInfoDataContract
        : DataContractBase
    {
        #region Public Constructors

        /// <summary>
        /// Public constructor for LocationInfoDataContract.
        /// </summary>
        public LocationInfoDataContract()
        {
        }

        #endregion

        #region Protected Constructors

        /// <summary>
        /// Protected constructor for LocationInfoDataContract.
        /// </summary>
        /// <param name="json">A <see cref="IDictionary{String, Object}" /> parsed from JSON.</param>
        protected LocationInfoDataContract(IDictionary<string, object> json)
            : base(json)
        {
            ///<summary>
            /// Gets/sets the optional LocationName.
            ///</summary>
            json.SetValue(_LocationNamePropertyName,
                v => LocationName = v,
                JsonConverters.ToString,
                JsonBuilderOptions.None,
                "LocationInfoDataContract");

            ///<summary>
            /// Gets/sets the optional OwnerId.
            ///</summary>
            json.SetValue(_OwnerIdPropertyName,
                v => OwnerId = v,
                JsonConverters.ToString,
                JsonBuilderOptions.ExternalDefault,
                "LocationInfoDataContract");

            ///<summary>
            /// Gets/sets the optional SiteId.
            ///</summary>
            json.SetValue(_SiteIdPropertyName,
                v => SiteId = v,
                JsonConverters.ToInt32,
                JsonBuilderOptions.ExternalDefault,
                "LocationInfoDataContract");

            ///<summary>
            /// Gets/sets the optional ExternalDBInfo.
            ///</summary>
            json.SetValue(_ExternalDBInfoPropertyName,
                v => ExternalDBInfo = v,
                o0 => JsonConverters.ToObject<ExternalDBDataContract>(o0, ExternalDBDataContract.ConvertFromJson),
                JsonBuilderOptions.ExternalDefault,
                "LocationInfoDataContract");

            ///<summary>
            /// Gets/sets the optional IsActive.
            ///</summary>
            json.SetValue(_IsActivePropertyName,
                v => IsActive = v,
                JsonConverters.ToBoolean,
                JsonBuilderOptions.ExternalDefault,
                "LocationInfoDataContract");

            ///<summary>
            /// Gets/sets the optional IsPrivate.
            ///</summary>
            json.SetValue(_IsPrivatePropertyName,
                v => IsPrivate = v,
                JsonConverters.ToBoolean,
                JsonBuilderOptions.ExternalDefault,
                "LocationInfoDataContract");

            ///<summary>
            /// Gets/sets the optional DefaultAddress.
            ///</summary>
            json.SetValue(_DefaultAddressPropertyName,
                v => DefaultAddress = v,
                JsonConverters.ToBoolean,
                JsonBuilderOptions.ExternalDefault,
                "LocationInfoDataContract");

            ///<summary>
            /// Gets/sets the optional Version.
            ///</summary>
            json.SetValue(_VersionPropertyName,
                v => Version = v,
                JsonConverters.ToInt32,
                JsonBuilderOptions.ExternalDefault,
                "LocationInfoDataContract");

            ///<summary>
            /// Gets/sets the optional LocationAddress.
            ///</summary>
            json.SetValue(_LocationAddressPropertyName,
                v => LocationAddress = v,
                o0 => JsonConverters.ToObject<EditableLocationAddressDataContract>(o0, EditableLocationAddressDataContract.ConvertFromJson),
                JsonBuilderOptions.ExternalDefault,
                "LocationInfoDataContract");

            ///<summary>
            /// Gets/sets the optional LocationAttribute.
            ///</summary>
            json.SetValue(_LocationAttributePropertyName,
                v => LocationAttribute = v,
                o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject<AttributeDataContract>(o1, AttributeDataContract.ConvertFromJson)),
                JsonBuilderOptions.ExternalDefault,
                "LocationInfoDataContract");
        }

        #endregion

        #region Public Instance Properties

        /// <summary>
        /// LocationName is the only member here read and written with JsonBuilderOptions.None;
        /// every other member uses ExternalDefault. Keep the option in the constructor and in
        /// AddMembers matching when changing either one.
        /// </summary>
        private const string _LocationNamePropertyName = "locationName";

        private string _LocationName;
        /// <summary>
        /// Each HasValue flag is set by the setter and nothing clears it. Assigning null, 0 or
        /// false still marks the member as set, so a set default can be told apart from a member
        /// that was never touched.
        /// </summary>
        private bool _LocationNameHasValue;

        /// <summary>
        /// Gets/sets the optional LocationName.
        /// </summary>
        public string LocationName
        {
            get
            {
                return _LocationName;
            }

            // The flag is raised on every assignment, including null. Once set, a member stays set
            // for the life of the instance.
            set
            {
                _LocationName = value;
                _LocationNameHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether a value has been set on <see cref="LocationName" />.
        /// </summary>
        public bool LocationNameHasValue { get { return _LocationNameHasValue; } }

        private const string _OwnerIdPropertyName = "ownerId";

        private string _OwnerId;
        private bool _OwnerIdHasValue;

        /// <summary>
        /// Gets/sets the optional OwnerId.
        /// </summary>
        public string OwnerId
        {
            get
            {
                return _OwnerId;
            }

            set
            {
                _OwnerId = value;
                _OwnerIdHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether a value has been set on <see cref="OwnerId" />.
        /// </summary>
        public bool OwnerIdHasValue { get { return _OwnerIdHasValue; } }

        private const string _SiteIdPropertyName = "siteId";

        /// <summary>
        /// When siteId is absent, SiteId reads as 0, the same as an explicit 0. Check
        /// SiteIdHasValue to tell the two apart.
        /// </summary>
        private int _SiteId;
        private bool _SiteIdHasValue;

        /// <summary>
        /// Gets/sets the optional SiteId.
        /// </summary>
        public int SiteId
        {
            get
            {
                return _SiteId;
            }

            set
            {
                _SiteId = value;
                _SiteIdHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether a value has been set on <see cref="SiteId" />.
        /// </summary>
        public bool SiteIdHasValue { get { return _SiteIdHasValue; } }

        private const string _ExternalDBInfoPropertyName = "externalDBInfo";

        private ExternalDBDataContract _ExternalDBInfo;
        private bool _ExternalDBInfoHasValue;

        /// <summary>
        /// Gets/sets the optional ExternalDBInfo.
        /// </summary>
        public ExternalDBDataContract ExternalDBInfo
        {
            get
            {
                return _ExternalDBInfo;
            }

            set
            {
                _ExternalDBInfo = value;
                _ExternalDBInfoHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether a value has been set on <see cref="ExternalDBInfo" />.
        /// </summary>
        public bool ExternalDBInfoHasValue { get { return _ExternalDBInfoHasValue; } }

        private const string _IsActivePropertyName = "isActive";

        private bool _IsActive;
        /// <summary>
        /// The bool members read false both when unset and when set to false. Only IsActiveHasValue
        /// distinguishes the two cases.
        /// </summary>
        private bool _IsActiveHasValue;

        /// <summary>
        /// Gets/sets the optional IsActive.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return _IsActive;
            }

            set
            {
                _IsActive = value;
                _IsActiveHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether a value has been set on <see cref="IsActive" />.
        /// </summary>
        public bool IsActiveHasValue { get { return _IsActiveHasValue; } }

        private const string _IsPrivatePropertyName = "isPrivate";

        private bool _IsPrivate;
        private bool _IsPrivateHasValue;

        /// <summary>
        /// Gets/sets the optional IsPrivate.
        /// </summary>
        public bool IsPrivate
        {
            get
            {
                return _IsPrivate;
            }

            set
            {
                _IsPrivate = value;
                _IsPrivateHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether a value has been set on <see cref="IsPrivate" />.
        /// </summary>
        public bool IsPrivateHasValue { get { return _IsPrivateHasValue; } }

        private const string _DefaultAddressPropertyName = "defaultAddress";

        private bool _DefaultAddress;
        private bool _DefaultAddressHasValue;

        /// <summary>
        /// Gets/sets the optional DefaultAddress.
        /// </summary>
        public bool DefaultAddress
        {
            get
            {
                return _DefaultAddress;
            }

            set
            {
                _DefaultAddress = value;
                _DefaultAddressHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether a value has been set on <see cref="DefaultAddress" />.
        /// </summary>
        public bool DefaultAddressHasValue { get { return _DefaultAddressHasValue; } }

        private const string _VersionPropertyName = "version";

        /// <summary>
        /// Version reads 0 until assigned. VersionHasValue shows whether the 0 came from input or
        /// is just the field's default.
        /// </summary>
        private int _Version;
        private bool _VersionHasValue;

        /// <summary>
        /// Gets/sets the optional Version.
        /// </summary>
        public int Version
        {
            get
            {
                return _Version;
            }

            set
            {
                _Version = value;
                _VersionHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether a value has been set on <see cref="Version" />.
        /// </summary>
        public bool VersionHasValue { get { return _VersionHasValue; } }

        private const string _LocationAddressPropertyName = "locationAddress";

        private EditableLocationAddressDataContract _LocationAddress;
        private bool _LocationAddressHasValue;

        /// <summary>
        /// Gets/sets the optional LocationAddress.
        /// </summary>
        public EditableLocationAddressDataContract LocationAddress
        {
            get
            {
                return _LocationAddress;
            }

            set
            {
                _LocationAddress = value;
                _LocationAddressHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether a value has been set on <see cref="LocationAddress" />.
        /// </summary>
        public bool LocationAddressHasValue { get { return _LocationAddressHasValue; } }

        private const string _LocationAttributePropertyName = "locationAttribute";

        /// <summary>
        /// The setter stores the caller's list reference without copying it. Later changes to that
        /// list show through this property and in the serialized output.
        /// </summary>
        private List<AttributeDataContract> _LocationAttribute;
        private bool _LocationAttributeHasValue;

        /// <summary>
        /// Gets/sets the optional LocationAttribute.
        /// </summary>
        public List<AttributeDataContract> LocationAttribute
        {
            get
            {
                return _LocationAttribute;
            }

            // Setting an empty list still marks the member as set. Setting null does too.
            set
            {
                _LocationAttribute = value;
                _LocationAttributeHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether a value has been set on <see cref="LocationAttribute" />.
        /// </summary>
        public bool LocationAttributeHasValue { get { return _LocationAttributeHasValue; } }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds the populated members of the current instance to a <see cref="JsonBuilder" />.
        /// </summary>
        /// <param name="builder">A <see cref="JsonBuilder" />.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members are added before this type's own members, so they come first in the
            // built object.
            base.AddMembers(builder);

            // Each member is passed with its HasValue flag, so the builder receives both the value
            // and whether it was ever set. The order of these calls is the order the members are
            // handed to the builder.
            builder.AddMember(_LocationNamePropertyName, _LocationName, _LocationNameHasValue, JsonBuilderOptions.None, _ => JsonBuilder.SerializeString(_));
            builder.AddMember(_OwnerIdPropertyName, _OwnerId, _OwnerIdHasValue, JsonBuilderOptions.ExternalDefault, _ => JsonBuilder.SerializeString(_));
            builder.AddMember(_SiteIdPropertyName, _SiteId, _SiteIdHasValue, JsonBuilderOptions.ExternalDefault, _ => JsonBuilder.SerializeInt(_));
            builder.AddMember(_ExternalDBInfoPropertyName, _ExternalDBInfo, _ExternalDBInfoHasValue, JsonBuilderOptions.ExternalDefault, _ => JsonBuilder.SerializeDataContract(_));
            builder.AddMember(_IsActivePropertyName, _IsActive, _IsActiveHasValue, JsonBuilderOptions.ExternalDefault, _ => JsonBuilder.SerializeBoolean(_));
            builder.AddMember(_IsPrivatePropertyName, _IsPrivate, _IsPrivateHasValue, JsonBuilderOptions.ExternalDefault, _ => JsonBuilder.SerializeBoolean(_));
            builder.AddMember(_DefaultAddressPropertyName, _DefaultAddress, _DefaultAddressHasValue, JsonBuilderOptions.ExternalDefault, _ => JsonBuilder.SerializeBoolean(_));
            builder.AddMember(_VersionPropertyName, _Version, _VersionHasValue, JsonBuilderOptions.ExternalDefault, _ => JsonBuilder.SerializeInt(_));
            builder.AddMember(_LocationAddressPropertyName, _LocationAddress, _LocationAddressHasValue, JsonBuilderOptions.ExternalDefault, _ => JsonBuilder.SerializeDataContract(_));
            // Each list element is serialized on its own as a data contract, through the nested
            // lambda.
            builder.AddMember(_LocationAttributePropertyName, _LocationAttribute, _LocationAttributeHasValue, JsonBuilderOptions.ExternalDefault, list0 => JsonBuilder.SerializeList(list0, _ => JsonBuilder.SerializeDataContract(_)));
        }

        /// <summary>
        /// Constructs an instance of LocationInfoDataContract from a JSON <see cref="String"/> representation.
        /// </summary>
        /// <param name="json">A JSON <see cref="String"/> representation of LocationInfoDataContract.</param>
        /// <returns>An instance of LocationInfoDataContract.</returns>
        public static LocationInfoDataContract CreateFromJson(string json)
        {
            // ParseObject returns the parsed result as a dictionary. If the JSON text is not an
            // object, ParseObject throws ArgumentException instead of returning null.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a JSON <see cref="IDictionary{String, Object}"/> representation to an instance of <see cref="LocationInfoDataContract"/>.
        /// </summary>
        /// <param name="json">A JSON <see cref="IDictionary{String, Object}"/> representation of <see cref="LocationInfoDataContract"/>.</param>
        /// <returns>An instance of <see cref="LocationInfoDataContract"/>.</returns>
        public static LocationInfoDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // The "__type" value, if any, decides whether a registered subtype is built instead of
            // this class.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, LocationInfoDataContract> subtypeFactory;

            // A missing type name, or one with no registered factory, falls back to building the
            // base class. Unknown type names therefore do not fail.
            if (typeName != null
                && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
            {
                // The factory receives the whole dictionary, so the subtype reads every member
                // itself, base members included.
                return subtypeFactory(json);
            }

            return new LocationInfoDataContract(json);
        }

        /// <summary>
        /// Registers a factory method to construct a subtype if the "__type" property matches the specified "typeName" parameter.
        /// </summary>
        /// <param name="typeName">A <see cref="String"/> value that matches the "__type" property value of JSON. If matched, the factory method will be invoked.</param>
        /// <param name="factory">A factory method used to construct an instance of the subtype.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LocationInfoDataContract> factory)
        {
            // Calling the indexer with an existing name replaces the earlier factory; it does not
            // throw. A null typeName makes the Dictionary throw ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a <see cref="String"/> representation of this instance.
        /// </summary>
        /// <returns>A <see cref="String"/> representation of this instance.</returns>
        public override string ToString()
        {
            // An unset member prints as <not set>. A string set to null prints as empty quotes,
            // because Convert.ToString returns null and concatenation turns that into an empty
            // string.
            return @"[LocationInfoDataContract: LocationName='" + (_LocationNameHasValue ? Convert.ToString(_LocationName) : "<not set>")
                + @"', OwnerId='" + (_OwnerIdHasValue ? Convert.ToString(_OwnerId) : "<not set>")
                + @"', SiteId='" + (_SiteIdHasValue ? Convert.ToString(_SiteId) : "<not set>")
                + @"', ExternalDBInfo='" + (_ExternalDBInfoHasValue ? Convert.ToString(_ExternalDBInfo) : "<not set>")
                + @"', IsActive='" + (_IsActiveHasValue ? Convert.ToString(_IsActive) : "<not set>")
                + @"', IsPrivate='" + (_IsPrivateHasValue ? Convert.ToString(_IsPrivate) : "<not set>")
                + @"', DefaultAddress='" + (_DefaultAddressHasValue ? Convert.ToString(_DefaultAddress) : "<not set>")
                + @"', Version='" + (_VersionHasValue ? Convert.ToString(_Version) : "<not set>")
                + @"', LocationAddress='" + (_LocationAddressHasValue ? Convert.ToString(_LocationAddress) : "<not set>")
                + @"', LocationAttribute='" + (_LocationAttributeHasValue ? Convert.ToString(_LocationAttribute) : "<not set>")
                + @"']";
        }

        #endregion

        #region Private Class Fields

        /// <summary>
        /// This static map is shared across all instances and every caller in the AppDomain. A
        /// registration affects every later ConvertFromJson call.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, LocationInfoDataContract>> _SubtypeFactories
            = new Dictionary<string, Func<IDictionary<string, object>, LocationInfoDataContract>>();

        #endregion
    }
}
