/*
 * Models a boolean setting that can be inherited, with an actual value, an effective value, an
 * inherited value and the list of sources it was inherited from, all read from and written to
 * JSON. Each nullable bool, and the list, is paired with a HasValue flag that its property setter
 * raises, so an assigned null differs from a member never assigned. The InheritedFrom list is
 * built element by element through InheritedBooleanValueDataContract.ConvertFromJson and written
 * back with SerializeList and SerializeDataContract. As in the sibling contracts, ConvertFromJson
 * routes to factories registered by type name in a static dictionary.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELMEDEX.ICWS.Configuration
{
    public class InheritableBooleanPropertyDataContract : DataContractBase
    {

        private const string _ActualValuePropertyName = "actualValue";
        private const string _EffectiveValuePropertyName = "effectiveValue";
        private const string _InheritedValuePropertyName = "inheritedValue";
        private const string _InheritedFromPropertyName = "inheritedFrom";

        public InheritableBooleanPropertyDataContract()
        { }

        /// <summary>
        /// All four members use OmitWhenNullOrEmpty, both here and in AddMembers. The base
        /// constructor reads its own members first.
        /// </summary>
        protected InheritableBooleanPropertyDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_ActualValuePropertyName, (v) => ActualValue = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.OmitWhenNullOrEmpty, "InheritableBooleanPropertyDataContract");
            json.SetValue(_EffectiveValuePropertyName, (v) => EffectiveValue = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.OmitWhenNullOrEmpty, "InheritableBooleanPropertyDataContract");
            json.SetValue(_InheritedValuePropertyName, (v) => InheritedValue = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.OmitWhenNullOrEmpty, "InheritableBooleanPropertyDataContract");
            // The converter is nested: ToList walks the JSON array and hands each element to
            // ToObject, which calls InheritedBooleanValueDataContract.ConvertFromJson. As a
            // result, element subtypes registered on that class are honoured here too.
            json.SetValue(_InheritedFromPropertyName, (v) => InheritedFrom = v, (o) => JsonConverters.ToList<InheritedBooleanValueDataContract>(o, (o1) => JsonConverters.ToObject<InheritedBooleanValueDataContract>(o1, InheritedBooleanValueDataContract.ConvertFromJson)), JsonBuilderOptions.OmitWhenNullOrEmpty, "InheritableBooleanPropertyDataContract");
        }

        private bool? _ActualValue;
        private bool _ActualValueHasValue;

        /// <summary>
        /// A bool? has three states, and with the flag there are four: not set, set to null, true
        /// and false. Setting ActualValue = null makes ToString show ActualValue='' rather than
        /// &lt;not set&gt;.
        /// </summary>
        public bool? ActualValue
        {
            get
            {
                return _ActualValue;
            }
            set
            {
                _ActualValue = value;
                _ActualValueHasValue = true;
            }
        }

        public bool ActualValueHasValue
        {
            get { return _ActualValueHasValue; }
        }

        private bool? _EffectiveValue;
        private bool _EffectiveValueHasValue;

        public bool? EffectiveValue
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
            get { return _EffectiveValueHasValue; }
        }

        private bool? _InheritedValue;
        private bool _InheritedValueHasValue;

        public bool? InheritedValue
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
            get { return _InheritedValueHasValue; }
        }

        private List<InheritedBooleanValueDataContract> _InheritedFrom;
        private bool _InheritedFromHasValue;

        /// <summary>
        /// The setter stores the caller's list reference as it is, so later changes to that list
        /// show up here and in the serialized output.
        /// </summary>
        public List<InheritedBooleanValueDataContract> InheritedFrom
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
            get { return _InheritedFromHasValue; }
        }


        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_ActualValuePropertyName, _ActualValue, _ActualValueHasValue, JsonBuilderOptions.OmitWhenNullOrEmpty, JsonBuilder.SerializeBoolean);
            builder.AddMember(_EffectiveValuePropertyName, _EffectiveValue, _EffectiveValueHasValue, JsonBuilderOptions.OmitWhenNullOrEmpty, JsonBuilder.SerializeBoolean);
            builder.AddMember(_InheritedValuePropertyName, _InheritedValue, _InheritedValueHasValue, JsonBuilderOptions.OmitWhenNullOrEmpty, JsonBuilder.SerializeBoolean);
            // The lambda hands the whole list to SerializeList, with SerializeDataContract as the
            // writer for each element. This mirrors the nested converter used when reading.
            builder.AddMember(_InheritedFromPropertyName, _InheritedFrom, _InheritedFromHasValue, JsonBuilderOptions.OmitWhenNullOrEmpty, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        public static InheritableBooleanPropertyDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Registered type names take priority; otherwise the protected constructor reads the four
        /// members from json.
        /// </summary>
        public static InheritableBooleanPropertyDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, InheritableBooleanPropertyDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);

            return new InheritableBooleanPropertyDataContract(json);
        }

        /// <summary>
        /// Registering the same name twice keeps only the latest factory.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InheritableBooleanPropertyDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, InheritableBooleanPropertyDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, InheritableBooleanPropertyDataContract>>();

        /// <summary>
        /// InheritedFrom is formatted with Convert.ToString on the List itself. That yields List's
        /// own ToString, which is the type name, not the elements.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[InheritableBooleanPropertyDataContract: ActualValue='{0}', EffectiveValue='{1}', InheritedValue='{2}', InheritedFrom='{3}']", _ActualValueHasValue ? Convert.ToString(_ActualValue) : "<not set>", _EffectiveValueHasValue ? Convert.ToString(_EffectiveValue) : "<not set>", _InheritedValueHasValue ? Convert.ToString(_InheritedValue) : "<not set>", _InheritedFromHasValue ? Convert.ToString(_InheritedFrom) : "<not set>");
        }
    }
}
