using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Diagnostics.CodeAnalysis;
using PELMEDEX.WebServices.Core;  

namespace PELMEDEX.ICWS.UnifiedMessaging
{
    /// <summary>
    /// Data contract for VoicemailMessage
    /// </summary>
    /// <remarks>
    /// Represents a voicemail.
    /// </remarks>
    public class VoicemailMessageDataContract : UnifiedMessageDataContract
    {
        #region Constructors / Destructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public VoicemailMessageDataContract()
        {
            // This type value is set only by the public constructor. Instances built from JSON
            // take whatever the base constructor reads from the dictionary.
            __TypeValue = "urn:pelmedex.com:unifiedMessaging:voicemailMessage";
        }

        /// <summary>
        /// Constructor that accepts a dictionary of json
        /// objects keyed by their property names.
        /// </summary>
        /// <param name="json">JSON dictionary</param>
        protected VoicemailMessageDataContract(IDictionary<String, Object> json)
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
            // This class adds no members of its own; every field it writes comes from
            // UnifiedMessageDataContract.
            base.AddMembers(builder);
        }
        
        #region Statics

        /// <summary>
        /// Creates a data contract instance from a JSON string.
        /// </summary>
        /// <param name="json">JSON string</param>
        /// <returns>Data contract instance</returns>
        public static new VoicemailMessageDataContract CreateFromJson(String json)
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
        public static new VoicemailMessageDataContract ConvertFromJson(IDictionary<String, Object> json)
        {
            String typeName = json.GetTypeNameOrNull();
            Func<IDictionary<String, Object>, VoicemailMessageDataContract> factory;
            // Only subtypes registered through this class are looked up here. An unknown type name
            // gives a VoicemailMessageDataContract, not the base type.
            return (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                ? factory(json)
                : new VoicemailMessageDataContract(json); 
        }
        
        /// <summary>
        /// Registers a subtype factory method with the parent type. Subtype data contracts
        /// should call this method with their __TypeValue and type-specific constructor
        /// as arguments.
        /// </summary>
        /// <param name="typeName">Subtype __TypeValue</param>
        /// <param name="factory">Subtype factory method invoked by ConvertFromJson
        /// when the __TypeValue member of a JSON dictionary has a matching value</param>
        public static new void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, VoicemailMessageDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // The factory is also registered with the parent, so
            // UnifiedMessageDataContract.ConvertFromJson can produce this subtype too. Both
            // registries must agree, which is why one call updates both.
            UnifiedMessageDataContract.RegisterSubtype(typeName, factory);
        }
        
        private static readonly Dictionary<String, Func<IDictionary<String, Object>, VoicemailMessageDataContract>> _SubtypeFactories
              = new Dictionary<String, Func<IDictionary<String, Object>, VoicemailMessageDataContract>>();
        
        

        #endregion
        #region Overrides

        /// <summary>
        /// Builds a debug-friendly string
        /// </summary>
        /// <returns>A string containing the data contract name and key property values.</returns>
        public override String ToString()
        {
            // This string shows only the type name, because the base members are not formatted
            // here.
            return String.Format("[VoicemailMessageDataContract]");
        }

        #endregion
        #endregion
    }
}
