using System;

using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Recordings
{
    /// <summary>
    /// This data contract contains all the possible values associated with a GetMediaDetailsResponse.
    /// </summary>
    public class GetMediaDetailsResponseDataContract : DataContractBase
    {
        #region Private Variables

        private const string _MediaDetailsPropertyName = "mediaDetails";
        /// <summary>
        /// The nested details object is converted through MediaDetailsDataContract.ConvertFromJson
        /// when read and written as a data contract.
        /// </summary>
        private MediaDetailsDataContract _MediaDetails;
        private bool _MediaDetailsHasValue;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the GetMediaDetailsResponseDataContract class.
        /// </summary>
        public GetMediaDetailsResponseDataContract() {
        }

        /// <summary>
        /// Initializes a new instance of the GetMediaDetailsResponseDataContract class from json.
        /// </summary>
        /// <param name="json">The json.</param>
        protected GetMediaDetailsResponseDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Assignment goes through the setter, so MediaDetailsHasValue is raised by the same
            // path as a caller assignment. Subtypes registered on MediaDetailsDataContract apply
            // here.
            json.SetValue(_MediaDetailsPropertyName, v => MediaDetails = v, o => JsonConverters.ToObject(o, MediaDetailsDataContract.ConvertFromJson), JsonBuilderOptions.None, nameof(GetMediaDetailsResponseDataContract));
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the metadata associated with a media recording.
        /// </summary>
        public MediaDetailsDataContract MediaDetails {
            get {
                return _MediaDetails;
            }
            // Any assignment, including null, marks the details as set.
            set
            {
                _MediaDetails = value;
                _MediaDetailsHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the MediaDetails property has been set.
        /// </summary>
        public bool MediaDetailsHasValue {
            get {
                return _MediaDetailsHasValue;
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
            // The nested object is written with the data-contract serializer, together with its
            // has-value flag.
            builder.AddMember(_MediaDetailsPropertyName, _MediaDetails, _MediaDetailsHasValue, options: JsonBuilderOptions.None, serializer: JsonBuilder.SerializeDataContract);
        }

        #region Json Conversions

        /// <summary>
        /// Creates an instance of <c>GetMediaDetailsResponseDataContract</c> from json.
        /// </summary>
        /// <param name="json">
        /// The json.
        /// </param>
        /// <returns>
        /// An instance of <c>GetMediaDetailsResponseDataContract</c>.
        /// </returns>
        public static GetMediaDetailsResponseDataContract CreateFromJson(string json) {
            // A non-object top-level JSON value makes ParseObject throw ArgumentException.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts json to an instance of <c>GetMediaDetailsResponseDataContract</c>.
        /// </summary>
        /// <param name="json">
        /// The json.
        /// </param>
        /// <returns>
        /// An instance of <c>GetMediaDetailsResponseDataContract</c>.
        /// </returns>
        public static GetMediaDetailsResponseDataContract ConvertFromJson(IDictionary<string, object> json) {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, GetMediaDetailsResponseDataContract> factory;
            // The base class is used when the type name is absent or has not been registered.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new GetMediaDetailsResponseDataContract(json);
        }

        /// <summary>
        /// Static and shared across the process. Entries are never removed.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, GetMediaDetailsResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, GetMediaDetailsResponseDataContract>>();

        /// <summary>
        /// Register a type name and a method that creates an GetMediaDetailsResponseDataContract from json.
        /// If a Type Name matches, the corresponding factory will be used to create the GetMediaDetailsResponseDataContract.
        /// </summary>
        /// <param name="typeName">The typeName.</param>
        /// <param name="factory">The factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, GetMediaDetailsResponseDataContract> factory)
        {
            // The last registration for a given type name wins.
            _SubtypeFactories[typeName] = factory;
        }

        #endregion

        #region ToString

        /// <summary>
        /// Returns the string representation of GetMediaDetailsResponseDataContract object.  This is a helper function for
        /// logging and debugging that shows the values of a set properties.
        /// </summary>
        /// <returns>
        /// String representation of GetMediaDetailsResponseDataContract object.
        /// </returns>
        public override string ToString()
        {
            // This uses the nested object's own ToString. It prints "<not set>" only when the
            // setter was never called.
            return string.Format("[GetMediaDetailsResponseDataContract: MediaDetails='{0}']", _MediaDetailsHasValue ? Convert.ToString(_MediaDetails) : "<not set>");
        }

        #endregion
    }
}
