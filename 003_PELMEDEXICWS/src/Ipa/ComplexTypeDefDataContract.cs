/*
 * Represents a complex type definition as a JSON data contract that adds an optional "props" list
 * of property definitions to BaseTypeDefDataContract. Reading goes through ConvertFromJson, which
 * dispatches on the JSON type name to a registered factory or else to the protected JSON
 * constructor. Each list item is converted by BasePropDefDataContract.ConvertFromJson, so item
 * subtypes are chosen the same way. Writing calls the base AddMembers first and then serializes
 * the list item by item.
 */
namespace PELMEDEX.ICWS.Ipa
{
    using PELMEDEX.WebServices.Core;
    using global::System;
    using global::System.Collections.Generic;

    public class ComplexTypeDefDataContract : BaseTypeDefDataContract, ISpgPropsForDefinitions
    {
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ComplexTypeDefDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ComplexTypeDefDataContract>>();
        private const string _PropsPropertyName = "props";
        private List<BasePropDefDataContract> _Props;
        private bool _PropsHasValue;

        public ComplexTypeDefDataContract()
        {
            base.__TypeValue = "urn:pelmedex.com:ipa:complexTypeDef";
        }

        protected ComplexTypeDefDataContract(IDictionary<string, object> json) : base(json)
        {
            // base(json) has already read the base members when this runs. The Props setter is
            // used, so PropsHasValue turns true whenever a list is assigned.
            json.SetValue<List<BasePropDefDataContract>>("props", v => this.Props = v, o => JsonConverters.ToList<BasePropDefDataContract>(o, o0 => JsonConverters.ToObject<BasePropDefDataContract>(o0, new ObjectConverter<BasePropDefDataContract>(BasePropDefDataContract.ConvertFromJson))), JsonBuilderOptions.Optional, "ComplexTypeDefDataContract");
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Each element is written with SerializeDataContract. AddMember receives the set flag,
            // not a null check, to mark whether the member was assigned.
            builder.AddMember<List<BasePropDefDataContract>>("props", this._Props, this._PropsHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<BasePropDefDataContract>(list0, new Func<BasePropDefDataContract, string>(JsonBuilder.SerializeDataContract)));
        }

        public static ComplexTypeDefDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            Func<IDictionary<string, object>, ComplexTypeDefDataContract> contract;
            string typeNameOrNull = json.GetTypeNameOrNull();
            if ((typeNameOrNull != null) && _SubtypeFactories.TryGetValue(typeNameOrNull, out contract))
            {
                return contract(json);
            }
            return new ComplexTypeDefDataContract(json);
        }

        public static ComplexTypeDefDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ComplexTypeDefDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            BaseTypeDefDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // Convert.ToString on a List returns its type name, not its items, so the list
            // contents never appear in this text.
            return string.Format("[ComplexTypeDefDataContract: Props='{0}']", this._PropsHasValue ? Convert.ToString(this._Props) : "<not set>");
        }

        public List<BasePropDefDataContract> Props
        {
            get
            {
                return this._Props;
            }
            set
            {
                this._Props = value;
                this._PropsHasValue = true;
            }
        }

        public bool PropsHasValue
        {
            get
            {
                return this._PropsHasValue;
            }
        }
    }
}
