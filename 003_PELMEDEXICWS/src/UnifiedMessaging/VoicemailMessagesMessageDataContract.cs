using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Diagnostics.CodeAnalysis;
using PELMEDEX.WebServices.Core;  

namespace PELMEDEX.ICWS.UnifiedMessaging
{
    /// <summary>
    /// Data contract for VoicemailMessagesMessage
    /// </summary>
    /// <remarks>
    /// Represents a message for voicemail additions, changes and removals.
    /// </remarks>
    public class VoicemailMessagesMessageDataContract : PELMEDEX.ICWS.Messaging.MessageDataContract
    {
        #region Private Constants

        // Property Names
        private const string _VoicemailMessagesAddedPropertyName = "voicemailMessagesAdded";
        private const string _VoicemailMessagesChangedPropertyName = "voicemailMessagesChanged";
        private const string _VoicemailMessagesRemovedPropertyName = "voicemailMessagesRemoved";

        #endregion
        #region Private Members

        private List<VoicemailMessageAddedDataContract> _VoicemailMessagesAdded;
        private bool _VoicemailMessagesAddedHasValue;
        private List<VoicemailMessageDataContract> _VoicemailMessagesChanged;
        private bool _VoicemailMessagesChangedHasValue;
        private List<String> _VoicemailMessagesRemoved;
        private bool _VoicemailMessagesRemovedHasValue;

        #endregion
        #region Constructors / Destructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public VoicemailMessagesMessageDataContract()
        {
            // The public constructor stamps the messages-message type value used for dispatch when
            // the object is parsed again.
            __TypeValue = "urn:pelmedex.com:unifiedMessaging:voicemailMessagesMessage";
        }

        /// <summary>
        /// Constructor that accepts a dictionary of json
        /// objects keyed by their property names.
        /// </summary>
        /// <param name="json">JSON dictionary</param>
        protected VoicemailMessagesMessageDataContract(IDictionary<String, Object> json)
            : base(json)
        {
            // Each list is converted element by element. Added items go through
            // VoicemailMessageAddedDataContract.ConvertFromJson, so each element can become a
            // registered subtype by its own type name.
            json.SetValue(
                _VoicemailMessagesAddedPropertyName,
                v => VoicemailMessagesAdded = v,
                v => { 
                    return JsonConverters.ToList(v, (Object o0) => {
                        return JsonConverters.ToObject(o0, VoicemailMessageAddedDataContract.ConvertFromJson); }); },
                JsonBuilderOptions.IncludeObjectType,
                "VoicemailMessagesMessageDataContract");
            // Changed items are read as VoicemailMessageDataContract, which is a different type
            // from the added items, and each element is dispatched by its own type name.
            json.SetValue(
                _VoicemailMessagesChangedPropertyName,
                v => VoicemailMessagesChanged = v,
                v => { 
                    return JsonConverters.ToList(v, (Object o0) => {
                        return JsonConverters.ToObject(o0, VoicemailMessageDataContract.ConvertFromJson); }); },
                JsonBuilderOptions.IncludeObjectType,
                "VoicemailMessagesMessageDataContract");
            // Removed entries are read as plain strings, not objects.
            json.SetValue(
                _VoicemailMessagesRemovedPropertyName,
                v => VoicemailMessagesRemoved = v,
                v => { 
                    return JsonConverters.ToList(v, (Object o0) => {
                        return JsonConverters.ToString(o0); }); },
                JsonBuilderOptions.IncludeObjectType,
                "VoicemailMessagesMessageDataContract");
        }
        #endregion

