using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Directories
{
    /// <summary>
    /// Metadata about a directory such as name and category.  Does not include any singular elements, such as aliases.
    /// </summary>
    public class DirectoryMetadataDataContract : DataContractBase
    {
        /// <summary>
        /// The string constants are the JSON member names, and each one is used both when reading
        /// and when writing. If a constant is renamed on one side only, a round trip silently drops
        /// that field.
        /// </summary>
        private const string _AccessRightsPropertyName = "accessRights";
        /// <summary>
        /// Gets or sets access rights for the directory.
        /// </summary>
        public DirectoryAccessRightsDataContract AccessRights
        {
            get { return _AccessRights; }
            set
            {
                // Setting the property, even to null, marks it as present, so a null assigned here
                // is still written out. The setter is the only way to mark a field, and nothing
                // clears the flag once it is set.
                _AccessRights = value;
                _AccessRightsHasValue = true;
            }
        }
        private DirectoryAccessRightsDataContract _AccessRights;
        /// <summary>
        /// The HasValue flag tells "never set" apart from a default value such as null, 0 or false.
        /// Serialization and ToString test this flag, not the value.
        /// </summary>
        private bool _AccessRightsHasValue;
        /// <summary>
        /// Gets whether the <see cref="AccessRights" /> member has a value.
        /// </summary>
        /// <remarks>
        /// Gets whether the <see cref="AccessRights" /> member
        /// has a value that was either assigned by this program or deserialized
        /// from JSON.
        /// </remarks>
        public bool AccessRightsHasValue
        {
            get { return _AccessRightsHasValue; }
        }

        private const string _CountPropertyName = "count";
        /// <summary>
        /// Gets or sets the numbers of members in the directory.
        /// </summary>
        public int Count
        {
            get { return _Count; }
            set
            {
                // A Count of 0 that was assigned is still sent. Only a Count that was never set is
                // left out of the JSON.
                _Count = value;
                _CountHasValue = true;
            }
        }
        private int _Count;
        private bool _CountHasValue;
        /// <summary>
        /// Gets whether the <see cref="Count" /> member has a value.
        /// </summary>
        /// <remarks>
        /// Gets whether the <see cref="Count" /> member
        /// has a value that was either assigned by this program or deserialized
        /// from JSON.
        /// </remarks>
        public bool CountHasValue
        {
            get { return _CountHasValue; }
        }

        private const string _CanRefreshPropertyName = "canRefresh";
        /// <summary>
        /// Gets or sets whether the directory can be refreshed.
        /// </summary>
        public bool CanRefresh
        {
            get { return _CanRefresh; }
            set
            {
                // False is also the default for an unset field, so CanRefreshHasValue is the only
                // way to tell an explicit false from a missing member.
                _CanRefresh = value;
                _CanRefreshHasValue = true;
            }
        }
        private bool _CanRefresh;
        private bool _CanRefreshHasValue;
        /// <summary>
        /// Gets whether the <see cref="CanRefresh" /> member has a value.
        /// </summary>
        /// <remarks>
        /// Gets whether the <see cref="CanRefresh" /> member
        /// has a value that was either assigned by this program or deserialized
        /// from JSON.
        /// </remarks>
        public bool CanRefreshHasValue
        {
            get { return _CanRefreshHasValue; }
        }

        private const string _CategoryPropertyName = "category";
        /// <summary>
        /// Gets or sets the directory category.
        /// </summary>
        public DirectoryCategoryDataContract Category
        {
            get { return _Category; }
            set
            {
                _Category = value;
                _CategoryHasValue = true;
            }
        }
        private DirectoryCategoryDataContract _Category;
        private bool _CategoryHasValue;
        /// <summary>
        /// Gets whether the <see cref="Category" /> member has a value.
        /// </summary>
        /// <remarks>
        /// Gets whether the <see cref="Category" /> member
        /// has a value that was either assigned by this program or deserialized
        /// from JSON.
        /// </remarks>
        public bool CategoryHasValue
        {
            get { return _CategoryHasValue; }
        }

        private const string _DirectoryIDPropertyName = "directoryID";

        /// <summary>
        /// Gets or sets the directory ID.
        /// </summary>
        public string DirectoryID
        {
            get { return _DirectoryID; }
            set
            {
                _DirectoryID = value;
                _DirectoryIDHasValue = true;
            }
        }
        private string _DirectoryID;
        private bool _DirectoryIDHasValue;
        /// <summary>
        /// Gets whether the <see cref="DirectoryID" /> member has a value.
        /// </summary>
        /// <remarks>
        /// Gets whether the <see cref="DirectoryID" /> member
        /// has a value that was either assigned by this program or deserialized
        /// from JSON.
        /// </remarks>
        public bool DirectoryIDHasValue
        {
            get { return _DirectoryIDHasValue; }
        }

        private const string _DisplayNamePropertyName = "displayName";
        /// <summary>
        /// Gets or sets the display name for the directory.
        /// </summary>
        public string DisplayName
        {
            get { return _DisplayName; }
            set
            {
                _DisplayName = value;
                _DisplayNameHasValue = true;
            }
        }
        private string _DisplayName;
        private bool _DisplayNameHasValue;
        /// <summary>
        /// Gets whether the <see cref="DisplayName" /> member has a value.
        /// </summary>
        /// <remarks>
        /// Gets whether the <see cref="DisplayName" /> member
        /// has a value that was either assigned by this program or deserialized
        /// from JSON.
        /// </remarks>
        public bool DisplayNameHasValue
        {
            get { return _DisplayNameHasValue; }
        }

        private const string _DisplayTypePropertyName = "displayType";
        /// <summary>
        /// Gets or sets the display type of the directory.
        /// </summary>
        public DirectoryDisplayTypeDataContract DisplayType
        {
            get { return _DisplayType; }
            set
            {
                _DisplayType = value;
                _DisplayTypeHasValue = true;
            }
        }
        private DirectoryDisplayTypeDataContract _DisplayType;
        private bool _DisplayTypeHasValue;
        /// <summary>
        /// Gets whether the <see cref="DisplayType" /> member has a value.
        /// </summary>
        /// <remarks>
        /// Gets whether the <see cref="DisplayType" /> member
        /// has a value that was either assigned by this program or deserialized
        /// from JSON.
        /// </remarks>
        public bool DisplayTypeHasValue
        {
            get { return _DisplayTypeHasValue; }
        }

        private const string _HasActivationPropertyName = "hasActivation";
        /// <summary>
        /// Gets or sets whether there is an activation workflow.
        /// </summary>
        public bool HasActivation
        {
            get { return _HasActivation; }
            set
            {
                _HasActivation = value;
                _HasActivationHasValue = true;
            }
        }
        private bool _HasActivation;
        private bool _HasActivationHasValue;
        /// <summary>
        /// Gets whether the <see cref="HasActivation" /> member has a value.
        /// </summary>
        /// <remarks>
        /// Gets whether the <see cref="HasActivation" /> member
        /// has a value that was either assigned by this program or deserialized
        /// from JSON.
        /// </remarks>
        public bool HasActivationHasValue
        {
            get { return _HasActivationHasValue; }
        }

        private const string _HasDynamicFieldsPropertyName = "hasDynamicFields";
        /// <summary>
        /// Gets or sets whether there is a schema associated with the directory.
        /// </summary>
        public bool HasDynamicFields
        {
            get { return _HasDynamicFields; }
            set
            {
                _HasDynamicFields = value;
                _HasDynamicFieldsHasValue = true;
            }
        }
        private bool _HasDynamicFields;
        private bool _HasDynamicFieldsHasValue;
        /// <summary>
        /// Gets whether the <see cref="HasDynamicFields" /> member has a value.
        /// </summary>
        /// <remarks>
        /// Gets whether the <see cref="HasDynamicFields" /> member
        /// has a value that was either assigned by this program or deserialized
        /// from JSON.
        /// </remarks>
        public bool HasDynamicFieldsHasValue
        {
            get { return _HasDynamicFieldsHasValue; }
        }

        private const string _HasStatusPropertyName = "hasStatus";
        /// <summary>
        /// Gets or sets whether there is a status directory for this directory.
        /// </summary>
        public bool HasStatus
        {
            get { return _HasStatus; }
            set
            {
                _HasStatus = value;
                _HasStatusHasValue = true;
            }
        }
        private bool _HasStatus;
        private bool _HasStatusHasValue;
        /// <summary>
        /// Gets whether the <see cref="HasStatus" /> member has a value.
        /// </summary>
        /// <remarks>
        /// Gets whether the <see cref="HasStatus" /> member
        /// has a value that was either assigned by this program or deserialized
        /// from JSON.
        /// </remarks>
        public bool HasStatusHasValue
        {
            get { return _HasStatusHasValue; }
        }

        private const string _IsPrivatePropertyName = "isPrivate";
        /// <summary>
        /// Gets or sets whether this is a private directory.
        /// </summary>
        public bool IsPrivate
        {
            get { return _IsPrivate; }
            set
            {
                _IsPrivate = value;
                _IsPrivateHasValue = true;
            }
        }
        private bool _IsPrivate;
        private bool _IsPrivateHasValue;
        /// <summary>
        /// Gets whether the <see cref="IsPrivate" /> member has a value.
        /// </summary>
        /// <remarks>
        /// Gets whether the <see cref="IsPrivate" /> member
        /// has a value that was either assigned by this program or deserialized
        /// from JSON.
        /// </remarks>
        public bool IsPrivateHasValue
        {
            get { return _IsPrivateHasValue; }
        }

        private const string _OwnerIDPropertyName = "ownerID";
        /// <summary>
        /// Gets or sets the directory owner.
        /// </summary>
        public string OwnerID
        {
            get { return _OwnerID; }
            set
            {
                _OwnerID = value;
                _OwnerIDHasValue = true;
            }
        }
        private string _OwnerID;
        private bool _OwnerIDHasValue;
        /// <summary>
        /// Gets whether the <see cref="OwnerID" /> member has a value.
        /// </summary>
        /// <remarks>
        /// Gets whether the <see cref="OwnerID" /> member
        /// has a value that was either assigned by this program or deserialized
        /// from JSON.
        /// </remarks>
        public bool OwnerIDHasValue
        {
            get { return _OwnerIDHasValue; }
        }

        private const string _SchemaIDPropertyName = "schemaID";

        /// <summary>
        /// Gets or sets the schema ID.
        /// </summary>
        public string SchemaID
        {
            get { return _SchemaID; }
            set
            {
                _SchemaID = value;
                _SchemaIDHasValue = true;
            }
        }
        private string _SchemaID;
        private bool _SchemaIDHasValue;
        /// <summary>
        /// Gets whether the <see cref="SchemaID" /> member has a value.
        /// </summary>
        /// <remarks>
        /// Gets whether the <see cref="SchemaID" /> member
        /// has a value that was either assigned by this program or deserialized
        /// from JSON.
        /// </remarks>
        public bool SchemaIDHasValue
        {
            get { return _SchemaIDHasValue; }
        }

        public DirectoryMetadataDataContract()
            : base()
        {
        }

        /// <summary>
        /// This constructor runs the base constructor on the same dictionary before reading its own
        /// members. Each SetValue goes through the public setter, so any member found in the JSON
        /// sets its HasValue flag exactly as a program assignment would. The last argument names
        /// this type for the SetValue call. When a member is absent, whether its property stays
        /// unset is up to SetValue.
        /// </summary>
        protected DirectoryMetadataDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Nested access rights go through DirectoryAccessRightsDataContract.ConvertFromJson,
            // so any subtype registered on that class is honoured here as well.
            json.SetValue(_AccessRightsPropertyName, v => AccessRights = v,
                o0 => JsonConverters.ToObject(o0, DirectoryAccessRightsDataContract.ConvertFromJson), JsonBuilderOptions.PrefixJsonType, "DirectoryMetadataDataContract");
            json.SetValue(_CountPropertyName, v => Count = v,
                JsonConverters.ToInt32, JsonBuilderOptions.PrefixJsonType, "DirectoryMetadataDataContract");
            json.SetValue(_CanRefreshPropertyName, v => CanRefresh = v,
                JsonConverters.ToBoolean, JsonBuilderOptions.PrefixJsonType, "DirectoryMetadataDataContract");
            // Category and DisplayType are read through the serialized-enum converters. AddMembers
            // writes them back with JsonSerializedEnumConverters.Serialize, and the two sides must
            // stay paired.
            json.SetValue(_CategoryPropertyName, v => Category = v,
                JsonSerializedEnumConverters.ToDirectoryCategoryDataContract, JsonBuilderOptions.PrefixJsonType, "DirectoryMetadataDataContract");
            // DirectoryID, DisplayName and SchemaID use JsonBuilderOptions.None here, while most
            // other members use PrefixJsonType. The options given for each member match the ones
            // AddMembers passes for it, and any change has to be made in both places.
            json.SetValue(_DirectoryIDPropertyName, v => DirectoryID = v,
                JsonConverters.ToString, JsonBuilderOptions.None, "DirectoryMetadataDataContract");
            json.SetValue(_DisplayNamePropertyName, v => DisplayName = v,
                JsonConverters.ToString, JsonBuilderOptions.None, "DirectoryMetadataDataContract");
            json.SetValue(_DisplayTypePropertyName, v => DisplayType = v,
                JsonSerializedEnumConverters.ToDirectoryDisplayTypeDataContract, JsonBuilderOptions.PrefixJsonType, "DirectoryMetadataDataContract");
            json.SetValue(_HasActivationPropertyName, v => HasActivation = v,
                JsonConverters.ToBoolean, JsonBuilderOptions.PrefixJsonType, "DirectoryMetadataDataContract");
            json.SetValue(_HasDynamicFieldsPropertyName, v => HasDynamicFields = v,
                JsonConverters.ToBoolean, JsonBuilderOptions.PrefixJsonType, "DirectoryMetadataDataContract");
            json.SetValue(_HasStatusPropertyName, v => HasStatus = v,
                JsonConverters.ToBoolean, JsonBuilderOptions.PrefixJsonType, "DirectoryMetadataDataContract");
            json.SetValue(_IsPrivatePropertyName, v => IsPrivate = v,
                JsonConverters.ToBoolean, JsonBuilderOptions.PrefixJsonType, "DirectoryMetadataDataContract");
            json.SetValue(_OwnerIDPropertyName, v => OwnerID = v,
                JsonConverters.ToString, JsonBuilderOptions.PrefixJsonType, "DirectoryMetadataDataContract");
            json.SetValue(_SchemaIDPropertyName, v => SchemaID = v,
                JsonConverters.ToString, JsonBuilderOptions.None, "DirectoryMetadataDataContract");
        }

        /// <summary>
        /// Adds values from the class instance into a JsonBuilder.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members are written first, and the fields here follow in the order the
            // constructor reads them. Each AddMember call receives its HasValue flag, so the
            // builder can leave out members that were never set.
            base.AddMembers(builder);
            builder.AddMember(_AccessRightsPropertyName, _AccessRights, _AccessRightsHasValue,
                JsonBuilderOptions.PrefixJsonType, JsonBuilder.SerializeDataContract);
            builder.AddMember(_CountPropertyName, _Count, _CountHasValue,
                JsonBuilderOptions.PrefixJsonType, JsonBuilder.SerializeInt);
            builder.AddMember(_CanRefreshPropertyName, _CanRefresh, _CanRefreshHasValue,
                JsonBuilderOptions.PrefixJsonType, JsonBuilder.SerializeBoolean);
            builder.AddMember(_CategoryPropertyName, _Category, _CategoryHasValue,
                JsonBuilderOptions.PrefixJsonType, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_DirectoryIDPropertyName, _DirectoryID, _DirectoryIDHasValue,
                JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_DisplayNamePropertyName, _DisplayName, _DisplayNameHasValue,
                JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_DisplayTypePropertyName, _DisplayType, _DisplayTypeHasValue,
                JsonBuilderOptions.PrefixJsonType, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_HasActivationPropertyName, _HasActivation, _HasActivationHasValue,
                JsonBuilderOptions.PrefixJsonType, JsonBuilder.SerializeBoolean);
            builder.AddMember(_HasDynamicFieldsPropertyName, _HasDynamicFields, _HasDynamicFieldsHasValue,
                JsonBuilderOptions.PrefixJsonType, JsonBuilder.SerializeBoolean);
            builder.AddMember(_HasStatusPropertyName, _HasStatus, _HasStatusHasValue,
                JsonBuilderOptions.PrefixJsonType, JsonBuilder.SerializeBoolean);
            builder.AddMember(_IsPrivatePropertyName, _IsPrivate, _IsPrivateHasValue,
                JsonBuilderOptions.PrefixJsonType, JsonBuilder.SerializeBoolean);
            builder.AddMember(_OwnerIDPropertyName, _OwnerID, _OwnerIDHasValue,
                JsonBuilderOptions.PrefixJsonType, JsonBuilder.SerializeString);
            builder.AddMember(_SchemaIDPropertyName, _SchemaID, _SchemaIDHasValue,
                JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Creates an instance of the class from a JSON string.
        /// </summary>
        public static DirectoryMetadataDataContract CreateFromJson(string json)
        {
            // ParseObject assumes the text parses to a JSON object. A top-level array or scalar
            // would not be an IDictionary and makes ParseObject throw ArgumentException.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates an instance of the class from a dictionary of values.
        /// </summary>
        public static DirectoryMetadataDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // When the JSON carries a type name that has a registered factory, the factory builds
            // the instance, so a subtype is returned in place of the base class. An unknown or
            // missing type name falls back to this class.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, DirectoryMetadataDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new DirectoryMetadataDataContract(json);
        }

        /// <summary>
        /// This registry is static and is shared by every caller in the process. It is a plain
        /// Dictionary with no locking.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, DirectoryMetadataDataContract>> _SubtypeFactories
            = new Dictionary<string, Func<IDictionary<string, object>, DirectoryMetadataDataContract>>();

        /// <summary>
        /// Registers a subtype factory for polymorphic deserialization.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DirectoryMetadataDataContract> factory)
        {
            // The indexer replaces any factory already registered under the same name, so the last
            // registration wins. A null typeName makes the Dictionary throw ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Converts DirectoryMetadataDataContract to string.
        /// </summary>
        public override string ToString()
        {
            // Each unset member is shown as "<not set>" rather than as its default value, so 0 or
            // false in this text always means the value was actually set.
            return string.Format("[DirectoryMetadataDataContract: AccessRights='{0}', Count='{1}', CanRefresh='{2}', Category='{3}', DirectoryID='{4}', DisplayName='{5}', DisplayType='{6}', HasActivation='{7}', HasDynamicFields='{8}', HasStatus='{9}', IsPrivate='{10}', OwnerID='{11}', SchemaID='{12}']", _AccessRightsHasValue ? Convert.ToString(_AccessRights) : "<not set>", _CountHasValue ? Convert.ToString(_Count) : "<not set>", _CanRefreshHasValue ? Convert.ToString(_CanRefresh) : "<not set>", _CategoryHasValue ? Convert.ToString(_Category) : "<not set>", _DirectoryIDHasValue ? Convert.ToString(_DirectoryID) : "<not set>", _DisplayNameHasValue ? Convert.ToString(_DisplayName) : "<not set>", _DisplayTypeHasValue ? Convert.ToString(_DisplayType) : "<not set>", _HasActivationHasValue ? Convert.ToString(_HasActivation) : "<not set>", _HasDynamicFieldsHasValue ? Convert.ToString(_HasDynamicFields) : "<not set>", _HasStatusHasValue ? Convert.ToString(_HasStatus) : "<not set>", _IsPrivateHasValue ? Convert.ToString(_IsPrivate) : "<not set>", _OwnerIDHasValue ? Convert.ToString(_OwnerID) : "<not set>", _SchemaIDHasValue ? Convert.ToString(_SchemaID) : "<not set>");
        }
    }
}
