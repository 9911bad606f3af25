/*
 * Models the request counterpart of an alert condition, which carries only the condition
 * identifier, and decodes JSON into one of six request subtypes by type name. The static
 * constructor maps each request type name to that subtype's ConvertFromJson. ConvertFromJson looks
 * up the dictionary's type name there and otherwise builds this base class through its protected
 * dictionary constructor. AddMembers writes the identifier and its HasValue flag after the
 * inherited members.
 */
#pragma warning disable 1591

namespace PELMEDEX.ICWS.Alerts
{
	public class AlertConditionRequestDataContract
		: PELMEDEX.WebServices.Core.DataContractBase
	{
		protected AlertConditionRequestDataContract()
		{
		}

		protected AlertConditionRequestDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
			: base(json)
		{
			// Only the identifier is read at this level, after base(json) has handled the
			// inherited members.
			PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue<string>(json, _AlertConditionIdPropertyName, v => AlertConditionId = v, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.EmitNullIsSet, "AlertConditionRequestDataContract");
		}

		/// <summary>
		/// Runs once, before any static member is used and after the field initializer has created
		/// _SubtypeFactories. Entries added later through RegisterSubtype under the same names
		/// replace these.
		/// </summary>
		static AlertConditionRequestDataContract()
		{
			_SubtypeFactories["urn:pelmedex.com:alerts:boolConditionRequest"] = json => BoolConditionRequestDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:alerts:stringConditionRequest"] = json => StringConditionRequestDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:alerts:numericDoubleConditionRequest"] = json => NumericDoubleConditionRequestDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:alerts:numericIntConditionRequest"] = json => NumericIntConditionRequestDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:alerts:numericTimeSpanConditionRequest"] = json => NumericTimeSpanConditionRequestDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:alerts:numericTimeStampConditionRequest"] = json => NumericTimeStampConditionRequestDataContract.ConvertFromJson(json);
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

		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<string>(_AlertConditionIdPropertyName, _AlertConditionId, _AlertConditionIdHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.EmitNullIsSet, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
		}

		public static AlertConditionRequestDataContract CreateFromJson(string json)
		{
			// Parsing and then calling ConvertFromJson gives string input the same type-name
			// dispatch as a dictionary that was already parsed.
			return AlertConditionRequestDataContract.ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}

		public static AlertConditionRequestDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			string typeName;
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, AlertConditionRequestDataContract> factory;
			// Example: a type name of urn:pelmedex.com:alerts:stringConditionRequest returns
			// StringConditionRequestDataContract.ConvertFromJson(json). The condition names
			// without the Request suffix are not registered here, so they produce a plain
			// AlertConditionRequestDataContract.
			if ((typeName = PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json)) != null && AlertConditionRequestDataContract._SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			else
			{
				return new AlertConditionRequestDataContract(json);
			}
		}

		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, AlertConditionRequestDataContract> factory)
		{
			AlertConditionRequestDataContract._SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// An unset identifier prints <not set>; one set to null prints as empty, because
			// Convert.ToString returns an empty string for null.
			return string.Format("[AlertConditionRequestDataContract: AlertConditionId='{0}']", this._AlertConditionIdHasValue ? global::System.Convert.ToString(this._AlertConditionId) : "<not set>");
		}

		private const string _AlertConditionIdPropertyName = "alertConditionId";
		private string _AlertConditionId;
		private bool _AlertConditionIdHasValue;
		/// <summary>
		/// This registry is separate from AlertConditionDataContract's, so a request type name and
		/// a condition type name never share an entry.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, AlertConditionRequestDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, AlertConditionRequestDataContract>>();
	}
}

#pragma warning restore 1591
