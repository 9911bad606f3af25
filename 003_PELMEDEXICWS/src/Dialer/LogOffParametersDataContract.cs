using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS;
using PELMEDEX.ICWS.Messaging;

namespace PELMEDEX.ICWS.Dialer
{
    /// <summary>
    /// Parameters for logging an agent off of dialer campaigns.
    /// </summary>
    public class LogOffParametersDataContract: DataContractBase
    {
        /// <summary>
        /// JSON member name used both when reading in the constructor and when writing in
        /// AddMembers, so the two stay in step.
        /// </summary>
        private const string _CampaignIdsPropertyName = "campaignIds";   

        private List<string> _CampaignIds;
        /// <summary>
        /// Tracks whether CampaignIds was ever assigned, so "never set" can be told apart from a
        /// value that was set, including one set to null.
        /// </summary>
        private bool _CampaignIdsHasValue;

        public LogOffParametersDataContract()
        {
        }

        /// <summary>
        /// Called by ConvertFromJson, or by subtype factories through their own constructors. The
        /// member is read with Required, unlike the optional campaigns list on the logout message.
        /// </summary>
        protected LogOffParametersDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Read the JSON values
            
            json.SetValue(_CampaignIdsPropertyName, v => CampaignIds = v, o => o.ToList<string>(JsonConverters.ToString), JsonBuilderOptions.Required, "LogOffParametersDataContract");
        }

        /// <summary>
        /// Gets or sets the list of campaigns that are specified to automatically LogOff.
        /// </summary>
        public List<string> CampaignIds
        {
            get { return _CampaignIds; }
            set
            {
                _CampaignIds = value;
                // Any assignment marks the value as present, null included. Nothing clears the
                // flag afterwards.
                _CampaignIdsHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether the value of CampaignIds has been set for this data contract.
        /// </summary>
        public bool CampaignIdsHasValue
        {
            get { return _CampaignIdsHasValue; }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are added first, then this type's own member.
            base.AddMembers(builder);
            builder.AddMember(_CampaignIdsPropertyName, _CampaignIds, _CampaignIdsHasValue, JsonBuilderOptions.Required, 
                        list => JsonBuilder.SerializeList(list, i => JsonBuilder.SerializeString(i)));
        }

        public static LogOffParametersDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts the contents of a dictionary parsed from JSON into an object of type LogOffParametersDataContract.
        /// If the object's "__type" attribute indicates a more specific type, that type is instantiated instead.
        /// The __type name must be a registered subtype of this data contract type (implying that it
        /// can be cast to this type), or else this method will fail.
        /// </summary>
        /// <param name="json">Dictionary containing parsed JSON data.</param>
        /// <returns>Instance of the object created from parsed JSON data.</returns>
        public static LogOffParametersDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, LogOffParametersDataContract> factory;
            
            // A missing __type, or one with no registered factory, falls back to building this
            // type itself rather than failing.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            } 
            else
            {
                return new LogOffParametersDataContract(json);
            }
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, LogOffParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LogOffParametersDataContract>>();

        /// <summary>
        /// Adds a new subclass type of the LogOffParametersDataContract. Should be called only from
        /// generated code (i.e., the subclass resides in the same file as the base class).
        /// </summary>
        /// <param name="typeName">Name of the subtype.</param>
        /// <param name="factory">Function object that will convert parsed JSON into an object of the subtype.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LogOffParametersDataContract> factory)
        {
            // The indexer replaces any earlier factory registered under the same name, so the last
            // registration wins.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // The "<not set>" text depends only on the flag, so a list explicitly set to null is
            // not reported as unset.
            return string.Format("[LogOffParametersDataContract: CampaignIds='{0}']",
                                    _CampaignIdsHasValue ? Convert.ToString(_CampaignIds) : "<not set>");
        }
    }
}
