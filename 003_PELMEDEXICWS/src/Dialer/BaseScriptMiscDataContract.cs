/*
 * Represents a set of fourteen on/off script options as a JSON-backed data contract that tracks
 * whether each option was ever assigned. Each option is stored as a value field paired with a
 * HasValue flag. The property setter is the only shown path that raises the flag, and both the
 * JSON constructor and callers go through it. Parsing enters through CreateFromJson or
 * ConvertFromJson, which can hand the dictionary to a registered subtype factory instead of
 * building this class. AddMembers writes each value with its flag, and ToString reports each
 * option or "<not set>".
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
    public class BaseScriptMiscDataContract : DataContractBase
    {
        /// <summary>
        /// These keys are shared by the JSON constructor and AddMembers, so renaming one changes
        /// both the name read and the name written for that option.
        /// </summary>
        private const string _AllowBreakPropertyName = "allowBreak";
        private const string _AllowSkipPropertyName = "allowSkip";
        private const string _AllowAgentOwnedPropertyName = "allowAgentOwned";
        private const string _MilitaryTimePropertyName = "militaryTime";
        private const string _PickupCallPropertyName = "pickupCall";
        private const string _AllowSchedulePhonePropertyName = "allowSchedulePhone";
        private const string _AutoDisconnectPropertyName = "autoDisconnect";
        private const string _AllowEditingOfNumberToDialPropertyName = "allowEditingOfNumberToDial";
        private const string _AllowAgentsAdditionalCallsPropertyName = "allowAgentsAdditionalCalls";
        private const string _AllowEditingAdditionalCallNumbersPropertyName = "allowEditingAdditionalCallNumbers";
        private const string _OverrideDncBlockPropertyName = "overrideDncBlock";
        private const string _OverrideZoneBlockPropertyName = "overrideZoneBlock";
        private const string _OverrideSkillsBlockPropertyName = "overrideSkillsBlock";
        private const string _OverrideDailyLimitBlockPropertyName = "overrideDailyLimitBlock";

        /// <summary>
        /// Every option follows this pattern: the value starts false and its flag starts false. A
        /// getter returning false cannot distinguish "explicitly false" from "never assigned"; only
        /// the matching HasValue property can.
        /// </summary>
        private bool _AllowBreak = default(bool);
        private bool _AllowBreakHasValue;

        private bool _AllowSkip = default(bool);
        private bool _AllowSkipHasValue;

        private bool _AllowAgentOwned = default(bool);
        private bool _AllowAgentOwnedHasValue;

        private bool _MilitaryTime = default(bool);
        private bool _MilitaryTimeHasValue;

        private bool _PickupCall = default(bool);
        private bool _PickupCallHasValue;

        private bool _AllowSchedulePhone = default(bool);
        private bool _AllowSchedulePhoneHasValue;

        private bool _AutoDisconnect = default(bool);
        private bool _AutoDisconnectHasValue;

        private bool _AllowEditingOfNumberToDial = default(bool);
        private bool _AllowEditingOfNumberToDialHasValue;

        private bool _AllowAgentsAdditionalCalls = default(bool);
        private bool _AllowAgentsAdditionalCallsHasValue;

        private bool _AllowEditingAdditionalCallNumbers = default(bool);
        private bool _AllowEditingAdditionalCallNumbersHasValue;

        private bool _OverrideDncBlock = default(bool);
        private bool _OverrideDncBlockHasValue;

        private bool _OverrideZoneBlock = default(bool);
        private bool _OverrideZoneBlockHasValue;

        private bool _OverrideSkillsBlock = default(bool);
        private bool _OverrideSkillsBlockHasValue;

        private bool _OverrideDailyLimitBlock = default(bool);
        private bool _OverrideDailyLimitBlockHasValue;

        /// <summary>
        /// Static and shared by the whole process. It maps a type name from incoming JSON to a
        /// factory for a derived contract. It starts empty, so until RegisterSubtype is called
        /// every conversion produces this base class.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, BaseScriptMiscDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, BaseScriptMiscDataContract>>();

        /// <summary>
        /// Leaves every option unassigned, so each HasValue property reports false until its setter
        /// runs.
        /// </summary>
        public BaseScriptMiscDataContract()
        {
        }

        /// <summary>
        /// The base constructor runs before any of these lines, so base-level members are read
        /// first. Each lambda assigns through the public property rather than the field. As a
        /// result, any value delivered for a key also sets that option's HasValue flag to true.
        /// Keys the delivery never reaches keep both the value and the flag false.
        /// </summary>
        protected BaseScriptMiscDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The calls follow the same order as the AddMember calls in AddMembers. Keep the two
            // lists in step when adding or removing an option.
            json.SetValue(_AllowBreakPropertyName, v => AllowBreak = v, JsonConverters.ToBoolean, 0, "BaseScriptMiscDataContract");
            json.SetValue(_AllowSkipPropertyName, v => AllowSkip = v, JsonConverters.ToBoolean, 0, "BaseScriptMiscDataContract");
            json.SetValue(_AllowAgentOwnedPropertyName, v => AllowAgentOwned = v, JsonConverters.ToBoolean, 0, "BaseScriptMiscDataContract");
            json.SetValue(_MilitaryTimePropertyName, v => MilitaryTime = v, JsonConverters.ToBoolean, 0, "BaseScriptMiscDataContract");
            json.SetValue(_PickupCallPropertyName, v => PickupCall = v, JsonConverters.ToBoolean, 0, "BaseScriptMiscDataContract");
            json.SetValue(_AllowSchedulePhonePropertyName, v => AllowSchedulePhone = v, JsonConverters.ToBoolean, 0, "BaseScriptMiscDataContract");
            json.SetValue(_AutoDisconnectPropertyName, v => AutoDisconnect = v, JsonConverters.ToBoolean, 0, "BaseScriptMiscDataContract");
            json.SetValue(_AllowEditingOfNumberToDialPropertyName, v => AllowEditingOfNumberToDial = v, JsonConverters.ToBoolean, 0, "BaseScriptMiscDataContract");
            json.SetValue(_AllowAgentsAdditionalCallsPropertyName, v => AllowAgentsAdditionalCalls = v, JsonConverters.ToBoolean, 0, "BaseScriptMiscDataContract");
            json.SetValue(_AllowEditingAdditionalCallNumbersPropertyName, v => AllowEditingAdditionalCallNumbers = v, JsonConverters.ToBoolean, 0, "BaseScriptMiscDataContract");
            json.SetValue(_OverrideDncBlockPropertyName, v => OverrideDncBlock = v, JsonConverters.ToBoolean, 0, "BaseScriptMiscDataContract");
            json.SetValue(_OverrideZoneBlockPropertyName, v => OverrideZoneBlock = v, JsonConverters.ToBoolean, 0, "BaseScriptMiscDataContract");
            json.SetValue(_OverrideSkillsBlockPropertyName, v => OverrideSkillsBlock = v, JsonConverters.ToBoolean, 0, "BaseScriptMiscDataContract");
            json.SetValue(_OverrideDailyLimitBlockPropertyName, v => OverrideDailyLimitBlock = v, JsonConverters.ToBoolean, 0, "BaseScriptMiscDataContract");
        }

        /// <summary>
        /// The setter always raises the flag, even when it assigns false. Once set, an option stays
        /// marked as having a value, because nothing shown clears the flag.
        /// </summary>
        public bool AllowBreak { get { return _AllowBreak; } set { _AllowBreak = value; _AllowBreakHasValue = true; } }
        /// <summary>
        /// Read-only by design: the flag changes only as a side effect of assigning the option
        /// above.
        /// </summary>
        public bool AllowBreakHasValue { get { return _AllowBreakHasValue; } }
        public bool AllowSkip { get { return _AllowSkip; } set { _AllowSkip = value; _AllowSkipHasValue = true; } }
        public bool AllowSkipHasValue { get { return _AllowSkipHasValue; } }
        public bool AllowAgentOwned { get { return _AllowAgentOwned; } set { _AllowAgentOwned = value; _AllowAgentOwnedHasValue = true; } }
        public bool AllowAgentOwnedHasValue { get { return _AllowAgentOwnedHasValue; } }
        public bool MilitaryTime { get { return _MilitaryTime; } set { _MilitaryTime = value; _MilitaryTimeHasValue = true; } }
        public bool MilitaryTimeHasValue { get { return _MilitaryTimeHasValue; } }
        public bool PickupCall { get { return _PickupCall; } set { _PickupCall = value; _PickupCallHasValue = true; } }
        public bool PickupCallHasValue { get { return _PickupCallHasValue; } }
        public bool AllowSchedulePhone { get { return _AllowSchedulePhone; } set { _AllowSchedulePhone = value; _AllowSchedulePhoneHasValue = true; } }
        public bool AllowSchedulePhoneHasValue { get { return _AllowSchedulePhoneHasValue; } }
        public bool AutoDisconnect { get { return _AutoDisconnect; } set { _AutoDisconnect = value; _AutoDisconnectHasValue = true; } }
        public bool AutoDisconnectHasValue { get { return _AutoDisconnectHasValue; } }
        public bool AllowEditingOfNumberToDial { get { return _AllowEditingOfNumberToDial; } set { _AllowEditingOfNumberToDial = value; _AllowEditingOfNumberToDialHasValue = true; } }
        public bool AllowEditingOfNumberToDialHasValue { get { return _AllowEditingOfNumberToDialHasValue; } }
        public bool AllowAgentsAdditionalCalls { get { return _AllowAgentsAdditionalCalls; } set { _AllowAgentsAdditionalCalls = value; _AllowAgentsAdditionalCallsHasValue = true; } }
        public bool AllowAgentsAdditionalCallsHasValue { get { return _AllowAgentsAdditionalCallsHasValue; } }
        public bool AllowEditingAdditionalCallNumbers { get { return _AllowEditingAdditionalCallNumbers; } set { _AllowEditingAdditionalCallNumbers = value; _AllowEditingAdditionalCallNumbersHasValue = true; } }
        public bool AllowEditingAdditionalCallNumbersHasValue { get { return _AllowEditingAdditionalCallNumbersHasValue; } }
        public bool OverrideDncBlock { get { return _OverrideDncBlock; } set { _OverrideDncBlock = value; _OverrideDncBlockHasValue = true; } }
        public bool OverrideDncBlockHasValue { get { return _OverrideDncBlockHasValue; } }
        public bool OverrideZoneBlock { get { return _OverrideZoneBlock; } set { _OverrideZoneBlock = value; _OverrideZoneBlockHasValue = true; } }
        public bool OverrideZoneBlockHasValue { get { return _OverrideZoneBlockHasValue; } }
        public bool OverrideSkillsBlock { get { return _OverrideSkillsBlock; } set { _OverrideSkillsBlock = value; _OverrideSkillsBlockHasValue = true; } }
        public bool OverrideSkillsBlockHasValue { get { return _OverrideSkillsBlockHasValue; } }
        public bool OverrideDailyLimitBlock { get { return _OverrideDailyLimitBlock; } set { _OverrideDailyLimitBlock = value; _OverrideDailyLimitBlockHasValue = true; } }
        public bool OverrideDailyLimitBlockHasValue { get { return _OverrideDailyLimitBlockHasValue; } }

        /// <summary>
        /// Calls the base first so inherited members are added before these options. Each call
        /// passes the raw field together with its HasValue flag, so the builder receives both the
        /// value and whether it was ever assigned.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The option order here matches the constructor's read order. A new option needs a key
            // constant, a field pair, a property pair, a constructor line, a line here, and an
            // entry in ToString.
            builder.AddMember(_AllowBreakPropertyName, _AllowBreak, _AllowBreakHasValue, 0, JsonBuilder.SerializeBoolean);
            builder.AddMember(_AllowSkipPropertyName, _AllowSkip, _AllowSkipHasValue, 0, JsonBuilder.SerializeBoolean);
            builder.AddMember(_AllowAgentOwnedPropertyName, _AllowAgentOwned, _AllowAgentOwnedHasValue, 0, JsonBuilder.SerializeBoolean);
            builder.AddMember(_MilitaryTimePropertyName, _MilitaryTime, _MilitaryTimeHasValue, 0, JsonBuilder.SerializeBoolean);
            builder.AddMember(_PickupCallPropertyName, _PickupCall, _PickupCallHasValue, 0, JsonBuilder.SerializeBoolean);
            builder.AddMember(_AllowSchedulePhonePropertyName, _AllowSchedulePhone, _AllowSchedulePhoneHasValue, 0, JsonBuilder.SerializeBoolean);
            builder.AddMember(_AutoDisconnectPropertyName, _AutoDisconnect, _AutoDisconnectHasValue, 0, JsonBuilder.SerializeBoolean);
            builder.AddMember(_AllowEditingOfNumberToDialPropertyName, _AllowEditingOfNumberToDial, _AllowEditingOfNumberToDialHasValue, 0, JsonBuilder.SerializeBoolean);
            builder.AddMember(_AllowAgentsAdditionalCallsPropertyName, _AllowAgentsAdditionalCalls, _AllowAgentsAdditionalCallsHasValue, 0, JsonBuilder.SerializeBoolean);
            builder.AddMember(_AllowEditingAdditionalCallNumbersPropertyName, _AllowEditingAdditionalCallNumbers, _AllowEditingAdditionalCallNumbersHasValue, 0, JsonBuilder.SerializeBoolean);
            builder.AddMember(_OverrideDncBlockPropertyName, _OverrideDncBlock, _OverrideDncBlockHasValue, 0, JsonBuilder.SerializeBoolean);
            builder.AddMember(_OverrideZoneBlockPropertyName, _OverrideZoneBlock, _OverrideZoneBlockHasValue, 0, JsonBuilder.SerializeBoolean);
            builder.AddMember(_OverrideSkillsBlockPropertyName, _OverrideSkillsBlock, _OverrideSkillsBlockHasValue, 0, JsonBuilder.SerializeBoolean);
            builder.AddMember(_OverrideDailyLimitBlockPropertyName, _OverrideDailyLimitBlock, _OverrideDailyLimitBlockHasValue, 0, JsonBuilder.SerializeBoolean);
        }

        public static BaseScriptMiscDataContract CreateFromJson(string json)
        {
            // ParseObject returns the parse result as a dictionary. If the text parses to something
            // other than an object, ParseObject throws ArgumentException.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Dispatch is by the name GetTypeNameOrNull returns. When it yields null, or a name nobody
        /// registered, the protected constructor builds a plain BaseScriptMiscDataContract from the
        /// same dictionary. Lookup uses the dictionary's default comparer, so names must match
        /// exactly, including case.
        /// </summary>
        public static BaseScriptMiscDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, BaseScriptMiscDataContract> factory;
            // The null check comes first because Dictionary.TryGetValue throws
            // ArgumentNullException for a null key.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            return new BaseScriptMiscDataContract(json);
        }

        /// <summary>
        /// Assigning through the indexer replaces any factory already registered under the same
        /// name instead of throwing, so the last registration wins. A null typeName throws
        /// ArgumentNullException. Registration affects only conversions made after it runs, so
        /// derived types must register before JSON carrying their name is converted.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BaseScriptMiscDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Unassigned options print as '<not set>' rather than their default false, which makes
            // the flag visible. For example, a contract where only AllowBreak was set to false
            // prints AllowBreak='False' and AllowSkip='<not set>'. Convert.ToString on a bool
            // yields "True" or "False".
            return $"[BaseScriptMiscDataContract: AllowBreak='{(_AllowBreakHasValue ? Convert.ToString(_AllowBreak) : "<not set>")}', AllowSkip='{(_AllowSkipHasValue ? Convert.ToString(_AllowSkip) : "<not set>")}', AllowAgentOwned='{(_AllowAgentOwnedHasValue ? Convert.ToString(_AllowAgentOwned) : "<not set>")}', MilitaryTime='{(_MilitaryTimeHasValue ? Convert.ToString(_MilitaryTime) : "<not set>")}', PickupCall='{(_PickupCallHasValue ? Convert.ToString(_PickupCall) : "<not set>")}', AllowSchedulePhone='{(_AllowSchedulePhoneHasValue ? Convert.ToString(_AllowSchedulePhone) : "<not set>")}', AutoDisconnect='{(_AutoDisconnectHasValue ? Convert.ToString(_AutoDisconnect) : "<not set>")}', AllowEditingOfNumberToDial='{(_AllowEditingOfNumberToDialHasValue ? Convert.ToString(_AllowEditingOfNumberToDial) : "<not set>")}', AllowAgentsAdditionalCalls='{(_AllowAgentsAdditionalCallsHasValue ? Convert.ToString(_AllowAgentsAdditionalCalls) : "<not set>")}', AllowEditingAdditionalCallNumbers='{(_AllowEditingAdditionalCallNumbersHasValue ? Convert.ToString(_AllowEditingAdditionalCallNumbers) : "<not set>")}', OverrideDncBlock='{(_OverrideDncBlockHasValue ? Convert.ToString(_OverrideDncBlock) : "<not set>")}', OverrideZoneBlock='{(_OverrideZoneBlockHasValue ? Convert.ToString(_OverrideZoneBlock) : "<not set>")}', OverrideSkillsBlock='{(_OverrideSkillsBlockHasValue ? Convert.ToString(_OverrideSkillsBlock) : "<not set>")}', OverrideDailyLimitBlock='{(_OverrideDailyLimitBlockHasValue ? Convert.ToString(_OverrideDailyLimitBlock) : "<not set>")}']";
        }
    }
}
