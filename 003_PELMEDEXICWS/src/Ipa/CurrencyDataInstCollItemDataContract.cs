/*
 * Represents one item of a currency data instance collection, adding an optional "val" currency
 * value to BaseDataInstCollItemDataContract. ConvertFromJson picks a factory registered for the
 * type name, or else the protected constructor, which reads val through
 * CurrencyValueDataContract.ConvertFromJson. AddMembers writes the base members first and then val
 * with its set flag. RegisterSubtype adds to both this class's registry and the base one.
 */
namespace PELMEDEX.ICWS.Ipa
{
    using PELMEDEX.WebServices.Core;
    using global::System;
    using global::System.Collections.Generic;

    public class CurrencyDataInstCollItemDataContract : BaseDataInstCollItemDataContract, ISpgValForCurrencySing
    {
        private static readonly Dictionary<string, Func<IDictionary<string, object>, CurrencyDataInstCollItemDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, CurrencyDataInstCollItemDataContract>>();
        private const string _ValPropertyName = "val";
        private CurrencyValueDataContract _Val;
        private bool _ValHasValue;

        public CurrencyDataInstCollItemDataContract()
        {
            base.__TypeValue = "urn:pelmedex.com:ipa:currencyDataInstCollItem";
        }

        protected CurrencyDataInstCollItemDataContract(IDictionary<string, object> json) : base(json)
        {
            // The setter lambda goes through Val, so ValHasValue becomes true whenever a value is
            // assigned, including null.
            json.SetValue<CurrencyValueDataContract>("val", v => this.Val = v, o => JsonConverters.ToObject<CurrencyValueDataContract>(o, new ObjectConverter<CurrencyValueDataContract>(CurrencyValueDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "CurrencyDataInstCollItemDataContract");
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // AddMember receives the set flag, not a null check, to mark whether val is present.
            builder.AddMember<CurrencyValueDataContract>("val", this._Val, this._ValHasValue, JsonBuilderOptions.Optional, new Func<CurrencyValueDataContract, string>(JsonBuilder.SerializeDataContract));
        }

        public static CurrencyDataInstCollItemDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            Func<IDictionary<string, object>, CurrencyDataInstCollItemDataContract> contract;
            string typeNameOrNull = json.GetTypeNameOrNull();
            // For example, JSON whose type name has a registered factory returns that factory's
            // object. With no type name, a new CurrencyDataInstCollItemDataContract is built.
            if ((typeNameOrNull != null) && _SubtypeFactories.TryGetValue(typeNameOrNull, out contract))
            {
                return contract(json);
            }
            return new CurrencyDataInstCollItemDataContract(json);
        }

        public static CurrencyDataInstCollItemDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CurrencyDataInstCollItemDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // A duplicate name overwrites the earlier factory here, and the base registry receives
            // the same factory through delegate covariance.
            BaseDataInstCollItemDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // Shows "<not set>" until Val is assigned. After that, Convert.ToString uses the
            // value's own ToString, or gives an empty string for null.
            return string.Format("[CurrencyDataInstCollItemDataContract: Val='{0}']", this._ValHasValue ? Convert.ToString(this._Val) : "<not set>");
        }

        public CurrencyValueDataContract Val
        {
            get
            {
                return this._Val;
            }
            set
            {
                this._Val = value;
                this._ValHasValue = true;
            }
        }

        public bool ValHasValue
        {
            get
            {
                return this._ValHasValue;
            }
        }
    }
}
