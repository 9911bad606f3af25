/*
 * Models the request form of an alert rule, which pairs an optional alertCondition of the request
 * condition type with the shared rule members. It round-trips through parsed JSON dictionaries.
 * Parsing assigns each member through its property setter, and serialization adds inherited
 * members before its own. A static factory table lets ConvertFromJson hand objects with a
 * registered type name to a subtype.
 */
#pragma warning disable 1591

namespace PELMEDEX.ICWS.Alerts
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;

	/// <summary>
    /// Represents an alert rule request. An alert rule ID is provided by the system when posting a new alert rule.
	/// </summary>
	
	
	[JsonSchemaReference("AlertRules", "alertRuleRequest")]
	public class AlertRuleRequestDataContract : BaseAlertRuleDataContract
	{

		#region Property Name Constants
		
		private const string _AlertConditionPropertyName = "alertCondition";
		#endregion
		
		#region Private Variables
		
		private AlertConditionRequestDataContract _AlertCondition;
		private bool _AlertConditionHasValue;

		#endregion
		private static readonly Dictionary<String, Func<IDictionary<String, Object>, AlertRuleRequestDataContract>> _SubtypeFactories =
				new Dictionary<String, Func<IDictionary<String, Object>, AlertRuleRequestDataContract>>();

		
		public AlertRuleRequestDataContract()
		{
			// Only this constructor stamps the alertRuleRequest URN; the JSON constructor relies
			// on base(json) and assigns no __TypeValue here.
			__TypeValue = "urn:pelmedex.com:alerts:alertRuleRequest";
		}

		protected AlertRuleRequestDataContract(IDictionary<string,Object> json) : base(json)
		{
			json.SetValue(
				_AlertConditionPropertyName,
				new Action<AlertConditionRequestDataContract>(v => this.AlertCondition = v),
				o0 => JsonConverters.ToObject<AlertConditionRequestDataContract>(o0, AlertConditionRequestDataContract.ConvertFromJson),
				JsonBuilderOptions.Optional, "AlertRuleRequestDataContract");

		}

		public AlertConditionRequestDataContract AlertCondition
		{
			get
			{
				return _AlertCondition;
			}

			set
			{
				_AlertCondition = value;
				_AlertConditionHasValue = true;
			}
		}

		public Boolean AlertConditionHasValue
		{
			get
			{
				return _AlertConditionHasValue;
			}
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			
			builder.AddMember(
				_AlertConditionPropertyName, 
				_AlertCondition, 
				_AlertConditionHasValue, 
				JsonBuilderOptions.Optional, 
				JsonBuilder.SerializeDataContract);

		}
		
		public new static AlertRuleRequestDataContract CreateFromJson(String json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Example: for a type name equal to the alertRuleRequest URN, nothing matches unless it
		/// was registered here, so the call ends by building an AlertRuleRequestDataContract. An
		/// unknown name, such as a misspelled URN, takes the same path, and only the members this
		/// class knows are read.
		/// </summary>
		public new static AlertRuleRequestDataContract ConvertFromJson(IDictionary<String, Object> json)
		{
			String typeName = json.GetTypeNameOrNull();
			
			if (typeName != null)
			{
				Func<IDictionary<String, Object>, AlertRuleRequestDataContract> factory;
				
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			
			return new AlertRuleRequestDataContract(json);
		}		
		
		/// <summary>
		/// Registering the same name twice overwrites the earlier factory in both tables without
		/// error. The wrapped copy in the base table means
		/// BaseAlertRuleDataContract.ConvertFromJson also reaches the new subtype.
		/// </summary>
		public new static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, AlertRuleRequestDataContract> factory)
		{	
			_SubtypeFactories[typeName] = factory;
			BaseAlertRuleDataContract.RegisterSubtype(typeName, (json) => factory(json));
		}

		public override String ToString()
		{
			return string.Format(
				"[AlertRuleRequestDataContract: AlertCondition='{0}']", 
				_AlertConditionHasValue ? Convert.ToString(_AlertCondition) : "<not set>");
		}
	}
}

#pragma warning restore 1591
