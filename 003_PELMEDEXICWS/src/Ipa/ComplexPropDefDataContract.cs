/*
 * Represents a property definition with a "refId" string and an optional list of "initialValues"
 * entries, and converts it to and from JSON. Reading goes through ConvertFromJson, which uses a
 * factory registered for the JSON type name or the protected constructor. That constructor reads
 * base members, then refId, then initialValues, converting each entry through
 * ComplexPropDefInitialValuesItemDataContract.ConvertFromJson. AddMembers writes the members in
 * that same order, each with its HasValue flag. Each member keeps a flag next to its value, so an
 * assigned null is distinguishable from a member never set.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Ipa
{
    public class ComplexPropDefDataContract : BasePropDefDataContract, ISpgRefIdRequired, ISpgInitialValuesForComplexPropDef
    {
        private const string _RefIdPropertyName = "refId";
        private const string _InitialValuesPropertyName = "initialValues";
        private string _RefId;
        /// <summary>
        /// Turned on by the RefId setter even when null is assigned.
        /// </summary>
        private bool _RefIdHasValue;
        private List<ComplexPropDefInitialValuesItemDataContract> _InitialValues;
        private bool _InitialValuesHasValue;

        public ComplexPropDefDataContract()
        {
            __TypeValue = "urn:pelmedex.com:ipa:complexPropDef";
        }

        protected ComplexPropDefDataContract(IDictionary<string, object> json) : base(json)
        {
            // Unlike initialValues, refId is read and written with JsonBuilderOptions.None instead
            // of Optional; this call and the matching one in AddMembers should be kept in step.
            json.SetValue<string>(_RefIdPropertyName, v => RefId = v, JsonConverters.ToString, JsonBuilderOptions.None, "ComplexPropDefDataContract");
            json.SetValue<List<ComplexPropDefInitialValuesItemDataContract>>(_InitialValuesPropertyName, v => InitialValues = v, o0 => JsonConverters.ToList<ComplexPropDefInitialValuesItemDataContract>(o0, o1 => JsonConverters.ToObject<ComplexPropDefInitialValuesItemDataContract>(o1, ComplexPropDefInitialValuesItemDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "ComplexPropDefDataContract");
        }

        public string RefId
        {
            get { return _RefId; }
            set { _RefId = value; _RefIdHasValue = true; }
        }

        public bool RefIdHasValue
        {
            get { return _RefIdHasValue; }
        }

        public List<ComplexPropDefInitialValuesItemDataContract> InitialValues
        {
            get { return _InitialValues; }
            set { _InitialValues = value; _InitialValuesHasValue = true; }
        }

        public bool InitialValuesHasValue
        {
            get { return _InitialValuesHasValue; }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            builder.AddMember<string>(_RefIdPropertyName, _RefId, _RefIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_InitialValuesPropertyName, _InitialValues, _InitialValuesHasValue, JsonBuilderOptions.Optional, (_InitialValues0) => JsonBuilder.SerializeList(_InitialValues0, JsonBuilder.SerializeDataContract));
        }

        public static ComplexPropDefDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static ComplexPropDefDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ComplexPropDefDataContract> factory;
            // A null or unregistered type name yields a plain ComplexPropDefDataContract built
            // from the same dictionary.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new ComplexPropDefDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, ComplexPropDefDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, ComplexPropDefDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ComplexPropDefDataContract> factory)
        {
            // Overwrites any factory already registered under that name and also records it with
            // the base property-definition registry.
            _SubtypeFactories[typeName] = factory;
            BasePropDefDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // Each member prints as "<not set>" when its flag is false; otherwise it goes through
            // Convert.ToString.
            return string.Format("[ComplexPropDefDataContract: RefId='{0}', InitialValues='{1}']", _RefIdHasValue ? Convert.ToString(_RefId) : "<not set>", _InitialValuesHasValue ? Convert.ToString(_InitialValues) : "<not set>");
        }
    }
}
