/*
 * Models an alert rule that adds an optional alertCondition to the shared rule members and
 * converts it to and from parsed JSON dictionaries. The JSON constructor fills members through
 * their property setters, and AddMembers writes them back after the inherited ones.
 * ConvertFromJson picks a registered subtype factory by the object's type name and falls back to
 * this class.
 */
#pragma warning disable 1591

namespace PELMEDEX.ICWS.Alerts
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;

	//Represents an alert rule
	
	[JsonSchemaReference("AlertRules", "alertRule")]
	public class AlertRuleDataContract : BaseAlertRuleDataContract
	{

		#region Property Name Constants
		
		private const string _AlertConditionPropertyName = "alertCondition";
		#endregion
		
		#region Private Variables
		
		private AlertConditionDataContract _AlertCondition;
		/// <summary>
		/// The AlertCondition setter raises this even when given null, so it records that the
		/// member was assigned, not that it is non-null. AddMembers and ToString both read it.
		/// </summary>
		private bool _AlertConditionHasValue;

		#endregion
		/// <summary>
		/// Keyed by type name; it starts empty and is filled only through RegisterSubtype.
		/// </summary>
		private static readonly Dictionary<String, Func<IDictionary<String, Object>, AlertRuleDataContract>> _SubtypeFactories =
				new Dictionary<String, Func<IDictionary<String, Object>, AlertRuleDataContract>>();

		
		public AlertRuleDataContract()
		{
			__TypeValue = "urn:pelmedex.com:alerts:alertRule";
		}

		protected AlertRuleDataContract(IDictionary<string,Object> json) : base(json)
		{
			// The setter lambda goes through the AlertCondition property, so a value read from
			// JSON also raises AlertConditionHasValue.
			json.SetValue(
				_AlertConditionPropertyName,
				new Action<AlertConditionDataContract>(v => this.AlertCondition = v),
				o0 => JsonConverters.ToObject<AlertConditionDataContract>(o0, AlertConditionDataContract.ConvertFromJson),
				JsonBuilderOptions.Optional, "AlertRuleDataContract");

		}

		public AlertConditionDataContract AlertCondition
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
		
		public new static AlertRuleDataContract CreateFromJson(String json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public new static AlertRuleDataContract ConvertFromJson(IDictionary<String, Object> json)
		{
			String typeName = json.GetTypeNameOrNull();
			
			// The null check matters because Dictionary.TryGetValue throws on a null key; objects
			// without a type name go straight to this class.
			if (typeName != null)
			{
				Func<IDictionary<String, Object>, AlertRuleDataContract> factory;
				
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			
			return new AlertRuleDataContract(json);
		}		
		
		public new static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, AlertRuleDataContract> factory)
		{	
			_SubtypeFactories[typeName] = factory;
			BaseAlertRuleDataContract.RegisterSubtype(typeName, (json) => factory(json));
		}

		public override String ToString()
		{
			return string.Format(
				"[AlertRuleDataContract: AlertCondition='{0}']", 
				_AlertConditionHasValue ? Convert.ToString(_AlertCondition) : "<not set>");
		}
	}
}

#pragma warning restore 1591
