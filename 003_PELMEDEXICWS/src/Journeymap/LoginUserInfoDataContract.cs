using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
    /// <summary>
    /// Provides a deserialized and normalized view of the 'LoginUserInfo' type.
    /// </summary>
    public partial class LoginUserInfoDataContract
        : DataContractBase
    {
        #region Public Constructors

        /// <summary>
        /// Public constructor for LoginUserInfoDataContract.
        /// </summary>
        public LoginUserInfoDataContract()
        {
        }

        #endregion

        #region Protected Constructors

        /// <summary>
        /// Protected constructor for LoginUserInfoDataContract.
        /// </summary>
        /// <param name="json">A <see cref="IDictionary{String, Object}" /> parsed from JSON.</param>
        protected LoginUserInfoDataContract(IDictionary<string, object> json)
            : base(json)
        {
            ///<summary>
            /// Gets/sets the optional IndividualId.
            ///</summary>
            json.SetValue(_IndividualIdPropertyName,
                v => IndividualId = v,
                JsonConverters.ToString,
                JsonBuilderOptions.ExternalDefault,
                "LoginUserInfoDataContract");

            ///<summary>
            /// Gets/sets the optional LocationId.
            ///</summary>
            json.SetValue(_LocationIdPropertyName,
                v => LocationId = v,
                JsonConverters.ToString,
                JsonBuilderOptions.ExternalDefault,
                "LoginUserInfoDataContract");

            ///<summary>
            /// Gets/sets the optional OrganizationId.
            ///</summary>
            json.SetValue(_OrganizationIdPropertyName,
                v => OrganizationId = v,
                JsonConverters.ToString,
                JsonBuilderOptions.ExternalDefault,
                "LoginUserInfoDataContract");
        }

        #endregion

        #region Public Instance Properties

        private const string _IndividualIdPropertyName = "individualId";

        private string _IndividualId;
        /// <summary>
        /// The flag is set by the setter and never cleared. Assigning null still counts as a value,
        /// which lets a member set to null be told apart from one left out.
        /// </summary>
        private bool _IndividualIdHasValue;

        /// <summary>
        /// Gets/sets the optional IndividualId.
        /// </summary>
        public string IndividualId
        {
            get
            {
                return _IndividualId;
            }

            // Every assignment, including null, marks IndividualId as set.
            set
            {
                _IndividualId = value;
                _IndividualIdHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether a value has been set on <see cref="IndividualId" />.
        /// </summary>
        public bool IndividualIdHasValue { get { return _IndividualIdHasValue; } }

        private const string _LocationIdPropertyName = "locationId";

        private string _LocationId;
        private bool _LocationIdHasValue;

        /// <summary>
        /// Gets/sets the optional LocationId.
        /// </summary>
        public string LocationId
        {
            get
            {
                return _LocationId;
            }

            set
            {
                // Storing null here still sets LocationIdHasValue to true.
                _LocationId = value;
                _LocationIdHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether a value has been set on <see cref="LocationId" />.
        /// </summary>
        public bool LocationIdHasValue { get { return _LocationIdHasValue; } }

        private const string _OrganizationIdPropertyName = "organizationId";

        private string _OrganizationId;
        private bool _OrganizationIdHasValue;

        /// <summary>
        /// Gets/sets the optional OrganizationId.
        /// </summary>
        public string OrganizationId
        {
            get
            {
                return _OrganizationId;
            }

            set
            {
                // Storing null here still sets OrganizationIdHasValue to true.
                _OrganizationId = value;
                _OrganizationIdHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether a value has been set on <see cref="OrganizationId" />.
        /// </summary>
        public bool OrganizationIdHasValue { get { return _OrganizationIdHasValue; } }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds the populated members of the current instance to a <see cref="JsonBuilder" />.
        /// </summary>
        /// <param name="builder">A <see cref="JsonBuilder" />.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members are added first, so they come before this type's members in the
            // built object.
            base.AddMembers(builder);

            // All three IDs use the ExternalDefault option, and each one is passed with its
            // HasValue flag.
            builder.AddMember(_IndividualIdPropertyName, _IndividualId, _IndividualIdHasValue, JsonBuilderOptions.ExternalDefault, _ => JsonBuilder.SerializeString(_));
            builder.AddMember(_LocationIdPropertyName, _LocationId, _LocationIdHasValue, JsonBuilderOptions.ExternalDefault, _ => JsonBuilder.SerializeString(_));
            builder.AddMember(_OrganizationIdPropertyName, _OrganizationId, _OrganizationIdHasValue, JsonBuilderOptions.ExternalDefault, _ => JsonBuilder.SerializeString(_));
        }

        /// <summary>
        /// Constructs an instance of LoginUserInfoDataContract from a JSON <see cref="String"/> representation.
        /// </summary>
        /// <param name="json">A JSON <see cref="String"/> representation of LoginUserInfoDataContract.</param>
        /// <returns>An instance of LoginUserInfoDataContract.</returns>
        public static LoginUserInfoDataContract CreateFromJson(string json)
        {
            // ParseObject throws ArgumentException when the parsed JSON is not an object, such as
            // an array or a scalar.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a JSON <see cref="IDictionary{String, Object}"/> representation to an instance of <see cref="LoginUserInfoDataContract"/>.
        /// </summary>
        /// <param name="json">A JSON <see cref="IDictionary{String, Object}"/> representation of <see cref="LoginUserInfoDataContract"/>.</param>
        /// <returns>An instance of <see cref="LoginUserInfoDataContract"/>.</returns>
        public static LoginUserInfoDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // The "__type" property picks a registered subtype factory when one matches.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, LoginUserInfoDataContract> subtypeFactory;

            // A null type name, or a name with no factory registered, falls through to
            // constructing the base class.
            if (typeName != null
                && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
            {
                // The subtype factory is given the full dictionary and is responsible for reading
                // every member.
                return subtypeFactory(json);
            }

            return new LoginUserInfoDataContract(json);
        }

        /// <summary>
        /// Registers a factory method to construct a subtype if the "__type" property matches the specified "typeName" parameter.
        /// </summary>
        /// <param name="typeName">A <see cref="String"/> value that matches the "__type" property value of JSON. If matched, the factory method will be invoked.</param>
        /// <param name="factory">A factory method used to construct an instance of the subtype.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LoginUserInfoDataContract> factory)
        {
            // Registering the same name again overwrites the previous factory. A null name causes
            // the Dictionary to throw ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a <see cref="String"/> representation of this instance.
        /// </summary>
        /// <returns>A <see cref="String"/> representation of this instance.</returns>
        public override string ToString()
        {
            // Unset members print as <not set>, while members set to null print as empty quotes.
            return @"[LoginUserInfoDataContract: IndividualId='" + (_IndividualIdHasValue ? Convert.ToString(_IndividualId) : "<not set>")
                + @"', LocationId='" + (_LocationIdHasValue ? Convert.ToString(_LocationId) : "<not set>")
                + @"', OrganizationId='" + (_OrganizationIdHasValue ? Convert.ToString(_OrganizationId) : "<not set>")
                + @"']";
        }

        #endregion

        #region Private Class Fields

        /// <summary>
        /// One static registry is shared for the whole AppDomain. Registrations here apply to every
        /// later conversion of this type.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, LoginUserInfoDataContract>> _SubtypeFactories
            = new Dictionary<string, Func<IDictionary<string, object>, LoginUserInfoDataContract>>();

        #endregion
    }
}
