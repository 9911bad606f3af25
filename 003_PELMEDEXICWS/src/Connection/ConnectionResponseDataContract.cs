/*
 * Holds the fields of a connection response that is read from or written to a JSON object, each
 * paired with a flag that records whether it was ever assigned. The protected constructor reads a
 * parsed dictionary key by key through the public setters. AddMembers writes the same keys back
 * out through a JsonBuilder, and the shared constant names keep the two directions matched.
 * CreateFromJson parses a string and hands the dictionary to ConvertFromJson. That method looks up
 * the node's type name in a static table filled by RegisterSubtype and otherwise builds this base
 * type, so factories must be registered before the JSON they should handle is converted.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Connection
{
    public class ConnectionResponseDataContract : DataContractBase
    {
        /// <summary>
        /// These names are the JSON keys used both when reading in the constructor and when writing
        /// in AddMembers, so renaming one changes both sides together.
        /// </summary>
        private const string _CsrfTokenPropertyName = "csrfToken";
        private const string _SessionIdPropertyName = "sessionId";
        private const string _AlternateHostListPropertyName = "alternateHostList";
        private const string _UserIDPropertyName = "userID";
        private const string _UserDisplayNamePropertyName = "userDisplayName";
        private const string _IcServerPropertyName = "icServer";
        private const string _DaysUntilPasswordExpirationPropertyName = "daysUntilPasswordExpiration";
        private const string _VersionPropertyName = "version";
        private const string _FeaturesPropertyName = "features";
        private const string _ServerTimeInfoPropertyName = "serverTimeInfo";
        private const string _DefaultWorkstationIdPropertyName = "defaultWorkstationId";
        private const string _EffectiveStationPropertyName = "effectiveStation";
        private const string _ZenrefenIntegrationPropertyName = "zenrefenIntegration";
        
        /// <summary>
        /// Leaves every field at its default and every HasValue flag false, so an instance built
        /// this way reports all members as not set until a setter is called.
        /// </summary>
        public ConnectionResponseDataContract()
        {
        }
        
        /// <summary>
        /// The base constructor handles the same dictionary before any key here is read. Every
        /// setter delegate goes through the public property rather than the backing field, so any
        /// value handed to it also raises that member's HasValue flag. Each key is paired with a
        /// converter that matches its declared type, and this class's name is passed as the last
        /// argument.
        /// </summary>
        protected ConnectionResponseDataContract(IDictionary<string, object> json) : base(json)
        {
            // csrfToken and sessionId are read with JsonBuilderOptions.None, while every other key
            // here uses AllowNull; AddMembers repeats the same split when writing.
            json.SetValue<string>(_CsrfTokenPropertyName, delegate(string v) { CsrfToken = v; }, JsonConverters.ToString, JsonBuilderOptions.None, "ConnectionResponseDataContract");
            json.SetValue<string>(_SessionIdPropertyName, delegate(string v) { SessionId = v; }, JsonConverters.ToString, JsonBuilderOptions.None, "ConnectionResponseDataContract");
            // The converter wraps JsonConverters.ToList and applies ToString to each element,
            // producing a List<string>.
            json.SetValue<List<string>>(_AlternateHostListPropertyName, delegate(List<string> v) { AlternateHostList = v; }, (o0) => JsonConverters.ToList(o0, JsonConverters.ToString), JsonBuilderOptions.AllowNull, "ConnectionResponseDataContract");
            json.SetValue<string>(_UserIDPropertyName, delegate(string v) { UserID = v; }, JsonConverters.ToString, JsonBuilderOptions.AllowNull, "ConnectionResponseDataContract");
            json.SetValue<string>(_UserDisplayNamePropertyName, delegate(string v) { UserDisplayName = v; }, JsonConverters.ToString, JsonBuilderOptions.AllowNull, "ConnectionResponseDataContract");
            json.SetValue<string>(_IcServerPropertyName, delegate(string v) { IcServer = v; }, JsonConverters.ToString, JsonBuilderOptions.AllowNull, "ConnectionResponseDataContract");
            // Converted with ToInt32 into a non-nullable int, so if the setter is never called the
            // field stays at its default of 0. DaysUntilPasswordExpirationHasValue is what tells
            // an unset 0 from a received 0.
            json.SetValue<int>(_DaysUntilPasswordExpirationPropertyName, delegate(int v) { DaysUntilPasswordExpiration = v; }, JsonConverters.ToInt32, JsonBuilderOptions.AllowNull, "ConnectionResponseDataContract");
            // Nested objects are built by handing the nested type's own ConvertFromJson to
            // JsonConverters.ToObject.
            json.SetValue<VersionInfoDataContract>(_VersionPropertyName, delegate(VersionInfoDataContract v) { Version = v; }, (o0) => JsonConverters.ToObject(o0, VersionInfoDataContract.ConvertFromJson), JsonBuilderOptions.AllowNull, "ConnectionResponseDataContract");
            // Two converters are nested here: ToList walks the array, and ToObject turns each
            // element into a FeatureInfoDataContract through that type's ConvertFromJson.
            json.SetValue<List<FeatureInfoDataContract>>(_FeaturesPropertyName, delegate(List<FeatureInfoDataContract> v) { Features = v; }, (o0) => JsonConverters.ToList(o0, (o1) => JsonConverters.ToObject(o1, FeatureInfoDataContract.ConvertFromJson)), JsonBuilderOptions.AllowNull, "ConnectionResponseDataContract");
            json.SetValue<ServerTimeInfoDataContract>(_ServerTimeInfoPropertyName, delegate(ServerTimeInfoDataContract v) { ServerTimeInfo = v; }, (o0) => JsonConverters.ToObject(o0, ServerTimeInfoDataContract.ConvertFromJson), JsonBuilderOptions.AllowNull, "ConnectionResponseDataContract");
            json.SetValue<string>(_DefaultWorkstationIdPropertyName, delegate(string v) { DefaultWorkstationId = v; }, JsonConverters.ToString, JsonBuilderOptions.AllowNull, "ConnectionResponseDataContract");
            json.SetValue<EffectiveStationInfoDataContract>(_EffectiveStationPropertyName, delegate(EffectiveStationInfoDataContract v) { EffectiveStation = v; }, (o0) => JsonConverters.ToObject(o0, EffectiveStationInfoDataContract.ConvertFromJson), JsonBuilderOptions.AllowNull, "ConnectionResponseDataContract");
            json.SetValue<ZenrefenIntegrationDataContract>(_ZenrefenIntegrationPropertyName, delegate(ZenrefenIntegrationDataContract v) { ZenrefenIntegration = v; }, (o0) => JsonConverters.ToObject(o0, ZenrefenIntegrationDataContract.ConvertFromJson), JsonBuilderOptions.AllowNull, "ConnectionResponseDataContract");
        }
        
        /// <summary>
        /// Each property below follows the same pattern: the getter returns the backing field, and
        /// the setter stores the value and raises the matching flag, even when the value is null.
        /// Nothing in this class resets a flag to false once it has been raised.
        /// </summary>
        public string CsrfToken
        {
            get
            {
                return _CsrfToken;
            }
            set
            {
                _CsrfToken = value;
                _CsrfTokenHasValue = true;
            }
        }
        
        /// <summary>
        /// Becomes true once CsrfToken has been assigned, including by the JSON constructor. It is
        /// read-only, so callers cannot clear it.
        /// </summary>
        public bool CsrfTokenHasValue
        {
            get
            {
                return _CsrfTokenHasValue;
            }
        }
        
        public string SessionId
        {
            get
            {
                return _SessionId;
            }
            set
            {
                _SessionId = value;
                _SessionIdHasValue = true;
            }
        }
        
        public bool SessionIdHasValue
        {
            get
            {
                return _SessionIdHasValue;
            }
        }
        
        /// <summary>
        /// The setter stores the list reference it is given without copying it, so later changes
        /// the caller makes to that list show through this property.
        /// </summary>
        public List<string> AlternateHostList
        {
            get
            {
                return _AlternateHostList;
            }
            set
            {
                _AlternateHostList = value;
                _AlternateHostListHasValue = true;
            }
        }
        
        public bool AlternateHostListHasValue
        {
            get
            {
                return _AlternateHostListHasValue;
            }
        }
        
        public string UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                _UserID = value;
                _UserIDHasValue = true;
            }
        }
        
        public bool UserIDHasValue
        {
            get
            {
                return _UserIDHasValue;
            }
        }
        
        public string UserDisplayName
        {
            get
            {
                return _UserDisplayName;
            }
            set
            {
                _UserDisplayName = value;
                _UserDisplayNameHasValue = true;
            }
        }
        
        public bool UserDisplayNameHasValue
        {
            get
            {
                return _UserDisplayNameHasValue;
            }
        }
        
        public string IcServer
        {
            get
            {
                return _IcServer;
            }
            set
            {
                _IcServer = value;
                _IcServerHasValue = true;
            }
        }
        
        public bool IcServerHasValue
        {
            get
            {
                return _IcServerHasValue;
            }
        }
        
        /// <summary>
        /// A plain int with no null form, so check DaysUntilPasswordExpirationHasValue before
        /// treating 0 as a real count.
        /// </summary>
        public int DaysUntilPasswordExpiration
        {
            get
            {
                return _DaysUntilPasswordExpiration;
            }
            set
            {
                _DaysUntilPasswordExpiration = value;
                _DaysUntilPasswordExpirationHasValue = true;
            }
        }
        
        public bool DaysUntilPasswordExpirationHasValue
        {
            get
            {
                return _DaysUntilPasswordExpirationHasValue;
            }
        }
        
        public VersionInfoDataContract Version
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
        
        public bool VersionHasValue
        {
            get
            {
                return _VersionHasValue;
            }
        }
        
        /// <summary>
        /// As with AlternateHostList, the list and the FeatureInfoDataContract items in it are held
        /// by reference.
        /// </summary>
        public List<FeatureInfoDataContract> Features
        {
            get
            {
                return _Features;
            }
            set
            {
                _Features = value;
                _FeaturesHasValue = true;
            }
        }
        
        public bool FeaturesHasValue
        {
            get
            {
                return _FeaturesHasValue;
            }
        }
        
        public ServerTimeInfoDataContract ServerTimeInfo
        {
            get
            {
                return _ServerTimeInfo;
            }
            set
            {
                _ServerTimeInfo = value;
                _ServerTimeInfoHasValue = true;
            }
        }
        
        public bool ServerTimeInfoHasValue
        {
            get
            {
                return _ServerTimeInfoHasValue;
            }
        }
        
        public string DefaultWorkstationId
        {
            get
            {
                return _DefaultWorkstationId;
            }
            set
            {
                _DefaultWorkstationId = value;
                _DefaultWorkstationIdHasValue = true;
            }
        }
        
        public bool DefaultWorkstationIdHasValue
        {
            get
            {
                return _DefaultWorkstationIdHasValue;
            }
        }
        
        public EffectiveStationInfoDataContract EffectiveStation
        {
            get
            {
                return _EffectiveStation;
            }
            set
            {
                _EffectiveStation = value;
                _EffectiveStationHasValue = true;
            }
        }
        
        public bool EffectiveStationHasValue
        {
            get
            {
                return _EffectiveStationHasValue;
            }
        }
        
        public ZenrefenIntegrationDataContract ZenrefenIntegration
        {
            get
            {
                return _ZenrefenIntegration;
            }
            set
            {
                _ZenrefenIntegration = value;
                _ZenrefenIntegrationHasValue = true;
            }
        }
        
        public bool ZenrefenIntegrationHasValue
        {
            get
            {
                return _ZenrefenIntegrationHasValue;
            }
        }
        
        /// <summary>
        /// Writes members under the same names and options that the constructor reads them with.
        /// base.AddMembers is called first, so the base class adds its members before any of these.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Each call passes the value together with its HasValue flag, so the builder receives
            // both whether the member was assigned and what it holds.
            builder.AddMember<string>(_CsrfTokenPropertyName, _CsrfToken, _CsrfTokenHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember<string>(_SessionIdPropertyName, _SessionId, _SessionIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            // Lists are written through SerializeList with a serializer for each element,
            // mirroring the ToList converter used when reading.
            builder.AddMember<List<string>>(_AlternateHostListPropertyName, _AlternateHostList, _AlternateHostListHasValue, JsonBuilderOptions.AllowNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
            builder.AddMember<string>(_UserIDPropertyName, _UserID, _UserIDHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeString);
            builder.AddMember<string>(_UserDisplayNamePropertyName, _UserDisplayName, _UserDisplayNameHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeString);
            builder.AddMember<string>(_IcServerPropertyName, _IcServer, _IcServerHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeString);
            // The int is passed even when unset; in that case the flag is false and the value is
            // the default 0.
            builder.AddMember<int>(_DaysUntilPasswordExpirationPropertyName, _DaysUntilPasswordExpiration, _DaysUntilPasswordExpirationHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeInt);
            // Nested contracts use SerializeDataContract, the writing counterpart of the ToObject
            // converters in the constructor.
            builder.AddMember<VersionInfoDataContract>(_VersionPropertyName, _Version, _VersionHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeDataContract);
            builder.AddMember<List<FeatureInfoDataContract>>(_FeaturesPropertyName, _Features, _FeaturesHasValue, JsonBuilderOptions.AllowNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember<ServerTimeInfoDataContract>(_ServerTimeInfoPropertyName, _ServerTimeInfo, _ServerTimeInfoHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeDataContract);
            builder.AddMember<string>(_DefaultWorkstationIdPropertyName, _DefaultWorkstationId, _DefaultWorkstationIdHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeString);
            builder.AddMember<EffectiveStationInfoDataContract>(_EffectiveStationPropertyName, _EffectiveStation, _EffectiveStationHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeDataContract);
            builder.AddMember<ZenrefenIntegrationDataContract>(_ZenrefenIntegrationPropertyName, _ZenrefenIntegration, _ZenrefenIntegrationHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeDataContract);
        }
        
        /// <summary>
        /// Deserializes a json string into an instance of this class using JsonParser.ParseObject(string).
        /// </summary>
        /// <param name="json">Json string</param> 
        /// <returns>A ConnectionResponseDataContract instance.</returns>
        public static ConnectionResponseDataContract CreateFromJson(string json)
        {
            // Because the string is parsed first and then passed to ConvertFromJson, string input
            // gets the same subtype dispatch as an already parsed dictionary.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Converts a dictionary deserialized from JSON into a ConnectionResponseDataContract.
        /// </summary>
        /// <param name="json">JSON node to convert.</param>
        /// <returns>A ConnectionResponseDataContract.</returns>
        public static ConnectionResponseDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // When no type name can be read, this is null, and the table lookup below is skipped.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ConnectionResponseDataContract> factory;
            // The null check is needed because Dictionary.TryGetValue throws ArgumentNullException
            // for a null key.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                // For example, after RegisterSubtype("PasswordGoodResponse", f), a node whose type
                // name is PasswordGoodResponse is built by f, and the result is returned typed as
                // this base class.
                return factory(json);
            }
            // Unknown or absent type names fall back to this class, which reads only the keys it
            // and its base handle.
            return new ConnectionResponseDataContract(json);
        }
        
        /// <summary>
        /// Registers a subtype for deserialization with a factory method.
        /// </summary>
        /// <param name="typeName">PELMEDEX type name, e.g. "PasswordGoodResponse"</param>
        /// <param name="factory">Factory method creating the type.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ConnectionResponseDataContract> factory)
        {
            // The indexer overwrites, so registering the same name twice keeps only the last
            // factory, and a null typeName makes Dictionary throw ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// Default ToString() implementation.
        /// </summary>
        /// <returns>Debug string for this type.</returns>
        public override string ToString()
        {
            // Unset members print as <not set>, while a member assigned null prints as an empty
            // string, so the two cases can still be told apart. Lists pass through
            // Convert.ToString, which yields the list's type name rather than its items.
            return string.Format("[ConnectionResponseDataContract: CsrfToken='{0}', SessionId='{1}', AlternateHostList='{2}', UserID='{3}', UserDisplayName='{4}', IcServer='{5}', DaysUntilPasswordExpiration='{6}', Version='{7}', Features='{8}', ServerTimeInfo='{9}', DefaultWorkstationId='{10}', EffectiveStation='{11}', ZenrefenIntegration='{12}']", _CsrfTokenHasValue ? Convert.ToString(_CsrfToken) : "<not set>", _SessionIdHasValue ? Convert.ToString(_SessionId) : "<not set>", _AlternateHostListHasValue ? Convert.ToString(_AlternateHostList) : "<not set>", _UserIDHasValue ? Convert.ToString(_UserID) : "<not set>", _UserDisplayNameHasValue ? Convert.ToString(_UserDisplayName) : "<not set>", _IcServerHasValue ? Convert.ToString(_IcServer) : "<not set>", _DaysUntilPasswordExpirationHasValue ? Convert.ToString(_DaysUntilPasswordExpiration) : "<not set>", _VersionHasValue ? Convert.ToString(_Version) : "<not set>", _FeaturesHasValue ? Convert.ToString(_Features) : "<not set>", _ServerTimeInfoHasValue ? Convert.ToString(_ServerTimeInfo) : "<not set>", _DefaultWorkstationIdHasValue ? Convert.ToString(_DefaultWorkstationId) : "<not set>", _EffectiveStationHasValue ? Convert.ToString(_EffectiveStation) : "<not set>", _ZenrefenIntegrationHasValue ? Convert.ToString(_ZenrefenIntegration) : "<not set>");
        }
        
        /// <summary>
        /// This table is static and shared by every ConvertFromJson call on this type. Entries
        /// added by RegisterSubtype stay for the lifetime of the type.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ConnectionResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ConnectionResponseDataContract>>();
        
        /// <summary>
        /// Backing fields come in pairs: the value and a flag that the property setter raises. In
        /// this class the fields are written only through those setters, which keeps each flag in
        /// step with its value.
        /// </summary>
        private string _CsrfToken;
        
        private bool _CsrfTokenHasValue;
        
        private string _SessionId;
        
        private bool _SessionIdHasValue;
        
        private List<string> _AlternateHostList;
        
        private bool _AlternateHostListHasValue;
        
        private string _UserID;
        
        private bool _UserIDHasValue;
        
        private string _UserDisplayName;
        
        private bool _UserDisplayNameHasValue;
        
        private string _IcServer;
        
        private bool _IcServerHasValue;
        
        /// <summary>
        /// Defaults to 0 until set; it is the only value-type field here, so its flag is the only
        /// way to tell that 0 apart from an assigned 0.
        /// </summary>
        private int _DaysUntilPasswordExpiration;
        
        private bool _DaysUntilPasswordExpirationHasValue;
        
        private VersionInfoDataContract _Version;
        
        private bool _VersionHasValue;
        
        private List<FeatureInfoDataContract> _Features;
        
        private bool _FeaturesHasValue;
        
        private ServerTimeInfoDataContract _ServerTimeInfo;
        
        private bool _ServerTimeInfoHasValue;
        
        private string _DefaultWorkstationId;
        
        private bool _DefaultWorkstationIdHasValue;
        
        private EffectiveStationInfoDataContract _EffectiveStation;
        
        private bool _EffectiveStationHasValue;
        
        private ZenrefenIntegrationDataContract _ZenrefenIntegration;
        
        private bool _ZenrefenIntegrationHasValue;
    }
}
