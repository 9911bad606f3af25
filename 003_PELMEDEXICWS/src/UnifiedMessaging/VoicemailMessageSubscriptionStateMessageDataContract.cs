using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Diagnostics.CodeAnalysis;
using PELMEDEX.WebServices.Core;  

namespace PELMEDEX.ICWS.UnifiedMessaging
{
    /// <summary>
    /// Data contract for VoicemailMessageSubscriptionStateMessage
    /// </summary>
    /// <remarks>
    /// Represents a subscription state message for the voicemail endpoint.
    /// </remarks>
    public class VoicemailMessageSubscriptionStateMessageDataContract : PELMEDEX.ICWS.Messaging.SubscriptionStateMessageDataContract
    {
        #region Constructors / Destructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public VoicemailMessageSubscriptionStateMessageDataContract()
        {
            // The public constructor sets this endpoint's type value, so serialized instances can
            // be told apart from other subscription state messages.
            __TypeValue = "urn:pelmedex.com:unifiedMessaging:voicemailMessageSubscriptionStateMessage";
        }

        /// <summary>
        /// Constructor that accepts a dictionary of json
        /// objects keyed by their property names.
        /// </summary>
        /// <param name="json">JSON dictionary</param>
        protected VoicemailMessageSubscriptionStateMessageDataContract(IDictionary<String, Object> json)
            : base(json)
        {
        }
        #endregion

        #region Properties

        #endregion
        #region Methods

        /// <summary>
        /// Adds the members to the JSON builder
        /// </summary>
        /// <param name="builder">JSON builder</param>
        /// <remarks>Subtypes should override this method.</remarks>
        protected override void AddMembers(JsonBuilder builder)
        {
            // This class adds no members; all output comes from
            // SubscriptionStateMessageDataContract.
            base.AddMembers(builder);
        }
        
        #region Statics

        /// <summary>
        /// Creates a data contract instance from a JSON string.
        /// </summary>
        /// <param name="json">JSON string</param>
        /// <returns>Data contract instance</returns>
        public static new VoicemailMessageSubscriptionStateMessageDataContract CreateFromJson(String json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a JSON dictionary to a data contract instance.
        /// </summary>
        /// <param name="json">JSON dictionary</param>
        /// <returns>Data contract instance</returns>
        /// <remarks>
        /// Checks whether the dictionary is decorated with
        /// type information so that the correct instance
        /// based on the property value. Generated subtype
        /// constructors should call the protected constructor
        /// directly.
        /// </remarks>
        public static new VoicemailMessageSubscriptionStateMessageDataContract ConvertFromJson(IDictionary<String, Object> json)
        {
            String typeName = json.GetTypeNameOrNull();
            Func<IDictionary<String, Object>, VoicemailMessageSubscriptionStateMessageDataContract> factory;
            // A type name with no matching factory falls back to this class, so unknown subtype
            // names still parse.
            return (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                ? factory(json)
                : new VoicemailMessageSubscriptionStateMessageDataContract(json); 
        }
        
        /// <summary>
        /// Registers a subtype factory method with the parent type. Subtype data contracts
        /// should call this method with their __TypeValue and type-specific constructor
        /// as arguments.
        /// </summary>
        /// <param name="typeName">Subtype __TypeValue</param>
        /// <param name="factory">Subtype factory method invoked by ConvertFromJson
        /// when the __TypeValue member of a JSON dictionary has a matching value</param>
        public static new void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, VoicemailMessageSubscriptionStateMessageDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // Registration is passed up to the messaging base so that generic message parsing can
            // also produce this subtype.
            PELMEDEX.ICWS.Messaging.SubscriptionStateMessageDataContract.RegisterSubtype(typeName, factory);
        }
        
        private static readonly Dictionary<String, Func<IDictionary<String, Object>, VoicemailMessageSubscriptionStateMessageDataContract>> _SubtypeFactories
              = new Dictionary<String, Func<IDictionary<String, Object>, VoicemailMessageSubscriptionStateMessageDataContract>>();
        
        

        #endregion
        #region Overrides

        /// <summary>
        /// Builds a debug-friendly string
        /// </summary>
        /// <returns>A string containing the data contract name and key property values.</returns>
        public override String ToString()
        {
            // The string shows no values; the base members are not listed.
            return String.Format("[VoicemailMessageSubscriptionStateMessageDataContract]");
        }

        #endregion
        #endregion
    }
}
