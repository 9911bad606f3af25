/*
 * Maps a statistic definition and five kinds of statistic value between typed objects and parsed
 * JSON dictionaries. Each property is a backing field paired with a HasValue flag that its setter
 * raises. The JSON constructor reads each property through SetValue with a converter and an
 * option, and AddMembers writes the same properties back under the same keys, with the same
 * option, after the base members. CreateFromJson parses a string into a dictionary and passes it
 * to ConvertFromJson. ConvertFromJson looks up the dictionary's type name in a per-class static
 * factory registry filled by RegisterSubtype, and otherwise builds the class itself. The value
 * classes also forward each registration to StatisticValueDataContract's registry.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Statistics
{   
    /// <summary>
    /// Holds the descriptive data of a statistic: two bound values, a precision, units and a value
    /// type. Every property can be told apart as set or unset, independently of its value.
    /// </summary>
    public class StatisticDefinitionDataDataContract : global::PELMEDEX.WebServices.Core.DataContractBase
    {
        /// <summary>
        /// These constants are the JSON keys. The constructor uses them when reading and AddMembers
        /// uses them when writing, so renaming one changes both directions at once.
        /// </summary>
        const string _LowerBoundValuePropertyName = "lowerBoundValue";
        const string _UpperBoundValuePropertyName = "upperBoundValue";
        const string _PrecisionPropertyName = "precision";
        const string _UnitsPropertyName = "units";
        const string _ValueTypePropertyName = "valueType";
        
        /// <summary>
        /// The bounds are typed as the base StatisticValueDataContract, so either bound can hold
        /// any of the value subclasses below.
        /// </summary>
        StatisticValueDataContract _LowerBoundValue;
        /// <summary>
        /// Each HasValue field starts false and becomes true only through the matching property
        /// setter. Nothing in this class sets it back to false, so a property cannot be unset again
        /// once it has been set.
        /// </summary>
        bool _LowerBoundValueHasValue;
        
        StatisticValueDataContract _UpperBoundValue;
        bool _UpperBoundValueHasValue;
        
        /// <summary>
        /// A plain int cannot show that it is missing, so _PrecisionHasValue is the only way to
        /// tell "precision 0 was set" apart from "precision never set".
        /// </summary>
        int _Precision;
        bool _PrecisionHasValue;
        
        StatisticUnitsDataContract _Units;
        bool _UnitsHasValue;
        
        StatisticValueTypeDataContract _ValueType;
        bool _ValueTypeHasValue;
        
        /// <summary>
        /// Leaves every field at its default and every HasValue flag false, so ToString reports all
        /// five properties as "&lt;not set&gt;" until they are assigned.
        /// </summary>
        public StatisticDefinitionDataDataContract()
        {
        }
        
        /// <summary>
        /// Each SetValue call passes a setter lambda that goes through the public property. Any
        /// value delivered that way therefore also raises the matching HasValue flag. The bounds
        /// are converted recursively through StatisticValueDataContract.ConvertFromJson, so a
        /// nested value's type name can select a registered subclass. Precision, Units and
        /// ValueType use scalar or enum converters instead.
        /// </summary>
        protected StatisticDefinitionDataDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : 
                base(json)
        {
            (json).SetValue(_LowerBoundValuePropertyName, v => LowerBoundValue = v, o => PELMEDEX.WebServices.Core.JsonConverters.ToObject<StatisticValueDataContract>(o, StatisticValueDataContract.ConvertFromJson), PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNullValue, "StatisticDefinitionDataDataContract");
            (json).SetValue(_UpperBoundValuePropertyName, v => UpperBoundValue = v, o => PELMEDEX.WebServices.Core.JsonConverters.ToObject<StatisticValueDataContract>(o, StatisticValueDataContract.ConvertFromJson), PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNullValue, "StatisticDefinitionDataDataContract");
            (json).SetValue(_PrecisionPropertyName, v => Precision = v, PELMEDEX.WebServices.Core.JsonConverters.ToInt32, PELMEDEX.WebServices.Core.JsonBuilderOptions.NoOptions, "StatisticDefinitionDataDataContract");
            (json).SetValue(_UnitsPropertyName, v => Units = v, JsonSerializedEnumConverters.ToStatisticUnitsDataContract, PELMEDEX.WebServices.Core.JsonBuilderOptions.NoOptions, "StatisticDefinitionDataDataContract");
            (json).SetValue(_ValueTypePropertyName, v => ValueType = v, JsonSerializedEnumConverters.ToStatisticValueTypeDataContract, PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNullValue, "StatisticDefinitionDataDataContract");
        }
        
        /// <summary>
        /// The setter marks the property as present even for null. A later AddMembers call
        /// therefore receives hasValue true together with a null value, which is the case
        /// IncludeNullValue is passed for.
        /// </summary>
        public PELMEDEX.ICWS.Statistics.StatisticValueDataContract LowerBoundValue
        {
            get { return _LowerBoundValue; }
            set { _LowerBoundValue = value; _LowerBoundValueHasValue = true;}
        }
        
        /// <summary>
        /// Read-only: callers can ask whether the bound was supplied, but only the setter can
        /// change the answer.
        /// </summary>
        public bool LowerBoundValueHasValue
        {
            get { return _LowerBoundValueHasValue; }
        }
        
        public PELMEDEX.ICWS.Statistics.StatisticValueDataContract UpperBoundValue
        {
            get { return _UpperBoundValue; }
            set { _UpperBoundValue = value; _UpperBoundValueHasValue = true;}
        }
        
        public bool UpperBoundValueHasValue
        {
            get { return _UpperBoundValueHasValue; }
        }
        
        /// <summary>
        /// Setting Precision = 0 stores 0 and raises _PrecisionHasValue. ToString then prints
        /// Precision='0' instead of '&lt;not set&gt;'.
        /// </summary>
        public int Precision
        {
            get { return _Precision; }
            set { _Precision = value; _PrecisionHasValue = true;}
        }
        
        public bool PrecisionHasValue
        {
            get { return _PrecisionHasValue; }
        }
        
        public PELMEDEX.ICWS.Statistics.StatisticUnitsDataContract Units
        {
            get { return _Units; }
            set { _Units = value; _UnitsHasValue = true;}
        }
        
        public bool UnitsHasValue
        {
            get { return _UnitsHasValue; }
        }
        
        public PELMEDEX.ICWS.Statistics.StatisticValueTypeDataContract ValueType
        {
            get { return _ValueType; }
            set { _ValueType = value; _ValueTypeHasValue = true;}
        }
        
        public bool ValueTypeHasValue
        {
            get { return _ValueTypeHasValue; }
        }
        
        /// <summary>
        /// The base members are added first, so the builder receives them before the five members
        /// of this class. The members then follow in declaration order.
        /// </summary>
        protected override void AddMembers(global::PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Each AddMember call passes the HasValue flag next to the raw field, so the builder
            // is told whether the value was ever assigned rather than having to infer it from a
            // null or default.
            builder.AddMember(_LowerBoundValuePropertyName, _LowerBoundValue, _LowerBoundValueHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNullValue, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract);
            builder.AddMember(_UpperBoundValuePropertyName, _UpperBoundValue, _UpperBoundValueHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNullValue, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract);
            // Precision and Units use NoOptions, while the bounds and ValueType use
            // IncludeNullValue. Each property uses the same option here as in the JSON
            // constructor.
            builder.AddMember(_PrecisionPropertyName, _Precision, _PrecisionHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.NoOptions, PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt);
            builder.AddMember(_UnitsPropertyName, _Units, _UnitsHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.NoOptions, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_ValueTypePropertyName, _ValueType, _ValueTypeHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNullValue, JsonSerializedEnumConverters.Serialize);
        }
        
        /// <summary>
        /// ParseObject requires the top-level JSON to be an object. Any other parse result, null
        /// included, makes it throw ArgumentException before any dispatch on type happens.
        /// </summary>
        public static PELMEDEX.ICWS.Statistics.StatisticDefinitionDataDataContract CreateFromJson(string json)
        {
            // ParseObject's dictionary goes to ConvertFromJson rather than straight to the
            // constructor, so a JSON string whose type name is registered produces the registered
            // subclass.
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// A static field of this class, so one registry is shared by every caller. It is separate
        /// from the registries of the value classes below. It starts empty, so until
        /// RegisterSubtype runs, every conversion falls through to the base constructor.
        /// </summary>
        static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Statistics.StatisticDefinitionDataDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Statistics.StatisticDefinitionDataDataContract>>();        
        
        /// <summary>
        /// Dispatches on the dictionary's type name. For example, if "x" was registered and the
        /// dictionary carries type name "x", that factory's result is returned. A missing name or
        /// an unregistered name such as "y" yields a plain StatisticDefinitionDataDataContract
        /// built from the same dictionary.
        /// </summary>
        public static PELMEDEX.ICWS.Statistics.StatisticDefinitionDataDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Statistics.StatisticDefinitionDataDataContract> factory;
            // The null check comes first because Dictionary.TryGetValue throws
            // ArgumentNullException on a null key. Dictionaries without a type name therefore skip
            // the lookup entirely.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)){
                return factory(json);
            }
            // The fallback uses the protected JSON constructor, which reads only the members known
            // to this class and its base.
            return new PELMEDEX.ICWS.Statistics.StatisticDefinitionDataDataContract(json);
        }
        
        /// <summary>
        /// Stores the factory only in this class's own registry. Unlike the value classes, it
        /// forwards nothing, because this class derives directly from DataContractBase.
        /// </summary>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Statistics.StatisticDefinitionDataDataContract> factory)
        {
            // The indexer assignment replaces any earlier factory for the same name, so with
            // duplicate registrations the last one wins. A null typeName throws
            // ArgumentNullException from Dictionary.
            _SubtypeFactories[typeName] = factory;
        }        
        
        public override string ToString()
        {
            // Unset properties print as "<not set>". Set ones go through Convert.ToString, which
            // returns an empty string for null. A bound explicitly set to null therefore prints
            // LowerBoundValue='' while an untouched bound prints LowerBoundValue='<not set>'.
            return string.Format("[StatisticDefinitionDataDataContract: LowerBoundValue='{0}', UpperBoundValue='{1}', Precision='{2}', Units='{3}', ValueType='{4}']", _LowerBoundValueHasValue ? global::System.Convert.ToString(_LowerBoundValue) : "<not set>", _UpperBoundValueHasValue ? global::System.Convert.ToString(_UpperBoundValue) : "<not set>", _PrecisionHasValue ? global::System.Convert.ToString(_Precision) : "<not set>", _UnitsHasValue ? global::System.Convert.ToString(_Units) : "<not set>", _ValueTypeHasValue ? global::System.Convert.ToString(_ValueType) : "<not set>");
        }
    }
}

namespace PELMEDEX.ICWS.Statistics
{   
    /// <summary>
    /// A statistic value carrying a single double, marked with its own type URN.
    /// </summary>
    public class StatisticDoubleValueDataContract : StatisticValueDataContract
    {
        const string _ValuePropertyName = "value";
        
        double _Value;
        bool _ValueHasValue;
        
        public StatisticDoubleValueDataContract()
        {
            // Only the parameterless constructor assigns __TypeValue. The JSON constructor below
            // does not assign it itself.
            __TypeValue = "urn:pelmedex.com:statistics:statisticDoubleValue";
        }
        
        protected StatisticDoubleValueDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : 
                base(json)
        {
            (json).SetValue(_ValuePropertyName, v => Value = v, PELMEDEX.WebServices.Core.JsonConverters.ToDouble, PELMEDEX.WebServices.Core.JsonBuilderOptions.NoOptions, "StatisticDoubleValueDataContract");            
        }
        
        public double Value
        {
            get { return _Value; }
            // Assigning 0.0 still raises _ValueHasValue, so an explicit zero is distinguishable
            // from an absent value.
            set { _Value = value; _ValueHasValue = true;}
        }
        
        public bool ValueHasValue
        {
            get { return _ValueHasValue; }
        }
        
        protected override void AddMembers(global::PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The double is written with SerializeDouble and NoOptions, matching the NoOptions
            // used when it is read.
            builder.AddMember(_ValuePropertyName, _Value, _ValueHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.NoOptions, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDouble);            
        }
        
        public static PELMEDEX.ICWS.Statistics.StatisticDoubleValueDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// This registry belongs to StatisticDoubleValueDataContract alone. It holds only factories
        /// that return this type or its subclasses, and it is not shared with the other value
        /// classes.
        /// </summary>
        static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Statistics.StatisticDoubleValueDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Statistics.StatisticDoubleValueDataContract>>();        
        
        public static PELMEDEX.ICWS.Statistics.StatisticDoubleValueDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Statistics.StatisticDoubleValueDataContract> factory;
            // Same dispatch as the definition class. A registered name returns the factory's
            // object; otherwise a plain double value is built from the dictionary.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)){
                return factory(json);
            }
            return new PELMEDEX.ICWS.Statistics.StatisticDoubleValueDataContract(json);
        }
        
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Statistics.StatisticDoubleValueDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // The factory is also handed to StatisticValueDataContract.RegisterSubtype. Func is
            // covariant in its result, so a factory returning this subclass fits where one
            // returning the base value type is expected. One registration thus serves this class's
            // ConvertFromJson and the base value class's registry.
            PELMEDEX.ICWS.Statistics.StatisticValueDataContract.RegisterSubtype(typeName, factory);
        }        
        
        public override string ToString()
        {
            // Uses Convert.ToString on the double, which formats with the current culture. For
            // example, 1.5 may print as '1,5' under a culture that uses a decimal comma.
            return string.Format("[StatisticDoubleValueDataContract: Value='{0}']", _ValueHasValue ? global::System.Convert.ToString(_Value) : "<not set>");
        }
    }
}

namespace PELMEDEX.ICWS.Statistics
{   
    /// <summary>
    /// A statistic value holding a TimeSpan under the same "value" key as the double variant. Only
    /// the type URN and the converter differ.
    /// </summary>
    public class StatisticDurationValueDataContract : StatisticValueDataContract
    {
        const string _ValuePropertyName = "value";
        
        global::System.TimeSpan _Value;
        bool _ValueHasValue;
        
        public StatisticDurationValueDataContract()
        {
            // The URN is what distinguishes this duration from
            // StatisticFutureDurationValueDataContract, whose field, key and converters are the
            // same.
            __TypeValue = "urn:pelmedex.com:statistics:statisticDurationValue";
        }
        
        protected StatisticDurationValueDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : 
                base(json)
        {
            (json).SetValue(_ValuePropertyName, v => Value = v, PELMEDEX.WebServices.Core.JsonConverters.ToTimeSpan, PELMEDEX.WebServices.Core.JsonBuilderOptions.NoOptions, "StatisticDurationValueDataContract");            
        }
        
        public global::System.TimeSpan Value
        {
            get { return _Value; }
            set { _Value = value; _ValueHasValue = true;}
        }
        
        public bool ValueHasValue
        {
            get { return _ValueHasValue; }
        }
        
        protected override void AddMembers(global::PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The TimeSpan is read with ToTimeSpan and written with SerializeDuration, so both
            // directions go through the shared Core converters.
            builder.AddMember(_ValuePropertyName, _Value, _ValueHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.NoOptions, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDuration);            
        }
        
        public static PELMEDEX.ICWS.Statistics.StatisticDurationValueDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }
        
        static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Statistics.StatisticDurationValueDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Statistics.StatisticDurationValueDataContract>>();        
        
        public static PELMEDEX.ICWS.Statistics.StatisticDurationValueDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Statistics.StatisticDurationValueDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)){
                return factory(json);
            }
            return new PELMEDEX.ICWS.Statistics.StatisticDurationValueDataContract(json);
        }
        
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Statistics.StatisticDurationValueDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // Forwards to the base value registry for the same reason as in the double variant,
            // relying on Func's covariance.
            PELMEDEX.ICWS.Statistics.StatisticValueDataContract.RegisterSubtype(typeName, factory);
        }        
        
        public override string ToString()
        {
            return string.Format("[StatisticDurationValueDataContract: Value='{0}']", _ValueHasValue ? global::System.Convert.ToString(_Value) : "<not set>");
        }
    }
}

namespace PELMEDEX.ICWS.Statistics
{   
    /// <summary>
    /// A statistic value whose payload is a StatisticErrorValueTypeDataContract enum rather than a
    /// number.
    /// </summary>
    public class StatisticErrorValueDataContract : StatisticValueDataContract
    {
        const string _ValuePropertyName = "value";
        
        StatisticErrorValueTypeDataContract _Value;
        bool _ValueHasValue;
        
        public StatisticErrorValueDataContract()
        {
            __TypeValue = "urn:pelmedex.com:statistics:statisticErrorValue";
        }
        
        protected StatisticErrorValueDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : 
                base(json)
        {
            (json).SetValue(_ValuePropertyName, v => Value = v, JsonSerializedEnumConverters.ToStatisticErrorValueTypeDataContract, PELMEDEX.WebServices.Core.JsonBuilderOptions.NoOptions, "StatisticErrorValueDataContract");            
        }
        
        public PELMEDEX.ICWS.Statistics.StatisticErrorValueTypeDataContract Value
        {
            get { return _Value; }
            set { _Value = value; _ValueHasValue = true;}
        }
        
        public bool ValueHasValue
        {
            get { return _ValueHasValue; }
        }
        
        protected override void AddMembers(global::PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The enum is serialized through JsonSerializedEnumConverters.Serialize, which pairs
            // with the ToStatisticErrorValueTypeDataContract converter used in the JSON
            // constructor.
            builder.AddMember(_ValuePropertyName, _Value, _ValueHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.NoOptions, JsonSerializedEnumConverters.Serialize);            
        }
        
        public static PELMEDEX.ICWS.Statistics.StatisticErrorValueDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }
        
        static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Statistics.StatisticErrorValueDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Statistics.StatisticErrorValueDataContract>>();        
        
        public static PELMEDEX.ICWS.Statistics.StatisticErrorValueDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Statistics.StatisticErrorValueDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)){
                return factory(json);
            }
            return new PELMEDEX.ICWS.Statistics.StatisticErrorValueDataContract(json);
        }
        
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Statistics.StatisticErrorValueDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            PELMEDEX.ICWS.Statistics.StatisticValueDataContract.RegisterSubtype(typeName, factory);
        }        
        
        public override string ToString()
        {
            return string.Format("[StatisticErrorValueDataContract: Value='{0}']", _ValueHasValue ? global::System.Convert.ToString(_Value) : "<not set>");
        }
    }
}

namespace PELMEDEX.ICWS.Statistics
{   
    /// <summary>
    /// A statistic value described by three independent members instead of one "value": a stored
    /// TimeSpan, a DateTime and a Ticking flag. Each member has its own HasValue tracking.
    /// </summary>
    public class StatisticFiniteDurationValueDataContract : StatisticValueDataContract
    {
        /// <summary>
        /// Three JSON keys, each read in the constructor and written by AddMembers under the same
        /// name.
        /// </summary>
        const string _StoppedTimeSpanPropertyName = "stoppedTimeSpan";
        const string _StartTickingTimePropertyName = "startTickingTime";
        const string _TickingPropertyName = "ticking";
        
        /// <summary>
        /// The TimeSpan and DateTime fields are both read and written with IncludeNullValue, unlike
        /// Ticking.
        /// </summary>
        global::System.TimeSpan _StoppedTimeSpan;
        bool _StoppedTimeSpanHasValue;
        
        /// <summary>
        /// DateTime defaults to DateTime.MinValue. Only _StartTickingTimeHasValue says whether that
        /// default was actually supplied.
        /// </summary>
        global::System.DateTime _StartTickingTime;
        bool _StartTickingTimeHasValue;
        
        bool _Ticking;
        bool _TickingHasValue;
        
        public StatisticFiniteDurationValueDataContract()
        {
            __TypeValue = "urn:pelmedex.com:statistics:statisticFiniteDurationValue";
        }
        
        /// <summary>
        /// The members are read in declaration order after the base members. Each lambda assigns
        /// through its property, so every value the converters deliver also raises the matching
        /// flag.
        /// </summary>
        protected StatisticFiniteDurationValueDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : 
                base(json)
        {
            (json).SetValue(_StoppedTimeSpanPropertyName, v => StoppedTimeSpan = v, PELMEDEX.WebServices.Core.JsonConverters.ToTimeSpan, PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNullValue, "StatisticFiniteDurationValueDataContract");
            (json).SetValue(_StartTickingTimePropertyName, v => StartTickingTime = v, PELMEDEX.WebServices.Core.JsonConverters.ToDateTime, PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNullValue, "StatisticFiniteDurationValueDataContract");
            (json).SetValue(_TickingPropertyName, v => Ticking = v, PELMEDEX.WebServices.Core.JsonConverters.ToBoolean, PELMEDEX.WebServices.Core.JsonBuilderOptions.NoOptions, "StatisticFiniteDurationValueDataContract");            
        }
        
        public global::System.TimeSpan StoppedTimeSpan
        {
            get { return _StoppedTimeSpan; }
            set { _StoppedTimeSpan = value; _StoppedTimeSpanHasValue = true;}
        }
        
        public bool StoppedTimeSpanHasValue
        {
            get { return _StoppedTimeSpanHasValue; }
        }
        
        public global::System.DateTime StartTickingTime
        {
            get { return _StartTickingTime; }
            set { _StartTickingTime = value; _StartTickingTimeHasValue = true;}
        }
        
        public bool StartTickingTimeHasValue
        {
            get { return _StartTickingTimeHasValue; }
        }
        
        public bool Ticking
        {
            get { return _Ticking; }
            set { _Ticking = value; _TickingHasValue = true;}
        }
        
        public bool TickingHasValue
        {
            get { return _TickingHasValue; }
        }
        
        protected override void AddMembers(global::PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The order here matches the constructor: the stopped TimeSpan first, then the start
            // time via SerializeDateTime, then the boolean.
            builder.AddMember(_StoppedTimeSpanPropertyName, _StoppedTimeSpan, _StoppedTimeSpanHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNullValue, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDuration);
            builder.AddMember(_StartTickingTimePropertyName, _StartTickingTime, _StartTickingTimeHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNullValue, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDateTime);
            // Ticking uses NoOptions and SerializeBoolean. Because of _TickingHasValue, an
            // explicit false is distinguishable from an unset flag.
            builder.AddMember(_TickingPropertyName, _Ticking, _TickingHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.NoOptions, PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean);            
        }
        
        public static PELMEDEX.ICWS.Statistics.StatisticFiniteDurationValueDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }
        
        static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Statistics.StatisticFiniteDurationValueDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Statistics.StatisticFiniteDurationValueDataContract>>();        
        
        public static PELMEDEX.ICWS.Statistics.StatisticFiniteDurationValueDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Statistics.StatisticFiniteDurationValueDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)){
                return factory(json);
            }
            return new PELMEDEX.ICWS.Statistics.StatisticFiniteDurationValueDataContract(json);
        }
        
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Statistics.StatisticFiniteDurationValueDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // The registration is mirrored into StatisticValueDataContract's registry, as in the
            // other value classes.
            PELMEDEX.ICWS.Statistics.StatisticValueDataContract.RegisterSubtype(typeName, factory);
        }        
        
        public override string ToString()
        {
            // Each of the three members prints "<not set>" independently. For example, a value
            // with only Ticking = true prints StoppedTimeSpan='<not set>', StartTickingTime='<not
            // set>', Ticking='True'.
            return string.Format("[StatisticFiniteDurationValueDataContract: StoppedTimeSpan='{0}', StartTickingTime='{1}', Ticking='{2}']", _StoppedTimeSpanHasValue ? global::System.Convert.ToString(_StoppedTimeSpan) : "<not set>", _StartTickingTimeHasValue ? global::System.Convert.ToString(_StartTickingTime) : "<not set>", _TickingHasValue ? global::System.Convert.ToString(_Ticking) : "<not set>");
        }
    }
}

namespace PELMEDEX.ICWS.Statistics
{   
    /// <summary>
    /// Structurally identical to StatisticDurationValueDataContract: one TimeSpan under "value".
    /// Only the class and its type URN differ.
    /// </summary>
    public class StatisticFutureDurationValueDataContract : StatisticValueDataContract
    {
        const string _ValuePropertyName = "value";
        
        global::System.TimeSpan _Value;
        bool _ValueHasValue;
        
        public StatisticFutureDurationValueDataContract()
        {
            // This URN is the only data that differs from the duration variant, so conversions and
            // registrations must use it to get this class rather than the plain duration.
            __TypeValue = "urn:pelmedex.com:statistics:statisticFutureDurationValue";
        }
        
        protected StatisticFutureDurationValueDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : 
                base(json)
        {
            (json).SetValue(_ValuePropertyName, v => Value = v, PELMEDEX.WebServices.Core.JsonConverters.ToTimeSpan, PELMEDEX.WebServices.Core.JsonBuilderOptions.NoOptions, "StatisticFutureDurationValueDataContract");            
        }
        
        public global::System.TimeSpan Value
        {
            get { return _Value; }
            set { _Value = value; _ValueHasValue = true;}
        }
        
        public bool ValueHasValue
        {
            get { return _ValueHasValue; }
        }
        
        protected override void AddMembers(global::PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Written with SerializeDuration and NoOptions, matching the ToTimeSpan and NoOptions
            // pair used when reading.
            builder.AddMember(_ValuePropertyName, _Value, _ValueHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.NoOptions, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDuration);            
        }
        
        public static PELMEDEX.ICWS.Statistics.StatisticFutureDurationValueDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }
        
        static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Statistics.StatisticFutureDurationValueDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Statistics.StatisticFutureDurationValueDataContract>>();        
        
        public static PELMEDEX.ICWS.Statistics.StatisticFutureDurationValueDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Statistics.StatisticFutureDurationValueDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)){
                return factory(json);
            }
            return new PELMEDEX.ICWS.Statistics.StatisticFutureDurationValueDataContract(json);
        }
        
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, PELMEDEX.ICWS.Statistics.StatisticFutureDurationValueDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // Without this forwarding call, a factory registered here would be visible only to
            // this class's ConvertFromJson and not to the base value registry.
            PELMEDEX.ICWS.Statistics.StatisticValueDataContract.RegisterSubtype(typeName, factory);
        }        
        
        public override string ToString()
        {
            // Convert.ToString on a TimeSpan uses TimeSpan's standard format. For example, 90
            // seconds prints as Value='00:01:30'.
            return string.Format("[StatisticFutureDurationValueDataContract: Value='{0}']", _ValueHasValue ? global::System.Convert.ToString(_Value) : "<not set>");
        }
    }
}
