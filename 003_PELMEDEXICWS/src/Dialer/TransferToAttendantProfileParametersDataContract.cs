using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
    /// <summary>
    /// When an outbound call is answered an attendant may determine that the conversation is better suited to an attendant's speciality. Transfers may only occur to other campaigns and may need to occur to a campaign from a different profile.
    /// </summary>
    public class TransferToAttendantProfileParametersDataContract : DataContractBase
    {
        private const string _CallIdPropertyName = "callId";
        private const string _CampaignIdPropertyName = "campaignId";
        private const string _TargetPropertyName = "target";

        /// <summary>
        /// Initializes a new instance of the <see cref="TransferToAttendantProfileParametersDataContract"/> class.
        /// </summary>
        public TransferToAttendantProfileParametersDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TransferToAttendantProfileParametersDataContract"/> class from a JSON dictionary structure.
        /// </summary>
        /// <param name="json">The JSON dictionary structure used to initialize this instance.</param>
        protected TransferToAttendantProfileParametersDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // All three members are optional on read. Absent keys leave their HasValue flags
            // false.
            json.SetValue(_CallIdPropertyName, v => CallId = v, JsonConverters.ToString, JsonBuilderOptions.None, "TransferToAttendantProfileParametersDataContract");
            json.SetValue(_CampaignIdPropertyName, v => CampaignId = v, JsonConverters.ToString, JsonBuilderOptions.None, "TransferToAttendantProfileParametersDataContract");
            json.SetValue(_TargetPropertyName, v => Target = v, JsonConverters.ToString, JsonBuilderOptions.None, "TransferToAttendantProfileParametersDataContract");
        }

        /// <summary>
        /// Gets and sets the CallId.
        /// </summary>
        public string CallId
        {
            get
            {
                return _CallId;
            }

            // The flag becomes true even for null, so an explicit null is serialized while an
            // untouched member is omitted.
            set
            {
                _CallId = value;
                _CallIdHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether the CallId has been set.
        /// </summary>
        public bool CallIdHasValue
        {
            get
            {
                return _CallIdHasValue;
            }
        }

        /// <summary>
        /// Gets and sets the CampaignId.
        /// </summary>
        public string CampaignId
        {
            get
            {
                return _CampaignId;
            }

            set
            {
                _CampaignId = value;
                _CampaignIdHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether the CampaignId has been set.
        /// </summary>
        public bool CampaignIdHasValue
        {
            get
            {
                return _CampaignIdHasValue;
            }
        }

        /// <summary>
        /// Gets and sets the Target.
        /// </summary>
        public string Target
        {
            get
            {
                return _Target;
            }

            set
            {
                _Target = value;
                _TargetHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether the Target has been set.
        /// </summary>
        public bool TargetHasValue
        {
            get
            {
                return _TargetHasValue;
            }
        }

        /// <summary>
        /// Adds all of the serializable members to the specified <see cref="JsonBuilder"/>.
        /// </summary>
        /// <param name="builder">The <see cref="JsonBuilder"/> to add the serializable members to.</param>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = "The built-in code generator does not generate argument checks.")]
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Each member is emitted only if it has been set. None of the three throws on null.
            builder.AddMember(_CallIdPropertyName, _CallId, _CallIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_CampaignIdPropertyName, _CampaignId, _CampaignIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_TargetPropertyName, _Target, _TargetHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="TransferToAttendantProfileParametersDataContract"/> class from a JSON structure.
        /// </summary>
        /// <param name="json">A <see cref="String"/> containing the JSON structure to create the instance from.</param>
        /// <returns>A new instance of the <see cref="TransferToAttendantProfileParametersDataContract"/> class.</returns>
        public static TransferToAttendantProfileParametersDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates a new instance of the <see cref="TransferToAttendantProfileParametersDataContract"/> class from a JSON dictionary structure.
        /// </summary>
        /// <param name="json">An <see cref="IDictionary{TKey, TValue}"/> containing a JSON dictionary structure to initialize the instance with.</param>
        /// <returns>A new instance of the <see cref="TransferToAttendantProfileParametersDataContract"/> class.</returns>
        public static TransferToAttendantProfileParametersDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, TransferToAttendantProfileParametersDataContract> factory;
            // A "__type" match hands the whole dictionary to the factory, and this constructor is
            // then never called for that message.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);

            return new TransferToAttendantProfileParametersDataContract(json);
        }

        /// <summary>
        /// Registers a factory function that can be used to create an instance of a sub-type of the <see cref="TransferToAttendantProfileParametersDataContract"/> type (or an override of the <see cref="CreateFromJson(string)"/> 
        /// method for this type) based on the value of the "__type" member of the JSON dictionary structure.
        /// </summary>
        /// <param name="typeName">The value of the "__type" member that indicates that <paramref name="factory"/> should be used to create an instance.</param>
        /// <param name="factory">The factory function to create an instance of a sub-type that is identified by type name <paramref name="typeName"/>.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, TransferToAttendantProfileParametersDataContract> factory)
        {
            // The table is static and unsynchronized, and duplicate names replace the existing
            // factory.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Gets a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
        public override string ToString()
        {
            // The three members are formatted independently, each showing its value or "<not
            // set>".
            return string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "[TransferToAttendantProfileParametersDataContract: CallId='{0}', CampaignId='{1}', Target='{2}']", _CallIdHasValue ? Convert.ToString(_CallId) : "<not set>", _CampaignIdHasValue ? Convert.ToString(_CampaignId) : "<not set>", _TargetHasValue ? Convert.ToString(_Target) : "<not set>");
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, TransferToAttendantProfileParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, TransferToAttendantProfileParametersDataContract>>();
        private string _CallId;
        private bool _CallIdHasValue;
        private string _CampaignId;
        private bool _CampaignIdHasValue;
        private string _Target;
        private bool _TargetHasValue;
    }
}
