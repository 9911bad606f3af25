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
    public class IcAuthConnectionRequestSettingsDataContract : AuthConnectionRequestSettingsDataContract
    {
        /// <summary>
        /// The name of the '<see cref="Password"/>' JSON element.
        /// </summary>
        private const string _PasswordPropertyName = "password";
        /// <summary>
        /// The value of the '<see cref="Password"/>' JSON element.
        /// </summary>
        /// <seealso cref="Password"/>
        private string _Password;
        /// <summary>
        /// Indicates whether the '<see cref="Password"/>' JSON element has been set for this dataobject instance.
        /// </summary>
        /// <seealso cref="Password"/>
        /// <seealso cref="PasswordHasValue"/>
        private bool _PasswordHasValue;

        /// <summary>
        /// The registered subtype factories, keyed by __type value.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, IcAuthConnectionRequestSettingsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, IcAuthConnectionRequestSettingsDataContract>>();

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="IcAuthConnectionRequestSettingsDataContract" /> class.
        /// </summary>
        public IcAuthConnectionRequestSettingsDataContract()
        {
            // Every instance built with this constructor carries this type tag. Base-typed readers
            // can then dispatch the serialized object back to this subtype.
            __TypeValue = @"urn:pelmedex.com:connection:icAuthConnectionRequestSettings";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IcAuthConnectionRequestSettingsDataContract" /> class.
        /// </summary>
        /// <param name="json">JSON object value to use to initialize this instance. This is only meant for internal use.</param>
        protected IcAuthConnectionRequestSettingsDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The value is assigned through the Password property rather than the field, so the
            // has-value flag is set too. The flag is only set when SetValue actually invokes the
            // setter.
            json.SetValue(_PasswordPropertyName, v => Password = v, JsonConverters.ToString, JsonBuilderOptions.None, "IcAuthConnectionRequestSettingsDataContract");
        }

        #endregion

        #region Properties
        /// <summary>
        /// Optional Password.
        /// </summary>
        public string Password
        {
            get
            {
                return _Password;
            }
            set
            {
                // A null assignment still counts as set, so callers can tell an explicit null
                // apart from an element that was never assigned.
                _Password = value;
                // The flag is never cleared. Once any value is assigned, the instance reports the
                // element as set for its whole lifetime.
                _PasswordHasValue = true;
            }
        }

        /// <summary>
        /// Indicates whether the '<see cref="Password"/>' JSON element has been set for this dataobject instance.
        /// </summary>
        /// <seealso cref="Password"/>
        public bool PasswordHasValue
        {
            get
            {
                return _PasswordHasValue;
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
            // The base members are written first, so the inherited settings precede the password
            // in the built object.
            base.AddMembers(builder);
            // The builder receives the has-value flag alongside the value, so an unset password
            // can be told apart from one set to null.
            builder.AddMember(_PasswordPropertyName, _Password, _PasswordHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Returns an instance of <see cref="IcAuthConnectionRequestSettingsDataContract" /> created from a JSON string
        /// </summary>
        /// <param name="json">The JSON string to parse.</param>
        /// <returns>Instance of <see cref="IcAuthConnectionRequestSettingsDataContract" />, created from the JSON string.</returns>
        public static IcAuthConnectionRequestSettingsDataContract CreateFromJson(string json)
        {
            // The parsed root must be a JSON object. Any other top-level value makes ParseObject
            // throw an ArgumentException before dispatch.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a Json Dictionary to an instance of <see cref="IcAuthConnectionRequestSettingsDataContract" />.
        /// </summary>
        /// <param name="json">The JSON Dictionary to extract values from.</param>
        /// <returns>A deserialized instance of <see cref="IcAuthConnectionRequestSettingsDataContract" />.</returns>
        new public static IcAuthConnectionRequestSettingsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // When no type tag is present, typeName is null and the lookup is skipped entirely.
            var typeName = json.GetTypeNameOrNull();
	        Func<IDictionary<string, object>, IcAuthConnectionRequestSettingsDataContract> factory;
	        // A tag that has no registered factory falls through to this class rather than
	        // failing.
	        if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
	            return factory(json);

	        // This is the fallback when the tag is absent or unknown, so subtype-specific fields
	        // in the JSON are not read.
	        return new IcAuthConnectionRequestSettingsDataContract(json);
        }

        /// <summary>
        /// Registers a new JSON subtype - a specific implementation per __type value
        /// </summary>
        /// <param name="typeName">Type of the service contract.</param>
        /// <param name="factory">The factory method.</param>
        /// <remarks>
        /// This method is intended for internal internal use only.
        /// </remarks>
        new public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, IcAuthConnectionRequestSettingsDataContract> factory)
        {
	        // Registering a name that already exists replaces the earlier factory, so the last
	        // registration wins.
	        _SubtypeFactories[typeName] = factory;
	        // The factory is also registered with the base class, so the base class's
	        // ConvertFromJson yields this subtype for the same tag.
	        AuthConnectionRequestSettingsDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Returns a string representation of the properties of the current instance.
        /// </summary>
        /// <returns>String representation of the properties of the current instance.</returns>
        public override string ToString()
        {
	        // The password text itself is never printed. The output shows only a fixed mask or
	        // "<not set>", so the result can go to logs without the secret.
	        return string.Format(CultureInfo.InvariantCulture, "[IcAuthConnectionRequestSettingsDataContract: Password='{0}']", _PasswordHasValue ? "********" : "<not set>");
        }

        #endregion
    }
}
