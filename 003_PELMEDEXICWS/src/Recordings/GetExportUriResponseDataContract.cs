using System;

using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Recordings
{
    /// <summary>
    /// Returns the URL where a requested media type is available.
    /// </summary>
    public class GetExportUriResponseDataContract : DataContractBase
    {
        #region Private Variables

        /// <summary>
        /// Wire name shared by reading and writing. Renaming it changes the JSON contract both
        /// ways.
        /// </summary>
        private const string _UriPropertyName = "uri";
        private string _Uri;
        private bool _UriHasValue;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the GetExportUriResponseDataContract class.
        /// </summary>
        public GetExportUriResponseDataContract() {
        }

        /// <summary>
        /// Initializes a new instance of the GetExportUriResponseDataContract class from json.
        /// </summary>
        /// <param name="json">The json.</param>
        protected GetExportUriResponseDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Assignment goes through the Uri setter, so a value read from JSON marks UriHasValue
            // the same way a caller assignment would.
            json.SetValue(_UriPropertyName, v => Uri = v, JsonConverters.ToString, JsonBuilderOptions.None, nameof(GetExportUriResponseDataContract));
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the URL where the resource may be acquired.
        /// </summary>
        public string Uri {
            get {
                return _Uri;
            }
            // Assigning null still marks the Uri as set. Nothing here resets the flag.
            set
            {
                _Uri = value;
                _UriHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Uri property has been set.
        /// </summary>
        public bool UriHasValue {
            get {
                return _UriHasValue;
            }
        }

        #endregion

        /// <summary>
        /// Add members to Dictionary for json.
        /// </summary>
        /// <param name="builder">The builder to add members to.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The has-value flag is passed along with the string.
            builder.AddMember(_UriPropertyName, _Uri, _UriHasValue, options: JsonBuilderOptions.None, serializer: JsonBuilder.SerializeString);
        }

        #region Json Conversions

        /// <summary>
        /// Creates an instance of <c>GetExportUriResponseDataContract</c> from json.
        /// </summary>
        /// <param name="json">
        /// The json.
        /// </param>
        /// <returns>
        /// An instance of <c>GetExportUriResponseDataContract</c>.
        /// </returns>
        public static GetExportUriResponseDataContract CreateFromJson(string json) {
            // A JSON document whose top level is not an object makes ParseObject throw.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts json to an instance of <c>GetExportUriResponseDataContract</c>.
        /// </summary>
        /// <param name="json">
        /// The json.
        /// </param>
        /// <returns>
        /// An instance of <c>GetExportUriResponseDataContract</c>.
        /// </returns>
        public static GetExportUriResponseDataContract ConvertFromJson(IDictionary<string, object> json) {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, GetExportUriResponseDataContract> factory;
            // The base type is constructed when there is no type name or the name has no
            // registered factory.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new GetExportUriResponseDataContract(json);
        }

        /// <summary>
        /// A process-wide registry shared by all instances, written only by RegisterSubtype.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, GetExportUriResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, GetExportUriResponseDataContract>>();

        /// <summary>
        /// Register a type name and a method that creates an GetExportUriResponseDataContract from json.
        /// If a Type Name matches, the corresponding factory will be used to create the GetExportUriResponseDataContract.
        /// </summary>
        /// <param name="typeName">The typeName.</param>
        /// <param name="factory">The factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, GetExportUriResponseDataContract> factory)
        {
            // Re-registering a name replaces the previous factory.
            _SubtypeFactories[typeName] = factory;
        }

        #endregion

        #region ToString

        /// <summary>
        /// Returns the string representation of GetExportUriResponseDataContract object.  This is a helper function for
        /// logging and debugging that shows the values of a set properties.
        /// </summary>
        /// <returns>
        /// String representation of GetExportUriResponseDataContract object.
        /// </returns>
        public override string ToString()
        {
            // "<not set>" means the setter was never called. A Uri set to null prints as ''.
            return string.Format("[GetExportUriResponseDataContract: Uri='{0}']", _UriHasValue ? Convert.ToString(_Uri) : "<not set>");
        }

        #endregion
    }
}
