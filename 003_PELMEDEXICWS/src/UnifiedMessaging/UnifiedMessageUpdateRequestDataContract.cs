using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Diagnostics.CodeAnalysis;
using PELMEDEX.WebServices.Core;  

namespace PELMEDEX.ICWS.UnifiedMessaging
{
    /// <summary>
    /// Data contract for UnifiedMessageUpdateRequest
    /// </summary>
    public class UnifiedMessageUpdateRequestDataContract : DataContractBase
    {
        #region Private Constants

        // Property Names
        private const string _StatePropertyName = "state";

        #endregion
        #region Private Members

        private MessageStateDataContract _State;
        private bool _StateHasValue;

        #endregion
        #region Constructors / Destructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public UnifiedMessageUpdateRequestDataContract()
        {
        }

        /// <summary>
        /// Constructor that accepts a dictionary of json
        /// objects keyed by their property names.
        /// </summary>
        /// <param name="json">JSON dictionary</param>
        protected UnifiedMessageUpdateRequestDataContract(IDictionary<String, Object> json)
            : base(json)
        {
            // The state key sets State only when it is present in the JSON. When it is absent,
            // StateHasValue stays false and AddMembers leaves the member out again.
            json.SetValue(
                _StatePropertyName,
                v => State = v,
                JsonSerializedEnumConverters.ToMessageStateDataContract,
                JsonBuilderOptions.Default,
                "UnifiedMessageUpdateRequestDataContract");
        }
        #endregion

        #region Properties

        
        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value>The state.</value>
        public MessageStateDataContract State
        {
            get { return _State; }
            set
            {
                // Setting State, even to the enum's default, marks it as set, so it will be sent.
                // There is no way to clear the flag once it is set.
                _State = value;
                _StateHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the State had a value in JSON.
        /// </summary>
        /// <value><c>true</c> if the State had a value in JSON; otherwise, <c>false</c>.</value>
        public Boolean StateHasValue
        {
            get { return _StateHasValue; }
        }


        
        #endregion
        #region Methods

        /// <summary>
        /// Adds the members to the JSON builder
        /// </summary>
        /// <param name="builder">JSON builder</param>
        /// <remarks>Subtypes should override this method.</remarks>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
                // State is written only when its flag is set. A request built without assigning
                // State therefore serializes without a state member.
                builder.AddMember(
                    _StatePropertyName,
                    _State,
                    _StateHasValue,
                    JsonBuilderOptions.Default,
                    JsonSerializedEnumConverters.Serialize);
        }
        
        #region Statics

        /// <summary>
        /// Creates a data contract instance from a JSON string.
        /// </summary>
        /// <param name="json">JSON string</param>
        /// <returns>Data contract instance</returns>
        public static UnifiedMessageUpdateRequestDataContract CreateFromJson(String json)
        {
            // String input is parsed into a dictionary and then dispatched by type name like any
            // other dictionary.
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
        public static UnifiedMessageUpdateRequestDataContract ConvertFromJson(IDictionary<String, Object> json)
        {
            String typeName = json.GetTypeNameOrNull();
            Func<IDictionary<String, Object>, UnifiedMessageUpdateRequestDataContract> factory;
            // An unknown or missing type name falls back to a plain
            // UnifiedMessageUpdateRequestDataContract instead of failing.
            return (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                ? factory(json)
                : new UnifiedMessageUpdateRequestDataContract(json); 
        }
        
        /// <summary>
        /// Registers a subtype factory method with the parent type. Subtype data contracts
        /// should call this method with their __TypeValue and type-specific constructor
        /// as arguments.
        /// </summary>
        /// <param name="typeName">Subtype __TypeValue</param>
        /// <param name="factory">Subtype factory method invoked by ConvertFromJson
        /// when the __TypeValue member of a JSON dictionary has a matching value</param>
        public static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, UnifiedMessageUpdateRequestDataContract> factory)
        {
            // Registering the same type name again replaces the earlier factory. The registry is
            // static and is not locked.
            _SubtypeFactories[typeName] = factory;
        }
        
        private static readonly Dictionary<String, Func<IDictionary<String, Object>, UnifiedMessageUpdateRequestDataContract>> _SubtypeFactories
              = new Dictionary<String, Func<IDictionary<String, Object>, UnifiedMessageUpdateRequestDataContract>>();
        
        

        #endregion
        #region Overrides

        /// <summary>
        /// Builds a debug-friendly string
        /// </summary>
        /// <returns>A string containing the data contract name and key property values.</returns>
        public override String ToString()
        {
            return String.Format("[UnifiedMessageUpdateRequestDataContract: State='{0}']", _StateHasValue ? Convert.ToString(_State) : "<not set>");
        }

        #endregion
        #endregion
    }
}
