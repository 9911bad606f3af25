/*
 * Represents one entry of a property definition's initial values, holding an optional "val" member
 * of ComplexValueForPropDefCollInitialItemDataContract, and converts it to and from JSON. Unlike
 * the other contracts here, its base is DataContractBase, its public constructor assigns no
 * __TypeValue, and RegisterSubtype records factories only in its own table. ConvertFromJson
 * dispatches by the JSON type name to a registered factory or falls back to the protected
 * constructor. That constructor reads base members, then converts "val" through that value
 * contract's ConvertFromJson.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Ipa
{
    public class ComplexPropDefInitialValuesItemDataContract : DataContractBase, ISpgValForComplexPropDefInitialValuesItem
    {
        private const string _ValPropertyName = "val";
        private ComplexValueForPropDefCollInitialItemDataContract _Val;
        /// <summary>
        /// Set by the Val setter even when null is assigned, so AddMembers and ToString can tell an
        /// explicit null from an unset member.
        /// </summary>
        private bool _ValHasValue;

        public ComplexPropDefInitialValuesItemDataContract()
        {
        }

        protected ComplexPropDefInitialValuesItemDataContract(IDictionary<string, object> json) : base(json)
        {
            json.SetValue<ComplexValueForPropDefCollInitialItemDataContract>(_ValPropertyName, v => Val = v, o0 => JsonConverters.ToObject<ComplexValueForPropDefCollInitialItemDataContract>(o0, ComplexValueForPropDefCollInitialItemDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "ComplexPropDefInitialValuesItemDataContract");
        }

        public ComplexValueForPropDefCollInitialItemDataContract Val
        {
            get { return _Val; }
            set { _Val = value; _ValHasValue = true; }
        }

        public bool ValHasValue
        {
            get { return _ValHasValue; }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            builder.AddMember<ComplexValueForPropDefCollInitialItemDataContract>(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract);
        }

        public static ComplexPropDefInitialValuesItemDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static ComplexPropDefInitialValuesItemDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ComplexPropDefInitialValuesItemDataContract> factory;
            // Without a registered factory, including when the type name is null, the entry is
            // built as this class.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new ComplexPropDefInitialValuesItemDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, ComplexPropDefInitialValuesItemDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, ComplexPropDefInitialValuesItemDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ComplexPropDefInitialValuesItemDataContract> factory)
        {
            // A repeated name replaces the earlier factory; nothing is forwarded to a base
            // registry here.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            return string.Format("[ComplexPropDefInitialValuesItemDataContract: Val='{0}']", _ValHasValue ? Convert.ToString(_Val) : "<not set>");
        }
    }
}
