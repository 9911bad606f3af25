/*
 * Represents one entry of a data-instance collection, holding an optional "val" member that is a
 * complex value contract, and converts it to and from JSON. ConvertFromJson picks a registered
 * subtype factory by the JSON type name or falls back to the protected constructor. That
 * constructor reads base members first, then converts "val" through
 * ComplexValueDataContract.ConvertFromJson, so subtypes registered there are honored. AddMembers
 * writes base members and then "val", handing over the HasValue flag.
 * ComplexDataInstSingDataContract uses the same member name, type and conversion.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Ipa
{
    public class ComplexDataInstCollItemDataContract : BaseDataInstCollItemDataContract, ISpgValForComplexSing
    {
        private const string _ValPropertyName = "val";
        private ComplexValueDataContract _Val;
        /// <summary>
        /// Set by the Val setter even for null, keeping an explicit null apart from an unset
        /// member; ToString and AddMembers both consult it.
        /// </summary>
        private bool _ValHasValue;

        public ComplexDataInstCollItemDataContract()
        {
            __TypeValue = "urn:pelmedex.com:ipa:complexDataInstCollItem";
        }

        protected ComplexDataInstCollItemDataContract(IDictionary<string, object> json) : base(json)
        {
            json.SetValue<ComplexValueDataContract>(_ValPropertyName, v => Val = v, o0 => JsonConverters.ToObject<ComplexValueDataContract>(o0, ComplexValueDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "ComplexDataInstCollItemDataContract");
        }

        public ComplexValueDataContract Val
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

            builder.AddMember<ComplexValueDataContract>(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract);
        }

        public static ComplexDataInstCollItemDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static ComplexDataInstCollItemDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ComplexDataInstCollItemDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new ComplexDataInstCollItemDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, ComplexDataInstCollItemDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, ComplexDataInstCollItemDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ComplexDataInstCollItemDataContract> factory)
        {
            // Factories registered here take effect only for JSON parsed afterwards; a repeated
            // name overwrites the earlier one, and the same factory is also recorded in the base
            // item registry.
            _SubtypeFactories[typeName] = factory;
            BaseDataInstCollItemDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            return string.Format("[ComplexDataInstCollItemDataContract: Val='{0}']", _ValHasValue ? Convert.ToString(_Val) : "<not set>");
        }
    }
}
