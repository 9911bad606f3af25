/*
 * Holds the optional validation limits for a time value: a minimum and maximum kept as strings,
 * minimum and maximum item counts, a list of allowed values and a not-set permission. It moves
 * them between a parsed JSON dictionary and a JsonBuilder. Reading goes from CreateFromJson to
 * ConvertFromJson, which either hands the dictionary to a factory registered under its type name
 * or runs the protected constructor. That constructor's base call comes before this class reads
 * its own six keys. Writing goes through AddMembers, which adds the base members first and then
 * each of the six with its HasValue flag; every setter raises its flag, so a member assigned null
 * still counts as set.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Ipa
{
    public class TimeDataValidationRulesDataContract : BaseDataValidationRulesDataContract, IMpgMinValMaxVal, ISpgMinVal, ISpgMaxVal, IMpgMinItemsMaxItems, ISpgMinItems, ISpgMaxItems, IMpgLimitToListAllowNotSet, ISpgLimitToList, ISpgAllowNotSet
    {
        /// <summary>
        /// These six keys are used both by the JSON constructor and by AddMembers, so changing one
        /// changes reading and writing together.
        /// </summary>
        private const string _MinValPropertyName = "minVal";
        private const string _MaxValPropertyName = "maxVal";
        private const string _MinItemsPropertyName = "minItems";
        private const string _MaxItemsPropertyName = "maxItems";
        private const string _LimitToListPropertyName = "limitToList";
        private const string _AllowNotSetPropertyName = "allowNotSet";

        /// <summary>
        /// Used for instances built in code; the JSON constructor does not assign __TypeValue in
        /// this class and leaves that to the base call.
        /// </summary>
        public TimeDataValidationRulesDataContract()
        {
            __TypeValue = "urn:pelmedex.com:ipa:timeDataValidationRules";
        }

        /// <summary>
        /// Each SetValue call gets a key, a setter lambda and a converter. Going through the
        /// property setter rather than the field is what raises the matching HasValue flag. Counts
        /// convert to int?, AllowNotSet to bool?, and limitToList is converted element by element
        /// with ToString.
        /// </summary>
        protected TimeDataValidationRulesDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_MinValPropertyName, v => MinVal = v, JsonConverters.ToString, JsonBuilderOptions.DontSerialize, "TimeDataValidationRulesDataContract");
            json.SetValue(_MaxValPropertyName, v => MaxVal = v, JsonConverters.ToString, JsonBuilderOptions.DontSerialize, "TimeDataValidationRulesDataContract");
            json.SetValue(_MinItemsPropertyName, v => MinItems = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.DontSerialize, "TimeDataValidationRulesDataContract");
            json.SetValue(_MaxItemsPropertyName, v => MaxItems = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.DontSerialize, "TimeDataValidationRulesDataContract");
            json.SetValue(_LimitToListPropertyName, v => LimitToList = v, o0 => JsonConverters.ToList(o0, JsonConverters.ToString), JsonBuilderOptions.DontSerialize, "TimeDataValidationRulesDataContract");
            json.SetValue(_AllowNotSetPropertyName, v => AllowNotSet = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.DontSerialize, "TimeDataValidationRulesDataContract");
        }

        private string _MinVal;
        private bool _MinValHasValue;
        /// <summary>
        /// The setter marks the value as assigned even when it is null, so MinValHasValue tells
        /// "assigned null" apart from "never assigned". Nothing in this class lowers the flag once
        /// it is raised.
        /// </summary>
        public string MinVal
        {
            get { return _MinVal; }
            set { _MinVal = value; _MinValHasValue = true; }
        }
        public bool MinValHasValue
        {
            get { return _MinValHasValue; }
        }

        private string _MaxVal;
        private bool _MaxValHasValue;
        public string MaxVal
        {
            get { return _MaxVal; }
            set { _MaxVal = value; _MaxValHasValue = true; }
        }
        public bool MaxValHasValue
        {
            get { return _MaxValHasValue; }
        }

        /// <summary>
        /// No code here relates MinItems to MaxItems, so a pair such as 5 and 2 is stored and
        /// written as given.
        /// </summary>
        private int? _MinItems;
        private bool _MinItemsHasValue;
        public int? MinItems
        {
            get { return _MinItems; }
            set { _MinItems = value; _MinItemsHasValue = true; }
        }

        public bool MinItemsHasValue
        {
            get { return _MinItemsHasValue; }
        }

        private int? _MaxItems;
        private bool _MaxItemsHasValue;
        public int? MaxItems
        {
            get { return _MaxItems; }
            set { _MaxItems = value; _MaxItemsHasValue = true; }
        }
        public bool MaxItemsHasValue
        {
            get { return _MaxItemsHasValue; }
        }

        /// <summary>
        /// The setter keeps the caller's list by reference, so later changes to that list show up
        /// here and in what AddMembers writes.
        /// </summary>
        private global::System.Collections.Generic.List<string> _LimitToList;
        private bool _LimitToListHasValue;
        public global::System.Collections.Generic.List<string> LimitToList
        {
            get { return _LimitToList; }
            set { _LimitToList = value; _LimitToListHasValue = true; }
        }

        public bool LimitToListHasValue
        {
            get { return _LimitToListHasValue; }
        }

        private bool? _AllowNotSet;
        private bool _AllowNotSetHasValue;
        public bool? AllowNotSet
        {
            get { return _AllowNotSet; }
            set { _AllowNotSet = value; _AllowNotSetHasValue = true; }
        }

        public bool AllowNotSetHasValue
        {
            get { return _AllowNotSetHasValue; }
        }

        /// <summary>
        /// The base call comes first, so inherited members are added before these six. Each member
        /// passes its field, its flag and a serializer that matches its type, and the list is
        /// serialized item by item as strings.
        /// </summary>
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);

            builder.AddMember(_MinValPropertyName, _MinVal, _MinValHasValue, JsonBuilderOptions.DontSerialize, JsonBuilder.SerializeString);
            builder.AddMember(_MaxValPropertyName, _MaxVal, _MaxValHasValue, JsonBuilderOptions.DontSerialize, JsonBuilder.SerializeString);
            builder.AddMember(_MinItemsPropertyName, _MinItems, _MinItemsHasValue, JsonBuilderOptions.DontSerialize, JsonBuilder.SerializeInt);
            builder.AddMember(_MaxItemsPropertyName, _MaxItems, _MaxItemsHasValue, JsonBuilderOptions.DontSerialize, JsonBuilder.SerializeInt);
            builder.AddMember(_LimitToListPropertyName, _LimitToList, _LimitToListHasValue, JsonBuilderOptions.DontSerialize, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
            builder.AddMember(_AllowNotSetPropertyName, _AllowNotSet, _AllowNotSetHasValue, JsonBuilderOptions.DontSerialize, JsonBuilder.SerializeBoolean);
        }

        public static TimeDataValidationRulesDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Chooses the concrete type from the dictionary's type name. A name registered through
        /// RegisterSubtype returns that factory's result. A null name, or one with no entry, falls
        /// back to this class's own constructor.
        /// </summary>
        public static TimeDataValidationRulesDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null)
            {
                global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, TimeDataValidationRulesDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory(json);
                }
            }
            return new TimeDataValidationRulesDataContract(json);
        }

        /// <summary>
        /// This registry belongs to this class alone, is shared by every caller and is filled only
        /// by RegisterSubtype. It starts empty, so until something registers, ConvertFromJson
        /// always builds this class.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, TimeDataValidationRulesDataContract>> _SubtypeFactories =
            new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, TimeDataValidationRulesDataContract>>();

        /// <summary>
        /// Registering the same name again replaces the earlier factory through the indexer. The
        /// factory is also passed to the base class's registry, which compiles because Func is
        /// covariant in its result type.
        /// </summary>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, TimeDataValidationRulesDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;

            BaseDataValidationRulesDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// A member that was set to null prints as empty, because Convert.ToString of a null object
        /// returns an empty string; an unassigned member prints &lt;not set&gt;. LimitToList prints
        /// the list's type name, not its items.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[TimeDataValidationRulesDataContract: MinVal='{0}', MaxVal='{1}', MinItems='{2}', MaxItems='{3}', LimitToList='{4}', AllowNotSet='{5}']",
                _MinValHasValue ? global::System.Convert.ToString(_MinVal) : "<not set>",
                _MaxValHasValue ? global::System.Convert.ToString(_MaxVal) : "<not set>",
                _MinItemsHasValue ? global::System.Convert.ToString((object)_MinItems) : "<not set>",
                _MaxItemsHasValue ? global::System.Convert.ToString((object)_MaxItems) : "<not set>",
                _LimitToListHasValue ? global::System.Convert.ToString((object)_LimitToList) : "<not set>",
                _AllowNotSetHasValue ? global::System.Convert.ToString((object)_AllowNotSet) : "<not set>");
        }
    }
}
