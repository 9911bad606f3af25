/*
 * Represents one initial item for a collection property definition as a complex value: an optional
 * uniqueId string plus an optional list of initial-value items, carried in JSON. Conversion from
 * JSON dispatches through this class's own factory registry by type name. If no factory matches,
 * it falls back to the protected constructor, which fills uniqueId and then props. Serialization
 * writes the base members and then the two own members, each passed with its set flag. ToString
 * reports the same flags.
 */
namespace PELMEDEX.ICWS.Ipa
{
    using PELMEDEX.WebServices.Core;
    using global::System;
    using global::System.Collections.Generic;

    public class ComplexValueForPropDefCollInitialItemDataContract : DataContractBase, ISpgUniqueId
    {
        /// <summary>
        /// Written only by RegisterSubtype and read by ConvertFromJson. Because it is static, one
        /// registration affects every later conversion.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ComplexValueForPropDefCollInitialItemDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ComplexValueForPropDefCollInitialItemDataContract>>();
        private const string _UniqueIdPropertyName = "uniqueId";
        private const string _PropsPropertyName = "props";
        private string _UniqueId;
        private bool _UniqueIdHasValue;
        private List<BasePropDefInitialValuesItemDataContract> _Props;
        private bool _PropsHasValue;

        public ComplexValueForPropDefCollInitialItemDataContract()
        {
        }

        protected ComplexValueForPropDefCollInitialItemDataContract(IDictionary<string, object> json) : base(json)
        {
            json.SetValue<string>("uniqueId", v => this.UniqueId = v, new Converter<string>(JsonConverters.ToString), JsonBuilderOptions.Optional, "ComplexValueForPropDefCollInitialItemDataContract");
            // List items go through BasePropDefInitialValuesItemDataContract.ConvertFromJson, so
            // each item can resolve to its own registered subtype. uniqueId is read before props.
            json.SetValue<List<BasePropDefInitialValuesItemDataContract>>("props", v => this.Props = v, o => JsonConverters.ToList<BasePropDefInitialValuesItemDataContract>(o, o0 => JsonConverters.ToObject<BasePropDefInitialValuesItemDataContract>(o0, new ObjectConverter<BasePropDefInitialValuesItemDataContract>(BasePropDefInitialValuesItemDataContract.ConvertFromJson))), JsonBuilderOptions.Optional, "ComplexValueForPropDefCollInitialItemDataContract");
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Members are added in the order uniqueId then props, after whatever the base class
            // adds.
            builder.AddMember<string>("uniqueId", this._UniqueId, this._UniqueIdHasValue, JsonBuilderOptions.Optional, new Func<string, string>(JsonBuilder.SerializeString));
            builder.AddMember<List<BasePropDefInitialValuesItemDataContract>>("props", this._Props, this._PropsHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<BasePropDefInitialValuesItemDataContract>(list0, new Func<BasePropDefInitialValuesItemDataContract, string>(JsonBuilder.SerializeDataContract)));
        }

        public static ComplexValueForPropDefCollInitialItemDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            Func<IDictionary<string, object>, ComplexValueForPropDefCollInitialItemDataContract> contract;
            string typeNameOrNull = json.GetTypeNameOrNull();
            // For example, a type name registered through RegisterSubtype returns that factory's
            // result, which may be a subclass. A null or unknown name returns this class, built
            // from the same dictionary.
            if ((typeNameOrNull != null) && _SubtypeFactories.TryGetValue(typeNameOrNull, out contract))
            {
                return contract(json);
            }
            return new ComplexValueForPropDefCollInitialItemDataContract(json);
        }

        public static ComplexValueForPropDefCollInitialItemDataContract CreateFromJson(string json)
        {
            // The parsed JSON must be an object; any other top-level value makes ParseObject throw
            // ArgumentException.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ComplexValueForPropDefCollInitialItemDataContract> factory)
        {
            // The dictionary indexer adds or overwrites, so a duplicate name keeps the last
            // factory. No base registry is told about it.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Convert.ToString on the props list prints the List type name, not its elements.
            return string.Format("[ComplexValueForPropDefCollInitialItemDataContract: UniqueId='{0}', Props='{1}']", this._UniqueIdHasValue ? Convert.ToString(this._UniqueId) : "<not set>", this._PropsHasValue ? Convert.ToString(this._Props) : "<not set>");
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
                // The flag is raised even for null, so UniqueIdHasValue tells "assigned" apart
                // from "never assigned", not null from non-null.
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

        public List<BasePropDefInitialValuesItemDataContract> Props
        {
            get
            {
                return this._Props;
            }
            set
            {
                this._Props = value;
                // The setter stores the caller's list reference, so later changes the caller makes
                // to that list show through Props.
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