        #region Properties

        
        /// <summary>
        /// Gets or sets the voicemail messages added.
        /// </summary>
        /// <value>The voicemail messages added.</value>
        public List<VoicemailMessageAddedDataContract> VoicemailMessagesAdded
        {
            get { return _VoicemailMessagesAdded; }
            set
            {
                // Assigning a list, even an empty one or null, marks it as set. An empty set list
                // is therefore still written, which is how "nothing removed" differs from "not
                // reported".
                _VoicemailMessagesAdded = value;
                _VoicemailMessagesAddedHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the VoicemailMessagesAdded had a value in JSON.
        /// </summary>
        /// <value><c>true</c> if the VoicemailMessagesAdded had a value in JSON; otherwise, <c>false</c>.</value>
        public Boolean VoicemailMessagesAddedHasValue
        {
            get { return _VoicemailMessagesAddedHasValue; }
        }
        
        /// <summary>
        /// Gets or sets the voicemail messages changed.
        /// </summary>
        /// <value>The voicemail messages changed.</value>
        public List<VoicemailMessageDataContract> VoicemailMessagesChanged
        {
            get { return _VoicemailMessagesChanged; }
            set
            {
                _VoicemailMessagesChanged = value;
                _VoicemailMessagesChangedHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the VoicemailMessagesChanged had a value in JSON.
        /// </summary>
        /// <value><c>true</c> if the VoicemailMessagesChanged had a value in JSON; otherwise, <c>false</c>.</value>
        public Boolean VoicemailMessagesChangedHasValue
        {
            get { return _VoicemailMessagesChangedHasValue; }
        }
        
        /// <summary>
        /// Gets or sets the voicemail messages removed.
        /// </summary>
        /// <value>The voicemail messages removed.</value>
        public List<String> VoicemailMessagesRemoved
        {
            get { return _VoicemailMessagesRemoved; }
            set
            {
                _VoicemailMessagesRemoved = value;
                _VoicemailMessagesRemovedHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the VoicemailMessagesRemoved had a value in JSON.
        /// </summary>
        /// <value><c>true</c> if the VoicemailMessagesRemoved had a value in JSON; otherwise, <c>false</c>.</value>
        public Boolean VoicemailMessagesRemovedHasValue
        {
            get { return _VoicemailMessagesRemovedHasValue; }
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
                // Each list member is written only when its HasValue flag is true. An unset list
                // is omitted, but a set empty list is written.
                builder.AddMember(
                    _VoicemailMessagesAddedPropertyName,
                    _VoicemailMessagesAdded,
                    _VoicemailMessagesAddedHasValue,
                    JsonBuilderOptions.IncludeObjectType,
                    list0 => { 
                        // Each element is serialized through SerializeDataContract, and
                        // IncludeObjectType lets subtype elements keep their type for dispatch on
                        // the way back in.
                        return JsonBuilder.SerializeList<VoicemailMessageAddedDataContract>(list0, JsonBuilder.SerializeDataContract); });
                builder.AddMember(
                    _VoicemailMessagesChangedPropertyName,
                    _VoicemailMessagesChanged,
                    _VoicemailMessagesChangedHasValue,
                    JsonBuilderOptions.IncludeObjectType,
                    list0 => { 
                        return JsonBuilder.SerializeList<VoicemailMessageDataContract>(list0, JsonBuilder.SerializeDataContract); });
                builder.AddMember(
                    _VoicemailMessagesRemovedPropertyName,
                    _VoicemailMessagesRemoved,
                    _VoicemailMessagesRemovedHasValue,
                    JsonBuilderOptions.IncludeObjectType,
                    list0 => { 
                        // Removed entries are serialized as strings, matching the string
                        // conversion used in the constructor.
                        return JsonBuilder.SerializeList<String>(list0, JsonBuilder.SerializeString); });
        }
        
        #region Statics

        /// <summary>
        /// Creates a data contract instance from a JSON string.
        /// </summary>
        /// <param name="json">JSON string</param>
        /// <returns>Data contract instance</returns>
        public static new VoicemailMessagesMessageDataContract CreateFromJson(String json)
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
        public static new VoicemailMessagesMessageDataContract ConvertFromJson(IDictionary<String, Object> json)
        {
            String typeName = json.GetTypeNameOrNull();
            Func<IDictionary<String, Object>, VoicemailMessagesMessageDataContract> factory;
            // An unknown type name falls back to VoicemailMessagesMessageDataContract instead of
            // failing.
            return (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                ? factory(json)
                : new VoicemailMessagesMessageDataContract(json); 
        }
        
        /// <summary>
        /// Registers a subtype factory method with the parent type. Subtype data contracts
        /// should call this method with their __TypeValue and type-specific constructor
        /// as arguments.
        /// </summary>
        /// <param name="typeName">Subtype __TypeValue</param>
        /// <param name="factory">Subtype factory method invoked by ConvertFromJson
        /// when the __TypeValue member of a JSON dictionary has a matching value</param>
        public static new void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, VoicemailMessagesMessageDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // The factory is also registered with MessageDataContract, so generic message parsing
            // produces this subtype. Without this, messages parsed at the base level would lose
            // the voicemail lists.
            PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
        }
        
        private static readonly Dictionary<String, Func<IDictionary<String, Object>, VoicemailMessagesMessageDataContract>> _SubtypeFactories
              = new Dictionary<String, Func<IDictionary<String, Object>, VoicemailMessagesMessageDataContract>>();
        
        

        #endregion
        #region Overrides

        /// <summary>
        /// Builds a debug-friendly string
        /// </summary>
        /// <returns>A string containing the data contract name and key property values.</returns>
        public override String ToString()
        {
            // Convert.ToString on a List is given the list itself rather than its elements, so the
            // lists are not printed item by item here.
            return String.Format("[VoicemailMessagesMessageDataContract: VoicemailMessagesAdded='{0}', VoicemailMessagesChanged='{1}', VoicemailMessagesRemoved='{2}']", _VoicemailMessagesAddedHasValue ? Convert.ToString(_VoicemailMessagesAdded) : "<not set>", _VoicemailMessagesChangedHasValue ? Convert.ToString(_VoicemailMessagesChanged) : "<not set>", _VoicemailMessagesRemovedHasValue ? Convert.ToString(_VoicemailMessagesRemoved) : "<not set>");
        }

        #endregion
        #endregion
    }
}
