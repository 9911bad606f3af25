/*
 * Represents a subscription request as a list of statistic key contracts, and maps it to and from
 * a JSON dictionary. ConvertFromJson either uses a subtype factory registered under the
 * dictionary's type name or builds this class. AddMembers writes the key list after the base
 * members. A HasValue flag records whether the setter has ever run, so an unset list and a null
 * list stay distinct.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Statistics
{
	public class StatisticValueSubscriptionDataContract : DataContractBase
	{
		private const string _StatisticKeysPropertyName = "statisticKeys";

		private List<StatisticKeyDataContract> _StatisticKeys;
		private bool _StatisticKeysHasValue;

		public StatisticValueSubscriptionDataContract()
		{
		}

		protected StatisticValueSubscriptionDataContract(
			IDictionary<string, object> json)
			: base(json)
		{
			// Each key in the list is converted through StatisticKeyDataContract.ConvertFromJson,
			// so registered key subtypes apply to individual entries.
			json.SetValue(_StatisticKeysPropertyName, v => StatisticKeys = v, o => o.ToList(o1 => o1.ToObject(StatisticKeyDataContract.ConvertFromJson)), JsonBuilderOptions.None, "StatisticValueSubscriptionDataContract");
		}

		public List<StatisticKeyDataContract> StatisticKeys
		{
			get { return _StatisticKeys; }
			set
			{
				_StatisticKeys = value;
				_StatisticKeysHasValue = true;
			}
		}
		public bool StatisticKeysHasValue
		{
			get { return _StatisticKeysHasValue; }
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// The list and its flag go to the builder together, and each key is serialized as a
			// nested data contract.
			builder.AddMember(_StatisticKeysPropertyName, _StatisticKeys, _StatisticKeysHasValue, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		public static StatisticValueSubscriptionDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static StatisticValueSubscriptionDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, StatisticValueSubscriptionDataContract> factory;
			// A factory only takes effect for JSON parsed after RegisterSubtype has stored it.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) return factory(json);
			return new StatisticValueSubscriptionDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, StatisticValueSubscriptionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StatisticValueSubscriptionDataContract>>();
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StatisticValueSubscriptionDataContract> factory)
		{
			// Unlike the message contract, this stores the factory only in this class's own table.
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// Convert.ToString on a List gives its type name, not its keys, so this shows whether
			// keys were set but not which ones.
			return string.Format("[StatisticValueSubscriptionDataContract: StatisticKeys='{0}']", _StatisticKeysHasValue ? Convert.ToString(_StatisticKeys) : "<not set>");
		}
	}
}
