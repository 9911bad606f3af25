/*
 * Holds a configuration identifier (id, display name, uri, object type and grouping) as a
 * JSON-backed data contract. Each property setter also raises a matching HasValue flag, so the
 * object records which members were ever assigned, even when the value assigned is null. Reading
 * runs CreateFromJson → JsonParser.ParseObject → ConvertFromJson, which either hands the parsed
 * dictionary to a factory registered for its type name or runs the protected constructor. Writing
 * runs through AddMembers, which gives each field and its flag to the JsonBuilder. Subtype
 * factories live in one static dictionary that all callers share.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Configuration
{
    public class GroupedConfigurationIdDataContract : DataContractBase
    {

        private const string _IdPropertyName = "id";
        private const string _DisplayNamePropertyName = "displayName";
        private const string _UriPropertyName = "uri";
        private const string _ObjectTypePropertyName = "objectType";
        private const string _GroupingPropertyName = "grouping";

        /// <summary>
        /// Leaves every field at its default and every HasValue flag false, so a new instance
        /// reports all five members as not set.
        /// </summary>
        public GroupedConfigurationIdDataContract()
        { }

        /// <summary>
        /// The base constructor reads its own members from the same dictionary before the five
        /// SetValue calls run. Each setter lambda goes through the public property, so anything
        /// SetValue assigns also sets the matching HasValue flag. The option passed here for each
        /// member matches the one used for it in AddMembers.
        /// </summary>
        protected GroupedConfigurationIdDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_IdPropertyName, (v) => Id = v, JsonConverters.ToString, JsonBuilderOptions.OmitWhenNullOrEmpty, "GroupedConfigurationIdDataContract");
            json.SetValue(_DisplayNamePropertyName, (v) => DisplayName = v, JsonConverters.ToString, JsonBuilderOptions.OmitWhenNullOrEmpty, "GroupedConfigurationIdDataContract");
            json.SetValue(_UriPropertyName, (v) => Uri = v, JsonConverters.ToUri, JsonBuilderOptions.OmitWhenNullOrEmpty, "GroupedConfigurationIdDataContract");
            // ObjectType and Grouping are enums converted by JsonSerializedEnumConverters, and
            // unlike the three members above they use JsonBuilderOptions.None, both here and when
            // written.
            json.SetValue(_ObjectTypePropertyName, (v) => ObjectType = v, JsonSerializedEnumConverters.ToObjectTypeDataContract, JsonBuilderOptions.None, "GroupedConfigurationIdDataContract");
            json.SetValue(_GroupingPropertyName, (v) => Grouping = v, JsonSerializedEnumConverters.ToConfigurationIdGroupingDataContract, JsonBuilderOptions.None, "GroupedConfigurationIdDataContract");
        }

        private string _Id;
        private bool _IdHasValue;

        /// <summary>
        /// Assigning null still counts as a value: Id = null leaves IdHasValue true, and ToString
        /// then shows Id='' instead of Id='&lt;not set&gt;'.
        /// </summary>
        public string Id
        {
            get
            {
                return _Id;
            }
            set
            {
                _Id = value;
                _IdHasValue = true;
            }
        }

        /// <summary>
        /// Read-only; once set, the flag stays true, since nothing in the class clears it.
        /// </summary>
        public bool IdHasValue
        {
            get { return _IdHasValue; }
        }

        private string _DisplayName;
        private bool _DisplayNameHasValue;

        public string DisplayName
        {
            get
            {
                return _DisplayName;
            }
            set
            {
                _DisplayName = value;
                _DisplayNameHasValue = true;
            }
        }

        public bool DisplayNameHasValue
        {
            get { return _DisplayNameHasValue; }
        }

        private Uri _Uri;
        private bool _UriHasValue;

        public Uri Uri
        {
            get
            {
                return _Uri;
            }
            set
            {
                _Uri = value;
                _UriHasValue = true;
            }
        }

        public bool UriHasValue
        {
            get { return _UriHasValue; }
        }

        private ObjectTypeDataContract _ObjectType;
        private bool _ObjectTypeHasValue;

        public ObjectTypeDataContract ObjectType
        {
            get
            {
                return _ObjectType;
            }
            set
            {
                _ObjectType = value;
                _ObjectTypeHasValue = true;
            }
        }

        public bool ObjectTypeHasValue
        {
            get { return _ObjectTypeHasValue; }
        }

        private ConfigurationIdGroupingDataContract _Grouping;
        private bool _GroupingHasValue;

        public ConfigurationIdGroupingDataContract Grouping
        {
            get
            {
                return _Grouping;
            }
            set
            {
                _Grouping = value;
                _GroupingHasValue = true;
            }
        }

        public bool GroupingHasValue
        {
            get { return _GroupingHasValue; }
        }


        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members go into the builder first, then these five in declaration order. Each
            // is passed with its HasValue flag, so the builder can tell whether the member was
            // ever assigned.
            base.AddMembers(builder);
            builder.AddMember(_IdPropertyName, _Id, _IdHasValue, JsonBuilderOptions.OmitWhenNullOrEmpty, JsonBuilder.SerializeString);
            builder.AddMember(_DisplayNamePropertyName, _DisplayName, _DisplayNameHasValue, JsonBuilderOptions.OmitWhenNullOrEmpty, JsonBuilder.SerializeString);
            builder.AddMember(_UriPropertyName, _Uri, _UriHasValue, JsonBuilderOptions.OmitWhenNullOrEmpty, JsonBuilder.SerializeUri);
            builder.AddMember(_ObjectTypePropertyName, _ObjectType, _ObjectTypeHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_GroupingPropertyName, _Grouping, _GroupingHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
        }

        public static GroupedConfigurationIdDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// A registered type name wins over this class. With no type name, or one never registered,
        /// the result is a plain GroupedConfigurationIdDataContract built from the same dictionary.
        /// </summary>
        public static GroupedConfigurationIdDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, GroupedConfigurationIdDataContract> factory;
            // The null check comes first because Dictionary.TryGetValue throws on a null key.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);

            return new GroupedConfigurationIdDataContract(json);
        }

        /// <summary>
        /// The indexer assignment replaces any earlier factory for the same type name, so the last
        /// registration wins. A null typeName throws from Dictionary.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, GroupedConfigurationIdDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, GroupedConfigurationIdDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, GroupedConfigurationIdDataContract>>();

        /// <summary>
        /// Unassigned members print as &lt;not set&gt;, and assigned ones go through
        /// Convert.ToString, so a Uri that was set to null prints as ''.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[GroupedConfigurationIdDataContract: Id='{0}', DisplayName='{1}', Uri='{2}', ObjectType='{3}', Grouping='{4}']", _IdHasValue ? Convert.ToString(_Id) : "<not set>", _DisplayNameHasValue ? Convert.ToString(_DisplayName) : "<not set>", _UriHasValue ? Convert.ToString(_Uri) : "<not set>", _ObjectTypeHasValue ? Convert.ToString(_ObjectType) : "<not set>", _GroupingHasValue ? Convert.ToString(_Grouping) : "<not set>");
        }
    }
}
