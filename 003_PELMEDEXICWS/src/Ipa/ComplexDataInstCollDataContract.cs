/*
 * Represents a JSON data contract whose optional "items" member is a list of collection-item
 * contracts, and turns it to and from JSON. Reading runs CreateFromJson, then ConvertFromJson,
 * which either hands the parsed dictionary to a factory registered for its type name or calls the
 * protected constructor. That constructor lets the base read its members first, then fills Items,
 * converting each element through ComplexDataInstCollItemDataContract.ConvertFromJson. Writing
 * runs AddMembers, passing the HasValue flag along with the list.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Ipa
{
    public class ComplexDataInstCollDataContract : BaseDataInstCollDataContract, ISpgItemsForComplexDataInstColl
    {
        private const string _ItemsPropertyName = "items";
        private List<ComplexDataInstCollItemDataContract> _Items;
        /// <summary>
        /// Turned on by the Items setter even when null is assigned, so a member set to null stays
        /// distinct from one that was never set.
        /// </summary>
        private bool _ItemsHasValue;

        public ComplexDataInstCollDataContract()
        {
            __TypeValue = "urn:pelmedex.com:ipa:complexDataInstColl";
        }

        protected ComplexDataInstCollDataContract(IDictionary<string, object> json) : base(json)
        {
            json.SetValue<List<ComplexDataInstCollItemDataContract>>(_ItemsPropertyName, v => Items = v, o0 => JsonConverters.ToList<ComplexDataInstCollItemDataContract>(o0, o1 => JsonConverters.ToObject<ComplexDataInstCollItemDataContract>(o1, ComplexDataInstCollItemDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "ComplexDataInstCollDataContract");
        }

        public List<ComplexDataInstCollItemDataContract> Items
        {
            get { return _Items; }
            set { _Items = value; _ItemsHasValue = true; }
        }

        public bool ItemsHasValue
        {
            get { return _ItemsHasValue; }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.Optional, (_Items0) => JsonBuilder.SerializeList(_Items0, JsonBuilder.SerializeDataContract));
        }

        public static ComplexDataInstCollDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static ComplexDataInstCollDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ComplexDataInstCollDataContract> factory;
            // A null type name skips the lookup, since Dictionary.TryGetValue throws on a null
            // key; an unregistered name falls back to building this class.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new ComplexDataInstCollDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, ComplexDataInstCollDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, ComplexDataInstCollDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ComplexDataInstCollDataContract> factory)
        {
            // A repeated name replaces the earlier factory, and the base registration lets the
            // base class's parser create this subtype as well; only JSON parsed after registration
            // uses the factory.
            _SubtypeFactories[typeName] = factory;
            BaseDataInstCollDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            return string.Format("[ComplexDataInstCollDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
    }
}
