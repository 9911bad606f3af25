/*
 * Represents a single data instance holding an optional complex value under "val", and converts it
 * to and from JSON. It mirrors the collection-item contract in member name, conversion and
 * serialization, differing in its base class, type URN and subtype registries. ConvertFromJson
 * dispatches by the JSON type name to a registered factory or builds this class via the protected
 * constructor, which reads base members before "val". AddMembers likewise writes base members
 * first.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Ipa
{
    public class ComplexDataInstSingDataContract : BaseDataInstSingDataContract, ISpgValForComplexSing
    {
        private const string _ValPropertyName = "val";
        private ComplexValueDataContract _Val;
        /// <summary>
        /// Distinguishes a Val explicitly set, even to null, from one never assigned; ToString
        /// prints "&lt;not set&gt;" when it is false.
        /// </summary>
        private bool _ValHasValue;

        public ComplexDataInstSingDataContract()
        {
            __TypeValue = "urn:pelmedex.com:ipa:complexDataInstSing";
        }

        protected ComplexDataInstSingDataContract(IDictionary<string, object> json) : base(json)
        {
            json.SetValue<ComplexValueDataContract>(_ValPropertyName, v => Val = v, o0 => JsonConverters.ToObject<ComplexValueDataContract>(o0, ComplexValueDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "ComplexDataInstSingDataContract");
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

        public static ComplexDataInstSingDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static ComplexDataInstSingDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ComplexDataInstSingDataContract> factory;
            // Both guards matter: TryGetValue throws on a null key, and an unregistered name
            // yields this class instead of failing.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new ComplexDataInstSingDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, ComplexDataInstSingDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, ComplexDataInstSingDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ComplexDataInstSingDataContract> factory)
        {
            // Entries are static and shared by all instances; a duplicate name replaces the
            // earlier factory, and the same factory goes into the base registry so base-level
            // parsing can produce the subtype.
            _SubtypeFactories[typeName] = factory;
            BaseDataInstSingDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            return string.Format("[ComplexDataInstSingDataContract: Val='{0}']", _ValHasValue ? Convert.ToString(_Val) : "<not set>");
        }
    }
}
