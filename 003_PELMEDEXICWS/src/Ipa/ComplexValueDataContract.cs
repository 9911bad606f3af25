/*
 * Holds a complex value made of an optional string uniqueId and an optional list of property
 * values, read from and written to JSON. ConvertFromJson picks a factory from this class's own
 * registry by type name, or builds the instance directly. The protected constructor reads uniqueId
 * and then props, converting each list item with BasePropValDataContract.ConvertFromJson.
 * AddMembers writes the base members, then uniqueId, then props, and passes each with its set
 * flag.
 */
namespace PELMEDEX.ICWS.Ipa
{
    using PELMEDEX.WebServices.Core;
    using global::System;
    using global::System.Collections.Generic;

    public class ComplexValueDataContract : DataContractBase, ISpgUniqueId
    {
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ComplexValueDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ComplexValueDataContract>>();
        private const string _UniqueIdPropertyName = "uniqueId";
        private const string _PropsPropertyName = "props";
        private string _UniqueId;
        private bool _UniqueIdHasValue;
        private List<BasePropValDataContract> _Props;
        private bool _PropsHasValue;

        /// <summary>
        /// This constructor assigns no __TypeValue, unlike the derived contracts such as
        /// ComplexPropValSingDataContract.
        /// </summary>
        public ComplexValueDataContract()
        {
        }

        protected ComplexValueDataContract(IDictionary<string, object> json) : base(json)
        {
            json.SetValue<string>("uniqueId", v => this.UniqueId = v, new Converter<string>(JsonConverters.ToString), JsonBuilderOptions.Optional, "ComplexValueDataContract");
            // Each element of "props" is converted through
            // BasePropValDataContract.ConvertFromJson, so a registered property-value subtype can
            // be produced for each item from that item's own type name.
            json.SetValue<List<BasePropValDataContract>>("props", v => this.Props = v, o => JsonConverters.ToList<BasePropValDataContract>(o, o0 => JsonConverters.ToObject<BasePropValDataContract>(o0, new ObjectConverter<BasePropValDataContract>(BasePropValDataContract.ConvertFromJson))), JsonBuilderOptions.Optional, "ComplexValueDataContract");
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember<string>("uniqueId", this._UniqueId, this._UniqueIdHasValue, JsonBuilderOptions.Optional, new Func<string, string>(JsonBuilder.SerializeString));
            builder.AddMember<List<BasePropValDataContract>>("props", this._Props, this._PropsHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<BasePropValDataContract>(list0, new Func<BasePropValDataContract, string>(JsonBuilder.SerializeDataContract)));
        }

        public static ComplexValueDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            Func<IDictionary<string, object>, ComplexValueDataContract> contract;
            string typeNameOrNull = json.GetTypeNameOrNull();
            // A null or unregistered type name falls back to a plain ComplexValueDataContract.
            if ((typeNameOrNull != null) && _SubtypeFactories.TryGetValue(typeNameOrNull, out contract))
            {
                return contract(json);
            }
            return new ComplexValueDataContract(json);
        }

        public static ComplexValueDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ComplexValueDataContract> factory)
        {
            // Only this class's registry is updated, because DataContractBase is not given the
            // factory. A second call with the same name replaces the first.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Each member prints "<not set>" while its flag is false. A uniqueId that was set to
            // null prints as an empty string.
            return string.Format("[ComplexValueDataContract: UniqueId='{0}', Props='{1}']", this._UniqueIdHasValue ? Convert.ToString(this._UniqueId) : "<not set>", this._PropsHasValue ? Convert.ToString(this._Props) : "<not set>");
        }

        public string UniqueId
        {
            get
            {
                return this._UniqueId;
            }
            set
            {
                this._UniqueId = value;
                // The flag is raised on any assignment, including null, and nothing clears it.
                this._UniqueIdHasValue = true;
            }
        }

        public bool UniqueIdHasValue
        {
            get
            {
                return this._UniqueIdHasValue;
            }
        }

        public List<BasePropValDataContract> Props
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
