/*
 * Base of the current-page event argument messages: it carries a work item instance id under
 * "workItemInstanceId" and chooses the concrete event type when reading JSON. Its static
 * constructor pre-registers factories for the command-complete, show-page and close-page argument
 * types, so ConvertFromJson can map those type names to their classes before any other
 * registration happens. The parameterless constructor is protected, so outside code builds a
 * subclass. JSON naming none of the registered types still yields an instance of this base class
 * through the protected JSON constructor. AddMembers writes the id after the members of
 * MessageDataContract.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Messaging;
namespace PELMEDEX.ICWS.Ipa
{
/// <summary>
	///  Base event argument properties for page events.
	/// </summary>
    public class CurrentPageSubscriptionBaseEventArgsDataContract : MessageDataContract
    {
       private const string _WorkItemInstanceIdPropertyName = "workItemInstanceId";
    
        private String _WorkItemInstanceId;
        private bool _WorkItemInstanceIdHasValue;
    
		/// <summary>
		/// Filled in the static constructor rather than at declaration, so the three known subtypes
		/// are present before the first lookup. RegisterSubtype can add entries or replace them.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, CurrentPageSubscriptionBaseEventArgsDataContract>> _SubtypeFactories;
    
        static CurrentPageSubscriptionBaseEventArgsDataContract()
        {

        _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, CurrentPageSubscriptionBaseEventArgsDataContract>>();
        // Each entry defers to the subtype's own ConvertFromJson, so any further subtype
        // registered on that class is still reached through this table.
        _SubtypeFactories["urn:pelmedex.com:ipa:currentPageSubscriptionCommandCompleteEventArgs"] = (json) => CurrentPageSubscriptionCommandCompleteEventArgsDataContract.ConvertFromJson(json);
        _SubtypeFactories["urn:pelmedex.com:ipa:currentPageSubscriptionShowPageEventArgs"] = (json) => CurrentPageSubscriptionShowPageEventArgsDataContract.ConvertFromJson(json);
        _SubtypeFactories["urn:pelmedex.com:ipa:currentPageSubscriptionClosePageEventArgs"] = (json) => CurrentPageSubscriptionClosePageEventArgsDataContract.ConvertFromJson(json);
        }
        protected CurrentPageSubscriptionBaseEventArgsDataContract()
        {
            

            __TypeValue = "urn:pelmedex.com:ipa:currentPageSubscriptionBaseEventArgs";
        }
        protected CurrentPageSubscriptionBaseEventArgsDataContract(IDictionary<string, object> json)
            : base(json)
        {

            // Unlike the other members shown, the id is read with NullDisallowed rather than
            // Readonly. Going through the setter marks WorkItemInstanceIdHasValue.
            json.SetValue(_WorkItemInstanceIdPropertyName, (String v) => { this.WorkItemInstanceId = v; }, JsonConverters.ToString, JsonBuilderOptions.NullDisallowed, "CurrentPageSubscriptionBaseEventArgsDataContract");
            }
        

        /// <summary>
		/// Gets or sets WorkItemInstanceId
		///  The id of the workitem processing the call.
		/// </summary>
        
        
        public String WorkItemInstanceId
        {
            get
            {
                return _WorkItemInstanceId;
            }
            set
            {
                _WorkItemInstanceId = value;
                _WorkItemInstanceIdHasValue = true;
                
            }
        }
        /// <summary>
		/// Gets a value that indicates if WorkItemInstanceId has been set on this instance.
		/// </summary>
        
        public bool WorkItemInstanceIdHasValue { get { return _WorkItemInstanceIdHasValue; } }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Uses the same NullDisallowed option when writing as the JSON constructor uses when
            // reading.
            builder.AddMember(_WorkItemInstanceIdPropertyName, _WorkItemInstanceId, _WorkItemInstanceIdHasValue, JsonBuilderOptions.NullDisallowed, JsonBuilder.SerializeString);
            
        }

        public static CurrentPageSubscriptionBaseEventArgsDataContract CreateFromJson(String json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static CurrentPageSubscriptionBaseEventArgsDataContract ConvertFromJson(IDictionary<string,object> json)
        {
			var typeValue = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, CurrentPageSubscriptionBaseEventArgsDataContract> factory;
            // Example: the close-page URN resolves to the close-page factory, while the base URN
            // itself is not in the table and falls through to a base instance.
            if(typeValue != null && _SubtypeFactories.TryGetValue(typeValue, out factory))
        		return factory(json);

			return new CurrentPageSubscriptionBaseEventArgsDataContract(json);
        }

  
        public static void RegisterSubtype(string typeName, Func<IDictionary<string,object>, CurrentPageSubscriptionBaseEventArgsDataContract> factory)
        {
            // Overwrites any entry of the same name, including the three set up by the static
            // constructor, and also hands the factory to the message-level registration.
            _SubtypeFactories[typeName] = factory;
            PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
        }

	
		public override string ToString()
		{
  		    return String.Format("[CurrentPageSubscriptionBaseEventArgsDataContract: WorkItemInstanceId='{0}']",
				_WorkItemInstanceIdHasValue ? Convert.ToString(_WorkItemInstanceId) : "<not set>");

        }
	}

}
