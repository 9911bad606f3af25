/*
 * Carries two lists of alert set keys, one added and one removed, and converts them to and from
 * JSON dictionaries. Parsing, serialization and ToString all work from the same pair of fields per
 * list: a value and a HasValue flag that the property setter raises. ConvertFromJson dispatches on
 * the JSON type name to a registered factory, and otherwise builds this class directly. Unlike the
 * other contracts here, both members pass JsonBuilderOptions.IncludeNullValueInJson on read and on
 * write.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
    public class AlertNotificationSubscriptionDataContract : DataContractBase
    {
        #region Public Constructors

        /// <summary>
        /// Leaves both lists unset, so both HasValue flags start false and ToString reports &lt;not
        /// set&gt; for each.
        /// </summary>
        public AlertNotificationSubscriptionDataContract()
        {
        }

        protected AlertNotificationSubscriptionDataContract(IDictionary<string, object> json) : base(json)
        {
            // Both lists parse each element with AlertSetKeyDataContract.ConvertFromJson. The
            // setter lambdas go through the properties, so the matching HasValue flag is raised
            // whenever SetValue calls them.
            json.SetValue(_AlertSetsAddedPropertyName, x => { AlertSetsAdded = x; }, x => JsonConverters.ToList(x, y => JsonConverters.ToObject(y, AlertSetKeyDataContract.ConvertFromJson)), JsonBuilderOptions.IncludeNullValueInJson, "AlertNotificationSubscriptionDataContract");
            json.SetValue(_AlertSetsRemovedPropertyName, x => { AlertSetsRemoved = x; }, x => JsonConverters.ToList(x, y => JsonConverters.ToObject(y, AlertSetKeyDataContract.ConvertFromJson)), JsonBuilderOptions.IncludeNullValueInJson, "AlertNotificationSubscriptionDataContract");
        }

        #endregion

        #region Public Instance Properties

        public List<AlertSetKeyDataContract> AlertSetsAdded
        {
            get
            {
                return _AlertSetsAdded;
            }
            // Any assignment, null included, marks the list as set, and nothing in the class
            // clears the flag once it is raised.
            set
            {
                _AlertSetsAdded = value;
                _AlertSetsAddedHasValue = true;
            }
        }

        public bool AlertSetsAddedHasValue
        {
            get
            {
                return _AlertSetsAddedHasValue;
            }
        }

        public List<AlertSetKeyDataContract> AlertSetsRemoved
        {
            get
            {
                return _AlertSetsRemoved;
            }
            set
            {
                _AlertSetsRemoved = value;
                _AlertSetsRemovedHasValue = true;
            }
        }

        public bool AlertSetsRemovedHasValue
        {
            get
            {
                return _AlertSetsRemovedHasValue;
            }
        }

        #endregion

        #region Protected Instance Methods

        /// <summary>
        /// Base members are added first, then the added list, then the removed list, with each
        /// element serialized as a data contract.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            builder.AddMember(_AlertSetsAddedPropertyName, _AlertSetsAdded, _AlertSetsAddedHasValue, JsonBuilderOptions.IncludeNullValueInJson, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_AlertSetsRemovedPropertyName, _AlertSetsRemoved, _AlertSetsRemovedHasValue, JsonBuilderOptions.IncludeNullValueInJson, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        #endregion

        #region Public Static Methods

        public static AlertNotificationSubscriptionDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// For example, with a factory registered for a type name, a dictionary carrying that name
        /// returns the factory's result unchanged. With no type name, or an unknown one, the
        /// protected constructor reads both lists itself.
        /// </summary>
        public static AlertNotificationSubscriptionDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null)
            {
                Func<IDictionary<string, object>, AlertNotificationSubscriptionDataContract> factory;

                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory(json);
                }
            }

            return new AlertNotificationSubscriptionDataContract(json);
        }

        /// <summary>
        /// The indexer assignment means a second registration for the same name overwrites the
        /// first rather than throwing.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AlertNotificationSubscriptionDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        #endregion

        #region Public Instance Methods

        public override string ToString()
        {
            return string.Format("[AlertNotificationSubscriptionDataContract: AlertSetsAdded='{0}', AlertSetsRemoved='{1}']", _AlertSetsAddedHasValue ? Convert.ToString(_AlertSetsAdded) : "<not set>", _AlertSetsRemovedHasValue ? Convert.ToString(_AlertSetsRemoved) : "<not set>");
        }

        #endregion

        private const string _AlertSetsAddedPropertyName = "alertSetsAdded";
        private const string _AlertSetsRemovedPropertyName = "alertSetsRemoved";
        private List<AlertSetKeyDataContract> _AlertSetsAdded;
        private bool _AlertSetsAddedHasValue;
        private List<AlertSetKeyDataContract> _AlertSetsRemoved;
        private bool _AlertSetsRemovedHasValue;
        private static readonly Dictionary<string, Func<IDictionary<string, object>, AlertNotificationSubscriptionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AlertNotificationSubscriptionDataContract>>();
    }
}
