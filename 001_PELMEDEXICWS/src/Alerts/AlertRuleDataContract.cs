/*
 * Describes an alert rule as an id, a severity, a condition and a list of actions, and converts it
 * to and from JSON dictionaries. Each member pairs a backing field with a HasValue flag that only
 * the property setter raises. That flag is how reading, writing and ToString tell an unset member
 * from one set to null or to a default. The JSON constructor reads the four members, AddMembers
 * writes them back after the base members, and ConvertFromJson sends a typed dictionary to a
 * registered subtype factory before falling back to this class.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
    public class AlertRuleDataContract : DataContractBase
    {
        #region Public Constructors

        public AlertRuleDataContract()
        {
        }

        /// <summary>
        /// Each member has its own converter: a plain string for the id,
        /// JsonSerializedEnumConverters for severity, a nested contract for the condition and a
        /// list of nested contracts for the actions. The context name passed last is the same for
        /// all four.
        /// </summary>
        protected AlertRuleDataContract(IDictionary<string, object> json) : base(json)
        {
            json.SetValue(_AlertRuleIdPropertyName, x => { AlertRuleId = x; }, JsonConverters.ToString, JsonBuilderOptions.None, "AlertRuleDataContract");
            json.SetValue(_AlertSeverityPropertyName, x => { AlertSeverity = x; }, JsonSerializedEnumConverters.ToAlertSeverityDataContract, JsonBuilderOptions.None, "AlertRuleDataContract");
            json.SetValue(_AlertConditionPropertyName, x => { AlertCondition = x; }, x => JsonConverters.ToObject(x, AlertConditionDataContract.ConvertFromJson), JsonBuilderOptions.None, "AlertRuleDataContract");
            json.SetValue(_AlertActionsPropertyName, x => { AlertActions = x; }, x => JsonConverters.ToList(x, y => JsonConverters.ToObject(y, AlertActionDataContract.ConvertFromJson)), JsonBuilderOptions.None, "AlertRuleDataContract");
        }

        #endregion

        #region Public Instance Properties

        public string AlertRuleId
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

        public bool AlertRuleIdHasValue
        {
            get
            {
                return _AlertRuleIdHasValue;
            }
        }

        /// <summary>
        /// Because the flag is kept separately, a severity equal to its type's default value counts
        /// as set only after an explicit assignment.
        /// </summary>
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

        public bool AlertSeverityHasValue
        {
            get
            {
                return _AlertSeverityHasValue;
            }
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

        public bool AlertConditionHasValue
        {
            get
            {
                return _AlertConditionHasValue;
            }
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

        public bool AlertActionsHasValue
        {
            get
            {
                return _AlertActionsHasValue;
            }
        }

        #endregion

        #region Protected Instance Methods

        /// <summary>
        /// Members go to the builder in the order id, severity, condition, actions, after the base
        /// members. Severity is written with JsonSerializedEnumConverters.Serialize rather than a
        /// JsonBuilder serializer, matching the converter the JSON constructor reads it with.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            builder.AddMember(_AlertRuleIdPropertyName, _AlertRuleId, _AlertRuleIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_AlertSeverityPropertyName, _AlertSeverity, _AlertSeverityHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_AlertConditionPropertyName, _AlertCondition, _AlertConditionHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
            builder.AddMember(_AlertActionsPropertyName, _AlertActions, _AlertActionsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        #endregion

        #region Public Static Methods

        /// <summary>
        /// Parses the text into a dictionary and applies the same subtype dispatch as
        /// ConvertFromJson.
        /// </summary>
        public static AlertRuleDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// A null type name skips the factory lookup entirely. A name that is present but
        /// unregistered also falls through to the protected constructor, so only the members this
        /// class and its base read are taken from the dictionary.
        /// </summary>
        public static AlertRuleDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null)
            {
                Func<IDictionary<string, object>, AlertRuleDataContract> factory;

                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory(json);
                }
            }

            return new AlertRuleDataContract(json);
        }

        /// <summary>
        /// The static dictionary is shared by every caller in the process, and registering the same
        /// name again replaces its factory. Unlike the message contract, nothing is passed on to a
        /// base registry.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AlertRuleDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        #endregion

        #region Public Instance Methods

        /// <summary>
        /// Each member is shown only if its flag is set. For example, a rule with only AlertRuleId
        /// set to "r1" prints AlertRuleId='r1' and &lt;not set&gt; for the other three.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[AlertRuleDataContract: AlertRuleId='{0}', AlertSeverity='{1}', AlertCondition='{2}', AlertActions='{3}']", _AlertRuleIdHasValue ? Convert.ToString(_AlertRuleId) : "<not set>", _AlertSeverityHasValue ? Convert.ToString(_AlertSeverity) : "<not set>", _AlertConditionHasValue ? Convert.ToString(_AlertCondition) : "<not set>", _AlertActionsHasValue ? Convert.ToString(_AlertActions) : "<not set>");
        }

        #endregion

        private const string _AlertRuleIdPropertyName = "alertRuleId";
        private const string _AlertSeverityPropertyName = "alertSeverity";
        private const string _AlertConditionPropertyName = "alertCondition";
        private const string _AlertActionsPropertyName = "alertActions";
        private string _AlertRuleId;
        private bool _AlertRuleIdHasValue;
        private AlertSeverityDataContract _AlertSeverity;
        private bool _AlertSeverityHasValue;
        private AlertConditionDataContract _AlertCondition;
        private bool _AlertConditionHasValue;
        private List<AlertActionDataContract> _AlertActions;
        private bool _AlertActionsHasValue;
        private static readonly Dictionary<string, Func<IDictionary<string, object>, AlertRuleDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AlertRuleDataContract>>();
    }
}
