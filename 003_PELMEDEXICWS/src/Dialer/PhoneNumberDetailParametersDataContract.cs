using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

using PELMEDEX.ICWS.Dialer;

namespace PELMEDEX.ICWS.Dialer
{
    /// <summary>
    /// Represents 'PhoneNumberDetailParameters'.
    /// </summary>
    public class PhoneNumberDetailParametersDataContract : DataContractBase
    {
        #region Property name constants

        /// <summary>
        /// JSON keys here are camelCase ("campaignId", "interactionId"), unlike the all-lower-case
        /// keys of the other dialer parameter contracts.
        /// </summary>
        private const string _CampaignIdPropertyName = "campaignId";
        private const string _InteractionIdPropertyName = "interactionId";

        #endregion

        #region Private fields
        
        /// <summary>
        /// String plus HasValue flag, so "not sent" and "sent as null" stay distinct.
        /// </summary>
        private string _CampaignId;
        // Tracks whether or not _CampaignId has a value assigned
        private bool _CampaignIdHasValue = false;
        private string _InteractionId;
        // Tracks whether or not _InteractionId has a value assigned
        private bool _InteractionIdHasValue = false;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="PhoneNumberDetailParametersDataContract"/> class.
        /// </summary>
        public PhoneNumberDetailParametersDataContract()
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PhoneNumberDetailParametersDataContract"/> class from the specified JSON object.
        /// </summary>
        /// <param name="json">The JSON object to initialize from.</param>
        protected PhoneNumberDetailParametersDataContract(IDictionary<string, object> json) : base(json)
        {
            // Both members are read as OptionalProperty, so either one may be absent from the
            // JSON; its HasValue flag then stays false.
            json.SetValue(_CampaignIdPropertyName, v => CampaignId = v, JsonConverters.ToString, JsonBuilderOptions.OptionalProperty, "PhoneNumberDetailParametersDataContract");
            json.SetValue(_InteractionIdPropertyName, v => InteractionId = v, JsonConverters.ToString, JsonBuilderOptions.OptionalProperty, "PhoneNumberDetailParametersDataContract");
        }

        #endregion

        #region Properties

        /// <summary>
        /// Represents the property with name 'campaignId'.
        /// </summary>
        public string CampaignId 
        { 
            get
            {
                return _CampaignId;
            }
            // The setter is the only place the flag turns true; once set, it never goes back to
            // false.
            set
            {
                _CampaignId = value;
                _CampaignIdHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether or not a value for CampaignId has been set.
        /// </summary>
        public bool CampaignIdHasValue
        {
            get { return _CampaignIdHasValue; }
        }
        
        /// <summary>
        /// Represents the property with name 'interactionId'.
        /// </summary>
        public string InteractionId 
        { 
            get
            {
                return _InteractionId;
            }
            set
            {
                _InteractionId = value;
                _InteractionIdHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether or not a value for InteractionId has been set.
        /// </summary>
        public bool InteractionIdHasValue
        {
            get { return _InteractionIdHasValue; }
        }

        #endregion
        
        #region Methods
	
        /// <summary>
        /// Adds the MemberInfos into the JSON object using the specified <see cref="JsonBuilder"/>. This allows a subclass of the data contract to add its own properties.
        /// </summary>
        /// <param name="builder">The <see cref="JsonBuilder"/> to use when adding members.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Written as OptionalProperty to mirror how they are read.
            builder.AddMember(_CampaignIdPropertyName, _CampaignId, _CampaignIdHasValue, JsonBuilderOptions.OptionalProperty, JsonBuilder.SerializeString);
            builder.AddMember(_InteractionIdPropertyName, _InteractionId, _InteractionIdHasValue, JsonBuilderOptions.OptionalProperty, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="PhoneNumberDetailParametersDataContract"/> class from a JSON string.
        /// </summary>
        /// <param name="json">The JSON string to create the object from.</param>
        /// <returns>An <see cref="PhoneNumberDetailParametersDataContract"/> object created from the given JSON string.</returns>
        public static new PhoneNumberDetailParametersDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a JSON object to an instance of the <see cref="PhoneNumberDetailParametersDataContract"/> class.
        /// </summary>
        /// <param name="json">The JSON object to convert.</param>
        /// <returns>An <see cref="PhoneNumberDetailParametersDataContract"/> object created from the given JSON string.</returns>
        public static new PhoneNumberDetailParametersDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // Falls back to this class when there is no type name or none registered for it.
            var typeName = DictionaryExtensions.GetTypeNameOrNull(json);
            Func<IDictionary<string, object>, PhoneNumberDetailParametersDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new PhoneNumberDetailParametersDataContract(json);
        }
        
        /// <summary>
        /// Static registry shared by all instances; register subtypes before any conversion runs,
        /// as Dictionary writes are not safe alongside concurrent reads.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, PhoneNumberDetailParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PhoneNumberDetailParametersDataContract>>();

        /// <summary>
        /// Registers a subtype of <see cref="PhoneNumberDetailParametersDataContract"/> with its factory method. This allows the proper subtype to be created when a JSON object or string is converted into an <see cref="PhoneNumberDetailParametersDataContract"/>.
        /// </summary>
        /// <param name="typeName">Value of the $type member of the subtypes JSON representation.</param>
        /// <param name="factory">The fatory method used to create an instance of that subtype.</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PhoneNumberDetailParametersDataContract> factory)
        {
            // A repeated type name replaces the earlier factory; nothing is forwarded to
            // DataContractBase.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Gets the fields/properties of the <see cref="PhoneNumberDetailParametersDataContract"/> data contract as a string.
        /// </summary>
        /// <returns>A string representation of the object.</returns>
        public override string ToString()
        {
            // A member set to null prints as '' because Convert.ToString(null) is empty, while an
            // unset one prints "<not set>".
            return string.Format("[PhoneNumberDetailParametersDataContract: CampaignId='{0}', InteractionId='{1}']", 
                _CampaignIdHasValue ? Convert.ToString(_CampaignId) : "<not set>",
                _InteractionIdHasValue ? Convert.ToString(_InteractionId) : "<not set>");
        }

        #endregion
    }
}
