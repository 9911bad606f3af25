/*
 * Carries one alert notification as a JSON data contract: which definition and rule it concerns,
 * when it happened, whether it is cleared, and the statistic key involved. Reading goes from
 * CreateFromJson to ConvertFromJson, which uses a registered subtype factory for a known type name
 * and otherwise the protected constructor. Writing goes through AddMembers, which appends these
 * five members after the base class's members. Every member keeps a has-value flag set only by its
 * property setter. The statistic key is the one member given TolerateMissingMembers instead of the
 * default options, both when parsing and when building.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.ICWS.Statistics;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
	public class AlertNotificationDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		public AlertNotificationDataContract() {}
		/// <summary>
		/// The base constructor runs first on the same dictionary, before the five SetValue calls
		/// below.
		/// </summary>
		protected AlertNotificationDataContract(IDictionary<string,object> json) :
			base(json)
		{
			json.SetValue<string>(_AlertDefinitionIdPropertyName, v => AlertDefinitionId = v, JsonConverters.ToString, default(JsonBuilderOptions), "AlertNotificationDataContract");
			json.SetValue<string>(_AlertRuleIdPropertyName, v => AlertRuleId = v, JsonConverters.ToString, default(JsonBuilderOptions), "AlertNotificationDataContract");
			// The timestamp is read with JsonConverters.ToDateTime and written with
			// JsonBuilder.SerializeDateTime, so a format change must be made on both sides.
			json.SetValue<DateTime>(_TimeStampPropertyName, v => TimeStamp = v, JsonConverters.ToDateTime, default(JsonBuilderOptions), "AlertNotificationDataContract");
			json.SetValue<bool>(_ClearedPropertyName, v => Cleared = v, JsonConverters.ToBoolean, default(JsonBuilderOptions), "AlertNotificationDataContract");
			json.SetValue<StatisticKeyDataContract>(_StatisticKeyPropertyName, v => StatisticKey = v, o => JsonConverters.ToObject<StatisticKeyDataContract>(o, StatisticKeyDataContract.ConvertFromJson), JsonBuilderOptions.TolerateMissingMembers, "AlertNotificationDataContract");
		}

		public string AlertDefinitionId
		{
			get { return _AlertDefinitionId; }
			set
			{
				_AlertDefinitionId = value;
				_AlertDefinitionIdHasValue = true;
			}
		}
		private string _AlertDefinitionId;
		private bool _AlertDefinitionIdHasValue;
		public bool AlertDefinitionIdHasValue { get { return _AlertDefinitionIdHasValue; } }

		public string AlertRuleId
		{
			get { return _AlertRuleId; }
			set
			{
				_AlertRuleId = value;
				_AlertRuleIdHasValue = true;
			}
		}
		private string _AlertRuleId;
		private bool _AlertRuleIdHasValue;
		public bool AlertRuleIdHasValue { get { return _AlertRuleIdHasValue; } }

		/// <summary>
		/// Before any assignment, the getter returns the default DateTime; check TimeStampHasValue
		/// to tell that apart from a real time.
		/// </summary>
		public DateTime TimeStamp
		{
			get { return _TimeStamp; }
			set
			{
				_TimeStamp = value;
				_TimeStampHasValue = true;
			}
		}
		private DateTime _TimeStamp;
		private bool _TimeStampHasValue;
		public bool TimeStampHasValue { get { return _TimeStampHasValue; } }

		/// <summary>
		/// Because a bool defaults to false, the getter alone cannot tell an unset notification
		/// from one explicitly marked not cleared; ClearedHasValue makes that distinction.
		/// </summary>
		public bool Cleared
		{
			get { return _Cleared; }
			set
			{
				_Cleared = value;
				_ClearedHasValue = true;
			}
		}
		private bool _Cleared;
		private bool _ClearedHasValue;
		public bool ClearedHasValue { get { return _ClearedHasValue; } }

		public StatisticKeyDataContract StatisticKey
		{
			get { return _StatisticKey; }
			set
			{
				_StatisticKey = value;
				_StatisticKeyHasValue = true;
			}
		}
		private StatisticKeyDataContract _StatisticKey;
		private bool _StatisticKeyHasValue;
		public bool StatisticKeyHasValue { get { return _StatisticKeyHasValue; } }

		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<string>(_AlertDefinitionIdPropertyName, _AlertDefinitionId, _AlertDefinitionIdHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString);
			builder.AddMember<string>(_AlertRuleIdPropertyName, _AlertRuleId, _AlertRuleIdHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString);
			builder.AddMember<DateTime>(_TimeStampPropertyName, _TimeStamp, _TimeStampHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeDateTime);
			builder.AddMember<bool>(_ClearedPropertyName, _Cleared, _ClearedHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeBoolean);
			// This options argument matches the one used when parsing this member in the
			// constructor, so the statistic key is handled the same way in both directions.
			builder.AddMember<StatisticKeyDataContract>(_StatisticKeyPropertyName, _StatisticKey, _StatisticKeyHasValue, JsonBuilderOptions.TolerateMissingMembers, JsonBuilder.SerializeDataContract);
		}

		public static AlertNotificationDataContract CreateFromJson(string json)
		{
			return AlertNotificationDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}
		public static AlertNotificationDataContract ConvertFromJson(IDictionary<string,object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string,object>, AlertNotificationDataContract> factory;
			// A null or unregistered type name falls back to the base type; the table starts
			// empty, so nothing is dispatched until RegisterSubtype is called.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			else
			{
				return new AlertNotificationDataContract(json);
			}
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string,object>, AlertNotificationDataContract> factory)
		{
			// Registering the same name twice keeps only the later factory.
			_SubtypeFactories[typeName] = factory;
		}
		private static readonly Dictionary<string, Func<IDictionary<string,object>, AlertNotificationDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AlertNotificationDataContract>>();
		public override string ToString()
		{
			// Convert.ToString renders the timestamp with the current culture's format, so this
			// text can differ between machines; unset members show <not set>.
			return string.Format("[AlertNotificationDataContract: AlertDefinitionId='{0}', AlertRuleId='{1}', TimeStamp='{2}', Cleared='{3}', StatisticKey='{4}']", _AlertDefinitionIdHasValue ? Convert.ToString(AlertDefinitionId) : "<not set>", _AlertRuleIdHasValue ? Convert.ToString(AlertRuleId) : "<not set>", _TimeStampHasValue ? Convert.ToString(TimeStamp) : "<not set>", _ClearedHasValue ? Convert.ToString(Cleared) : "<not set>", _StatisticKeyHasValue ? Convert.ToString(StatisticKey) : "<not set>");
		}

		private const string _AlertDefinitionIdPropertyName = "alertDefinitionId";
		private const string _AlertRuleIdPropertyName = "alertRuleId";
		private const string _TimeStampPropertyName = "timeStamp";
		private const string _ClearedPropertyName = "cleared";
		private const string _StatisticKeyPropertyName = "statisticKey";
	}
}
