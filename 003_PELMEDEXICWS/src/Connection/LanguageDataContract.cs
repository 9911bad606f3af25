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
    public class LanguageDataContract : DataContractBase
    {
        /// <summary>
        /// The name of the '<see cref="LanguageID"/>' JSON element.
        /// </summary>
        private const string _LanguageIDPropertyName = "languageID";
        /// <summary>
        /// The value of the '<see cref="LanguageID"/>' JSON element.
        /// </summary>
        /// <seealso cref="LanguageID"/>
        private string _LanguageID;
        /// <summary>
        /// Indicates whether the '<see cref="LanguageID"/>' JSON element has been set for this dataobject instance.
        /// </summary>
        /// <seealso cref="LanguageID"/>
        /// <seealso cref="LanguageIDHasValue"/>
        private bool _LanguageIDHasValue;

        /// <summary>
        /// The name of the '<see cref="LanguageDisplayName"/>' JSON element.
        /// </summary>
        private const string _LanguageDisplayNamePropertyName = "languageDisplayName";
        /// <summary>
        /// The value of the '<see cref="LanguageDisplayName"/>' JSON element.
        /// </summary>
        /// <seealso cref="LanguageDisplayName"/>
        private string _LanguageDisplayName;
        /// <summary>
        /// Indicates whether the '<see cref="LanguageDisplayName"/>' JSON element has been set for this dataobject instance.
        /// </summary>
        /// <seealso cref="LanguageDisplayName"/>
        /// <seealso cref="LanguageDisplayNameHasValue"/>
        private bool _LanguageDisplayNameHasValue;

        /// <summary>
        /// The registered subtype factories, keyed by __type value.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, LanguageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LanguageDataContract>>();

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LanguageDataContract" /> class.
        /// </summary>
        public LanguageDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LanguageDataContract" /> class.
        /// </summary>
        /// <param name="json">JSON object value to use to initialize this instance. This is only meant for internal use.</param>
        protected LanguageDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Each element goes through its property, so the has-value flag follows whether the
            // setter ran.
            json.SetValue(_LanguageIDPropertyName, v => LanguageID = v, JsonConverters.ToString, JsonBuilderOptions.None, "LanguageDataContract");
            // The display name is read independently of the ID, so either one can be set without
            // the other.
            json.SetValue(_LanguageDisplayNamePropertyName, v => LanguageDisplayName = v, JsonConverters.ToString, JsonBuilderOptions.None, "LanguageDataContract");
        }

        #endregion

        #region Properties
        /// <summary>
        /// Id of the language, e.g. "en-US".
        /// </summary>
        public string LanguageID
        {
            get
            {
                return _LanguageID;
            }
            set
            {
                // A null or empty ID still counts as set.
                _LanguageID = value;
                _LanguageIDHasValue = true;
            }
        }

        /// <summary>
        /// Indicates whether the '<see cref="LanguageID"/>' JSON element has been set for this dataobject instance.
        /// </summary>
        /// <seealso cref="LanguageID"/>
        public bool LanguageIDHasValue
        {
            get
            {
                return _LanguageIDHasValue;
            }
        }

        /// <summary>
        /// Display name of the language, e.g. "English (United States)".
        /// </summary>
        public string LanguageDisplayName
        {
            get
            {
                return _LanguageDisplayName;
            }
            set
            {
                // A null assignment still marks the display name as set.
                _LanguageDisplayName = value;
                _LanguageDisplayNameHasValue = true;
            }
        }

        /// <summary>
        /// Indicates whether the '<see cref="LanguageDisplayName"/>' JSON element has been set for this dataobject instance.
        /// </summary>
        /// <seealso cref="LanguageDisplayName"/>
        public bool LanguageDisplayNameHasValue
        {
            get
            {
                return _LanguageDisplayNameHasValue;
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
            // The base members are added before the two language members.
            base.AddMembers(builder);
            // The flag is passed with the value, so an unassigned ID is distinguishable from one
            // set to null.
            builder.AddMember(_LanguageIDPropertyName, _LanguageID, _LanguageIDHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_LanguageDisplayNamePropertyName, _LanguageDisplayName, _LanguageDisplayNameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Returns an instance of <see cref="LanguageDataContract" /> created from a JSON string
        /// </summary>
        /// <param name="json">The JSON string to parse.</param>
        /// <returns>Instance of <see cref="LanguageDataContract" />, created from the JSON string.</returns>
        public static LanguageDataContract CreateFromJson(string json)
        {
            // The JSON root must be an object, otherwise ParseObject throws an ArgumentException.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a Json Dictionary to an instance of <see cref="LanguageDataContract" />.
        /// </summary>
        /// <param name="json">The JSON Dictionary to extract values from.</param>
        /// <returns>A deserialized instance of <see cref="LanguageDataContract" />.</returns>
        public static LanguageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // When the tag is absent, typeName is null and no factory lookup happens.
            var typeName = json.GetTypeNameOrNull();
	        Func<IDictionary<string, object>, LanguageDataContract> factory;
	        // An unregistered tag falls through to a plain LanguageDataContract.
	        if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
	            return factory(json);

	        // This fallback ignores any fields that belong only to a subtype.
	        return new LanguageDataContract(json);
        }

        /// <summary>
        /// Registers a new JSON subtype - a specific implementation per __type value
        /// </summary>
        /// <param name="typeName">Type of the service contract.</param>
        /// <param name="factory">The factory method.</param>
        /// <remarks>
        /// This method is intended for internal internal use only.
        /// </remarks>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LanguageDataContract> factory)
        {
	        // Registering the same tag twice keeps only the later factory.
	        _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a string representation of the properties of the current instance.
        /// </summary>
        /// <returns>String representation of the properties of the current instance.</returns>
        public override string ToString()
        {
	        // Unset members show "<not set>". An ID set to null shows as empty quotes.
	        return string.Format(CultureInfo.InvariantCulture, "[LanguageDataContract: LanguageID='{0}', LanguageDisplayName='{1}']", _LanguageIDHasValue ? Convert.ToString(_LanguageID, CultureInfo.InvariantCulture) : "<not set>", _LanguageDisplayNameHasValue ? Convert.ToString(_LanguageDisplayName, CultureInfo.InvariantCulture) : "<not set>");
        }

        #endregion
    }
}
