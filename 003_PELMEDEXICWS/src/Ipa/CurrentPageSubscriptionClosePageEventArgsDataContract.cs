/*
 * Close-page event arguments: adds an optional close reason under "closeReason" to the work item
 * id inherited from the base event args. The base class's static table already maps the close-page
 * type URN to this class's ConvertFromJson, so base-level parsing of such a message ends up here.
 * This class keeps its own registry, which starts empty. When no factory matches, the protected
 * JSON constructor runs the base constructor first, which reads workItemInstanceId, and then reads
 * the close reason.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Ipa;
namespace PELMEDEX.ICWS.Ipa
{
/// <summary>
	///  Event arguments for close page events.
	/// </summary>
    public class CurrentPageSubscriptionClosePageEventArgsDataContract : CurrentPageSubscriptionBaseEventArgsDataContract
    {
       private const string _CloseReasonPropertyName = "closeReason";
    
        private ClosePageReasonDataContract _CloseReason;
        private bool _CloseReasonHasValue;
    
		/// <summary>
		/// Starts empty and is filled only by RegisterSubtype, so until then ConvertFromJson builds
		/// this class itself.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, CurrentPageSubscriptionClosePageEventArgsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, CurrentPageSubscriptionClosePageEventArgsDataContract>>();
    
        public CurrentPageSubscriptionClosePageEventArgsDataContract()
        {
            

            // The implicit base constructor has already set the base URN, and this assignment runs
            // afterwards and replaces it with the close-page URN.
            __TypeValue = "urn:pelmedex.com:ipa:currentPageSubscriptionClosePageEventArgs";
        }
        protected CurrentPageSubscriptionClosePageEventArgsDataContract(IDictionary<string, object> json)
            : base(json)
        {

            // The reason is converted by JsonSerializedEnumConverters and assigned through the
            // CloseReason property, which sets CloseReasonHasValue.
            json.SetValue(_CloseReasonPropertyName, (ClosePageReasonDataContract v) => { this.CloseReason = v; },
                (o0) =>  JsonSerializedEnumConverters.ToClosePageReasonDataContract(o0), JsonBuilderOptions.Readonly, "CurrentPageSubscriptionClosePageEventArgsDataContract");
            }
        

        /// <summary>
		/// Gets or sets CloseReason
		///  The reason why the page is closing.
		/// </summary>
        
        
        public ClosePageReasonDataContract CloseReason
        {
            get
            {
                return _CloseReason;
            }
            set
            {
                _CloseReason = value;
                _CloseReasonHasValue = true;
                
            }
        }
        /// <summary>
		/// Gets a value that indicates if CloseReason has been set on this instance.
		/// </summary>
        
        public bool CloseReasonHasValue { get { return _CloseReasonHasValue; } }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Writes base members first and then closeReason, using the matching
            // JsonSerializedEnumConverters.Serialize, and passes the has-value flag so an
            // unassigned reason can be told apart.
            builder.AddMember(_CloseReasonPropertyName, _CloseReason, _CloseReasonHasValue, JsonBuilderOptions.Readonly, (o0) => (JsonSerializedEnumConverters.Serialize(o0)));
            
        }

        public static CurrentPageSubscriptionClosePageEventArgsDataContract CreateFromJson(String json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static CurrentPageSubscriptionClosePageEventArgsDataContract ConvertFromJson(IDictionary<string,object> json)
        {
			var typeValue = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, CurrentPageSubscriptionClosePageEventArgsDataContract> factory;
            // A name registered here reaches its factory, while anything else, including the
            // close-page URN itself, builds this class.
            if(typeValue != null && _SubtypeFactories.TryGetValue(typeValue, out factory))
        		return factory(json);

			return new CurrentPageSubscriptionClosePageEventArgsDataContract(json);
        }

  
        public static void RegisterSubtype(string typeName, Func<IDictionary<string,object>, CurrentPageSubscriptionClosePageEventArgsDataContract> factory)
        {
            // Also registers with the base class, whose table then maps the name straight to this
            // factory.
            _SubtypeFactories[typeName] = factory;
            CurrentPageSubscriptionBaseEventArgsDataContract.RegisterSubtype(typeName, factory);
        }

	
		public override string ToString()
		{
  		    // Shows only the close reason; the inherited work item id is not part of this text.
  		    return String.Format("[CurrentPageSubscriptionClosePageEventArgsDataContract: CloseReason='{0}']",
				_CloseReasonHasValue ? Convert.ToString(_CloseReason) : "<not set>");

        }
	}

}
