using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// The configuration for the follow-me behavior.
    /// </summary>
    public class FollowMeDataContract : DataContractBase
    {
        private const string _PhoneNumberPropertyName = "phoneNumber";
        private const string _TimeoutPropertyName = "timeout";
        private const string _UsePinPropertyName = "usePin";
        private String _PhoneNumber;
        private bool _PhoneNumberHasValue;
        private int _Timeout;
        private bool _TimeoutHasValue;
        private bool _UsePin;
        private bool _UsePinHasValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="FollowMeDataContract"/> class.
        /// </summary>
        public FollowMeDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FollowMeDataContract"/> class from the specified
        /// JSON <see cref="global::System.Collections.Generic.IDictionary{String, Object}">Dictionary</see>.
        /// </summary>
        /// <param name="json">A JSON <see cref="global::System.Collections.Generic.IDictionary{String, Object}">Dictionary</see>
        /// from which to create a new <see cref="FollowMeDataContract"/> object.</param>
        protected FollowMeDataContract(IDictionary<string, object> json) : base(json)
        {
            // Converter and JSON-side option per member must stay in step with the AddMember calls
            // below, or a value will not round-trip.
            json.SetValue(_PhoneNumberPropertyName, v => PhoneNumber = v, JsonConverters.ToString, JsonBuilderOptions.None, "FollowMeDataContract");
            // The member name carries no unit, but the value is taken as seconds, per the Timeout
            // summary.
            json.SetValue(_TimeoutPropertyName, v => Timeout = v, JsonConverters.ToInt32, JsonBuilderOptions.None, "FollowMeDataContract");
            json.SetValue(_UsePinPropertyName, v => UsePin = v, JsonConverters.ToBoolean, JsonBuilderOptions.None, "FollowMeDataContract");
        }

        /// <summary>
        /// The phone number to use for follow-me, if the mode is not internal.
        /// </summary>
        public String PhoneNumber
        {
            // Returns null both when unset and when explicitly set to null. PhoneNumberHasValue
            // tells these apart.
            get { return _PhoneNumber; }
            set
            {
                _PhoneNumber = value;
                // The flag is raised even for null or empty strings, so those are still sent as
                // set members.
                _PhoneNumberHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the PhoneNumber property has been set.
        /// A property that has not been set will not be included when sending
        /// a request to the server, and can indicate that a response received from
        /// the server did not include a value for that property.
        /// </summary>
        public bool PhoneNumberHasValue { get { return _PhoneNumberHasValue; } }

        /// <summary>
        /// The amount of time for a person to answer a call before it is forwarded to the next ring target.  This is in seconds.
        /// </summary>
        public int Timeout
        {
            // An unset Timeout reads as 0, which looks the same as a real zero. Only
            // TimeoutHasValue tells them apart.
            get { return _Timeout; }
            set
            {
                _Timeout = value;
                // Any int is accepted, including zero and negative values. Nothing here checks the
                // range.
                _TimeoutHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Timeout property has been set.
        /// A property that has not been set will not be included when sending
        /// a request to the server, and can indicate that a response received from
        /// the server did not include a value for that property.
        /// </summary>
        public bool TimeoutHasValue { get { return _TimeoutHasValue; } }

        /// <summary>
        /// Whether or not the person's configured personal identification number (PIN) should be used before passing a call off to follow-me.
        /// </summary>
        public bool UsePin
        {
            // An unset UsePin reads as false. Check UsePinHasValue before treating false as the
            // server's answer.
            get { return _UsePin; }
            set
            {
                _UsePin = value;
                _UsePinHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the UsePin property has been set.
        /// A property that has not been set will not be included when sending
        /// a request to the server, and can indicate that a response received from
        /// the server did not include a value for that property.
        /// </summary>
        public bool UsePinHasValue { get { return _UsePinHasValue; } }

        /// <summary>
        /// Serialize the current object to JSON members
        /// </summary>
        /// <param name="builder">JSON object build to which to add the members</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written first. Keep this call ahead of the members below.
            base.AddMembers(builder);
            builder.AddMember
            (
                _PhoneNumberPropertyName,
                _PhoneNumber,
                _PhoneNumberHasValue,
                JsonBuilderOptions.None,
                JsonBuilder.SerializeString
            );
            // The value is sent as a plain int with no unit conversion, so 30 means 30 seconds.
            builder.AddMember
            (
                _TimeoutPropertyName,
                _Timeout,
                _TimeoutHasValue,
                JsonBuilderOptions.None,
                JsonBuilder.SerializeInt
            );
            builder.AddMember
            (
                _UsePinPropertyName,
                _UsePin,
                _UsePinHasValue,
                JsonBuilderOptions.None,
                JsonBuilder.SerializeBoolean
            );
        }

        /// <summary>
        /// Creates a new instance of the <see cref="FollowMeDataContract"/> class from the specifed JSON string.
        /// </summary>
        /// <param name="json">The JSON RFC 4627 string from which to create the object.</param>
        /// <returns>A new <see cref="FollowMeDataContract"/> object.</returns>
        public static FollowMeDataContract CreateFromJson(String json) { return ConvertFromJson(JsonParser.ParseObject(json)); }

        /// <summary>
        /// Convert a JSON Dictionary into a new instance of the <see cref="FollowMeDataContract"/> class.
        /// </summary>
        /// <param name="json">A JSON <see cref="global::System.Collections.Generic.IDictionary{String, Object}">Dictionary</see>
        /// from which to create a new instance of the <see cref="FollowMeDataContract"/> object</param>
        /// <returns>A new <see cref="FollowMeDataContract"/> object</returns>
        public static FollowMeDataContract ConvertFromJson(IDictionary<String, object> json)
        {
            String typeName;
            Func<IDictionary<string, object>, FollowMeDataContract> factory;
            // Only a registered type name picks a subtype. Anything else, including no type name
            // at all, builds this class.
            if ((typeName = json.GetTypeNameOrNull()) != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            return new FollowMeDataContract(json);
        }


        /// <summary>
        /// Register a subtype with a factory method to be called from this base datacontract type.
        /// <note>
        /// This method is for internal use only.
        /// </note>
        /// </summary>
        /// <param name="typeName">The value of the __Type member for this subtype.</param>
        /// <param name="factory">The factory method that creates a new instance of this subtype by calling its JSON constructor.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, FollowMeDataContract> factory)
        {
            // An existing name is overwritten. This registers only with this class, not with
            // DataContractBase.
            _SubtypeFactories[typeName] = factory;
        }

        private static readonly Dictionary<String, Func<IDictionary<String, object>, FollowMeDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<String, object>, FollowMeDataContract>>();

        /// <summary>
        /// Serializes the current <see cref="FollowMeDataContract"/> object to a string.
        /// </summary>
        /// <returns>The <see cref="FollowMeDataContract"/> object serialized as a string.</returns>
        public override string ToString()
        {
            // Each value shows "<not set>" when its flag is false. This separates an unset Timeout
            // from a Timeout set to 0.
            return String.Format("[FollowMeDataContract: PhoneNumber='{0}', Timeout='{1}', UsePin='{2}']",
                (_PhoneNumberHasValue ? Convert.ToString(_PhoneNumber) : "<not set>"),
                (_TimeoutHasValue ? Convert.ToString(_Timeout) : "<not set>"),
                (_UsePinHasValue ? Convert.ToString(_UsePin) : "<not set>"));
        }
    }
}
