/*
 * Carries a message with three optional lists (added and changed statistic parameter groups, and
 * removed entries as plain strings) and converts it to and from JSON. Reading enters through
 * CreateFromJson or ConvertFromJson, which uses a subtype factory registered under the object's
 * type name or else the protected JSON constructor. That constructor fills each list through its
 * property setter. Writing goes through AddMembers, which adds the base members first and then
 * each list together with its HasValue flag. The separate flags let a list that was never assigned
 * be told apart from one assigned null.
 */
using System.Collections.Generic;
using PELMEDEX.ICWS.Messaging;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    public class StatisticParameterGroupsMessageDataContract : MultipleSubscriptionMessageDataContract
    {
        public StatisticParameterGroupsMessageDataContract()
        {
            // The parameterless constructor stamps this URN into the inherited __TypeValue; the
            // JSON constructor does not assign it here.
            __TypeValue = "urn:pelmedex.com:configuration.people:statisticParameterGroupsMessage";
        }

        protected StatisticParameterGroupsMessageDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Each element is built through StatisticParameterGroupDataContract.ConvertFromJson,
            // so element subtypes registered there are honoured; assignment goes through the Added
            // setter, which also raises AddedHasValue.
            json.SetValue<List<StatisticParameterGroupDataContract>>(_AddedPropertyName, v => Added = v, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject(o1, StatisticParameterGroupDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "StatisticParameterGroupsMessageDataContract");
            json.SetValue<List<StatisticParameterGroupDataContract>>(_ChangedPropertyName, v => Changed = v, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject(o1, StatisticParameterGroupDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "StatisticParameterGroupsMessageDataContract");
            json.SetValue<List<string>>(_RemovedPropertyName, v => Removed = v, o => JsonConverters.ToList(o, JsonConverters.ToString), JsonBuilderOptions.Optional, "StatisticParameterGroupsMessageDataContract");
        }

        public List<StatisticParameterGroupDataContract> Added
        {
            get { return _Added; }
            set { _Added = value; _AddedHasValue = true; }
        }

        public bool AddedHasValue { get { return _AddedHasValue; } }

        public List<StatisticParameterGroupDataContract> Changed
        {
            get { return _Changed; }
            set { _Changed = value; _ChangedHasValue = true; }
        }

        public bool ChangedHasValue { get { return _ChangedHasValue; } }

        public List<string> Removed
        {
            get { return _Removed; }
            set { _Removed = value; _RemovedHasValue = true; }
        }

        public bool RemovedHasValue { get { return _RemovedHasValue; } }

        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are added before this class's own three keys.
            base.AddMembers(builder);

            builder.AddMember(_AddedPropertyName, _Added, _AddedHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_ChangedPropertyName, _Changed, _ChangedHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_RemovedPropertyName, _Removed, _RemovedHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
        }

        public static StatisticParameterGroupsMessageDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static StatisticParameterGroupsMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            global::System.Func<IDictionary<string, object>, StatisticParameterGroupsMessageDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            return new StatisticParameterGroupsMessageDataContract(json);
        }

        public static void RegisterSubtype(string typeName, global::System.Func<IDictionary<string, object>, StatisticParameterGroupsMessageDataContract> factory)
        {
            // The dictionary indexer replaces any factory already registered under the same name
            // rather than throwing.
            _SubtypeFactories[typeName] = factory;
            // The same factory is also registered with the base class; the delegate converts
            // implicitly because Func is covariant in its result type.
            MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // An unset list prints <not set>, and a list set to null prints as empty quotes. A set
            // list prints via Convert.ToString, which for List<T> gives the type name, not the
            // items.
            return string.Format("[StatisticParameterGroupsMessageDataContract: Added='{0}', Changed='{1}', Removed='{2}']",_AddedHasValue ? global::System.Convert.ToString(_Added) : "<not set>",_ChangedHasValue ? global::System.Convert.ToString(_Changed) : "<not set>",_RemovedHasValue ? global::System.Convert.ToString(_Removed) : "<not set>");
        }
        private const string _AddedPropertyName = "added";
        private List<StatisticParameterGroupDataContract> _Added;
        private bool _AddedHasValue;
        private const string _ChangedPropertyName = "changed";
        private List<StatisticParameterGroupDataContract> _Changed;
        private bool _ChangedHasValue;
        private const string _RemovedPropertyName = "removed";
        private List<string> _Removed;
        private bool _RemovedHasValue;

        private static readonly Dictionary<string, global::System.Func<IDictionary<string, object>, StatisticParameterGroupsMessageDataContract>> _SubtypeFactories =
            new Dictionary<string, global::System.Func<IDictionary<string, object>, StatisticParameterGroupsMessageDataContract>>();
    }
}
