using System;
using System.Collections.Generic;
using System.Globalization;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Connection
{
    /// <summary>
    /// An implementation of the <see cref="IDataContract"/> interface,
    /// providing various convenience methods for converting the object into other formats.
    /// </summary>
    /// <remarks>
    /// This class is auto-generated.
    /// </remarks>
    public class IdentityProviderDataContract : DataContractBase
    {
        /// <summary>
        /// The name of the '<see cref="DisplayName"/>' JSON element.
        /// </summary>
        private const string _DisplayNamePropertyName = "displayName";
        /// <summary>
        /// The value of the '<see cref="DisplayName"/>' JSON element.
        /// </summary>
        /// <seealso cref="DisplayName"/>
        private string _DisplayName;
        /// <summary>
        /// Indicates whether the '<see cref="DisplayName"/>' JSON element has been set for this dataobject instance.
        /// </summary>
        /// <seealso cref="DisplayName"/>
        /// <seealso cref="DisplayNameHasValue"/>
        private bool _DisplayNameHasValue;

        /// <summary>
        /// The name of the '<see cref="IdentityProviderId"/>' JSON element.
        /// </summary>
        private const string _IdentityProviderIdPropertyName = "identityProviderId";
        /// <summary>
        /// The value of the '<see cref="IdentityProviderId"/>' JSON element.
        /// </summary>
        /// <seealso cref="IdentityProviderId"/>
        private string _IdentityProviderId;
        /// <summary>
        /// Indicates whether the '<see cref="IdentityProviderId"/>' JSON element has been set for this dataobject instance.
        /// </summary>
        /// <seealso cref="IdentityProviderId"/>
        /// <seealso cref="IdentityProviderIdHasValue"/>
        private bool _IdentityProviderIdHasValue;

        /// <summary>
        /// The name of the '<see cref="BuiltInIdentityProvider"/>' JSON element.
        /// </summary>
        private const string _BuiltInIdentityProviderPropertyName = "builtInIdentityProvider";
        /// <summary>
        /// The value of the '<see cref="BuiltInIdentityProvider"/>' JSON element.
        /// </summary>
        /// <seealso cref="BuiltInIdentityProvider"/>
        private bool _BuiltInIdentityProvider;
        /// <summary>
        /// Indicates whether the '<see cref="BuiltInIdentityProvider"/>' JSON element has been set for this dataobject instance.
        /// </summary>
        /// <seealso cref="BuiltInIdentityProvider"/>
        /// <seealso cref="BuiltInIdentityProviderHasValue"/>
        private bool _BuiltInIdentityProviderHasValue;

        /// <summary>
        /// The registered subtype factories, keyed by __type value.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, IdentityProviderDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, IdentityProviderDataContract>>();

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="IdentityProviderDataContract" /> class.
        /// </summary>
        public IdentityProviderDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IdentityProviderDataContract" /> class.
        /// </summary>
        /// <param name="json">JSON object value to use to initialize this instance. This is only meant for internal use.</param>
        protected IdentityProviderDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Each element is assigned through its property, which also raises the matching
            // has-value flag. Elements absent from the JSON are only left unset if SetValue skips
            // its setter.
            json.SetValue(_DisplayNamePropertyName, v => DisplayName = v, JsonConverters.ToString, JsonBuilderOptions.None, "IdentityProviderDataContract");
            json.SetValue(_IdentityProviderIdPropertyName, v => IdentityProviderId = v, JsonConverters.ToString, JsonBuilderOptions.None, "IdentityProviderDataContract");
            // The boolean field defaults to false. BuiltInIdentityProviderHasValue is the only way
            // to tell "absent" from "false".
            json.SetValue(_BuiltInIdentityProviderPropertyName, v => BuiltInIdentityProvider = v, JsonConverters.ToBoolean, JsonBuilderOptions.None, "IdentityProviderDataContract");
        }

        #endregion

        #region Properties
        /// <summary>
        /// The name of the identity provider, intended for UI purposes.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return _DisplayName;
            }
            set
            {
                // A null assignment still counts as set.
                _DisplayName = value;
                _DisplayNameHasValue = true;
            }
        }

        /// <summary>
        /// Indicates whether the '<see cref="DisplayName"/>' JSON element has been set for this dataobject instance.
        /// </summary>
        /// <seealso cref="DisplayName"/>
        public bool DisplayNameHasValue
        {
            get
            {
                return _DisplayNameHasValue;
            }
        }

        /// <summary>
        /// The identifier for the identity provider, used for making OAuth requests.
        /// </summary>
        public string IdentityProviderId
        {
            get
            {
                return _IdentityProviderId;
            }
            set
            {
                // A null assignment still marks the identifier as set.
                _IdentityProviderId = value;
                _IdentityProviderIdHasValue = true;
            }
        }

        /// <summary>
        /// Indicates whether the '<see cref="IdentityProviderId"/>' JSON element has been set for this dataobject instance.
        /// </summary>
        /// <seealso cref="IdentityProviderId"/>
        public bool IdentityProviderIdHasValue
        {
            get
            {
                return _IdentityProviderIdHasValue;
            }
        }

        /// <summary>
        /// Whether the identity provider is built-in.
        /// </summary>
        /// <remarks>
        /// Built-in providers are directly redirected to in oauth/login.
        /// </remarks>
        public bool BuiltInIdentityProvider
        {
            get
            {
                return _BuiltInIdentityProvider;
            }
            set
            {
                // Assigning false also marks the element as set, so false is written out rather
                // than omitted.
                _BuiltInIdentityProvider = value;
                _BuiltInIdentityProviderHasValue = true;
            }
        }

        /// <summary>
        /// Indicates whether the '<see cref="BuiltInIdentityProvider"/>' JSON element has been set for this dataobject instance.
        /// </summary>
        /// <seealso cref="BuiltInIdentityProvider"/>
        public bool BuiltInIdentityProviderHasValue
        {
            get
            {
                return _BuiltInIdentityProviderHasValue;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds the members of this dataobject to a <see cref="JsonBuilder"/>
        /// </summary>
        /// <param name="builder">The builder.</param>
        /// <remarks>
        /// This is only intended for internal use.
        /// </remarks>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members come first, and the three members follow in declaration order.
            base.AddMembers(builder);
            // Each member passes its own has-value flag, so an unassigned member is
            // distinguishable from one assigned a default.
            builder.AddMember(_DisplayNamePropertyName, _DisplayName, _DisplayNameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_IdentityProviderIdPropertyName, _IdentityProviderId, _IdentityProviderIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            // The boolean is handed over with its flag. A false that was never assigned is not the
            // same as an explicit false.
            builder.AddMember(_BuiltInIdentityProviderPropertyName, _BuiltInIdentityProvider, _BuiltInIdentityProviderHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
        }

        /// <summary>
        /// Returns an instance of <see cref="IdentityProviderDataContract" /> created from a JSON string
        /// </summary>
        /// <param name="json">The JSON string to parse.</param>
        /// <returns>Instance of <see cref="IdentityProviderDataContract" />, created from the JSON string.</returns>
        public static IdentityProviderDataContract CreateFromJson(string json)
        {
            // A non-object JSON root makes ParseObject throw an ArgumentException.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a Json Dictionary to an instance of <see cref="IdentityProviderDataContract" />.
        /// </summary>
        /// <param name="json">The JSON Dictionary to extract values from.</param>
        /// <returns>A deserialized instance of <see cref="IdentityProviderDataContract" />.</returns>
        public static IdentityProviderDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A missing type tag gives null, and the method then builds this class directly.
            var typeName = json.GetTypeNameOrNull();
	        Func<IDictionary<string, object>, IdentityProviderDataContract> factory;
	        // A tag with no registered factory also falls back to this class.
	        if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
	            return factory(json);

	        // This class registers no subtypes itself, so this is the result unless
	        // RegisterSubtype was called earlier.
	        return new IdentityProviderDataContract(json);
        }

        /// <summary>
        /// Registers a new JSON subtype - a specific implementation per __type value
        /// </summary>
        /// <param name="typeName">Type of the service contract.</param>
        /// <param name="factory">The factory method.</param>
        /// <remarks>
        /// This method is intended for internal internal use only.
        /// </remarks>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, IdentityProviderDataContract> factory)
        {
	        // A repeated name overwrites the earlier factory. Unlike the password settings class,
	        // nothing is forwarded to a base registry.
	        _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a string representation of the properties of the current instance.
        /// </summary>
        /// <returns>String representation of the properties of the current instance.</returns>
        public override string ToString()
        {
	        // Unset members print "<not set>". A member set to null prints an empty value between
	        // the quotes, because Convert.ToString of a null string returns null.
	        return string.Format(CultureInfo.InvariantCulture, "[IdentityProviderDataContract: DisplayName='{0}', IdentityProviderId='{1}', BuiltInIdentityProvider='{2}']", _DisplayNameHasValue ? Convert.ToString(_DisplayName, CultureInfo.InvariantCulture) : "<not set>", _IdentityProviderIdHasValue ? Convert.ToString(_IdentityProviderId, CultureInfo.InvariantCulture) : "<not set>", _BuiltInIdentityProviderHasValue ? Convert.ToString(_BuiltInIdentityProvider, CultureInfo.InvariantCulture) : "<not set>");
        }

        #endregion
    }
}
