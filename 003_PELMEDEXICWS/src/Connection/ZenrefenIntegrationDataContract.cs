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
    public class ZenrefenIntegrationDataContract : DataContractBase
    {
        /// <summary>
        /// The name of the '<see cref="IntegrationEnabled"/>' JSON element.
        /// </summary>
        private const string _IntegrationEnabledPropertyName = "integrationEnabled";
        /// <summary>
        /// The value of the '<see cref="IntegrationEnabled"/>' JSON element.
        /// </summary>
        /// <seealso cref="IntegrationEnabled"/>
        private bool _IntegrationEnabled;
        /// <summary>
        /// Indicates whether the '<see cref="IntegrationEnabled"/>' JSON element has been set for this dataobject instance.
        /// </summary>
        /// <seealso cref="IntegrationEnabled"/>
        /// <seealso cref="IntegrationEnabledHasValue"/>
        private bool _IntegrationEnabledHasValue;

        /// <summary>
        /// The name of the '<see cref="WebRTCIntegrationEnabled"/>' JSON element.
        /// </summary>
        private const string _WebRTCIntegrationEnabledPropertyName = "webRTCIntegrationEnabled";
        /// <summary>
        /// The value of the '<see cref="WebRTCIntegrationEnabled"/>' JSON element.
        /// </summary>
        /// <seealso cref="WebRTCIntegrationEnabled"/>
        private bool _WebRTCIntegrationEnabled;
        /// <summary>
        /// Indicates whether the '<see cref="WebRTCIntegrationEnabled"/>' JSON element has been set for this dataobject instance.
        /// </summary>
        /// <seealso cref="WebRTCIntegrationEnabled"/>
        /// <seealso cref="WebRTCIntegrationEnabledHasValue"/>
        private bool _WebRTCIntegrationEnabledHasValue;

        /// <summary>
        /// The registered subtype factories, keyed by __type value.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ZenrefenIntegrationDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ZenrefenIntegrationDataContract>>();

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ZenrefenIntegrationDataContract" /> class.
        /// </summary>
        public ZenrefenIntegrationDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ZenrefenIntegrationDataContract" /> class.
        /// </summary>
        /// <param name="json">JSON object value to use to initialize this instance. This is only meant for internal use.</param>
        protected ZenrefenIntegrationDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The integration flag uses the None option while the WebRTC flag below uses
            // RemoveCommentsOnDeserialize. Each member keeps the same option for reading and
            // writing.
            json.SetValue(_IntegrationEnabledPropertyName, v => IntegrationEnabled = v, JsonConverters.ToBoolean, JsonBuilderOptions.None, "ZenrefenIntegrationDataContract");
            // This option must match the one passed to AddMember for the same element, so that
            // reading and writing treat it alike.
            json.SetValue(_WebRTCIntegrationEnabledPropertyName, v => WebRTCIntegrationEnabled = v, JsonConverters.ToBoolean, JsonBuilderOptions.RemoveCommentsOnDeserialize, "ZenrefenIntegrationDataContract");
        }

        #endregion

        #region Properties
        /// <summary>
        /// If ZenreFen Integration is enabled, where the agent logs in to an integration server to utilize ZenreFen.
        /// </summary>
        public bool IntegrationEnabled
        {
            get
            {
                return _IntegrationEnabled;
            }
            set
            {
                // Both flags default to false. IntegrationEnabledHasValue is what separates
                // "absent" from "disabled".
                _IntegrationEnabled = value;
                _IntegrationEnabledHasValue = true;
            }
        }

        /// <summary>
        /// Indicates whether the '<see cref="IntegrationEnabled"/>' JSON element has been set for this dataobject instance.
        /// </summary>
        /// <seealso cref="IntegrationEnabled"/>
        public bool IntegrationEnabledHasValue
        {
            get
            {
                return _IntegrationEnabledHasValue;
            }
        }

        /// <summary>
        /// If WebRTC Integration is enabled to host ZenreFen Integration in web browser application via Web Real-time communication platform. (ISE/ISM mode)
        /// </summary>
        public bool WebRTCIntegrationEnabled
        {
            get
            {
                return _WebRTCIntegrationEnabled;
            }
            set
            {
                // Assigning false still marks the element as set, so an explicit false is written
                // out.
                _WebRTCIntegrationEnabled = value;
                _WebRTCIntegrationEnabledHasValue = true;
            }
        }

        /// <summary>
        /// Indicates whether the '<see cref="WebRTCIntegrationEnabled"/>' JSON element has been set for this dataobject instance.
        /// </summary>
        /// <seealso cref="WebRTCIntegrationEnabled"/>
        public bool WebRTCIntegrationEnabledHasValue
        {
            get
            {
                return _WebRTCIntegrationEnabledHasValue;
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
            // The base members come first.
            base.AddMembers(builder);
            // The flag goes with the value, so an unassigned flag is distinguishable from an
            // explicit false.
            builder.AddMember(_IntegrationEnabledPropertyName, _IntegrationEnabled, _IntegrationEnabledHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
            // This uses the same RemoveCommentsOnDeserialize option as the constructor's read of
            // this element.
            builder.AddMember(_WebRTCIntegrationEnabledPropertyName, _WebRTCIntegrationEnabled, _WebRTCIntegrationEnabledHasValue, JsonBuilderOptions.RemoveCommentsOnDeserialize, JsonBuilder.SerializeBoolean);
        }

        /// <summary>
        /// Returns an instance of <see cref="ZenrefenIntegrationDataContract" /> created from a JSON string
        /// </summary>
        /// <param name="json">The JSON string to parse.</param>
        /// <returns>Instance of <see cref="ZenrefenIntegrationDataContract" />, created from the JSON string.</returns>
        public static ZenrefenIntegrationDataContract CreateFromJson(string json)
        {
            // A non-object root makes ParseObject throw an ArgumentException.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a Json Dictionary to an instance of <see cref="ZenrefenIntegrationDataContract" />.
        /// </summary>
        /// <param name="json">The JSON Dictionary to extract values from.</param>
        /// <returns>A deserialized instance of <see cref="ZenrefenIntegrationDataContract" />.</returns>
        public static ZenrefenIntegrationDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A missing tag yields null and skips the factory lookup.
            var typeName = json.GetTypeNameOrNull();
	        Func<IDictionary<string, object>, ZenrefenIntegrationDataContract> factory;
	        // An unknown tag falls back to this class instead of failing.
	        if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
	            return factory(json);

	        // This class registers no subtypes itself, so this is the usual result.
	        return new ZenrefenIntegrationDataContract(json);
        }

        /// <summary>
        /// Registers a new JSON subtype - a specific implementation per __type value
        /// </summary>
        /// <param name="typeName">Type of the service contract.</param>
        /// <param name="factory">The factory method.</param>
        /// <remarks>
        /// This method is intended for internal internal use only.
        /// </remarks>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ZenrefenIntegrationDataContract> factory)
        {
	        // A later registration under the same name replaces the earlier one.
	        _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a string representation of the properties of the current instance.
        /// </summary>
        /// <returns>String representation of the properties of the current instance.</returns>
        public override string ToString()
        {
	        // The booleans are formatted with the invariant culture, giving "True" or "False"
	        // regardless of the thread's culture.
	        return string.Format(CultureInfo.InvariantCulture, "[ZenrefenIntegrationDataContract: IntegrationEnabled='{0}', WebRTCIntegrationEnabled='{1}']", _IntegrationEnabledHasValue ? Convert.ToString(_IntegrationEnabled, CultureInfo.InvariantCulture) : "<not set>", _WebRTCIntegrationEnabledHasValue ? Convert.ToString(_WebRTCIntegrationEnabled, CultureInfo.InvariantCulture) : "<not set>");
        }

        #endregion
    }
}
