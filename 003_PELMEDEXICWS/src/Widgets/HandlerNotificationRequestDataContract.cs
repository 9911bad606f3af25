using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.ICWS.Widgets;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Widgets
{
    /// <summary>
    /// Message sent to an on-screen widget handler. Each property has a HasValue flag, so unset
    /// members are left out of the JSON rather than sent as defaults.
    /// </summary>
    public class HandlerNotificationRequestDataContract : DataContractBase
    {
        private const string _EventIdPropertyName = "eventId";

        /// <summary>
        /// Default constructor.
        /// </summary>
        public HandlerNotificationRequestDataContract()
        {
            
        }

        /// <summary>
        /// Constructor that takes a Json IDictionary object and constructs a HandlerNotificationRequestDataContract from that parsed object.
        /// </summary>
        protected HandlerNotificationRequestDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // EventId is required (JsonBuilderOptions.None); the other members are optional when
            // parsing.
            json.SetValue(_EventIdPropertyName, v => EventId = v, JsonConverters.ToString, JsonBuilderOptions.None, "HandlerNotificationRequestDataContract");
            json.SetValue(_ResponsePropertyName, v => Response = v, JsonConverters.ToBoolean, JsonBuilderOptions.Optional, "HandlerNotificationRequestDataContract");
            json.SetValue(_DataPropertyName, v => Data = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "HandlerNotificationRequestDataContract");
            json.SetValue(_TimeoutPropertyName, v => Timeout = v, JsonConverters.ToInt32, JsonBuilderOptions.Optional, "HandlerNotificationRequestDataContract");
        }

        private string _EventId;
        private bool _EventIdHasValue;
        /// <summary>
        /// The eventId of the HandlerNotification's request.
        /// </summary>
        public string EventId
        {
            get { return _EventId; }
            set 
            {
                _EventId = value;
                _EventIdHasValue = true;
            }
        }

        /// <summary>
        /// Returns false if EventId has not been set or has been cleared since it was last set; otherwise returns true.
        /// </summary>
        public bool EventIdHasValue
        {
            get { return _EventIdHasValue; }
        }

        private const string _ResponsePropertyName = "response";

        /// <summary>
        /// Without ResponseHasValue, false here could not be told apart from an unset value; the
        /// flag alone decides whether it is serialized.
        /// </summary>
        private bool _Response;
        private bool _ResponseHasValue;
        /// <summary>
        /// The response data for the HandlerNotificationRequest.  This is the final response because there might be additional NotifyHandler requests that follow to deliver progress, status, and other similar messages.
        /// </summary>
        public bool Response
        {
            get { return _Response; }
            set 
            {
                _Response = value;
                _ResponseHasValue = true;
            }
        }

        /// <summary>
        /// Returns false if Response has not been set or has been cleared since it was last set; otherwise returns true.
        /// </summary>
        public bool ResponseHasValue
        {
            get { return _ResponseHasValue; }
        }

        private const string _DataPropertyName = "data";

        private string _Data;
        private bool _DataHasValue;
        /// <summary>
        /// The data object, which technically can have any format.
        /// </summary>
        public string Data
        {
            get { return _Data; }
            set 
            {
                _Data = value;
                _DataHasValue = true;
            }
        }

        /// <summary>
        /// Returns false if Data has not been set or has been cleared since it was last set; otherwise returns true.
        /// </summary>
        public bool DataHasValue
        {
            get { return _DataHasValue; }
        }

        private const string _TimeoutPropertyName = "timeout";

        /// <summary>
        /// In milliseconds; 0 is only sent when set explicitly.
        /// </summary>
        private int _Timeout;
        private bool _TimeoutHasValue;
        /// <summary>
        /// The amount of time in milliseconds allowed for a response
        /// </summary>
        public int Timeout
        {
            get { return _Timeout; }
            set 
            {
                _Timeout = value;
                _TimeoutHasValue = true;
            }
        }

        /// <summary>
        /// Returns false if Timeout has not been set or has been cleared since it was last set; otherwise returns true.
        /// </summary>
        public bool TimeoutHasValue
        {
            get { return _TimeoutHasValue; }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            // The member order here fixes the order of the JSON output.
            builder.AddMember(_EventIdPropertyName, _EventId, _EventIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_ResponsePropertyName, _Response, _ResponseHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
            builder.AddMember(_DataPropertyName, _Data, _DataHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            builder.AddMember(_TimeoutPropertyName, _Timeout, _TimeoutHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
        }

        /// <summary>
        /// Constructs a HandlerNotificationRequestDataContract object by parsing the given JSON string.
        /// </summary>
        public static HandlerNotificationRequestDataContract CreateFromJson(string json)
        {
            var d = JsonParser.ParseObject(json);
            return ConvertFromJson(d);
        }

        /// <summary>
        /// Constructs a HandlerNotificationRequestDataContract object given an IDictionary object.  This object is typically obtained by parsing a JSON string using PELMEDEX.WebServices.Core.JsonParser.ParseObject.
        /// </summary>
        public static HandlerNotificationRequestDataContract ConvertFromJson(IDictionary<string, object> json)
        {

            
            // For cases where there is no typeName, fall back to the default behavior of constructing the base type.  Constructing a subtype would end up in an unintended infinite loop.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, HandlerNotificationRequestDataContract> subtypeFactory;
            // Without a __type name, or for an unregistered name, the base type is built; this
            // keeps a subtype factory that calls back into ConvertFromJson from recursing.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
            {
                // Use the registered factory method.
                return subtypeFactory(json);
            }
            
            // Construct a new HandlerNotificationRequestDataContract.
            return new HandlerNotificationRequestDataContract(json);
        }

        /// <summary>
        /// Shared static registry, written by RegisterSubtype without locking, so registrations
        /// should happen before any concurrent parsing.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, HandlerNotificationRequestDataContract>>  _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, HandlerNotificationRequestDataContract>>();

        /// <summary>
        /// Registers a factory method for creating HandlerNotificationRequestDataContract subtypes.  This method is usually called in the static constructor of the subtype being registered.
        /// </summary>
        /// <param name="typeName">The name of the type as it appears in the __type member of the JSON object.</param>
        /// <param name="factory">The factory method to call when a JSON object with the given type name needs to be deserialized.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, HandlerNotificationRequestDataContract> factory)
        {
            // Registering the same name again replaces the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a String that contains the property values of this HandlerNotificationRequestDataContract object, suitable for debugging.
        /// </summary>
        public override string ToString()
        {
            // Prints "<not set>" for unset members, so an explicit null or 0 can be told apart
            // from an absent one.
            return string.Format("[HandlerNotificationRequestDataContract: EventId='{0}', Response='{1}', Data='{2}', Timeout='{3}']", _EventIdHasValue ? Convert.ToString(_EventId) : "<not set>", _ResponseHasValue ? Convert.ToString(_Response) : "<not set>", _DataHasValue ? Convert.ToString(_Data) : "<not set>", _TimeoutHasValue ? Convert.ToString(_Timeout) : "<not set>");
        }



    }
}
