/*
 * Holds the members shared by alert rules and alert rule requests: the action list, rule ID,
 * severity and editable flag, each paired with a flag that records whether it was assigned. The
 * JSON constructor reads all four through their setters, and AddMembers writes them back, each
 * with a matching converter. ToString reports unassigned members as <not set>. ConvertFromJson is
 * the polymorphic entry point. The static constructor maps the alertRule and alertRuleRequest URNs
 * to those classes' converters, and derived classes add entries through RegisterSubtype.
 */
#pragma warning disable 1591

namespace PELMEDEX.ICWS.Alerts
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;

	//Describes the common properties shared by alertRule and alertRuleRequest
	
	[JsonSchemaReference("AlertRules", "baseAlertRule")]
	public class BaseAlertRuleDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{

		#region Property Name Constants
		
		private const string _AlertActionsPropertyName = "alertActions";
		private const string _AlertRuleIdPropertyName = "alertRuleId";
		private const string _AlertSeverityPropertyName = "alertSeverity";
		private const string _IsEditablePropertyName = "isEditable";
		#endregion
		
		#region Private Variables
		
		/// <summary>
		/// Each HasValue flag beside its field turns true on any setter call, including one with
		/// null or false. This lets an IsEditable assigned false be told apart from one never
		/// assigned.
		/// </summary>
		private List<AlertActionDataContract> _AlertActions;
		private bool _AlertActionsHasValue;

		private string _AlertRuleId;
		private bool _AlertRuleIdHasValue;

		private AlertSeverityDataContract _AlertSeverity;
		private bool _AlertSeverityHasValue;

		private bool _IsEditable;
		private bool _IsEditableHasValue;

		#endregion
		private static readonly Dictionary<String, Func<IDictionary<String, Object>, BaseAlertRuleDataContract>> _SubtypeFactories =
				new Dictionary<String, Func<IDictionary<String, Object>, BaseAlertRuleDataContract>>();

		/// <summary>
		/// Runs once before the type is first used, so both built-in subtypes are in the table
		/// before any ConvertFromJson call. A later RegisterSubtype with either URN replaces the
		/// entry.
		/// </summary>
		static BaseAlertRuleDataContract()
		{
			// These lambdas defer to the subtype's own ConvertFromJson, which checks that
			// subtype's table and otherwise constructs the subtype itself.
			_SubtypeFactories["urn:pelmedex.com:alerts:alertRule"] = json => AlertRuleDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:alerts:alertRuleRequest"] = json => AlertRuleRequestDataContract.ConvertFromJson(json);
		}
		
		protected BaseAlertRuleDataContract()
		{
		}

		protected BaseAlertRuleDataContract(IDictionary<string,Object> json) : base(json)
		{
			// alertActions, alertSeverity and isEditable pass JsonBuilderOptions.None, while
			// alertRuleId passes Optional. AddMembers uses the same option for each name, keeping
			// reading and writing aligned.
			json.SetValue(
				_AlertActionsPropertyName,
				new Action<List<AlertActionDataContract>>(v => this.AlertActions = v),
				o0 => JsonConverters.ToList<AlertActionDataContract>(o0, 
					o1 => JsonConverters.ToObject<AlertActionDataContract>(o1, AlertActionDataContract.ConvertFromJson)),
				JsonBuilderOptions.None, "BaseAlertRuleDataContract");

			json.SetValue(
				_AlertRuleIdPropertyName,
				new Action<String>(v => this.AlertRuleId = v),
				JsonConverters.ToString,
				JsonBuilderOptions.Optional, "BaseAlertRuleDataContract");

			json.SetValue(
				_AlertSeverityPropertyName,
				new Action<AlertSeverityDataContract>(v => this.AlertSeverity = v),
				JsonSerializedEnumConverters.ToAlertSeverityDataContract,
				JsonBuilderOptions.None, "BaseAlertRuleDataContract");

			json.SetValue(
				_IsEditablePropertyName,
				new Action<Boolean>(v => this.IsEditable = v),
				JsonConverters.ToBoolean,
				JsonBuilderOptions.None, "BaseAlertRuleDataContract");

		}

		public List<AlertActionDataContract> AlertActions
		{
			get
			{
				return _AlertActions;
			}

			set
			{
				_AlertActions = value;
				_AlertActionsHasValue = true;
			}
		}

		public Boolean AlertActionsHasValue
		{
			get
			{
				return _AlertActionsHasValue;
			}
		}

		public String AlertRuleId
		{
			get
			{
				return _AlertRuleId;
			}

			set
			{
				_AlertRuleId = value;
				_AlertRuleIdHasValue = true;
			}
		}

		public Boolean AlertRuleIdHasValue
		{
			get
			{
				return _AlertRuleIdHasValue;
			}
		}

		public AlertSeverityDataContract AlertSeverity
		{
			get
			{
				return _AlertSeverity;
			}

			set
			{
				_AlertSeverity = value;
				_AlertSeverityHasValue = true;
			}
		}

		public Boolean AlertSeverityHasValue
		{
			get
			{
				return _AlertSeverityHasValue;
			}
		}

		public Boolean IsEditable
		{
			get
			{
				return _IsEditable;
			}

			set
			{
				_IsEditable = value;
				_IsEditableHasValue = true;
			}
		}

		public Boolean IsEditableHasValue
		{
			get
			{
				return _IsEditableHasValue;
			}
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			
			builder.AddMember(
				_AlertActionsPropertyName, 
				_AlertActions, 
				_AlertActionsHasValue, 
				JsonBuilderOptions.None, 
				list0 => JsonBuilder.SerializeList(
					list0, 
					JsonBuilder.SerializeDataContract));

			builder.AddMember(
				_AlertRuleIdPropertyName, 
				_AlertRuleId, 
				_AlertRuleIdHasValue, 
				JsonBuilderOptions.Optional, 
				JsonBuilder.SerializeString);

			builder.AddMember(
				_AlertSeverityPropertyName, 
				_AlertSeverity, 
				_AlertSeverityHasValue, 
				JsonBuilderOptions.None, 
				JsonSerializedEnumConverters.Serialize);

			builder.AddMember(
				_IsEditablePropertyName, 
				_IsEditable, 
				_IsEditableHasValue, 
				JsonBuilderOptions.None, 
				JsonBuilder.SerializeBoolean);

		}
		
		public new static BaseAlertRuleDataContract CreateFromJson(String json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Example: a dictionary whose type name is the alertRule URN hits the static-constructor
		/// entry and comes back as an AlertRuleDataContract typed as the base. A dictionary with no
		/// type name skips the lookup and becomes a plain BaseAlertRuleDataContract.
		/// </summary>
		public new static BaseAlertRuleDataContract ConvertFromJson(IDictionary<String, Object> json)
		{
			String typeName = json.GetTypeNameOrNull();
			
			if (typeName != null)
			{
				Func<IDictionary<String, Object>, BaseAlertRuleDataContract> factory;
				
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			
			return new BaseAlertRuleDataContract(json);
		}		
		
		public new static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, BaseAlertRuleDataContract> factory)
		{	
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Convert.ToString on the list yields the List type name rather than its items. An
		/// AlertRuleId assigned null formats as an empty string, which is distinct from &lt;not
		/// set&gt;.
		/// </summary>
		public override String ToString()
		{
			return string.Format(
				"[BaseAlertRuleDataContract: AlertActions='{0}', AlertRuleId='{1}', AlertSeverity='{2}', IsEditable='{3}']", 
				_AlertActionsHasValue ? Convert.ToString(_AlertActions) : "<not set>", 
				_AlertRuleIdHasValue ? Convert.ToString(_AlertRuleId) : "<not set>", 
				_AlertSeverityHasValue ? Convert.ToString(_AlertSeverity) : "<not set>", 
				_IsEditableHasValue ? Convert.ToString(_IsEditable) : "<not set>");
		}
	}
}

#pragma warning restore 1591
