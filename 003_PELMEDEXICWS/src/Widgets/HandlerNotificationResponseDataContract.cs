using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.ICWS.Widgets;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Widgets
{
    /// <summary>
    /// Response when notifying a HandlerNotificationRequest.
    /// </summary>
    public class HandlerNotificationResponseDataContract : DataContractBase
    {
        private const string _ExecuteResultPropertyName = "executeResult";

        /// <summary>
        /// Default constructor.
        /// </summary>
        public HandlerNotificationResponseDataContract()
        {
            
        }

        /// <summary>
        /// Constructor that takes a Json IDictionary object and constructs a HandlerNotificationResponseDataContract from that parsed object.
        /// </summary>
        protected HandlerNotificationResponseDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // ExecuteResult is required when parsing, per JsonBuilderOptions.None.
            json.SetValue(_ExecuteResultPropertyName, v => ExecuteResult = v, JsonConverters.ToString, JsonBuilderOptions.None, "HandlerNotificationResponseDataContract");
        }

        private string _ExecuteResult;
        /// <summary>
        /// Tracks whether ExecuteResult was assigned, so it is serialized only when set, even if
        /// set to null.
        /// </summary>
        private bool _ExecuteResultHasValue;
        /// <summary>
        /// Opaque data returned from the HandlerNotificationRequest.Execute()
        /// </summary>
        public string ExecuteResult
        {
            get { return _ExecuteResult; }
            set 
            {
                _ExecuteResult = value;
                _ExecuteResultHasValue = true;
            }
        }

        /// <summary>
        /// Returns false if ExecuteResult has not been set or has been cleared since it was last set; otherwise returns true.
        /// </summary>
        public bool ExecuteResultHasValue
        {
            get { return _ExecuteResultHasValue; }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            // Written only when ExecuteResultHasValue is true.
            builder.AddMember(_ExecuteResultPropertyName, _ExecuteResult, _ExecuteResultHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Constructs a HandlerNotificationResponseDataContract object by parsing the given JSON string.
        /// </summary>
        public static HandlerNotificationResponseDataContract CreateFromJson(string json)
        {
            var d = JsonParser.ParseObject(json);
            return ConvertFromJson(d);
        }

        /// <summary>
        /// Constructs a HandlerNotificationResponseDataContract object given an IDictionary object.  This object is typically obtained by parsing a JSON string using PELMEDEX.WebServices.Core.JsonParser.ParseObject.
        /// </summary>
        public static HandlerNotificationResponseDataContract ConvertFromJson(IDictionary<string, object> json)
        {

            
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, HandlerNotificationResponseDataContract> subtypeFactory;
            // Unknown or absent type names fall back to the base type; a registered subtype
            // factory otherwise takes over construction.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
            {
                // Use the registered factory method.
                return subtypeFactory(json);
            }
            
            // Construct a new HandlerNotificationResponseDataContract.
            return new HandlerNotificationResponseDataContract(json);
        }

        /// <summary>
        /// Static registry shared by all instances and threads, with no locking.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, HandlerNotificationResponseDataContract>>  _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, HandlerNotificationResponseDataContract>>();

        /// <summary>
        /// Registers a factory method for creating HandlerNotificationResponseDataContract subtypes.  This method is usually called in the static constructor of the subtype being registered.
        /// </summary>
        /// <param name="typeName">The name of the type as it appears in the __type member of the JSON object.</param>
        /// <param name="factory">The factory method to call when a JSON object with the given type name needs to be deserialized.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, HandlerNotificationResponseDataContract> factory)
        {
            // A later registration for the same name overwrites the earlier one.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a String that contains the property values of this HandlerNotificationResponseDataContract object, suitable for debugging.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[HandlerNotificationResponseDataContract: ExecuteResult='{0}']", _ExecuteResultHasValue ? Convert.ToString(_ExecuteResult) : "<not set>");
        }



    }
}
