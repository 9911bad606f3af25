namespace PELMEDEX.ICWS.Messaging
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using PELMEDEX.ICWS.Messaging;
    using PELMEDEX.ICWS.Configuration.People;
    using PELMEDEX.ICWS.Configuration.System;
    using PELMEDEX.ICWS.Configuration.Hardware;
    using PELMEDEX.ICWS.Configuration.InteractionAnalyzer;
    using PELMEDEX.ICWS.Configuration.Integrations;
    using PELMEDEX.WebServices.Core;
    
    /// <summary>
    /// A MultipleSubscriptionMessage.
    /// </summary>
    public class MultipleSubscriptionMessageDataContract : MessageDataContract
    {
        /// <summary>
        /// A static dictionary mapping from subtype type (as defined by json __type member) to a subtype constructor.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, MultipleSubscriptionMessageDataContract>> _SubtypeFactories;
        
        /// <summary>
        /// JSON member name shared by the reading constructor and AddMembers, so parsing and
        /// writing always use the same key.
        /// </summary>
        private const string _SubscriptionIdPropertyName = "subscriptionId";
        
        private String _SubscriptionId;
        
        /// <summary>
        /// Tracks whether SubscriptionId was ever assigned, apart from its value; assigning null
        /// still counts as set, so null and absent stay distinct.
        /// </summary>
        private bool _SubscriptionIdHasValue;
    
        /// <summary>
        /// Static constructor for MultipleSubscriptionMessageDataContract DataContract.
        /// </summary>
        static MultipleSubscriptionMessageDataContract()
        {
            // Static mapping of subtype names to constructor methods
            _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, MultipleSubscriptionMessageDataContract>>();

            // Each entry routes a JSON object whose __type equals this key to that subtype's
            // converter. A __type missing from this table yields a plain
            // MultipleSubscriptionMessageDataContract, not an error.
            _SubtypeFactories["urn:pelmedex.com:configuration.people:accessControlGroupsMessage"] = AccessControlGroupsMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.people:accountCodesMessage"] = AccountCodesMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.system:actionsMessage"] = ActionsMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.hardware:audioSourcesMessage"] = AudioSourcesMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.people:clientButtonsMessage"] = ClientButtonsMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.people:clientConfigurationTemplatesMessage"] = ClientConfigurationTemplatesMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.people:clientTemplatesMessage"] = ClientTemplatesMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.system:dialPlanClassificationsMessage"] = DialPlanClassificationsMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.system:imageResourcesMessage"] = ImageResourcesMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.interactionAnalyzer:keywordSetsMessage"] = KeywordSetsMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.system:layoutsMessage"] = LayoutsMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.people:passwordPoliciesMessage"] = PasswordPoliciesMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.system:positionsMessage"] = PositionsMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.people:queueColumnsMessage"] = QueueColumnsMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.hardware:recordingBeepTonesMessage"] = RecordingBeepTonesMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.people:responseManagementDocumentsMessage"] = ResponseManagementDocumentsMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.people:rolesMessage"] = RolesMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.integrations:salesforceCTIConfigurationsMessage"] = SalesforceCTIConfigurationsMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.people:schedulesMessage"] = SchedulesMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.people:secureInputFormsMessage"] = SecureInputFormsMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.system:serverParametersMessage"] = ServerParametersMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.people:skillCategoriesMessage"] = SkillCategoriesMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.people:skillsMessage"] = SkillsMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.people:statisticParameterGroupsMessage"] = StatisticParameterGroupsMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.hardware:structuredParametersMessage"] = StructuredParametersMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.system:systemParametersMessage"] = SystemParametersMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.people:usersMessage"] = UsersMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.people:workgroupsMessage"] = WorkgroupsMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.people:wrapUpCategoriesMessage"] = WrapUpCategoriesMessageDataContract.ConvertFromJson;
            _SubtypeFactories["urn:pelmedex.com:configuration.people:wrapUpCodesMessage"] = WrapUpCodesMessageDataContract.ConvertFromJson;
        }
        
        /// <summary>
        /// Default constructor for MultipleSubscriptionMessageDataContract DataContract.
        /// </summary>
        protected MultipleSubscriptionMessageDataContract()
        {
            // Gives an instance built in code this type name; the reading constructor does not set
            // it here and leaves it to the base.
            __TypeValue = "urn:pelmedex.com:messaging:multipleSubscriptionMessage";
        }
        
        /// <summary>
        /// Initialize instance from json dictionary.
        /// </summary>
        /// <param name="json">A json dictionary.</param>
        protected MultipleSubscriptionMessageDataContract(IDictionary<string, object> json) : 
                base(json)
        {
            // Runs after the base constructor has read the shared members, so a subtype reading
            // its own members finds SubscriptionId already set.
            json.SetValue<string>(_SubscriptionIdPropertyName, v => SubscriptionId = v, JsonConverters.ToString, JsonBuilderOptions.Default, "MultipleSubscriptionMessageDataContract");
        }

        /// <summary>
        /// Gets or sets SubscriptionId.
        /// </summary>
        public string SubscriptionId
        {
            get { return _SubscriptionId; }

            // Any assignment, including null, marks the member as set, so it is then written to
            // JSON.
            set
            {
                _SubscriptionId = value;
                _SubscriptionIdHasValue = true;
            }
        }
        
        /// <summary>
        /// Value indiciating if SubscriptionId is set and contains a value.
        /// </summary>
        public bool SubscriptionIdHasValue
        {
            get { return _SubscriptionIdHasValue; }
        }

        /// <summary>
        /// Adds serialized members to json string builder.
        /// </summary>
        /// <param name="builder">The json builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Base members are added first, then subscriptionId; the has-value flag decides
            // whether the member is written at all.
            builder.AddMember<string>(_SubscriptionIdPropertyName, _SubscriptionId, _SubscriptionIdHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Creates a MultipleSubscriptionMessageDataContract from a json string.
        /// </summary>
        /// <param name="json">A json string.</param>
        /// <returns>A new MultipleSubscriptionMessageDataContract created from the given json string.</returns>
        public static MultipleSubscriptionMessageDataContract CreateFromJson(string json)
        {
            // ParseObject assumes the text parses to a JSON object; a top-level array or scalar
            // makes it throw.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Constructor takes a json dictionary for internal use by subtypes that inherit from this class.
        /// </summary>
        /// <param name="json">A json dictionary.</param>
        /// <returns>A new MultipleSubscriptionMessageDataContract created from the json dictionary.</returns>
        public new static MultipleSubscriptionMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            Func<IDictionary<string, object>, MultipleSubscriptionMessageDataContract> constructor;

            // Check for subtype with constructor; if found, the constructor will construct the instance for that type
            var subTypeName = json.GetTypeNameOrNull();
            // A null type name skips the lookup, since Dictionary.TryGetValue throws on a null
            // key.
            if (subTypeName != null && _SubtypeFactories.TryGetValue(subTypeName, out constructor))
                return constructor(json);
            
            // Fallback for no __type or an unregistered one, so an unknown subtype still loads as
            // this class with only its known members.
            return new MultipleSubscriptionMessageDataContract(json);
        }

        /// <summary>
        /// Adds a constructor for a subtype with a json constructor (takes an IDictionary(string, object})).
        /// </summary>
        /// <param name="typeName">The subtype name (as defined by __type member).</param>
        /// <param name="factory">The conversion function that will be used to construct the instance (json to subtype).</param>
        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, MultipleSubscriptionMessageDataContract> factory)
        {
            // Indexer assignment, so registering a name twice replaces the earlier factory instead
            // of throwing.
            _SubtypeFactories[typeName] = factory;
            // Also registers with the parent, so ConvertFromJson on MessageDataContract routes
            // this name too.
            MessageDataContract.RegisterSubtype(typeName, factory);
        }
        
        /// <summary>
        /// ToString override.
        /// </summary>
        /// <returns>A string containing information about the object.</returns>
        public override string ToString()
        {                                                   
            // Convert.ToString turns a set null into an empty string, so a set null shows as ''
            // and an unset value as "<not set>".
            return String.Format("[MultipleSubscriptionMessageDataContract: SubscriptionId='{0}']", _SubscriptionIdHasValue ? global::System.Convert.ToString(_SubscriptionId) : "<not set>");
        }
    }
}
