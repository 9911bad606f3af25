using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
    /// <summary>
    /// This service may be used to resume receiving of calls after one or more campaigns was stopped.
    /// </summary>
    public class StartReceivingParametersDataContract : DataContractBase
    {
        private const string _CampaignIdsPropertyName = "campaignIds";

        /// <summary>
        /// Initializes a new instance of the <see cref="StartReceivingParametersDataContract"/> class.
        /// </summary>
        public StartReceivingParametersDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StartReceivingParametersDataContract"/> class from a JSON dictionary structure.
        /// </summary>
        /// <param name="json">The JSON dictionary structure used to initialize this instance.</param>
        protected StartReceivingParametersDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The campaignIds list is mandatory. Each element is converted with
            // JsonConverters.ToString, and a null list is rejected.
            json.SetValue(_CampaignIdsPropertyName, v => CampaignIds = v, o0 => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.ThrowIfNull, "StartReceivingParametersDataContract");
        }

        /// <summary>
        /// Gets and sets the CampaignIds.
        /// </summary>
        public List<string> CampaignIds
        {
            get
            {
                return _CampaignIds;
            }

            // The list reference is stored as given, so the caller and this contract share the
            // same instance.
            set
            {
                _CampaignIds = value;
                _CampaignIdsHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether the CampaignIds has been set.
        /// </summary>
        public bool CampaignIdsHasValue
        {
            get
            {
                return _CampaignIdsHasValue;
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
            // ThrowIfNull also applies on output. An empty list is still a non-null value and gets
            // written.
            builder.AddMember(_CampaignIdsPropertyName, _CampaignIds, _CampaignIdsHasValue, JsonBuilderOptions.ThrowIfNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
        }

        /// <summary>
        /// Creates a new instance of the <see cref="StartReceivingParametersDataContract"/> class from a JSON structure.
        /// </summary>
        /// <param name="json">A <see cref="String"/> containing the JSON structure to create the instance from.</param>
        /// <returns>A new instance of the <see cref="StartReceivingParametersDataContract"/> class.</returns>
        public static StartReceivingParametersDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates a new instance of the <see cref="StartReceivingParametersDataContract"/> class from a JSON dictionary structure.
        /// </summary>
        /// <param name="json">An <see cref="IDictionary{TKey, TValue}"/> containing a JSON dictionary structure to initialize the instance with.</param>
        /// <returns>A new instance of the <see cref="StartReceivingParametersDataContract"/> class.</returns>
        public static StartReceivingParametersDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, StartReceivingParametersDataContract> factory;
            // Without a registered "__type" match, a plain instance is built and the campaignIds
            // rule above applies.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);

            return new StartReceivingParametersDataContract(json);
        }

        /// <summary>
        /// Registers a factory function that can be used to create an instance of a sub-type of the <see cref="StartReceivingParametersDataContract"/> type (or an override of the <see cref="CreateFromJson(string)"/> 
        /// method for this type) based on the value of the "__type" member of the JSON dictionary structure.
        /// </summary>
        /// <param name="typeName">The value of the "__type" member that indicates that <paramref name="factory"/> should be used to create an instance.</param>
        /// <param name="factory">The factory function to create an instance of a sub-type that is identified by type name <paramref name="typeName"/>.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StartReceivingParametersDataContract> factory)
        {
            // Later registrations for a name overwrite earlier ones in this shared static table.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Gets a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
        public override string ToString()
        {
            // Convert.ToString on a List prints its type name, not the ids, so this text shows
            // only whether the list is set.
            return string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "[StartReceivingParametersDataContract: CampaignIds='{0}']", _CampaignIdsHasValue ? Convert.ToString(_CampaignIds) : "<not set>");
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, StartReceivingParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StartReceivingParametersDataContract>>();
        private List<string> _CampaignIds;
        private bool _CampaignIdsHasValue;
    }
}
