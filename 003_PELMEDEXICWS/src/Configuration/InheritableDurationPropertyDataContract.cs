/*
 * Models a duration value in four optional parts read from and written to JSON: an actual, an
 * effective and an inherited TimeSpan, plus a list of inherited-from entries. Each part pairs a
 * field with a flag that only its setter raises, so an explicit null stays distinct from a member
 * never assigned. ConvertFromJson sends a parsed object either to a registered subtype factory or
 * to the protected constructor, which fills the parts through those setters. AddMembers writes
 * them back under the same keys after the base class's members.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Configuration
{
    public class InheritableDurationPropertyDataContract
        : DataContractBase
    {
        /// <summary>
        /// Shared by every ConvertFromJson call in the process and empty until RegisterSubtype adds
        /// entries, so by default every object builds this class.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, InheritableDurationPropertyDataContract>> _SubtypeFactories
            = new Dictionary<string, Func<IDictionary<string, object>, InheritableDurationPropertyDataContract>>();

        /// <summary>
        /// Each key is used both for reading in the constructor and for writing in AddMembers, so a
        /// rename changes both directions together.
        /// </summary>
        private const string _ActualValuePropertyName = "actualValue";
        private const string _EffectiveValuePropertyName = "effectiveValue";
        private const string _InheritedValuePropertyName = "inheritedValue";
        private const string _InheritedFromPropertyName = "inheritedFrom";

        private TimeSpan? _ActualValue;
        private bool _ActualValueHasValue;
        private TimeSpan? _EffectiveValue;
        private bool _EffectiveValueHasValue;
        private TimeSpan? _InheritedValue;
        private bool _InheritedValueHasValue;
        private List<InheritedDurationDataContract> _InheritedFrom;
        private bool _InheritedFromHasValue;
        
        public InheritableDurationPropertyDataContract()
            : base()
        {
        }

        /// <summary>
        /// Protected, so outside callers reach it only through ConvertFromJson or a subclass;
        /// base(json) runs before the four members are read.
        /// </summary>
        protected InheritableDurationPropertyDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Assigning through the property setter rather than the field raises the has-value
            // flag whenever SetValue invokes the callback; ToNullableTimeSpan must stay the
            // reading counterpart of SerializeDuration in AddMembers.
            json.SetValue<TimeSpan?>(_ActualValuePropertyName, v => ActualValue = v, JsonConverters.ToNullableTimeSpan, JsonBuilderOptions.OmitEmpty, "InheritableDurationPropertyDataContract");
            json.SetValue<TimeSpan?>(_EffectiveValuePropertyName, v => EffectiveValue = v, JsonConverters.ToNullableTimeSpan, JsonBuilderOptions.OmitEmpty, "InheritableDurationPropertyDataContract");
            json.SetValue<TimeSpan?>(_InheritedValuePropertyName, v => InheritedValue = v, JsonConverters.ToNullableTimeSpan, JsonBuilderOptions.OmitEmpty, "InheritableDurationPropertyDataContract");
            // Every list element goes through InheritedDurationDataContract.ConvertFromJson, so
            // subtypes registered there are chosen per entry.
            json.SetValue<List<InheritedDurationDataContract>>(_InheritedFromPropertyName, v => InheritedFrom = v, o0 => JsonConverters.ToList<InheritedDurationDataContract>(o0, o1 => JsonConverters.ToObject<InheritedDurationDataContract>(o1, InheritedDurationDataContract.ConvertFromJson)), JsonBuilderOptions.OmitEmpty, "InheritableDurationPropertyDataContract");
        }

        public TimeSpan? ActualValue
        {
            get
            {
                return _ActualValue;
            }

            set
            {
                _ActualValue = value;
                // Raised even for null: after ActualValue = null the getter returns null,
                // ActualValueHasValue is true, and ToString shows '' instead of <not set>.
                _ActualValueHasValue = true;
            }
        }

        public bool ActualValueHasValue
        {
            get
            {
                return _ActualValueHasValue;
            }
        }

        public TimeSpan? EffectiveValue
        {
            get
            {
                return _EffectiveValue;
            }

            set
            {
                _EffectiveValue = value;
                _EffectiveValueHasValue = true;
            }
        }

        public bool EffectiveValueHasValue
        {
            get
            {
                return _EffectiveValueHasValue;
            }
        }

        public TimeSpan? InheritedValue
        {
            get
            {
                return _InheritedValue;
            }

            set
            {
                _InheritedValue = value;
                _InheritedValueHasValue = true;
            }
        }

        public bool InheritedValueHasValue
        {
            get
            {
                return _InheritedValueHasValue;
            }
        }

        public List<InheritedDurationDataContract> InheritedFrom
        {
            get
            {
                return _InheritedFrom;
            }

            set
            {
                _InheritedFrom = value;
                _InheritedFromHasValue = true;
            }
        }

        public bool InheritedFromHasValue
        {
            get
            {
                return _InheritedFromHasValue;
            }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Passes the has-value flag alongside the field, leaving it to the builder how an
            // unset member is treated; the output order follows the order of these calls.
            builder.AddMember<TimeSpan?>(_ActualValuePropertyName, _ActualValue, _ActualValueHasValue, JsonBuilderOptions.OmitEmpty, JsonBuilder.SerializeDuration);
            builder.AddMember<TimeSpan?>(_EffectiveValuePropertyName, _EffectiveValue, _EffectiveValueHasValue, JsonBuilderOptions.OmitEmpty, JsonBuilder.SerializeDuration);
            builder.AddMember<TimeSpan?>(_InheritedValuePropertyName, _InheritedValue, _InheritedValueHasValue, JsonBuilderOptions.OmitEmpty, JsonBuilder.SerializeDuration);
            builder.AddMember<List<InheritedDurationDataContract>>(_InheritedFromPropertyName, _InheritedFrom, _InheritedFromHasValue, JsonBuilderOptions.OmitEmpty, list0 => JsonBuilder.SerializeList<InheritedDurationDataContract>(list0, JsonBuilder.SerializeDataContract));
        }

        public static InheritableDurationPropertyDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static InheritableDurationPropertyDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string discriminator = json.GetTypeNameOrNull();
            // For example, after RegisterSubtype("X", f), an object whose type name is "X" returns
            // f(json); a null name or any unregistered one falls through to the constructor below.
            if (discriminator != null && _SubtypeFactories.TryGetValue(discriminator, out Func<IDictionary<string, object>, InheritableDurationPropertyDataContract> factory))
            {
                return factory(json);
            }
            return new InheritableDurationPropertyDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InheritableDurationPropertyDataContract> factory)
        {
            // Indexer assignment, so registering a name twice keeps the later factory instead of
            // throwing, while a null typeName makes the Dictionary throw ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Convert.ToString turns a set-but-null value into an empty string and the
            // InheritedFrom list into its type name, not its elements.
            return String.Format("[InheritableDurationPropertyDataContract: ActualValue='{0}', EffectiveValue='{1}', InheritedValue='{2}', " +
                "InheritedFrom='{3}']", 
                _ActualValueHasValue ? Convert.ToString(_ActualValue) : "<not set>", _EffectiveValueHasValue ? Convert.ToString(_EffectiveValue) : "<not set>", _InheritedValueHasValue ? Convert.ToString(_InheritedValue) : "<not set>", 
                _InheritedFromHasValue ? Convert.ToString(_InheritedFrom) : "<not set>");
        }
    }
}
