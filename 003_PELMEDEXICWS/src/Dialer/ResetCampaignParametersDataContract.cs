using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
    /// <summary>
    /// One call attempt might not be enough to accomplish the campaign goal. If so, the attendant may call for the campaign to be reset.
    /// </summary>
    public class ResetCampaignParametersDataContract : DataContractBase
    {
        private const string _CampaignidPropertyName = "campaignid";

        /// <summary>
        /// Initializes a new instance of the <see cref="ResetCampaignParametersDataContract"/> class.
        /// </summary>
        public ResetCampaignParametersDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResetCampaignParametersDataContract"/> class from a JSON dictionary structure.
        /// </summary>
        /// <param name="json">The JSON dictionary structure used to initialize this instance.</param>
        protected ResetCampaignParametersDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // ThrowIfNull makes campaignid mandatory and non-null here, unlike the optional
            // members in the other contracts.
            json.SetValue(_CampaignidPropertyName, v => Campaignid = v, JsonConverters.ToString, JsonBuilderOptions.ThrowIfNull, "ResetCampaignParametersDataContract");
        }

        /// <summary>
        /// Gets and sets the Campaignid.
        /// </summary>
        public string Campaignid
        {
            get
            {
                return _Campaignid;
            }

            // The HasValue flag is what gates serialization, so set the property rather than the
            // field if the value must be sent.
            set
            {
                _Campaignid = value;
                _CampaignidHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether the Campaignid has been set.
        /// </summary>
        public bool CampaignidHasValue
        {
            get
            {
                return _CampaignidHasValue;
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
            // Serializing also uses ThrowIfNull, so sending a reset with a null or unset campaign
            // id presumably fails instead of sending an empty request.
            builder.AddMember(_CampaignidPropertyName, _Campaignid, _CampaignidHasValue, JsonBuilderOptions.ThrowIfNull, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="ResetCampaignParametersDataContract"/> class from a JSON structure.
        /// </summary>
        /// <param name="json">A <see cref="String"/> containing the JSON structure to create the instance from.</param>
        /// <returns>A new instance of the <see cref="ResetCampaignParametersDataContract"/> class.</returns>
        public static ResetCampaignParametersDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates a new instance of the <see cref="ResetCampaignParametersDataContract"/> class from a JSON dictionary structure.
        /// </summary>
        /// <param name="json">An <see cref="IDictionary{TKey, TValue}"/> containing a JSON dictionary structure to initialize the instance with.</param>
        /// <returns>A new instance of the <see cref="ResetCampaignParametersDataContract"/> class.</returns>
        public static ResetCampaignParametersDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ResetCampaignParametersDataContract> factory;
            // A type name whose factory is absent falls through to the base constructor, which
            // still requires campaignid.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);

            return new ResetCampaignParametersDataContract(json);
        }

        /// <summary>
        /// Registers a factory function that can be used to create an instance of a sub-type of the <see cref="ResetCampaignParametersDataContract"/> type (or an override of the <see cref="CreateFromJson(string)"/> 
        /// method for this type) based on the value of the "__type" member of the JSON dictionary structure.
        /// </summary>
        /// <param name="typeName">The value of the "__type" member that indicates that <paramref name="factory"/> should be used to create an instance.</param>
        /// <param name="factory">The factory function to create an instance of a sub-type that is identified by type name <paramref name="typeName"/>.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ResetCampaignParametersDataContract> factory)
        {
            // Re-registering a name overwrites the earlier factory, and registration affects every
            // later ConvertFromJson call in the process.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Gets a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
        public override string ToString()
        {
            // Invariant culture keeps the diagnostic text the same regardless of the thread's
            // culture settings.
            return string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "[ResetCampaignParametersDataContract: Campaignid='{0}']", _CampaignidHasValue ? Convert.ToString(_Campaignid) : "<not set>");
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, ResetCampaignParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ResetCampaignParametersDataContract>>();
        private string _Campaignid;
        private bool _CampaignidHasValue;
    }
}
