/*
 * Represents one alert condition, made of an identifier and a comparison, and is the base from
 * which JSON decoding dispatches to six concrete condition types. The static constructor fills the
 * subtype registry with type names, each mapped to its subtype's own ConvertFromJson.
 * ConvertFromJson here returns the subtype's result when the dictionary's type name matches, and a
 * plain AlertConditionDataContract otherwise. Both constructors are protected, so code outside the
 * class hierarchy gets instances only from CreateFromJson or ConvertFromJson.
 */
#pragma warning disable 1591

namespace PELMEDEX.ICWS.Alerts
{
	public class AlertConditionDataContract
		: PELMEDEX.WebServices.Core.DataContractBase
	{
		protected AlertConditionDataContract()
		{
		}

		protected AlertConditionDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
			: base(json)
		{
			PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<string>(json, _AlertConditionIdPropertyName, v => AlertConditionId = v, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.EmitNullIsSet, "AlertConditionDataContract");
			// The comparison is read through JsonSerializedEnumConverters with Default options,
			// while the identifier uses EmitNullIsSet. The two flags are raised independently, so
			// either member can be present without the other.
			PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<AlertConditionComparisonDataContract>(json, _AlertConditionComparisonPropertyName, v => AlertConditionComparison = v, JsonSerializedEnumConverters.ToAlertConditionComparisonDataContract, PELMEDEX.WebServices.Core.JsonBuilderOptions.Default, "AlertConditionDataContract");
		}

		/// <summary>
		/// The static field initializer that creates _SubtypeFactories runs before this body, so
		/// the dictionary exists when these entries are added. Both happen before the first use of
		/// any static member, including ConvertFromJson. A later RegisterSubtype call with one of
		/// these names replaces the built-in entry.
		/// </summary>
		static AlertConditionDataContract()
		{
			// Each lambda passes the same dictionary to the subtype's own ConvertFromJson.
			_SubtypeFactories["urn:pelmedex.com:alerts:boolCondition"] = json => BoolConditionDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:alerts:stringCondition"] = json => StringConditionDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:alerts:numericDoubleCondition"] = json => NumericDoubleConditionDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:alerts:numericIntCondition"] = json => NumericIntConditionDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:alerts:numericTimeSpanCondition"] = json => NumericTimeSpanConditionDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:alerts:numericTimeStampCondition"] = json => NumericTimeStampConditionDataContract.ConvertFromJson(json);
		}

		public string AlertConditionId
		{
			get { return _AlertConditionId; }
			set { _AlertConditionId = value; _AlertConditionIdHasValue = true; }
		}

		public bool AlertConditionIdHasValue
		{
			get { return _AlertConditionIdHasValue; }
		}
		public AlertConditionComparisonDataContract AlertConditionComparison
		{
			get { return _AlertConditionComparison; }
			set { _AlertConditionComparison = value; _AlertConditionComparisonHasValue = true; }
		}

		public bool AlertConditionComparisonHasValue
		{
			get { return _AlertConditionComparisonHasValue; }
		}

		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<string>(_AlertConditionIdPropertyName, _AlertConditionId, _AlertConditionIdHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.EmitNullIsSet, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			// The comparison is written through a lambda that wraps
			// JsonSerializedEnumConverters.Serialize and is passed together with its own HasValue
			// flag.
			builder.AddMember<AlertConditionComparisonDataContract>(_AlertConditionComparisonPropertyName, _AlertConditionComparison, _AlertConditionComparisonHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.Default, value1 => JsonSerializedEnumConverters.Serialize(value1));
		}

		public static AlertConditionDataContract CreateFromJson(string json)
		{
			return AlertConditionDataContract.ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}

		public static AlertConditionDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			string typeName;
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, AlertConditionDataContract> factory;
			// Worked case: a type name of urn:pelmedex.com:alerts:numericIntCondition finds its
			// entry and returns whatever NumericIntConditionDataContract.ConvertFromJson builds. A
			// missing or unregistered type name reaches the base constructor, which reads only
			// this class's and its bases' members.
			if ((typeName = PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json)) != null && AlertConditionDataContract._SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			else
			{
				return new AlertConditionDataContract(json);
			}
		}

		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, AlertConditionDataContract> factory)
		{
			AlertConditionDataContract._SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// Each member prints <not set> when never assigned; otherwise its value goes through
			// Convert.ToString.
			return string.Format("[AlertConditionDataContract: AlertConditionId='{0}', AlertConditionComparison='{1}']", this._AlertConditionIdHasValue ? global::System.Convert.ToString(this._AlertConditionId) : "<not set>", this._AlertConditionComparisonHasValue ? global::System.Convert.ToString(this._AlertConditionComparison) : "<not set>");
		}

		private const string _AlertConditionIdPropertyName = "alertConditionId";
		private const string _AlertConditionComparisonPropertyName = "alertConditionComparison";
		private string _AlertConditionId;
		private bool _AlertConditionIdHasValue;
		private AlertConditionComparisonDataContract _AlertConditionComparison;
		private bool _AlertConditionComparisonHasValue;
		/// <summary>
		/// Keyed by type name. The static constructor populates it, and RegisterSubtype can extend
		/// or override the entries.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, AlertConditionDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, AlertConditionDataContract>>();
	}
}

#pragma warning restore 1591
