/*
 * Represents a collection of property values whose optional "items" member is a list typed by the
 * base property-value contract, and converts it to and from JSON. Each element is parsed through
 * BasePropValDataContract.ConvertFromJson, so that method, not this class, decides each element's
 * concrete type. ConvertFromJson for the collection itself dispatches by type name to a registered
 * factory or to the protected constructor. AddMembers writes base members before the list.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Ipa
{
    public class ComplexPropValCollDataContract : BasePropValCollDataContract, ISpgItemsForComplexPropValColl
    {
        private const string _ItemsPropertyName = "items";
        private List<BasePropValDataContract> _Items;
        /// <summary>
        /// Set by the Items setter even for a null list, keeping an explicit null apart from a list
        /// never assigned.
        /// </summary>
        private bool _ItemsHasValue;

        public ComplexPropValCollDataContract()
        {
            __TypeValue = "urn:pelmedex.com:ipa:complexPropValColl";
        }

        protected ComplexPropValCollDataContract(IDictionary<string, object> json) : base(json)
        {
            json.SetValue<List<BasePropValDataContract>>(_ItemsPropertyName, v => Items = v, o0 => JsonConverters.ToList<BasePropValDataContract>(o0, o1 => JsonConverters.ToObject<BasePropValDataContract>(o1, BasePropValDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "ComplexPropValCollDataContract");
        }

        public List<BasePropValDataContract> Items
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

        public static ComplexPropValCollDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static ComplexPropValCollDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ComplexPropValCollDataContract> factory;
            // A null or unregistered type name builds this class directly.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new ComplexPropValCollDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, ComplexPropValCollDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, ComplexPropValCollDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ComplexPropValCollDataContract> factory)
        {
            // Registering under an existing name replaces its factory; forwarding to the base
            // collection registry lets parsing at that level yield this subtype too.
            _SubtypeFactories[typeName] = factory;
            BasePropValCollDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            return string.Format("[ComplexPropValCollDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
    }
}
