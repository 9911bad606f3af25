/*
 * Holds the settings of one data source as a JSON-backed data contract, where each value is paired
 * with a flag that records whether it was ever assigned. Incoming JSON goes through CreateFromJson
 * or ConvertFromJson, which either hands the parsed dictionary to a registered subtype factory or
 * calls the protected constructor, and that constructor routes each key through a property setter.
 * Outgoing JSON is produced by AddMembers, which hands each stored value and its flag to the
 * builder. The static factory table is shared by every instance and must be filled through
 * RegisterSubtype before a subtype can be chosen during conversion.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System {
    /// <summary>
    /// Every member follows one pattern: a backing field, a flag field, a public property whose
    /// setter writes both, and a read-only HasValue property. Assigning null still counts as set,
    /// so "set to null" and "never set" stay distinct states.
    /// </summary>
    public class IcDataSourceDataContract : DataContractBase, IStandardProperties {
        /// <summary>
        /// All flags start false here, so a new instance has every member unset and ToString shows
        /// "&lt;not set&gt;" for each one.
        /// </summary>
        public IcDataSourceDataContract() {
        }

        /// <summary>
        /// Protected so outside code reads JSON through ConvertFromJson and its subtype lookup,
        /// while subclasses can still chain to it. The base constructor runs first, so inherited
        /// members are read before the ones below.
        /// </summary>
        protected IcDataSourceDataContract(IDictionary<string, object> json)
            : base(json) {
            // Each call names the JSON key, a setter lambda, a converter from the raw parsed
            // object, options and this class's type name. The lambdas go through the public
            // setters, so any value SetValue stores also raises the matching HasValue flag.
            json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, o => JsonConverters.ToObject<ConfigurationIdDataContract>(o, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Default, _TypeName);
            json.SetValue(_CreatedDatePropertyName, v => CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Default, _TypeName);
            // The list is converted element by element through
            // CustomAttributeDataContract.ConvertFromJson, so each attribute gets that type's own
            // subtype lookup rather than a fixed type.
            json.SetValue(_CustomAttributesPropertyName, v => CustomAttributes = v, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject<CustomAttributeDataContract>(o1, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.Default, _TypeName);
            json.SetValue(_LastModifiedDatePropertyName, v => LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Default, _TypeName);
            json.SetValue(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.Default, _TypeName);
            json.SetValue(_AdditionalInformationPropertyName, v => AdditionalInformation = v, JsonConverters.ToString, JsonBuilderOptions.Default, _TypeName);
            json.SetValue(_BindDnPropertyName, v => BindDn = v, JsonConverters.ToString, JsonBuilderOptions.Default, _TypeName);
            json.SetValue(_ConnectionStringPropertyName, v => ConnectionString = v, JsonConverters.ToString, JsonBuilderOptions.Default, _TypeName);
            // The subtype is nullable, so its enum converter is wrapped in
            // JsonConverters.ToNullable; the type on the next line is a plain enum and uses its
            // converter directly.
            json.SetValue(_DataSourceSubTypePropertyName, v => DataSourceSubType = v, o => JsonConverters.ToNullable(o, JsonSerializedEnumConverters.ToDataSourceSubTypeDataContract), JsonBuilderOptions.Default, _TypeName);
            json.SetValue(_DataSourceTypePropertyName, v => DataSourceType = v, JsonSerializedEnumConverters.ToDataSourceTypeDataContract, JsonBuilderOptions.Default, _TypeName);
            json.SetValue(_DriverPropertyName, v => Driver = v, JsonConverters.ToString, JsonBuilderOptions.Default, _TypeName);
            json.SetValue(_FolderPropertyName, v => Folder = v, JsonConverters.ToString, JsonBuilderOptions.Default, _TypeName);
            // The three flag-like members are nullable booleans, so they can hold true, false or
            // null, and each also has its own HasValue flag on top.
            json.SetValue(_HasManualConnectionStringPropertyName, v => HasManualConnectionString = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Default, _TypeName);
            json.SetValue(_HostNamePropertyName, v => HostName = v, JsonConverters.ToString, JsonBuilderOptions.Default, _TypeName);
            json.SetValue(_IsFileDsnPropertyName, v => IsFileDsn = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Default, _TypeName);
            json.SetValue(_IsReadOnlyPropertyName, v => IsReadOnly = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Default, _TypeName);
            json.SetValue(_OdbcDsnPropertyName, v => OdbcDsn = v, JsonConverters.ToString, JsonBuilderOptions.Default, _TypeName);
            // The password is read like any other string; masking happens only in ToString, not in
            // parsing or in AddMembers.
            json.SetValue(_PasswordPropertyName, v => Password = v, JsonConverters.ToString, JsonBuilderOptions.Default, _TypeName);
            json.SetValue(_PortPropertyName, v => Port = v, JsonConverters.ToString, JsonBuilderOptions.Default, _TypeName);
            json.SetValue(_QualifierPropertyName, v => Qualifier = v, JsonConverters.ToString, JsonBuilderOptions.Default, _TypeName);
            json.SetValue(_SearchDnPropertyName, v => SearchDn = v, JsonConverters.ToString, JsonBuilderOptions.Default, _TypeName);
            json.SetValue(_UrlPropertyName, v => Url = v, JsonConverters.ToString, JsonBuilderOptions.Default, _TypeName);
            json.SetValue(_UserIdPropertyName, v => UserId = v, JsonConverters.ToString, JsonBuilderOptions.Default, _TypeName);
        }

        /// <summary>
        /// Holds a nested contract; the setter keeps the given reference, so later changes made to
        /// that object are seen here and in the JSON built from it.
        /// </summary>
        public ConfigurationIdDataContract ConfigurationId {
            get { return _ConfigurationId; }
            set {
                _ConfigurationId = value;
                _ConfigurationIdHasValue = true;
            }
        }

        /// <summary>
        /// Read-only: the only way to raise this flag is to assign the property, and nothing in
        /// this class lowers it again.
        /// </summary>
        public bool ConfigurationIdHasValue {
            get { return _ConfigurationIdHasValue; }
        }

        public DateTime? CreatedDate {
            get { return _CreatedDate; }
            set {
                _CreatedDate = value;
                _CreatedDateHasValue = true;
            }
        }

        public bool CreatedDateHasValue {
            get { return _CreatedDateHasValue; }
        }

        /// <summary>
        /// The setter stores the list reference as it is, so adding to or removing from that list
        /// afterwards changes this contract's content without touching the flag.
        /// </summary>
        public List<CustomAttributeDataContract> CustomAttributes {
            get { return _CustomAttributes; }
            set {
                _CustomAttributes = value;
                _CustomAttributesHasValue = true;
            }
        }

        public bool CustomAttributesHasValue {
            get { return _CustomAttributesHasValue; }
        }

        public DateTime? LastModifiedDate {
            get { return _LastModifiedDate; }
            set {
                _LastModifiedDate = value;
                _LastModifiedDateHasValue = true;
            }
        }

        public bool LastModifiedDateHasValue {
            get { return _LastModifiedDateHasValue; }
        }

        public string Notes {
            get { return _Notes; }
            set {
                _Notes = value;
                _NotesHasValue = true;
            }
        }

        public bool NotesHasValue {
            get { return _NotesHasValue; }
        }

        public string AdditionalInformation {
            get { return _AdditionalInformation; }
            set {
                _AdditionalInformation = value;
                _AdditionalInformationHasValue = true;
            }
        }

        public bool AdditionalInformationHasValue {
            get { return _AdditionalInformationHasValue; }
        }

        public string BindDn {
            get { return _BindDn; }
            set {
                _BindDn = value;
                _BindDnHasValue = true;
            }
        }

        public bool BindDnHasValue {
            get { return _BindDnHasValue; }
        }

        public string ConnectionString {
            get { return _ConnectionString; }
            set {
                _ConnectionString = value;
                _ConnectionStringHasValue = true;
            }
        }

        public bool ConnectionStringHasValue {
            get { return _ConnectionStringHasValue; }
        }

        /// <summary>
        /// Assigning null marks the subtype as set, so it differs from an instance where the
        /// subtype was never assigned.
        /// </summary>
        public DataSourceSubTypeDataContract? DataSourceSubType {
            get { return _DataSourceSubType; }
            set {
                _DataSourceSubType = value;
                _DataSourceSubTypeHasValue = true;
            }
        }

        public bool DataSourceSubTypeHasValue {
            get { return _DataSourceSubTypeHasValue; }
        }

        /// <summary>
        /// Not nullable, so when unset the getter returns the enum's default value; check
        /// DataSourceTypeHasValue before trusting it.
        /// </summary>
        public DataSourceTypeDataContract DataSourceType {
            get { return _DataSourceType; }
            set {
                _DataSourceType = value;
                _DataSourceTypeHasValue = true;
            }
        }

        public bool DataSourceTypeHasValue {
            get { return _DataSourceTypeHasValue; }
        }

        public string Driver {
            get { return _Driver; }
            set {
                _Driver = value;
                _DriverHasValue = true;
            }
        }

        public bool DriverHasValue {
            get { return _DriverHasValue; }
        }

        public string Folder {
            get { return _Folder; }
            set {
                _Folder = value;
                _FolderHasValue = true;
            }
        }

        public bool FolderHasValue {
            get { return _FolderHasValue; }
        }

        /// <summary>
        /// Example: assigning null here leaves the value null but makes
        /// HasManualConnectionStringHasValue true, and ToString then shows '' rather than '&lt;not
        /// set&gt;'.
        /// </summary>
        public bool? HasManualConnectionString {
            get { return _HasManualConnectionString; }
            set {
                _HasManualConnectionString = value;
                _HasManualConnectionStringHasValue = true;
            }
        }

        public bool HasManualConnectionStringHasValue {
            get { return _HasManualConnectionStringHasValue; }
        }

        public string HostName {
            get { return _HostName; }
            set {
                _HostName = value;
                _HostNameHasValue = true;
            }
        }

        public bool HostNameHasValue {
            get { return _HostNameHasValue; }
        }

        public bool? IsFileDsn {
            get { return _IsFileDsn; }
            set {
                _IsFileDsn = value;
                _IsFileDsnHasValue = true;
            }
        }

        public bool IsFileDsnHasValue {
            get { return _IsFileDsnHasValue; }
        }

        public bool? IsReadOnly {
            get { return _IsReadOnly; }
            set {
                _IsReadOnly = value;
                _IsReadOnlyHasValue = true;
            }
        }

        public bool IsReadOnlyHasValue {
            get { return _IsReadOnlyHasValue; }
        }

        public string OdbcDsn {
            get { return _OdbcDsn; }
            set {
                _OdbcDsn = value;
                _OdbcDsnHasValue = true;
            }
        }

        public bool OdbcDsnHasValue {
            get { return _OdbcDsnHasValue; }
        }

        /// <summary>
        /// Stored as plain text in the field; only ToString hides its content.
        /// </summary>
        public string Password {
            get { return _Password; }
            set {
                _Password = value;
                _PasswordHasValue = true;
            }
        }

        public bool PasswordHasValue {
            get { return _PasswordHasValue; }
        }

        /// <summary>
        /// Kept as a string, not a number, both in memory and in the JSON conversion and
        /// serialization.
        /// </summary>
        public string Port {
            get { return _Port; }
            set {
                _Port = value;
                _PortHasValue = true;
            }
        }

        public bool PortHasValue {
            get { return _PortHasValue; }
        }

        public string Qualifier {
            get { return _Qualifier; }
            set {
                _Qualifier = value;
                _QualifierHasValue = true;
            }
        }

        public bool QualifierHasValue {
            get { return _QualifierHasValue; }
        }

        public string SearchDn {
            get { return _SearchDn; }
            set {
                _SearchDn = value;
                _SearchDnHasValue = true;
            }
        }

        public bool SearchDnHasValue {
            get { return _SearchDnHasValue; }
        }

        public string Url {
            get { return _Url; }
            set {
                _Url = value;
                _UrlHasValue = true;
            }
        }

        public bool UrlHasValue {
            get { return _UrlHasValue; }
        }

        public string UserId {
            get { return _UserId; }
            set {
                _UserId = value;
                _UserIdHasValue = true;
            }
        }

        public bool UserIdHasValue {
            get { return _UserIdHasValue; }
        }

        /// <summary>
        /// Writes this contract's members into the builder, using the same key constants as the
        /// constructor, so renaming a constant changes both the key that is read and the key that
        /// is written.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            // Base members are added first, so inherited keys come before the ones below in the
            // builder's call order.
            base.AddMembers(builder);

            // Both the stored value and its HasValue flag are passed, so the builder receives the
            // unset state as well as the value itself.
            builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
            builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDateTime);
            // The list serializer is built inline and applies SerializeDataContract to each
            // element, mirroring the per-element conversion in the constructor.
            builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDateTime);
            builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
            builder.AddMember(_AdditionalInformationPropertyName, _AdditionalInformation, _AdditionalInformationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
            builder.AddMember(_BindDnPropertyName, _BindDn, _BindDnHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
            builder.AddMember(_ConnectionStringPropertyName, _ConnectionString, _ConnectionStringHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
            // Both enum members share the generic Serialize entry point; the nullable subtype and
            // the plain type pass their own field types to it.
            builder.AddMember(_DataSourceSubTypePropertyName, _DataSourceSubType, _DataSourceSubTypeHasValue, JsonBuilderOptions.Default, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_DataSourceTypePropertyName, _DataSourceType, _DataSourceTypeHasValue, JsonBuilderOptions.Default, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_DriverPropertyName, _Driver, _DriverHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
            builder.AddMember(_FolderPropertyName, _Folder, _FolderHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
            builder.AddMember(_HasManualConnectionStringPropertyName, _HasManualConnectionString, _HasManualConnectionStringHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeBoolean);
            builder.AddMember(_HostNamePropertyName, _HostName, _HostNameHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
            builder.AddMember(_IsFileDsnPropertyName, _IsFileDsn, _IsFileDsnHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeBoolean);
            builder.AddMember(_IsReadOnlyPropertyName, _IsReadOnly, _IsReadOnlyHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeBoolean);
            builder.AddMember(_OdbcDsnPropertyName, _OdbcDsn, _OdbcDsnHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
            builder.AddMember(_PasswordPropertyName, _Password, _PasswordHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
            builder.AddMember(_PortPropertyName, _Port, _PortHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
            builder.AddMember(_QualifierPropertyName, _Qualifier, _QualifierHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
            builder.AddMember(_SearchDnPropertyName, _SearchDn, _SearchDnHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
            builder.AddMember(_UrlPropertyName, _Url, _UrlHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
            builder.AddMember(_UserIdPropertyName, _UserId, _UserIdHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Parses the text to a dictionary first and then goes through ConvertFromJson, so subtype
        /// dispatch applies to string input too.
        /// </summary>
        public static IcDataSourceDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Picks the concrete class for a parsed object. Example: after RegisterSubtype("X", f), an
        /// object whose type name reads "X" is built by f, while an unregistered name or no name
        /// falls back to this class.
        /// </summary>
        public static IcDataSourceDataContract ConvertFromJson(IDictionary<string, object> json) {
            // A null result means the object carries no type name, and the lookup is skipped
            // entirely.
            var typeName = json.GetTypeNameOrNull();

            if (typeName != null) {
                Func<IDictionary<string, object>, IcDataSourceDataContract> factory;

                // Only an exact key match in the factory table is used; there is no further search
                // beyond this one lookup.
                if (_SubtypeFactories.TryGetValue(typeName, out factory)) {
                    return factory(json);
                }
            }

            // Fallback path, used when no type name is present or none was registered for it.
            return new IcDataSourceDataContract(json);
        }

        /// <summary>
        /// Uses the indexer, so registering the same name twice replaces the earlier factory
        /// instead of throwing; a null name throws ArgumentNullException from Dictionary.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, IcDataSourceDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Builds a one-line summary in declaration order, showing "&lt;not set&gt;" for each
        /// member whose flag is false. The password is shown as "********" whenever set, even if
        /// its value is null, and the list prints through Convert.ToString, which for List&lt;T&gt;
        /// gives its type name rather than its items.
        /// </summary>
        public override string ToString() {
            return string.Format("[IcDataSourceDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', AdditionalInformation='{5}', BindDn='{6}', ConnectionString='{7}', DataSourceSubType='{8}', DataSourceType='{9}', Driver='{10}', Folder='{11}', HasManualConnectionString='{12}', HostName='{13}', IsFileDsn='{14}', IsReadOnly='{15}', OdbcDsn='{16}', Password='{17}', Port='{18}', Qualifier='{19}', SearchDn='{20}', Url='{21}', UserId='{22}']", _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>", _CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>", _CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>", _LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>", _NotesHasValue ? Convert.ToString(_Notes) : "<not set>", _AdditionalInformationHasValue ? Convert.ToString(_AdditionalInformation) : "<not set>", _BindDnHasValue ? Convert.ToString(_BindDn) : "<not set>", _ConnectionStringHasValue ? Convert.ToString(_ConnectionString) : "<not set>", _DataSourceSubTypeHasValue ? Convert.ToString(_DataSourceSubType) : "<not set>", _DataSourceTypeHasValue ? Convert.ToString(_DataSourceType) : "<not set>", _DriverHasValue ? Convert.ToString(_Driver) : "<not set>", _FolderHasValue ? Convert.ToString(_Folder) : "<not set>", _HasManualConnectionStringHasValue ? Convert.ToString(_HasManualConnectionString) : "<not set>", _HostNameHasValue ? Convert.ToString(_HostName) : "<not set>", _IsFileDsnHasValue ? Convert.ToString(_IsFileDsn) : "<not set>", _IsReadOnlyHasValue ? Convert.ToString(_IsReadOnly) : "<not set>", _OdbcDsnHasValue ? Convert.ToString(_OdbcDsn) : "<not set>", _PasswordHasValue ? "********" : "<not set>", _PortHasValue ? Convert.ToString(_Port) : "<not set>", _QualifierHasValue ? Convert.ToString(_Qualifier) : "<not set>", _SearchDnHasValue ? Convert.ToString(_SearchDn) : "<not set>", _UrlHasValue ? Convert.ToString(_Url) : "<not set>", _UserIdHasValue ? Convert.ToString(_UserId) : "<not set>");
        }

        /// <summary>
        /// Static, so it is shared by every caller of ConvertFromJson and keeps its entries for the
        /// lifetime of the process.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, IcDataSourceDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, IcDataSourceDataContract>>();

        /// <summary>
        /// Each value field is followed by its flag; the two are written together only through the
        /// property setter.
        /// </summary>
        private ConfigurationIdDataContract _ConfigurationId;
        private bool _ConfigurationIdHasValue;

        private DateTime? _CreatedDate;
        private bool _CreatedDateHasValue;

        private List<CustomAttributeDataContract> _CustomAttributes;
        private bool _CustomAttributesHasValue;

        private DateTime? _LastModifiedDate;
        private bool _LastModifiedDateHasValue;

        private string _Notes;
        private bool _NotesHasValue;

        private string _AdditionalInformation;
        private bool _AdditionalInformationHasValue;

        private string _BindDn;
        private bool _BindDnHasValue;

        private string _ConnectionString;
        private bool _ConnectionStringHasValue;

        private DataSourceSubTypeDataContract? _DataSourceSubType;
        private bool _DataSourceSubTypeHasValue;

        /// <summary>
        /// Left at the enum's default until assigned, which is why its flag, not its value, shows
        /// whether it was set.
        /// </summary>
        private DataSourceTypeDataContract _DataSourceType;
        private bool _DataSourceTypeHasValue;

        private string _Driver;
        private bool _DriverHasValue;

        private string _Folder;
        private bool _FolderHasValue;

        private bool? _HasManualConnectionString;
        private bool _HasManualConnectionStringHasValue;

        private string _HostName;
        private bool _HostNameHasValue;

        private bool? _IsFileDsn;
        private bool _IsFileDsnHasValue;

        private bool? _IsReadOnly;
        private bool _IsReadOnlyHasValue;

        private string _OdbcDsn;
        private bool _OdbcDsnHasValue;

        /// <summary>
        /// Its flag drives the masked output in ToString, so a set password never appears there in
        /// plain text.
        /// </summary>
        private string _Password;
        private bool _PasswordHasValue;

        private string _Port;
        private bool _PortHasValue;

        private string _Qualifier;
        private bool _QualifierHasValue;

        private string _SearchDn;
        private bool _SearchDnHasValue;

        private string _Url;
        private bool _UrlHasValue;

        private string _UserId;
        private bool _UserIdHasValue;

        /// <summary>
        /// Passed to every SetValue call in the JSON constructor as the same constant.
        /// </summary>
        private const string _TypeName = "IcDataSourceDataContract";

        /// <summary>
        /// JSON keys in camelCase; each constant is shared by the constructor and AddMembers, so
        /// the read and write keys for one member always match.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";
        private const string _CreatedDatePropertyName = "createdDate";
        private const string _CustomAttributesPropertyName = "customAttributes";
        private const string _LastModifiedDatePropertyName = "lastModifiedDate";
        private const string _NotesPropertyName = "notes";
        private const string _AdditionalInformationPropertyName = "additionalInformation";
        private const string _BindDnPropertyName = "bindDn";
        private const string _ConnectionStringPropertyName = "connectionString";
        private const string _DataSourceSubTypePropertyName = "dataSourceSubType";
        private const string _DataSourceTypePropertyName = "dataSourceType";
        private const string _DriverPropertyName = "driver";
        private const string _FolderPropertyName = "folder";
        private const string _HasManualConnectionStringPropertyName = "hasManualConnectionString";
        private const string _HostNamePropertyName = "hostName";
        private const string _IsFileDsnPropertyName = "isFileDsn";
        private const string _IsReadOnlyPropertyName = "isReadOnly";
        private const string _OdbcDsnPropertyName = "odbcDsn";
        private const string _PasswordPropertyName = "password";
        private const string _PortPropertyName = "port";
        private const string _QualifierPropertyName = "qualifier";
        private const string _SearchDnPropertyName = "searchDn";
        private const string _UrlPropertyName = "url";
        private const string _UserIdPropertyName = "userId";
    }
}
