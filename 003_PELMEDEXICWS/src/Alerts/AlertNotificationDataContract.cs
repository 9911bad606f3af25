using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using PELMEDEX.ICWS.Statistics;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
	/// <summary>
	/// Describes an alert.
	/// </summary>
	public class AlertNotificationDataContract : DataContractBase
	{
		/// <summary>
		/// These strings are the JSON member names used for both reading and writing, so renaming
		/// one changes the wire format in both directions.
		/// </summary>
		private const string _AlertDefinitionIdPropertyName = "alertDefinitionId";
		private const string _AlertRuleIdPropertyName = "alertRuleId";
		private const string _ClearedPropertyName = "cleared";
		private const string _TimeStampPropertyName = "timeStamp";
		private const string _StatisticKeyPropertyName = "statisticKey";
		private const string _StatisticValuePropertyName = "statisticValue";

		/// <summary>
		/// Each value has a paired HasValue flag so that an unset member can be told apart from one
		/// set to null, false or DateTime.MinValue; only members whose flag is true are written to
		/// JSON.
		/// </summary>
		private string _AlertDefinitionId;
		private bool _AlertDefinitionIdHasValue;
		private string _AlertRuleId;
		private bool _AlertRuleIdHasValue;
		private bool _Cleared;
		private bool _ClearedHasValue;
		private DateTime _TimeStamp;
		private bool _TimeStampHasValue;
		private StatisticKeyDataContract _StatisticKey;
		private bool _StatisticKeyHasValue;
		private StatisticValueDataContract _StatisticValue;
		private bool _StatisticValueHasValue;

		/// <summary>
		/// Nested objects are converted through the nested type's ConvertFromJson, so a registered
		/// subtype of the key or value contract is honoured here too.
		/// </summary>
		private static Converter<StatisticKeyDataContract> _ToStatisticKey = delegate (object o0) { return JsonConverters.ToObject<StatisticKeyDataContract>(o0, StatisticKeyDataContract.ConvertFromJson); };
		private static Converter<StatisticValueDataContract> _ToStatisticValue = delegate (object o0) { return JsonConverters.ToObject<StatisticValueDataContract>(o0, StatisticValueDataContract.ConvertFromJson); };

		/// <summary>
		/// Creates a new instance of this data contract.
		/// </summary>
		public AlertNotificationDataContract()
        {
        }

		/// <summary>
		/// Creates a new instance of this data contract from a JSON dictionary.
		/// </summary>
		/// <param name="json">JSON dictionary containing the serialized data contract.</param>
		protected AlertNotificationDataContract(IDictionary<string, object> json) : base(json)
        {
			// Each SetValue goes through the property setter, so every member read from JSON has
			// its HasValue flag raised; members absent from the JSON keep their flag false.
			json.SetValue( _AlertDefinitionIdPropertyName, v => AlertDefinitionId = v, JsonConverters.ToString, JsonBuilderOptions.None, "AlertNotificationDataContract");
			json.SetValue( _AlertRuleIdPropertyName, v => AlertRuleId = v, JsonConverters.ToString, JsonBuilderOptions.None, "AlertNotificationDataContract");
			json.SetValue( _ClearedPropertyName, v => Cleared = v, JsonConverters.ToBoolean, JsonBuilderOptions.None, "AlertNotificationDataContract");
			json.SetValue( _TimeStampPropertyName, v => TimeStamp = v, JsonConverters.ToDateTime, JsonBuilderOptions.None, "AlertNotificationDataContract");
			// StatisticKey is the only member marked Required, both here and in AddMembers, so it
			// is the one member this contract treats as mandatory.
			json.SetValue( _StatisticKeyPropertyName, v => StatisticKey = v, _ToStatisticKey, JsonBuilderOptions.Required, "AlertNotificationDataContract");
			json.SetValue( _StatisticValuePropertyName, v => StatisticValue = v, _ToStatisticValue, JsonBuilderOptions.None, "AlertNotificationDataContract");
		}

		/// <summary>
		/// ID of the alert's definition.
		/// </summary>
		public string AlertDefinitionId
		{
			get { return _AlertDefinitionId; }
			// Assigning any value, null included, marks the member as set; there is no way to
			// clear the flag once raised.
			set
			{
				_AlertDefinitionId = value;
				_AlertDefinitionIdHasValue = true;
			}
		}

		/// <summary>
		/// Flag indicating whether or not the AlertDefinitionId property has been assigned a value.
		/// </summary>
		public bool AlertDefinitionIdHasValue
		{
			get { return _AlertDefinitionIdHasValue; }
		}

		/// <summary>
		/// ID of the alert's rule
		/// </summary>
		public string AlertRuleId
		{
			get { return _AlertRuleId; }
			set
			{
				_AlertRuleId = value;
				_AlertRuleIdHasValue = true;
			}
		}

		/// <summary>
		/// Flag indicating whether or not the AlertRuleId property has been assigned a value.
		/// </summary>
		public bool AlertRuleIdHasValue
		{
			get { return _AlertRuleIdHasValue; }
		}

		/// <summary>
		/// Whether or not the alert is cleared (<code>true</code> if cleared, <code>false</code> if not)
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

		/// <summary>
		/// Flag indicating whether or not the Cleared property has been assigned a value.
		/// </summary>
		public bool ClearedHasValue
		{
			get { return _ClearedHasValue; }
		}

		/// <summary>
		/// The time that a condition occurred on
		/// </summary>
		public DateTime TimeStamp
		{
			get { return _TimeStamp; }
			// DateTime is a value type, so an unset TimeStamp reads as DateTime.MinValue; check
			// TimeStampHasValue rather than comparing against a default.
			set
			{
				_TimeStamp = value;
				_TimeStampHasValue = true;
			}
		}

		/// <summary>
		/// Flag indicating whether or not the TimeStamp property has been assigned a value.
		/// </summary>
		public bool TimeStampHasValue
		{
			get { return _TimeStampHasValue; }
		}

		/// <summary>
		/// The statistic that caused the alert
		/// </summary>
		public StatisticKeyDataContract StatisticKey
		{
			get { return _StatisticKey; }
			set
			{
				_StatisticKey = value;
				_StatisticKeyHasValue = true;
			}
		}

		/// <summary>
		/// Flag indicating whether or not the StatisticKey property has been assigned a value.
		/// </summary>
		public bool StatisticKeyHasValue
		{
			get { return _StatisticKeyHasValue; }
		}

		/// <summary>
		/// The value of the statistic that caused the alert
		/// </summary>
		public StatisticValueDataContract StatisticValue
		{
			get { return _StatisticValue; }
			set
			{
				_StatisticValue = value;
				_StatisticValueHasValue = true;
			}
		}

		/// <summary>
		/// Flag indicating whether or not the StatisticValue property has been assigned a value.
		/// </summary>
		public bool StatisticValueHasValue
		{
			get { return _StatisticValueHasValue; }
		}

		/// <summary>
		/// Adds data members to the JSON builder.
		/// </summary>
		/// <param name="builder">JSON Builder.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members are added first so that the inherited part of the object comes before
			// this contract's own members.
			base.AddMembers(builder);
			builder.AddMember( _AlertDefinitionIdPropertyName, _AlertDefinitionId, _AlertDefinitionIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember( _AlertRuleIdPropertyName, _AlertRuleId, _AlertRuleIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember( _ClearedPropertyName, _Cleared, _ClearedHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
			builder.AddMember( _TimeStampPropertyName, _TimeStamp, _TimeStampHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDateTime);
			builder.AddMember( _StatisticKeyPropertyName, _StatisticKey, _StatisticKeyHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeDataContract<StatisticKeyDataContract>);
			builder.AddMember( _StatisticValuePropertyName, _StatisticValue, _StatisticValueHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract<StatisticValueDataContract>);
		}

		/// <summary>
		/// Creates a new instance from deserialized JSON.
		/// </summary>
		/// <param name="json">JSON string containing the serialized object.</param>
		/// <returns>Newly created instance of this object.</returns>
		public static new AlertNotificationDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts a JSON object into an instance of this data contract.
		/// </summary>
		/// <param name="json">Dictionary containing a parsed JSON object.</param>
		/// <returns>Newly created instance of this object.</returns>
		public static new AlertNotificationDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			// A registered subtype name takes priority; an absent or unknown type name falls back
			// to this base contract, so unregistered subtypes lose their extra members.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out Func<IDictionary<string, object>, AlertNotificationDataContract> f))
				return f(json);
			return new AlertNotificationDataContract(json);
		}

		/// <summary>
		/// Shared by all callers; registering the same name again replaces the earlier factory.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, AlertNotificationDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AlertNotificationDataContract>>();

		/// <summary>
		/// Registers a subtype for this data contract.
		/// </summary>
		/// <param name="typeName">Name of subtype.</param>
		/// <param name="factory">Factory function for creating an instance of the subtype.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AlertNotificationDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// String representation of this data contract.
		/// </summary>
		/// <returns>String representation of this data contract.</returns>
		public override string ToString()
		{
			// Unset members print as "<not set>" so they read differently from a member explicitly
			// set to null or an empty string.
			return String.Format(CultureInfo.InvariantCulture, "[AlertNotificationDataContract: AlertDefinitionId='{0}', AlertRuleId='{1}', Cleared='{2}', TimeStamp='{3}', StatisticKey='{4}', StatisticValue='{5}']", _AlertDefinitionIdHasValue ? Convert.ToString(_AlertDefinitionId) : "<not set>", _AlertRuleIdHasValue ? Convert.ToString(_AlertRuleId) : "<not set>", _ClearedHasValue ? Convert.ToString(_Cleared) : "<not set>", _TimeStampHasValue ? Convert.ToString(_TimeStamp) : "<not set>", _StatisticKeyHasValue ? Convert.ToString(_StatisticKey) : "<not set>", _StatisticValueHasValue ? Convert.ToString(_StatisticValue) : "<not set>");
		}

	}
}
