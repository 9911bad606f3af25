/*
 * Holds an alert notification message whose only payload is a list of alert notifications, and
 * converts it to and from JSON dictionaries. The JSON constructor fills the list through its
 * property setter. AddMembers writes the list back after the base members. ConvertFromJson picks a
 * registered subtype factory by type name before falling back to this class. The list and its
 * HasValue flag change together, so a list explicitly set to null is told apart from one never
 * set.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.ICWS.Messaging;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
    public class AlertNotificationMessageDataContract : MessageDataContract
    {
        #region Public Constructors

        /// <summary>
        /// Only this constructor assigns the message type URN; the JSON constructor leaves
        /// __TypeValue to whatever base(json) does.
        /// </summary>
        public AlertNotificationMessageDataContract()
        {
            __TypeValue = "urn:pelmedex.com:alerts:alertNotificationMessage";
        }

        /// <summary>
        /// Each list element is built by AlertNotificationDataContract.ConvertFromJson. The setter
        /// lambda assigns through the property, so whenever SetValue calls it the HasValue flag
        /// becomes true.
        /// </summary>
        protected AlertNotificationMessageDataContract(IDictionary<string, object> json) : base(json)
        {
            json.SetValue(_AlertNotificationListPropertyName, x => { AlertNotificationList = x; }, x => JsonConverters.ToList(x, y => JsonConverters.ToObject(y, AlertNotificationDataContract.ConvertFromJson)), JsonBuilderOptions.None, "AlertNotificationMessageDataContract");
        }

        #endregion

        #region Public Instance Properties

        public List<AlertNotificationDataContract> AlertNotificationList
        {
            get
            {
                return _AlertNotificationList;
            }
            set
            {
                _AlertNotificationList = value;
                _AlertNotificationListHasValue = true;
            }
        }

        public bool AlertNotificationListHasValue
        {
            get
            {
                return _AlertNotificationListHasValue;
            }
        }

        #endregion

        #region Protected Instance Methods

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            builder.AddMember(_AlertNotificationListPropertyName, _AlertNotificationList, _AlertNotificationListHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        #endregion

        #region Public Static Methods

        public static AlertNotificationMessageDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// The type name lookup is an exact, case-sensitive dictionary key match. A null type name,
        /// or one with no registered factory, yields a plain AlertNotificationMessageDataContract
        /// built from the same dictionary.
        /// </summary>
        public static AlertNotificationMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null)
            {
                Func<IDictionary<string, object>, AlertNotificationMessageDataContract> factory;

                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory(json);
                }
            }

            return new AlertNotificationMessageDataContract(json);
        }

        /// <summary>
        /// A second registration for the same name replaces the earlier factory. The registration
        /// is also passed on to MessageDataContract.RegisterSubtype.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AlertNotificationMessageDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;

            MessageDataContract.RegisterSubtype(typeName, factory);
        }

        #endregion

        #region Public Instance Methods

        /// <summary>
        /// An unset list prints &lt;not set&gt;, while a list set to null prints empty quotes
        /// because Convert.ToString returns an empty string for null.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[AlertNotificationMessageDataContract: AlertNotificationList='{0}']", _AlertNotificationListHasValue ? Convert.ToString(_AlertNotificationList) : "<not set>");
        }

        #endregion

        private const string _AlertNotificationListPropertyName = "alertNotificationList";
        private List<AlertNotificationDataContract> _AlertNotificationList;
        private bool _AlertNotificationListHasValue;
        private static readonly Dictionary<string, Func<IDictionary<string, object>, AlertNotificationMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AlertNotificationMessageDataContract>>();
    }
}
