/*
 * Describes an alert definition as a JSON data contract: an id, a statistic key, a display string,
 * a description and a list of alert rules, each with its own has-value flag. CreateFromJson parses
 * text into a dictionary, and ConvertFromJson dispatches on the embedded type name to a registered
 * subtype factory or, failing that, to the protected constructor. Nested objects are rebuilt
 * through their own types' ConvertFromJson, so the statistic key and every rule get the same
 * type-name dispatch. AddMembers is the reverse path, handing each member, its flag and a
 * serializer to the JsonBuilder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.ICWS.Statistics;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
	public class AlertDefinitionDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		/// <summary>
		/// Unlike the condition contract, this type has a public parameterless constructor, so
		/// callers can build a definition in code and set only the members they need.
		/// </summary>
		public AlertDefinitionDataContract() {}
		protected AlertDefinitionDataContract(IDictionary<string,object> json) :
			base(json)
		{
			json.SetValue<string>(_AlertDefinitionIdPropertyName, v => AlertDefinitionId = v, JsonConverters.ToString, default(JsonBuilderOptions), "AlertDefinitionDataContract");
			// The statistic key is built by StatisticKeyDataContract.ConvertFromJson, wrapped in
			// JsonConverters.ToObject, rather than read as a primitive.
			json.SetValue<StatisticKeyDataContract>(_StatisticKeyPropertyName, v => StatisticKey = v, o => JsonConverters.ToObject<StatisticKeyDataContract>(o, StatisticKeyDataContract.ConvertFromJson), default(JsonBuilderOptions), "AlertDefinitionDataContract");
			json.SetValue<string>(_DisplayStringPropertyName, v => DisplayString = v, JsonConverters.ToString, default(JsonBuilderOptions), "AlertDefinitionDataContract");
			json.SetValue<string>(_DescriptionPropertyName, v => Description = v, JsonConverters.ToString, default(JsonBuilderOptions), "AlertDefinitionDataContract");
			// Two converters nest here: ToList walks the array and passes each element to ToObject
			// with AlertRuleDataContract.ConvertFromJson, so a rule whose type name is registered
			// on that class becomes the matching subtype.
			json.SetValue<List<AlertRuleDataContract>>(_AlertRulesPropertyName, v => AlertRules = v, o => JsonConverters.ToList<AlertRuleDataContract>(o, o0 => JsonConverters.ToObject<AlertRuleDataContract>(o0, AlertRuleDataContract.ConvertFromJson)), default(JsonBuilderOptions), "AlertDefinitionDataContract");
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

		public string DisplayString
		{
			get { return _DisplayString; }
			set
			{
				_DisplayString = value;
				_DisplayStringHasValue = true;
			}
		}
		private string _DisplayString;
		private bool _DisplayStringHasValue;
		public bool DisplayStringHasValue { get { return _DisplayStringHasValue; } }

		public string Description
		{
			get { return _Description; }
			set
			{
				_Description = value;
				_DescriptionHasValue = true;
			}
		}
		private string _Description;
		private bool _DescriptionHasValue;
		public bool DescriptionHasValue { get { return _DescriptionHasValue; } }

		public List<AlertRuleDataContract> AlertRules
		{
			get { return _AlertRules; }
			// The setter stores the caller's list reference and marks it set, so later edits to
			// that same list are visible through this contract.
			set
			{
				_AlertRules = value;
				_AlertRulesHasValue = true;
			}
		}
		private List<AlertRuleDataContract> _AlertRules;
		private bool _AlertRulesHasValue;
		public bool AlertRulesHasValue { get { return _AlertRulesHasValue; } }

		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<string>(_AlertDefinitionIdPropertyName, _AlertDefinitionId, _AlertDefinitionIdHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString);
			builder.AddMember<StatisticKeyDataContract>(_StatisticKeyPropertyName, _StatisticKey, _StatisticKeyHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeDataContract);
			builder.AddMember<string>(_DisplayStringPropertyName, _DisplayString, _DisplayStringHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString);
			builder.AddMember<string>(_DescriptionPropertyName, _Description, _DescriptionHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString);
			// The list serializer takes a per-element serializer, here SerializeDataContract, so
			// each rule is written as a data contract in the same way as the statistic key.
			builder.AddMember<List<AlertRuleDataContract>>(_AlertRulesPropertyName, _AlertRules, _AlertRulesHasValue, default(JsonBuilderOptions), list0 => JsonBuilder.SerializeList<AlertRuleDataContract>(list0, JsonBuilder.SerializeDataContract));
		}

		public static AlertDefinitionDataContract CreateFromJson(string json)
		{
			return AlertDefinitionDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}
		public static AlertDefinitionDataContract ConvertFromJson(IDictionary<string,object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string,object>, AlertDefinitionDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			else
			{
				return new AlertDefinitionDataContract(json);
			}
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string,object>, AlertDefinitionDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		/// <summary>
		/// The table starts empty, so ConvertFromJson builds this class for every definition until
		/// RegisterSubtype adds a factory.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string,object>, AlertDefinitionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AlertDefinitionDataContract>>();
		public override string ToString()
		{
			// A member explicitly set to null still counts as set and prints as empty quotes,
			// while a member that was never set prints <not set>.
			return string.Format("[AlertDefinitionDataContract: AlertDefinitionId='{0}', StatisticKey='{1}', DisplayString='{2}', Description='{3}', AlertRules='{4}']", _AlertDefinitionIdHasValue ? Convert.ToString(AlertDefinitionId) : "<not set>", _StatisticKeyHasValue ? Convert.ToString(StatisticKey) : "<not set>", _DisplayStringHasValue ? Convert.ToString(DisplayString) : "<not set>", _DescriptionHasValue ? Convert.ToString(Description) : "<not set>", _AlertRulesHasValue ? Convert.ToString(AlertRules) : "<not set>");
		}

		private const string _AlertDefinitionIdPropertyName = "alertDefinitionId";
		private const string _StatisticKeyPropertyName = "statisticKey";
		private const string _DisplayStringPropertyName = "displayString";
		private const string _DescriptionPropertyName = "description";
		private const string _AlertRulesPropertyName = "alertRules";
	}
}
