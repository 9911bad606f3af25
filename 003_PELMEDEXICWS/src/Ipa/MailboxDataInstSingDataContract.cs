/*
 * Defines five JSON data contracts for mailbox-typed data: a single data instance, its validation
 * rules, a property definition, a collection property value and a single property value. Every
 * class follows the same pattern: the public constructor stamps a type URN into __TypeValue, the
 * protected constructor fills properties from a parsed JSON dictionary, and AddMembers writes them
 * back after the base class's members. Each property pairs a backing field with a HasValue flag
 * that only its setter raises, so "never set" and "set to null" stay distinct through parsing,
 * serializing and ToString. ConvertFromJson chooses a registered subtype factory by the JSON type
 * name and falls back to the class itself. Nested values are built through the nested class's own
 * ConvertFromJson, so a rules object inside a property definition honours subtypes registered on
 * the rules class.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Holds one mailbox value under the JSON member "val", next to whatever
    /// BaseDataInstSingDataContract carries.
    /// </summary>
    public class MailboxDataInstSingDataContract : BaseDataInstSingDataContract, ISpgValForMailboxSing
    {
        /// <summary>
        /// Used when building an instance in code; only this constructor assigns __TypeValue here,
        /// while JSON-built instances get theirs from the base constructor's reading of the
        /// dictionary.
        /// </summary>
        public MailboxDataInstSingDataContract()
        {
            __TypeValue = "urn:pelmedex.com:ipa:mailboxDataInstSing";
        }

        /// <summary>
        /// Protected so callers go through ConvertFromJson, which can swap in a registered subtype;
        /// the base constructor runs first, so base members are already populated when "val" is
        /// read.
        /// </summary>
        protected MailboxDataInstSingDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The setter lambda routes the parsed value through Val, which also raises
            // _ValHasValue; the converter hands the nested object to
            // MailboxValueDataContract.ConvertFromJson so that class's own subtype registry
            // decides the concrete type.
            json.SetValue(_ValPropertyName, v => Val = v, o => JsonConverters.ToObject(o, MailboxValueDataContract.ConvertFromJson), JsonBuilderOptions.Strict, "MailboxDataInstSingDataContract");
        }

        private MailboxValueDataContract _Val;
        /// <summary>
        /// False until the Val setter runs once; nothing in this class resets it.
        /// </summary>
        private bool _ValHasValue;
        private const string _ValPropertyName = "val";
        public MailboxValueDataContract Val
        {
            get
            {
                return _Val;
            }
            set
            {
                _Val = value;
                // The flag is raised even for null, so Val = null makes ToString print Val=''
                // (Convert.ToString of null is empty) rather than Val='<not set>'.
                _ValHasValue = true;
            }
        }
        public bool ValHasValue
        {
            get
            {
                return _ValHasValue;
            }
        }

        /// <summary>
        /// Extends the base class's member list; subclasses overriding this must call up the chain
        /// in the same way or the base members drop out of the JSON.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members go to the builder before "val", so they come first in the output.
            base.AddMembers(builder);

            // Both the field and its flag are handed over, letting the builder tell an unset
            // member from one set to null; the nested value is written with SerializeDataContract.
            builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.Strict, JsonBuilder.SerializeDataContract);
        }

        public static MailboxDataInstSingDataContract CreateFromJson(string json)
        {
            // If the top-level JSON value is not an object, ParseObject throws ArgumentException
            // before any type lookup runs.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Dispatch example: a dictionary whose type name was passed to RegisterSubtype goes to
        /// that factory; a null type name or one nobody registered yields a plain
        /// MailboxDataInstSingDataContract with no error.
        /// </summary>
        public static MailboxDataInstSingDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, MailboxDataInstSingDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new MailboxDataInstSingDataContract(json);
        }

        /// <summary>
        /// Static per class, so registrations are shared by every caller in the process and must
        /// happen before the JSON they should affect is converted.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, MailboxDataInstSingDataContract>> _SubtypeFactories
            = new Dictionary<string, Func<IDictionary<string, object>, MailboxDataInstSingDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, MailboxDataInstSingDataContract> factory)
        {
            // The indexer overwrites, so registering the same name twice keeps only the later
            // factory and throws nothing.
            _SubtypeFactories[typeName] = factory;
            // Registers the same name and factory on the base class's registry too, so a
            // conversion that starts at the base type can also arrive at this subtype.
            BaseDataInstSingDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // Shows "<not set>" only while the flag is false; a set value is formatted with
            // Convert.ToString.
            return string.Format("[MailboxDataInstSingDataContract: Val='{0}']", _ValHasValue ? Convert.ToString(_Val) : "<not set>");
        }
    }

    /// <summary>
    /// Carries item-count bounds, a list of allowed mailbox values and an allow-not-set switch; the
    /// class stores them as given and checks none of them against each other.
    /// </summary>
    public class MailboxDataValidationRulesDataContract : BaseDataValidationRulesDataContract, IMpgMinItemsMaxItems, ISpgMinItems, ISpgMaxItems, ISpgLimitToListForMailbox, ISpgAllowNotSet
    {
        public MailboxDataValidationRulesDataContract()
        {
            __TypeValue = "urn:pelmedex.com:ipa:mailboxDataValidationRules";
        }

        /// <summary>
        /// Reads four optional members after the base constructor; each goes through its property
        /// setter so its HasValue flag follows whatever SetValue stores.
        /// </summary>
        protected MailboxDataValidationRulesDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_MinItemsPropertyName, v => MinItems = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.Strict, "MailboxDataValidationRulesDataContract");
            json.SetValue(_MaxItemsPropertyName, v => MaxItems = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.Strict, "MailboxDataValidationRulesDataContract");
            // Two levels of conversion: ToList walks the JSON array and the inner ToObject turns
            // each element into a MailboxValueDataContract through that class's subtype lookup.
            json.SetValue(_LimitToListPropertyName, v => LimitToList = v, o => JsonConverters.ToList(o, o_ => JsonConverters.ToObject(o_, MailboxValueDataContract.ConvertFromJson)), JsonBuilderOptions.Strict, "MailboxDataValidationRulesDataContract");
            json.SetValue(_AllowNotSetPropertyName, v => AllowNotSet = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Strict, "MailboxDataValidationRulesDataContract");
        }

        private const string _MinItemsPropertyName = "minItems";
        private int? _MinItems;
        private bool _MinItemsHasValue;
        public int? MinItems
        {
            get
            {
                return _MinItems;
            }
            set
            {
                _MinItems = value;
                // Nullable plus a flag gives three states: never set, set to null, and set to a
                // number.
                _MinItemsHasValue = true;
            }
        }
        public bool MinItemsHasValue
        {
            get
            {
                return _MinItemsHasValue;
            }
        }

        private const string _MaxItemsPropertyName = "maxItems";
        private int? _MaxItems;
        private bool _MaxItemsHasValue;
        public int? MaxItems
        {
            get
            {
                return _MaxItems;
            }
            set
            {
                _MaxItems = value;
                _MaxItemsHasValue = true;
            }
        }
        public bool MaxItemsHasValue
        {
            get
            {
                return _MaxItemsHasValue;
            }
        }

        private List<MailboxValueDataContract> _LimitToList;
        private bool _LimitToListHasValue;
        private const string _LimitToListPropertyName = "limitToList";
        public List<MailboxValueDataContract> LimitToList
        {
            get
            {
                return _LimitToList;
            }
            set
            {
                _LimitToList = value;
                // The list reference is stored as is, so later changes to the caller's list show
                // up here and in the serialized output.
                _LimitToListHasValue = true;
            }
        }
        public bool LimitToListHasValue
        {
            get
            {
                return _LimitToListHasValue;
            }
        }

        private bool? _AllowNotSet;
        private bool _AllowNotSetHasValue;
        private const string _AllowNotSetPropertyName = "allowNotSet";
        public bool? AllowNotSet
        {
            get
            {
                return _AllowNotSet;
            }
            set
            {
                _AllowNotSet = value;
                // As with the other properties, AllowNotSet = null still marks the member as set.
                _AllowNotSetHasValue = true;
            }
        }
        public bool AllowNotSetHasValue
        {
            get
            {
                return _AllowNotSetHasValue;
            }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            // Members are written in the fixed order minItems, maxItems, limitToList, allowNotSet,
            // after the base members.
            builder.AddMember(_MinItemsPropertyName, _MinItems, _MinItemsHasValue, JsonBuilderOptions.Strict, JsonBuilder.SerializeInt);
            builder.AddMember(_MaxItemsPropertyName, _MaxItems, _MaxItemsHasValue, JsonBuilderOptions.Strict, JsonBuilder.SerializeInt);
            // The list is serialized element by element, each element through
            // SerializeDataContract.
            builder.AddMember(_LimitToListPropertyName, _LimitToList, _LimitToListHasValue, JsonBuilderOptions.Strict, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_AllowNotSetPropertyName, _AllowNotSet, _AllowNotSetHasValue, JsonBuilderOptions.Strict, JsonBuilder.SerializeBoolean);
        }

        public static MailboxDataValidationRulesDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static MailboxDataValidationRulesDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, MailboxDataValidationRulesDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new MailboxDataValidationRulesDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, MailboxDataValidationRulesDataContract>> _SubtypeFactories
            = new Dictionary<string, Func<IDictionary<string, object>, MailboxDataValidationRulesDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, MailboxDataValidationRulesDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            BaseDataValidationRulesDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // Convert.ToString on LimitToList calls List.ToString, which gives the list's type
            // name and not its elements.
            return string.Format("[MailboxDataValidationRulesDataContract: MinItems='{0}', MaxItems='{1}', LimitToList='{2}', AllowNotSet='{3}']", _MinItemsHasValue ? Convert.ToString(_MinItems) : "<not set>", _MaxItemsHasValue ? Convert.ToString(_MaxItems) : "<not set>", _LimitToListHasValue ? Convert.ToString(_LimitToList) : "<not set>", _AllowNotSetHasValue ? Convert.ToString(_AllowNotSet) : "<not set>");
        }
    }

    /// <summary>
    /// Property definition for mailbox values, adding initial values and a nested rules object to
    /// BasePropDefBasicSimpleDataContract.
    /// </summary>
    public class MailboxPropDefDataContract : BasePropDefBasicSimpleDataContract, ISpgInitialValuesForMailbox
    {
        public MailboxPropDefDataContract()
        {
            __TypeValue = "urn:pelmedex.com:ipa:mailboxPropDef";
        }

        protected MailboxPropDefDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_InitialValuesPropertyName, v => InitialValues = v, o => JsonConverters.ToList(o, o_ => JsonConverters.ToObject(o_, MailboxValueDataContract.ConvertFromJson)), JsonBuilderOptions.Strict, "MailboxPropDefDataContract");
            // Rules are built through MailboxDataValidationRulesDataContract.ConvertFromJson, so a
            // rules subtype registered there is produced here without any change to this class.
            json.SetValue(_RulesPropertyName, v => Rules = v, o => JsonConverters.ToObject(o, MailboxDataValidationRulesDataContract.ConvertFromJson), JsonBuilderOptions.Strict, "MailboxPropDefDataContract");
        }

        private const string _InitialValuesPropertyName = "initialValues";
        private List<MailboxValueDataContract> _InitialValues;
        private bool _InitialValuesHasValue;
        public List<MailboxValueDataContract> InitialValues
        {
            get
            {
                return _InitialValues;
            }
            set
            {
                _InitialValues = value;
                // Setting InitialValues to an empty list still counts as set, unlike never
                // assigning it.
                _InitialValuesHasValue = true;
            }
        }
        public bool InitialValuesHasValue
        {
            get
            {
                return _InitialValuesHasValue;
            }
        }

        private const string _RulesPropertyName = "rules";
        private MailboxDataValidationRulesDataContract _Rules;
        private bool _RulesHasValue;
        public MailboxDataValidationRulesDataContract Rules
        {
            get
            {
                return _Rules;
            }
            set
            {
                _Rules = value;
                // The Rules flag is separate from the rules object's own member flags: Rules can
                // be set while every member inside it is still unset.
                _RulesHasValue = true;
            }
        }
        public bool RulesHasValue
        {
            get
            {
                return _RulesHasValue;
            }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            builder.AddMember(_InitialValuesPropertyName, _InitialValues, _InitialValuesHasValue, JsonBuilderOptions.Strict, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            // Initial values are written before rules, both after the base members.
            builder.AddMember(_RulesPropertyName, _Rules, _RulesHasValue, JsonBuilderOptions.Strict, JsonBuilder.SerializeDataContract);
        }

        public static MailboxPropDefDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static MailboxPropDefDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, MailboxPropDefDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new MailboxPropDefDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, MailboxPropDefDataContract>> _SubtypeFactories
            = new Dictionary<string, Func<IDictionary<string, object>, MailboxPropDefDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, MailboxPropDefDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            BasePropDefBasicSimpleDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            return string.Format("[MailboxPropDefDataContract: InitialValues='{0}', Rules='{1}']", _InitialValuesHasValue ? Convert.ToString(_InitialValues) : "<not set>", _RulesHasValue ? Convert.ToString(_Rules) : "<not set>");
        }
    }

    /// <summary>
    /// Collection-valued property whose "items" are MailboxDataInstCollItemDataContract objects
    /// rather than bare mailbox values.
    /// </summary>
    public class MailboxPropValCollDataContract : BasePropValCollDataContract, ISpgItemsForMailboxColl
    {
        public MailboxPropValCollDataContract()
        {
            __TypeValue = "urn:pelmedex.com:ipa:mailboxPropValColl";
        }

        protected MailboxPropValCollDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Each array element is converted by
            // MailboxDataInstCollItemDataContract.ConvertFromJson, so item subtypes come from that
            // class's registry, not this one's.
            json.SetValue(_ItemsPropertyName, v => Items = v, o => JsonConverters.ToList(o, o_ => JsonConverters.ToObject(o_, MailboxDataInstCollItemDataContract.ConvertFromJson)), JsonBuilderOptions.Strict, "MailboxPropValCollDataContract");
        }

        private const string _ItemsPropertyName = "items";
        private List<MailboxDataInstCollItemDataContract> _Items;
        private bool _ItemsHasValue;
        public List<MailboxDataInstCollItemDataContract> Items
        {
            get
            {
                return _Items;
            }
            set
            {
                _Items = value;
                _ItemsHasValue = true;
            }
        }
        public bool ItemsHasValue
        {
            get
            {
                return _ItemsHasValue;
            }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            // Items are serialized one at a time with SerializeDataContract, in list order.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.Strict, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        public static MailboxPropValCollDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static MailboxPropValCollDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, MailboxPropValCollDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new MailboxPropValCollDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, MailboxPropValCollDataContract>> _SubtypeFactories
            = new Dictionary<string, Func<IDictionary<string, object>, MailboxPropValCollDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, MailboxPropValCollDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // The base registration shares the same factory, so the base class's lookup and this
            // class's lookup return the same subtype for a given name.
            BasePropValCollDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            return string.Format("[MailboxPropValCollDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
    }

    /// <summary>
    /// Single-valued property counterpart of MailboxDataInstSingDataContract: same "val" member and
    /// interface, but built on BasePropValSingDataContract.
    /// </summary>
    public class MailboxPropValSingDataContract : BasePropValSingDataContract, ISpgValForMailboxSing
    {
        public MailboxPropValSingDataContract()
        {
            __TypeValue = "urn:pelmedex.com:ipa:mailboxPropValSing";
        }

        protected MailboxPropValSingDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Same parsing as the instance class: the nested value's concrete type is chosen by
            // MailboxValueDataContract.ConvertFromJson.
            json.SetValue(_ValPropertyName, v => Val = v, o => JsonConverters.ToObject(o, MailboxValueDataContract.ConvertFromJson), JsonBuilderOptions.Strict, "MailboxPropValSingDataContract");
        }

        private MailboxValueDataContract _Val;
        private bool _ValHasValue;
        private const string _ValPropertyName = "val";
        public MailboxValueDataContract Val
        {
            get
            {
                return _Val;
            }
            set
            {
                _Val = value;
                // As elsewhere, any assignment, null included, marks the member as set for
                // AddMembers and ToString.
                _ValHasValue = true;
            }
        }
        public bool ValHasValue
        {
            get
            {
                return _ValHasValue;
            }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.Strict, JsonBuilder.SerializeDataContract);
        }

        public static MailboxPropValSingDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Falls back to this class when the type name is missing or unregistered, so an unknown
        /// subtype name still parses, just without subtype-specific members.
        /// </summary>
        public static MailboxPropValSingDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, MailboxPropValSingDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new MailboxPropValSingDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, MailboxPropValSingDataContract>> _SubtypeFactories
            = new Dictionary<string, Func<IDictionary<string, object>, MailboxPropValSingDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, MailboxPropValSingDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // Keeps the base class's registry in step, so conversion starting from
            // BasePropValSingDataContract can return this subtype's registered factory result.
            BasePropValSingDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            return string.Format("[MailboxPropValSingDataContract: Val='{0}']", _ValHasValue ? Convert.ToString(_Val) : "<not set>");
        }
    }
}
