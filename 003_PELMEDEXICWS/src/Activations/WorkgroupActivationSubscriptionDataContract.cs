using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

#pragma warning disable 1591

namespace PELMEDEX.ICWS.Activations
{
    /// <summary>
    /// Represents a subscription to receive change information about
    /// the activation set for a given workgroup
    /// </summary>
    public class WorkgroupActivationSubscriptionDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        ///<summary>
        /// Creates a new instance of the object
        /// </summary>
        public WorkgroupActivationSubscriptionDataContract()
        {
        }

        /// <summary>
        /// Creates a new instance of the object from JSON
        /// <param name="json">The dictionary of the JSON values to load</param>
        /// </summary>
        protected WorkgroupActivationSubscriptionDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Fields not in the JSON keep HasValue false and are omitted again on serialization.
            json.SetValue(_WorkgroupIdPropertyName, v => WorkgroupId = v, JsonConverters.ToString, JsonBuilderOptions.None, "WorkgroupActivationSubscriptionDataContract");
            // Each list item is converted to a string, and the item order is kept as received.
            json.SetValue(_UserIdsPropertyName, v => UserIds = v, o0 =>  { return JsonConverters.ToList<string>(o0, JsonConverters.ToString); }, JsonBuilderOptions.None, "WorkgroupActivationSubscriptionDataContract");
        }

        /// <summary>Gets or sets the WorkgroupId</summary>
        /// <value>The WorkgroupId</value>
        public string WorkgroupId
        {
            get
            {
                return _WorkgroupId;
            }
            set
            {
                _WorkgroupId = value;
                _WorkgroupIdHasValue = true;
            }
        }
        /// <summary>Gets a value indicating whether the WorkgroupId has a value</summary>
        /// <value>true if the WorkgroupId has a value; otherwise, false</value>
        public bool WorkgroupIdHasValue { get { return _WorkgroupIdHasValue; } }

        /// <summary>Gets or sets the UserIds</summary>
        /// <value>The UserIds</value>
        public List<string> UserIds
        {
            get
            {
                return _UserIds;
            }
            set
            {
                _UserIds = value;
                // A null list assigned here still counts as set and is serialized.
                _UserIdsHasValue = true;
            }
        }
        /// <summary>Gets a value indicating whether the UserIds has a value</summary>
        /// <value>true if the UserIds has a value; otherwise, false</value>
        public bool UserIdsHasValue { get { return _UserIdsHasValue; } }

        /// <summary>
        /// Adds the members in sequence for JSON enabling internal usage
        /// </summary>
        /// <param name="builder">The JSON builder to use</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_WorkgroupIdPropertyName, _WorkgroupId, _WorkgroupIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            // An empty but set list is written as an empty array, unlike a list never set, which
            // is omitted.
            builder.AddMember(_UserIdsPropertyName, _UserIds, _UserIdsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
        }

        /// <summary>
        /// Creates the data contract from JSON
        /// <param name="json">The JSON to use to create the data contract</param>
        /// </summary>
        public static WorkgroupActivationSubscriptionDataContract CreateFromJson(string json)
        {
            var dictionary = JsonParser.ParseObject(json);
            return ConvertFromJson(dictionary);
        }

        /// <summary>
        /// Converts the object to its data contract from JSON
        /// <param name="json">The JSON to use to create the data contract</param>
        /// </summary>
        public static WorkgroupActivationSubscriptionDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, WorkgroupActivationSubscriptionDataContract> factory;
            // Routes to a registered subtype only when the JSON names one; otherwise builds this
            // class.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new WorkgroupActivationSubscriptionDataContract(json);
        }

        private const string _WorkgroupIdPropertyName = "workgroupId";
        private const string _UserIdsPropertyName = "userIds";

        private string _WorkgroupId;
        private bool _WorkgroupIdHasValue;
        private List<string> _UserIds;
        private bool _UserIdsHasValue;

        private static readonly Dictionary<string, Func<IDictionary<string, Object>, WorkgroupActivationSubscriptionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, Object>, WorkgroupActivationSubscriptionDataContract>>();

        /// <summary>
        /// Registers the provided type as a derived type of json
        /// </summary>
        /// <param name="typeName">The name of the derived type</param>
        /// <param name="factory">The factory method used to create the instance of the derived type</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, Object>, WorkgroupActivationSubscriptionDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            // Unset fields show "<not set>"; the list shows its type name, not the user ids.
            return string.Format("[WorkgroupActivationSubscriptionDataContract: WorkgroupId='{0}', UserIds='{1}']", (_WorkgroupIdHasValue ? Convert.ToString(_WorkgroupId) : "<not set>"), (_UserIdsHasValue ? Convert.ToString(_UserIds) : "<not set>"));
        }
    }
}
