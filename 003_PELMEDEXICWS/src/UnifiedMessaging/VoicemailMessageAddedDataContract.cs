using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Diagnostics.CodeAnalysis;
using PELMEDEX.WebServices.Core;  

namespace PELMEDEX.ICWS.UnifiedMessaging
{
    /// <summary>
    /// Data contract for VoicemailMessageAdded
    /// </summary>
    /// <remarks>
    /// Represents the arguments pertaining to the addition of a Voicemail to Unified Messagings.
    /// </remarks>
    public class VoicemailMessageAddedDataContract : UnifiedMessageAddedDataContract
    {
        #region Constructors / Destructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public VoicemailMessageAddedDataContract()
        {
            // The public constructor stamps the voicemail-added type value. The JSON constructor
            // leaves the type value to the base.
            __TypeValue = "urn:pelmedex.com:unifiedMessaging:voicemailMessageAdded";
        }

        /// <summary>
        /// Constructor that accepts a dictionary of json
        /// objects keyed by their property names.
        /// </summary>
        /// <param name="json">JSON dictionary</param>
        protected VoicemailMessageAddedDataContract(IDictionary<String, Object> json)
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
            // This class adds nothing beyond UnifiedMessageAddedDataContract's members.
            base.AddMembers(builder);
        }
        
        #region Statics

        /// <summary>
        /// Creates a data contract instance from a JSON string.
        /// </summary>
        /// <param name="json">JSON string</param>
        /// <returns>Data contract instance</returns>
        public static new VoicemailMessageAddedDataContract CreateFromJson(String json)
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
        public static new VoicemailMessageAddedDataContract ConvertFromJson(IDictionary<String, Object> json)
        {
            String typeName = json.GetTypeNameOrNull();
            Func<IDictionary<String, Object>, VoicemailMessageAddedDataContract> factory;
            // An unregistered or absent type name falls back to VoicemailMessageAddedDataContract.
            return (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                ? factory(json)
                : new VoicemailMessageAddedDataContract(json); 
        }
        
        /// <summary>
        /// Registers a subtype factory method with the parent type. Subtype data contracts
        /// should call this method with their __TypeValue and type-specific constructor
        /// as arguments.
        /// </summary>
        /// <param name="typeName">Subtype __TypeValue</param>
        /// <param name="factory">Subtype factory method invoked by ConvertFromJson
        /// when the __TypeValue member of a JSON dictionary has a matching value</param>
        public static new void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, VoicemailMessageAddedDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // Registering the factory with the parent as well lets
            // UnifiedMessageAddedDataContract.ConvertFromJson build this subtype. Registering only
            // here would hide it from parent-level parsing.
            UnifiedMessageAddedDataContract.RegisterSubtype(typeName, factory);
        }
        
        private static readonly Dictionary<String, Func<IDictionary<String, Object>, VoicemailMessageAddedDataContract>> _SubtypeFactories
              = new Dictionary<String, Func<IDictionary<String, Object>, VoicemailMessageAddedDataContract>>();
        
        

        #endregion
        #region Overrides

        /// <summary>
        /// Builds a debug-friendly string
        /// </summary>
        /// <returns>A string containing the data contract name and key property values.</returns>
        public override String ToString()
        {
            // This string carries no member values, since the members belong to the base type.
            return String.Format("[VoicemailMessageAddedDataContract]");
        }

        #endregion
        #endregion
    }
}
