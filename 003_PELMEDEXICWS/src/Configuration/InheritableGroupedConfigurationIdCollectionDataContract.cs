/*
 * Models a collection of grouped configuration ids in four optional parts exchanged as JSON:
 * actual, effective and inherited lists of GroupedConfigurationIdDataContract, plus a list of
 * inherited-from entries. Every part is a field with a has-value flag raised only by its setter,
 * which keeps "assigned null" apart from "never assigned". ConvertFromJson routes a parsed object
 * to a registered subtype factory or to the protected constructor, which converts each list
 * element through the element type's own ConvertFromJson. AddMembers writes the lists back element
 * by element after the base class's members, under the same keys.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Configuration
{
    public class InheritableGroupedConfigurationIdCollectionDataContract
        : DataContractBase
    {
        /// <summary>
        /// One static table for this class, shared process-wide and separate from the duration
        /// contract's table; while it is empty, every object builds this class.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, InheritableGroupedConfigurationIdCollectionDataContract>> _SubtypeFactories
            = new Dictionary<string, Func<IDictionary<string, object>, InheritableGroupedConfigurationIdCollectionDataContract>>();

        /// <summary>
        /// These are the same four key strings as the duration contract, but here they carry lists;
        /// reading and writing both use these constants.
        /// </summary>
        private const string _ActualValuePropertyName = "actualValue";
        private const string _EffectiveValuePropertyName = "effectiveValue";
        private const string _InheritedValuePropertyName = "inheritedValue";
        private const string _InheritedFromPropertyName = "inheritedFrom";

        /// <summary>
        /// Each list field holds whatever reference was assigned, and its flag stays false until
        /// the matching setter runs.
        /// </summary>
        private List<GroupedConfigurationIdDataContract> _ActualValue;
        private bool _ActualValueHasValue;
        private List<GroupedConfigurationIdDataContract> _EffectiveValue;
        private bool _EffectiveValueHasValue;
        private List<GroupedConfigurationIdDataContract> _InheritedValue;
        private bool _InheritedValueHasValue;
        private List<InheritedGroupedConfigurationIdDataContract> _InheritedFrom;
        private bool _InheritedFromHasValue;
        
        public InheritableGroupedConfigurationIdCollectionDataContract()
            : base()
        {
        }

        /// <summary>
        /// Runs base(json) first, then reads the four keys in declaration order; it is reachable
        /// from outside only through ConvertFromJson or a subclass.
        /// </summary>
        protected InheritableGroupedConfigurationIdCollectionDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Conversion is nested: the outer lambda converts the list, and the inner one hands
            // each element to GroupedConfigurationIdDataContract.ConvertFromJson, so that type's
            // registered subtypes are chosen per element.
            json.SetValue<List<GroupedConfigurationIdDataContract>>(_ActualValuePropertyName, v => ActualValue = v, o0 => JsonConverters.ToList<GroupedConfigurationIdDataContract>(o0, o1 => JsonConverters.ToObject<GroupedConfigurationIdDataContract>(o1, GroupedConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.OmitEmpty, "InheritableGroupedConfigurationIdCollectionDataContract");
            json.SetValue<List<GroupedConfigurationIdDataContract>>(_EffectiveValuePropertyName, v => EffectiveValue = v, o0 => JsonConverters.ToList<GroupedConfigurationIdDataContract>(o0, o1 => JsonConverters.ToObject<GroupedConfigurationIdDataContract>(o1, GroupedConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.OmitEmpty, "InheritableGroupedConfigurationIdCollectionDataContract");
            json.SetValue<List<GroupedConfigurationIdDataContract>>(_InheritedValuePropertyName, v => InheritedValue = v, o0 => JsonConverters.ToList<GroupedConfigurationIdDataContract>(o0, o1 => JsonConverters.ToObject<GroupedConfigurationIdDataContract>(o1, GroupedConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.OmitEmpty, "InheritableGroupedConfigurationIdCollectionDataContract");
            // inheritedFrom uses a different element type,
            // InheritedGroupedConfigurationIdDataContract, and that type's own ConvertFromJson.
            json.SetValue<List<InheritedGroupedConfigurationIdDataContract>>(_InheritedFromPropertyName, v => InheritedFrom = v, o0 => JsonConverters.ToList<InheritedGroupedConfigurationIdDataContract>(o0, o1 => JsonConverters.ToObject<InheritedGroupedConfigurationIdDataContract>(o1, InheritedGroupedConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.OmitEmpty, "InheritableGroupedConfigurationIdCollectionDataContract");
        }

        public List<GroupedConfigurationIdDataContract> ActualValue
        {
            get
            {
                return _ActualValue;
            }

            set
            {
                // Stores the caller's list reference without copying, so later changes to that
                // list, or to the one returned by the getter, show up in AddMembers and ToString
                // without touching the flag.
                _ActualValue = value;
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

        public List<GroupedConfigurationIdDataContract> EffectiveValue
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

        public List<GroupedConfigurationIdDataContract> InheritedValue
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

        public List<InheritedGroupedConfigurationIdDataContract> InheritedFrom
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

        /// <summary>
        /// Base members are written first; each list is then passed with its has-value flag, and
        /// SerializeDataContract serialises each element, mirroring the per-element reading in the
        /// constructor.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember<List<GroupedConfigurationIdDataContract>>(_ActualValuePropertyName, _ActualValue, _ActualValueHasValue, JsonBuilderOptions.OmitEmpty, list0 => JsonBuilder.SerializeList<GroupedConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember<List<GroupedConfigurationIdDataContract>>(_EffectiveValuePropertyName, _EffectiveValue, _EffectiveValueHasValue, JsonBuilderOptions.OmitEmpty, list0 => JsonBuilder.SerializeList<GroupedConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember<List<GroupedConfigurationIdDataContract>>(_InheritedValuePropertyName, _InheritedValue, _InheritedValueHasValue, JsonBuilderOptions.OmitEmpty, list0 => JsonBuilder.SerializeList<GroupedConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
            // The generic argument matches this field's element type, which differs from that of
            // the other three members.
            builder.AddMember<List<InheritedGroupedConfigurationIdDataContract>>(_InheritedFromPropertyName, _InheritedFrom, _InheritedFromHasValue, JsonBuilderOptions.OmitEmpty, list0 => JsonBuilder.SerializeList<InheritedGroupedConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// ParseObject requires the top-level JSON to be an object; a JSON array or scalar makes it
        /// throw ArgumentException.
        /// </summary>
        public static InheritableGroupedConfigurationIdCollectionDataContract CreateFromJson(string json)
        {
            // The parsed object goes through ConvertFromJson, so subtype dispatch applies to
            // string input too.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static InheritableGroupedConfigurationIdCollectionDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A missing type name and an unregistered one are treated alike: both skip the table
            // and build this class.
            string discriminator = json.GetTypeNameOrNull();
            if (discriminator != null && _SubtypeFactories.TryGetValue(discriminator, out Func<IDictionary<string, object>, InheritableGroupedConfigurationIdCollectionDataContract> factory))
            {
                // For example, after RegisterSubtype("Custom", f), an object typed "Custom"
                // returns whatever f builds, which may be this class or a subclass.
                return factory(json);
            }
            return new InheritableGroupedConfigurationIdCollectionDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InheritableGroupedConfigurationIdCollectionDataContract> factory)
        {
            // A later registration under the same name overwrites the earlier one, and a null
            // typeName makes the Dictionary indexer throw ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Unset members read &lt;not set&gt;; set lists pass through Convert.ToString, which
        /// yields the list's type name rather than its contents, and an empty string for null.
        /// </summary>
        public override string ToString()
        {
            return String.Format("[InheritableGroupedConfigurationIdCollectionDataContract: ActualValue='{0}', EffectiveValue='{1}', " +
                "InheritedValue='{2}', InheritedFrom='{3}']", 
                _ActualValueHasValue ? Convert.ToString(_ActualValue) : "<not set>", _EffectiveValueHasValue ? Convert.ToString(_EffectiveValue) : "<not set>", _InheritedValueHasValue ? Convert.ToString(_InheritedValue) : "<not set>", 
                _InheritedFromHasValue ? Convert.ToString(_InheritedFrom) : "<not set>");
        }
    }
}
