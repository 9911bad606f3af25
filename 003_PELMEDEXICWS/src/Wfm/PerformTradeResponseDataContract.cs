using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Wfm
{
    /// <summary>
    /// Describes response parameters for performing a trade.
    /// </summary>
    public class PerformTradeResponseDataContract : DataContractBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PerformTradeResponseDataContract"/> class.
        /// </summary>
        public PerformTradeResponseDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PerformTradeResponseDataContract"/> class via introspection.
        /// </summary>
        /// <param name="json">JSON data used to construct this object.</param>
        protected PerformTradeResponseDataContract(IDictionary<string, object> json) : base(json)
        {
            // The status is converted by the generated enum converter. The setter runs only when
            // SetValue calls the lambda, which also sets PerformTradeStatusHasValue.
            json.SetValue(_PerformTradeStatusPropertyName, v => PerformTradeStatus = v, JsonSerializedEnumConverters.ToPerformTradeStatusDataContract, JsonBuilderOptions.I18N, "PerformTradeResponseDataContract");
            // The failure reason goes through the setter like the status. A value present in the
            // JSON marks the field as set even when the converted string is null or empty.
            json.SetValue(_FailureReasonPropertyName, v => FailureReason = v, JsonConverters.ToString, JsonBuilderOptions.I18N, "PerformTradeResponseDataContract");
        }

        /// <summary>
        /// Gets or sets performed trade status.
        /// </summary>
        /// <value>The perform trade status.</value>
        public PerformTradeStatusDataContract PerformTradeStatus
        {
            get
            {
                return _PerformTradeStatus;
            }
            set
            {
                // Any enum value is accepted. Nothing here checks that it is a defined member or
                // that FailureReason matches the status.
                _PerformTradeStatus = value;
                _PerformTradeStatusHasValue = true;
            }
        }
        /// <summary>
        /// While unset this holds the enum's default value, which is 0. Check
        /// PerformTradeStatusHasValue before treating that value as a real status.
        /// </summary>
        private PerformTradeStatusDataContract _PerformTradeStatus;

        /// <summary>
        /// Gets a value indicating whether <see cref="PerformTradeStatus"/> has been initialized by either the setter or a JSON constructor.
        /// </summary>
        /// <value><c>true</c> if <see cref="PerformTradeStatus"/> has been initialized; otherwise, <c>false</c>.</value>
        public bool PerformTradeStatusHasValue
        {
            get
            {
                return _PerformTradeStatusHasValue;
            }
        }
        private bool _PerformTradeStatusHasValue;

        
        /// <summary>
        /// Gets or sets performed trade fail reason.
        /// </summary>
        /// <value>The reason for the fail.</value>
        public string FailureReason
        {
            get
            {
                return _FailureReason;
            }
            set
            {
                // The reason is stored with no link to the status. A response can carry a reason
                // together with any status, or a status with no reason.
                _FailureReason = value;
                _FailureReasonHasValue = true;
            }
        }
        /// <summary>
        /// Null both when unset and when set to null. Only FailureReasonHasValue tells the two
        /// cases apart.
        /// </summary>
        private string _FailureReason;

        /// <summary>
        /// Gets a value indicating whether <see cref="FailureReason"/> has been initialized by either the setter or a JSON constructor.
        /// </summary>
        /// <value><c>true</c> if <see cref="FailureReason"/> has been initialized; otherwise, <c>false</c>.</value>
        public bool FailureReasonHasValue
        {
            get
            {
                return _FailureReasonHasValue;
            }
        }
        private bool _FailureReasonHasValue;

        /// <summary>
        /// The `performTradeStatus` property name as it appears in serialized JSON data.
        /// </summary>
        private const string _PerformTradeStatusPropertyName = "performTradeStatus";

        /// <summary>
        /// The `failureReason` property name as it appears in serialized JSON data.
        /// </summary>
        private const string _FailureReasonPropertyName = "failureReason";

        /// <summary>
        /// Adds all data contract members to the specified <paramref name="builder"/>.
        /// </summary>
        /// <param name="builder">A builder for a JSON representation of this instance.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members are added first so they come before performTradeStatus and
            // failureReason in the output.
            base.AddMembers(builder);
            // The enum is written through the same converter family that reads it in the JSON
            // constructor, so that serialized names round-trip.
            builder.AddMember(_PerformTradeStatusPropertyName, _PerformTradeStatus, _PerformTradeStatusHasValue, JsonBuilderOptions.I18N, JsonSerializedEnumConverters.Serialize);
            // Because the flag is passed, a reason that was never set is left for the builder to
            // treat as unset, and an explicit null is sent as a set value.
            builder.AddMember(_FailureReasonPropertyName, _FailureReason, _FailureReasonHasValue, JsonBuilderOptions.I18N, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Attempts to create an instance of type <see cref="PerformTradeResponseDataContract"/> from the specified <paramref name="json"/> data.
        /// </summary>
        /// <param name="json">JSON data from which to construct an instance of type <see cref="PerformTradeResponseDataContract"/>.</param>
        /// <returns>An instance of type <see cref="PerformTradeResponseDataContract"/> constructed from the specified <paramref name="json"/> data.</returns>
        /// <exception cref="ArgumentException">If <paramref name="json"/> does not represent valid JSON data.</exception>
        public static PerformTradeResponseDataContract CreateFromJson(string json)
        {
            // ParseObject expects the top-level JSON to parse into a dictionary. Any other parsed
            // shape makes it throw ArgumentException.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Attempts to create an instance of type <see cref="PerformTradeResponseDataContract"/> from the specified <paramref name="json"/> data.
        /// </summary>
        /// <param name="json">JSON data from which to construct an instance of type <see cref="PerformTradeResponseDataContract"/>.</param>
        /// <returns>An instance of type <see cref="PerformTradeResponseDataContract"/> constructed from the specified <paramref name="json"/> data.</returns>
        /// <exception cref="ArgumentException">If <paramref name="json"/> represents invalid or incomplete JSON data.</exception>
        public static PerformTradeResponseDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // The null check has to come before TryGetValue, which throws ArgumentNullException
            // for a null key.
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out Func<IDictionary<string, object>, PerformTradeResponseDataContract> factory))
            {
                return factory(json);
            }

            // An unknown or missing type name builds the base response and does not throw.
            return new PerformTradeResponseDataContract(json);
        }

        /// <summary>
        /// This static registry is separate from the request type's registry. Registering a subtype
        /// for one type has no effect on the others.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, PerformTradeResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PerformTradeResponseDataContract>>();

        /// <summary>
        /// Registers a factory which is used to construct instances of the subtype whose $type value matches the specified <paramref name="typeName"/>.
        /// </summary>
        /// <param name="typeName">The name of the polymorphic type.</param>
        /// <param name="factory">A factory that creates an instance of a subtype.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PerformTradeResponseDataContract> factory)
        {
            // Registering a name again replaces the earlier factory. A null typeName throws
            // ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a string representation of a <see cref="PerformTradeResponseDataContract" />.
        /// </summary>
        /// <returns>A string representation of an instance of type <see cref="PerformTradeResponseDataContract" />.</returns>
        public override string ToString()
        {
            // Unset fields print as <not set>. A FailureReason that was set to null prints as
            // empty quotes.
            return $"[PerformTradeResponseDataContract: PerformTradeStatus='{(_PerformTradeStatusHasValue ? Convert.ToString(_PerformTradeStatus) : "<not set>")}', FailureReason='{(_FailureReasonHasValue ? Convert.ToString(_FailureReason) : "<not set>")}']"; ;
        }
    }
}
