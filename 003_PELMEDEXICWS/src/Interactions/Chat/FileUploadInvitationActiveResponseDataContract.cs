using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Chat
{
    /// <summary>
    /// Response to a request to upload a file that lets the caller know
    /// how much time remains in which to complete the upload.
    /// </summary>
    public class FileUploadInvitationActiveResponseDataContract : DataContractBase
    {
        /// <summary>
        /// The JSON member name used both when reading and when writing TimeRemaining.
        /// </summary>
        private const string _TimeRemainingPropertyName = "timeRemaining";

        /// <summary>
        /// An int defaults to 0, so the HasValue flag is the only way to tell a missing value from
        /// zero seconds remaining.
        /// </summary>
        private int _TimeRemaining;
        private bool _TimeRemainingHasValue = false;

        /// <summary>
        /// Implementation of default constructor.
        /// </summary>
        public FileUploadInvitationActiveResponseDataContract()
            :
            base()
        {
        }

        /// <summary>
        /// Constructor given JSON data.
        /// </summary>
        /// <param name="json">JSON object with member properties.</param>
        protected FileUploadInvitationActiveResponseDataContract(IDictionary<string, object> json)
            :
            base(json)
        {
            // Converted with ToInt32 and passed through the setter, which marks the value as set
            // whenever the key is present.
            json.SetValue(_TimeRemainingPropertyName, v => this.TimeRemaining = v, JsonConverters.ToInt32, JsonBuilderOptions.None, "FileUploadInvitationActiveResponseDataContract");
        }

        /// <summary>
        /// Number of seconds remaining.
        /// </summary>
        public int TimeRemaining
        {
            get
            {
                return _TimeRemaining;
            }
            set
            {
                _TimeRemaining = value;
                // Any assignment marks the value as set, zero included, and the flag is never
                // cleared.
                _TimeRemainingHasValue = true;
            }
        }

        /// <summary>
        /// Gets if TimeRemaining has been set and has a value.
        /// </summary>
        public bool TimeRemainingHasValue
        {
            get
            {
                return _TimeRemainingHasValue;
            }
        }

        /// <summary>
        /// Adds the member values of this class to the builder.
        /// </summary>
        /// <param name="builder">JSON builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // When the value was never set it is left out of the JSON, instead of a misleading 0
            // being written.
            builder.AddMember<Int32>(_TimeRemainingPropertyName, _TimeRemaining, _TimeRemainingHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeInt);
        }

        /// <summary>
        /// Creates a new FileUploadInvitationActiveResponseDataContract from JSON text.
        /// </summary>
        /// <param name="json">JSON text.</param>
        /// <returns>Populated FileUploadInvitationActiveResponseDataContract.</returns>
        public static FileUploadInvitationActiveResponseDataContract CreateFromJson(string json)
        {
            // Requires the text to be a JSON object; other top-level values fail in ParseObject.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates a new FileUploadInvitationActiveResponseDataContract from pre-parsed JSON data.
        /// </summary>
        /// <param name="json">Pre-parsed JSON data.</param>
        /// <returns>Populated FileUploadInvitationActiveResponseDataContract.</returns>
        public static FileUploadInvitationActiveResponseDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, FileUploadInvitationActiveResponseDataContract> factory;
            // Unregistered or missing type names fall back to a plain instance of this class.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new FileUploadInvitationActiveResponseDataContract(json);
        }

        /// <summary>
        /// A static registry with no locking; registrations should finish before parsing starts on
        /// other threads.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, FileUploadInvitationActiveResponseDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, FileUploadInvitationActiveResponseDataContract>>();

        /// <summary>
        /// Registers a subtype with a factory.
        /// </summary>
        /// <param name="typeName">Type name.</param>
        /// <param name="factory">Factory delegate.</param>
        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, FileUploadInvitationActiveResponseDataContract> factory)
        {
            // Registers only at this level, unlike the chat types, which also register with their
            // base class.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns the string representation of this object.
        /// </summary>
        /// <returns>String value.</returns>
        public override string ToString()
        {
            // Prints "<not set>" when the value is absent, so a logged 0 always means the value
            // was really zero.
            return "[FileUploadInvitationActiveResponseDataContract: TimeRemaining=\u0027" + (_TimeRemainingHasValue ? Convert.ToString(_TimeRemaining) : "<not set>") + "\u0027]";
        }
    }
}
