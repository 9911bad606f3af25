using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS;
using PELMEDEX.ICWS.Messaging;

namespace PELMEDEX.ICWS.Dialer
{
    /// <summary>
    /// Sent by ICWS to connected clients to notify the client of an agent LogOff event.
    /// </summary>
    public class LogoutGrantedMessageDataContract: MessageDataContract
    {
        /// <summary>
        /// JSON member name shared by the reading constructor and AddMembers.
        /// </summary>
        private const string _CampaignsPropertyName = "campaigns";   

        private List<CampaignInfoDataContract> _Campaigns;
        /// <summary>
        /// Separates "campaigns never assigned" from "assigned", including assignment to null. This
        /// lets an optional member be left out of the output.
        /// </summary>
        private bool _CampaignsHasValue;

        public LogoutGrantedMessageDataContract()
        {
            // Gives new instances this message's type identifier. This applies only to the public
            // constructor, not when building from JSON.
            __TypeValue = @"urn:pelmedex.com:dialer:logoutGrantedMessage";
        }

        /// <summary>
        /// The campaigns member is optional here (None). Each element is converted through
        /// CampaignInfoDataContract.ConvertFromJson, so registered campaign subtypes are honoured
        /// per item.
        /// </summary>
        protected LogoutGrantedMessageDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Read the JSON values
            
            json.SetValue(_CampaignsPropertyName, v => Campaigns = v, o => o.ToList(i => i.ToObject(CampaignInfoDataContract.ConvertFromJson)), JsonBuilderOptions.None, "LogoutGrantedMessageDataContract");
        }

        /// <summary>
        /// Gets or sets a list of campaigns that the agent logged off of.
        /// </summary>
        public List<CampaignInfoDataContract> Campaigns
        {
            get { return _Campaigns; }
            set
            {
                _Campaigns = value;
                // Setting the list, even to null, marks it as present. The flag is never reset.
                _CampaignsHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether the value of Campaigns has been set for this data contract.
        /// </summary>
        public bool CampaignsHasValue
        {
            get { return _CampaignsHasValue; }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Each campaign is written as a nested data contract, not as a plain value.
            builder.AddMember(_CampaignsPropertyName, _Campaigns, _CampaignsHasValue, JsonBuilderOptions.None, 
                        list => JsonBuilder.SerializeList(list, i => JsonBuilder.SerializeDataContract(i)));
        }

        public static LogoutGrantedMessageDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts the contents of a dictionary parsed from JSON into an object of type LogoutGrantedMessageDataContract.
        /// If the object's "__type" attribute indicates a more specific type, that type is instantiated instead.
        /// The __type name must be a registered subtype of this data contract type (implying that it
        /// can be cast to this type), or else this method will fail.
        /// </summary>
        /// <param name="json">Dictionary containing parsed JSON data.</param>
        /// <returns>Instance of the object created from parsed JSON data.</returns>
        public static LogoutGrantedMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, LogoutGrantedMessageDataContract> factory;
            
            // A missing __type, or one not registered here, yields a plain
            // LogoutGrantedMessageDataContract.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            } 
            else
            {
                return new LogoutGrantedMessageDataContract(json);
            }
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, LogoutGrantedMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LogoutGrantedMessageDataContract>>();

        /// <summary>
        /// Adds a new subclass type of the LogoutGrantedMessageDataContract. Should be called only from
        /// generated code (i.e., the subclass resides in the same file as the base class).
        /// </summary>
        /// <param name="typeName">Name of the subtype.</param>
        /// <param name="factory">Function object that will convert parsed JSON into an object of the subtype.</param>
        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LogoutGrantedMessageDataContract> factory)
        {
            // Replaces any earlier factory for the same name in this type's table.
            _SubtypeFactories[typeName] = factory;
            // Also registers with MessageDataContract, so code that parses generic messages can
            // produce the subtype. It uses the same name and factory, so both tables resolve it
            // alike.
            MessageDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // "<not set>" reflects only the flag, not whether the list is null.
            return string.Format("[LogoutGrantedMessageDataContract: Campaigns='{0}']",
                                    _CampaignsHasValue ? Convert.ToString(_Campaigns) : "<not set>");
        }
    }
}
