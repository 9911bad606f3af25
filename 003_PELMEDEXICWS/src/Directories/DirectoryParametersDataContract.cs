using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Directories
{
    /// <summary>
    /// This type holds directory parameters: the object name and the user's access rights for that
    /// object. It uses the same HasValue tracking and subtype registry as
    /// DirectoryMetadataDataContract.
    /// </summary>
    public class DirectoryParametersDataContract : DataContractBase
    {
        private const string _NamePropertyName = "name";

        /// <summary>
        /// Gets or sets the object name associate with the directory (e.g. "Participants")
        /// </summary>

        public string Name
        {
            get { return _Name; }
            set
            {
                // Assigning any value, null included, marks Name as present, so a null assigned
                // here is still included when the object is serialized.
                _Name = value;
                _NameHasValue = true;
            }
        }
        private string _Name;
        private bool _NameHasValue;
        /// <summary>
        /// Gets whether the <see cref="Name" /> member has a value.
        /// </summary>
        /// <remarks>
        /// Gets whether the <see cref="Name" /> member
        /// has a value that was either assigned by this program or deserialized
        /// from JSON.
        /// </remarks>
        public bool NameHasValue
        {
            get { return _NameHasValue; }
        }

        private const string _AccessRightsPropertyName = "accessRights";
        /// <summary>
        /// Gets or sets the access rights the user has for the underlying object.
        /// </summary>
        public DirectoryAccessRightsDataContract AccessRights
        {
            get { return _AccessRights; }
            set
            {
                _AccessRights = value;
                _AccessRightsHasValue = true;
            }
        }
        private DirectoryAccessRightsDataContract _AccessRights;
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

        public DirectoryParametersDataContract()
            : base()
        {
        }

        /// <summary>
        /// The base constructor reads its members first. Each member then found in the JSON goes
        /// through the public setter, which sets its HasValue flag.
        /// </summary>
        protected DirectoryParametersDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_NamePropertyName, v => Name = v,
                JsonConverters.ToString, JsonBuilderOptions.None, "DirectoryParametersDataContract");
            json.SetValue(_AccessRightsPropertyName, v => AccessRights = v,
                o0 => JsonConverters.ToObject(o0, DirectoryAccessRightsDataContract.ConvertFromJson), JsonBuilderOptions.PrefixJsonType, "DirectoryParametersDataContract");
        }

        /// <summary>
        /// Adds values from the class instance into a JsonBuilder.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Name is written without the type prefix and AccessRights with it, matching the
            // options the constructor uses when reading them.
            base.AddMembers(builder);
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue,
                JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_AccessRightsPropertyName, _AccessRights, _AccessRightsHasValue,
                JsonBuilderOptions.PrefixJsonType, JsonBuilder.SerializeDataContract);
        }

        /// <summary>
        /// Creates an instance of the class from a JSON string.
        /// </summary>
        public static DirectoryParametersDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates an instance of the class from a dictionary of values.
        /// </summary>
        public static DirectoryParametersDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A registered factory for the JSON type name takes precedence. Otherwise the JSON is
            // read as this class itself.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, DirectoryParametersDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new DirectoryParametersDataContract(json);
        }

        /// <summary>
        /// This registry is separate from the metadata class's registry, so a subtype must be
        /// registered on each base type it should be built for. It is shared process-wide and has
        /// no locking.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, DirectoryParametersDataContract>> _SubtypeFactories
            = new Dictionary<string, Func<IDictionary<string, object>, DirectoryParametersDataContract>>();

        /// <summary>
        /// Registers a subtype factory for polymorphic deserialization.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DirectoryParametersDataContract> factory)
        {
            // Registering the same name again replaces the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Converts DirectoryParametersDataContract to string.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[DirectoryParametersDataContract: Name='{0}', AccessRights='{1}']", _NameHasValue ? Convert.ToString(_Name) : "<not set>", _AccessRightsHasValue ? Convert.ToString(_AccessRights) : "<not set>");
        }
    }
}
