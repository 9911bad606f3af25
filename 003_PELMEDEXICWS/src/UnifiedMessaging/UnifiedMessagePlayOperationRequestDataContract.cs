using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Diagnostics.CodeAnalysis;
using PELMEDEX.WebServices.Core;  

namespace PELMEDEX.ICWS.UnifiedMessaging
{
    /// <summary>
    /// Data contract for UnifiedMessagePlayOperationRequest
    /// </summary>
    public class UnifiedMessagePlayOperationRequestDataContract : DataContractBase
    {
        #region Private Constants

        // Property Names
        private const string _StatePropertyName = "state";
        private const string _PlayTargetPropertyName = "playTarget";

        #endregion
        #region Private Members

        private MessageStateDataContract _State;
        private bool _StateHasValue;
        private VoicemailPlayOperationDataContract _PlayTarget;
        private bool _PlayTargetHasValue;

        #endregion
        #region Constructors / Destructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public UnifiedMessagePlayOperationRequestDataContract()
        {
        }

        /// <summary>
        /// Constructor that accepts a dictionary of json
        /// objects keyed by their property names.
        /// </summary>
        /// <param name="json">JSON dictionary</param>
        protected UnifiedMessagePlayOperationRequestDataContract(IDictionary<String, Object> json)
            : base(json)
        {
            // Each SetValue call hands the converted value to the property setter, so a key found
            // in the JSON also marks its HasValue flag. A missing key leaves the field at its
            // default and the flag false.
            json.SetValue(
                _StatePropertyName,
                v => State = v,
                JsonSerializedEnumConverters.ToMessageStateDataContract,
                JsonBuilderOptions.Default,
                "UnifiedMessagePlayOperationRequestDataContract");
            // The play target is read through VoicemailPlayOperationDataContract.ConvertFromJson,
            // so a type name in the nested object can pick a registered subtype. IncludeObjectType
            // matches the option used when this member is written.
            json.SetValue(
                _PlayTargetPropertyName,
                v => PlayTarget = v,
				o => JsonConverters.ToObject(o, VoicemailPlayOperationDataContract.ConvertFromJson),
                JsonBuilderOptions.IncludeObjectType,
                "UnifiedMessagePlayOperationRequestDataContract");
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
                // Any assignment marks the field as set, including null or the enum's default. A
                // set field is then written by AddMembers even when it holds that value.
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
        
        /// <summary>
        /// Gets or sets the play target.
        /// </summary>
        /// <value>The play target.</value>
        public VoicemailPlayOperationDataContract PlayTarget
        {
            get { return _PlayTarget; }
            set
            {
                _PlayTarget = value;
                _PlayTargetHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the PlayTarget had a value in JSON.
        /// </summary>
        /// <value><c>true</c> if the PlayTarget had a value in JSON; otherwise, <c>false</c>.</value>
        public Boolean PlayTargetHasValue
        {
            get { return _PlayTargetHasValue; }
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
                // The HasValue flag decides whether the member is written at all. An unset State
                // is left out of the JSON, which is not the same as sending a default state.
                builder.AddMember(
                    _StatePropertyName,
                    _State,
                    _StateHasValue,
                    JsonBuilderOptions.Default,
                    JsonSerializedEnumConverters.Serialize);
                // IncludeObjectType is passed here and in the constructor, so a PlayTarget subtype
                // can be written with its type and read back as that subtype.
                builder.AddMember(
                    _PlayTargetPropertyName,
                    _PlayTarget,
                    _PlayTargetHasValue,
                    JsonBuilderOptions.IncludeObjectType,
                    JsonBuilder.SerializeDataContract);
        }
        
        #region Statics

        /// <summary>
        /// Creates a data contract instance from a JSON string.
        /// </summary>
        /// <param name="json">JSON string</param>
        /// <returns>Data contract instance</returns>
        public static UnifiedMessagePlayOperationRequestDataContract CreateFromJson(String json)
        {
            // JsonParser.ParseObject parses the whole string, and the result goes through
            // ConvertFromJson so subtype dispatch also applies to string input.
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
        public static UnifiedMessagePlayOperationRequestDataContract ConvertFromJson(IDictionary<String, Object> json)
        {
            String typeName = json.GetTypeNameOrNull();
            Func<IDictionary<String, Object>, UnifiedMessagePlayOperationRequestDataContract> factory;
            // A registered subtype is built only when the JSON carries a type name with a matching
            // factory. A missing or unknown type name falls back to this class, so unknown
            // subtypes still load with only the members known here.
            return (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                ? factory(json)
                : new UnifiedMessagePlayOperationRequestDataContract(json); 
        }
        
        /// <summary>
        /// Registers a subtype factory method with the parent type. Subtype data contracts
        /// should call this method with their __TypeValue and type-specific constructor
        /// as arguments.
        /// </summary>
        /// <param name="typeName">Subtype __TypeValue</param>
        /// <param name="factory">Subtype factory method invoked by ConvertFromJson
        /// when the __TypeValue member of a JSON dictionary has a matching value</param>
        public static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, UnifiedMessagePlayOperationRequestDataContract> factory)
        {
            // The indexer overwrites an existing entry, so registering a type name again replaces
            // the earlier factory instead of throwing.
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// This registry is static and shared by every caller, and Dictionary is not safe for
        /// concurrent writes. Registration is expected to finish before parsing begins.
        /// </summary>
        private static readonly Dictionary<String, Func<IDictionary<String, Object>, UnifiedMessagePlayOperationRequestDataContract>> _SubtypeFactories
              = new Dictionary<String, Func<IDictionary<String, Object>, UnifiedMessagePlayOperationRequestDataContract>>();
        
        

        #endregion
        #region Overrides

        /// <summary>
        /// Builds a debug-friendly string
        /// </summary>
        /// <returns>A string containing the data contract name and key property values.</returns>
        public override String ToString()
        {
            // Fields never set show as "<not set>", which keeps "absent" apart from a null or
            // default value.
            return String.Format("[UnifiedMessagePlayOperationRequestDataContract: State='{0}', PlayTarget='{1}']", _StateHasValue ? Convert.ToString(_State) : "<not set>", _PlayTargetHasValue ? Convert.ToString(_PlayTarget) : "<not set>");
        }

        #endregion
        #endregion
    }
}
