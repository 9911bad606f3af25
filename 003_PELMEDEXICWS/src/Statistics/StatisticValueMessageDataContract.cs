/*
 * Holds a message whose payload is a list of statistic value change contracts, and converts it to
 * and from a JSON dictionary. Parsing starts at CreateFromJson or ConvertFromJson, which either
 * passes the dictionary to a registered subtype factory or runs the protected constructor.
 * Serialization goes through AddMembers, which adds the change list after the inherited message
 * members.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.ICWS.Messaging;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Statistics
{
	public class StatisticValueMessageDataContract : MessageDataContract
	{
		private const string _StatisticValueChangesPropertyName = "statisticValueChanges";

		private List<StatisticValueChangeDataContract> _StatisticValueChanges;
		private bool _StatisticValueChangesHasValue;

		public StatisticValueMessageDataContract()
		{
			// Only instances built with this constructor get this message type identifier assigned
			// here.
			__TypeValue = "urn:pelmedex.com:statistics:statisticValueMessage";
		}

		protected StatisticValueMessageDataContract(
			IDictionary<string, object> json)
			: base(json)
		{
			// Each list entry is parsed through StatisticValueChangeDataContract.ConvertFromJson,
			// so subtypes registered for the change contract are resolved entry by entry.
			json.SetValue(_StatisticValueChangesPropertyName, v => StatisticValueChanges = v, o => o.ToList(o1 => o1.ToObject(StatisticValueChangeDataContract.ConvertFromJson)), JsonBuilderOptions.None, "StatisticValueMessageDataContract");
		}

		public List<StatisticValueChangeDataContract> StatisticValueChanges
		{
			get { return _StatisticValueChanges; }
			set
			{
				_StatisticValueChanges = value;
				// The flag is raised even when null is assigned, so a list explicitly set to null
				// still counts as set.
				_StatisticValueChangesHasValue = true;
			}
		}
		public bool StatisticValueChangesHasValue
		{
			get { return _StatisticValueChangesHasValue; }
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Base members are added first, then the change list, serializing each entry as a
			// nested data contract.
			builder.AddMember(_StatisticValueChangesPropertyName, _StatisticValueChanges, _StatisticValueChangesHasValue, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		public new static StatisticValueMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public new static StatisticValueMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, StatisticValueMessageDataContract> factory;
			// A subtype factory is used only when the dictionary names a type and that name was
			// registered; otherwise this class itself is built.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) return factory(json);
			return new StatisticValueMessageDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, StatisticValueMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StatisticValueMessageDataContract>>();
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StatisticValueMessageDataContract> factory)
		{
			// The factory goes into this class's table and into MessageDataContract's, so it is
			// found whether parsing starts here or at the base message type; registering a name
			// again replaces the earlier factory.
			_SubtypeFactories[typeName] = factory;
			MessageDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			return string.Format("[StatisticValueMessageDataContract: StatisticValueChanges='{0}']", _StatisticValueChangesHasValue ? Convert.ToString(_StatisticValueChanges) : "<not set>");
		}
	}
}
