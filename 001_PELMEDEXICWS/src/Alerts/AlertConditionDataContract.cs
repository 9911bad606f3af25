/*
 * Models an alert condition as a JSON data contract with two optional members, an identifier and a
 * comparison, each with a has-value flag that its setter raises. Parsing goes from CreateFromJson
 * to ConvertFromJson. ConvertFromJson reads the object's type name and hands the dictionary to a
 * registered subtype factory, or otherwise to the protected constructor, which copies each member
 * through a converter. AddMembers writes the members back to a JsonBuilder after the base class's
 * own members. The subtype table is static and shared by every caller.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
	public class AlertConditionDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		/// <summary>
		/// Both constructors are protected, so outside code gets instances only through
		/// ConvertFromJson, CreateFromJson or a subclass.
		/// </summary>
		protected AlertConditionDataContract() {}
		protected AlertConditionDataContract(IDictionary<string,object> json) :
			base(json)
		{
			// Values go through the property setters, so each one assigned here also sets its
			// has-value flag; the comparison uses an enum converter rather than a plain string
			// converter.
			json.SetValue<string>(_AlertConditionIdPropertyName, v => AlertConditionId = v, JsonConverters.ToString, default(JsonBuilderOptions), "AlertConditionDataContract");
			json.SetValue<AlertConditionComparisonDataContract>(_AlertConditionComparisonPropertyName, v => AlertConditionComparison = v, JsonSerializedEnumConverters.ToAlertConditionComparisonDataContract, default(JsonBuilderOptions), "AlertConditionDataContract");
		}

		public string AlertConditionId
		{
			get { return _AlertConditionId; }
			// Any assignment, null included, marks the property as set, and nothing here ever
			// clears the flag.
			set
			{
				_AlertConditionId = value;
				_AlertConditionIdHasValue = true;
			}
		}
		private string _AlertConditionId;
		private bool _AlertConditionIdHasValue;
		public bool AlertConditionIdHasValue { get { return _AlertConditionIdHasValue; } }

		public AlertConditionComparisonDataContract AlertConditionComparison
		{
			get { return _AlertConditionComparison; }
			set
			{
				_AlertConditionComparison = value;
				_AlertConditionComparisonHasValue = true;
			}
		}
		private AlertConditionComparisonDataContract _AlertConditionComparison;
		private bool _AlertConditionComparisonHasValue;
		public bool AlertConditionComparisonHasValue { get { return _AlertConditionComparisonHasValue; } }

		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<string>(_AlertConditionIdPropertyName, _AlertConditionId, _AlertConditionIdHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString);
			builder.AddMember<AlertConditionComparisonDataContract>(_AlertConditionComparisonPropertyName, _AlertConditionComparison, _AlertConditionComparisonHasValue, default(JsonBuilderOptions), JsonSerializedEnumConverters.Serialize);
		}

		public static AlertConditionDataContract CreateFromJson(string json)
		{
			return AlertConditionDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}
		public static AlertConditionDataContract ConvertFromJson(IDictionary<string,object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string,object>, AlertConditionDataContract> factory;
			// A null type name skips the lookup, and an unregistered name falls back to the base
			// type, so such input still parses but as a plain AlertConditionDataContract.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			else
			{
				return new AlertConditionDataContract(json);
			}
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string,object>, AlertConditionDataContract> factory)
		{
			// The indexer assignment means registering a name that is already present replaces its
			// earlier factory instead of throwing.
			_SubtypeFactories[typeName] = factory;
		}
		private static readonly Dictionary<string, Func<IDictionary<string,object>, AlertConditionDataContract>> _SubtypeFactories;
		/// <summary>
		/// Seeds the table with six built-in URNs; for example, the stringCondition URN is routed
		/// to StringConditionDataContract.ConvertFromJson.
		/// </summary>
		static AlertConditionDataContract()
		{
			_SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AlertConditionDataContract>>();
			_SubtypeFactories["urn:pelmedex.com:alerts:boolCondition"] = json => BoolConditionDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:alerts:stringCondition"] = json => StringConditionDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:alerts:numericDoubleCondition"] = json => NumericDoubleConditionDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:alerts:numericIntCondition"] = json => NumericIntConditionDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:alerts:numericTimeSpanCondition"] = json => NumericTimeSpanConditionDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:alerts:numericTimeStampCondition"] = json => NumericTimeStampConditionDataContract.ConvertFromJson(json);
		}
		public override string ToString()
		{
			return string.Format("[AlertConditionDataContract: AlertConditionId='{0}', AlertConditionComparison='{1}']", _AlertConditionIdHasValue ? Convert.ToString(AlertConditionId) : "<not set>", _AlertConditionComparisonHasValue ? Convert.ToString(AlertConditionComparison) : "<not set>");
		}

		private const string _AlertConditionIdPropertyName = "alertConditionId";
		private const string _AlertConditionComparisonPropertyName = "alertConditionComparison";
	}
}
