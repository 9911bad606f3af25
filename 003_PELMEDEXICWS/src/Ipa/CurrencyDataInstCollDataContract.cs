/*
 * Models a collection of currency data instances as a JSON contract. It adds an optional "items"
 * list to BaseDataInstCollDataContract and gives new instances their own type urn. Parsing
 * dispatches on the JSON type name to a registered factory or to the protected constructor, which
 * converts each item with CurrencyDataInstCollItemDataContract.ConvertFromJson. Output writes the
 * base members and then the item list.
 */
namespace PELMEDEX.ICWS.Ipa
{
    using PELMEDEX.WebServices.Core;
    using global::System;
    using global::System.Collections.Generic;

    public class CurrencyDataInstCollDataContract : BaseDataInstCollDataContract, ISpgItemsForCurrencyColl
    {
        /// <summary>
        /// Keyed by type name. A factory stored here is consulted by this class's ConvertFromJson
        /// only if it was registered before that call.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, CurrencyDataInstCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, CurrencyDataInstCollDataContract>>();
        private const string _ItemsPropertyName = "items";
        private List<CurrencyDataInstCollItemDataContract> _Items;
        private bool _ItemsHasValue;

        public CurrencyDataInstCollDataContract()
        {
            // Only this constructor sets the type value. Instances built from JSON do not set it
            // in this class.
            base.__TypeValue = "urn:pelmedex.com:ipa:currencyDataInstColl";
        }

        protected CurrencyDataInstCollDataContract(IDictionary<string, object> json) : base(json)
        {
            // Items go through the item class's own ConvertFromJson, so a registered item subtype
            // is chosen for each element.
            json.SetValue<List<CurrencyDataInstCollItemDataContract>>("items", v => this.Items = v, o => JsonConverters.ToList<CurrencyDataInstCollItemDataContract>(o, o0 => JsonConverters.ToObject<CurrencyDataInstCollItemDataContract>(o0, new ObjectConverter<CurrencyDataInstCollItemDataContract>(CurrencyDataInstCollItemDataContract.ConvertFromJson))), JsonBuilderOptions.Optional, "CurrencyDataInstCollDataContract");
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember<List<CurrencyDataInstCollItemDataContract>>("items", this._Items, this._ItemsHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<CurrencyDataInstCollItemDataContract>(list0, new Func<CurrencyDataInstCollItemDataContract, string>(JsonBuilder.SerializeDataContract)));
        }

        public static CurrencyDataInstCollDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            Func<IDictionary<string, object>, CurrencyDataInstCollDataContract> contract;
            string typeNameOrNull = json.GetTypeNameOrNull();
            // A null or unregistered type name yields a plain CurrencyDataInstCollDataContract
            // read from the same dictionary.
            if ((typeNameOrNull != null) && _SubtypeFactories.TryGetValue(typeNameOrNull, out contract))
            {
                return contract(json);
            }
            return new CurrencyDataInstCollDataContract(json);
        }

        public static CurrencyDataInstCollDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CurrencyDataInstCollDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // The factory is also registered with BaseDataInstCollDataContract, which accepts the
            // narrower return type through delegate covariance.
            BaseDataInstCollDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            return string.Format("[CurrencyDataInstCollDataContract: Items='{0}']", this._ItemsHasValue ? Convert.ToString(this._Items) : "<not set>");
        }

        public List<CurrencyDataInstCollItemDataContract> Items
        {
            get
            {
                return this._Items;
            }
            set
            {
                this._Items = value;
                // A null list still marks Items as set, and the flag cannot go back to false.
                this._ItemsHasValue = true;
            }
        }

        public bool ItemsHasValue
        {
            get
            {
                return this._ItemsHasValue;
            }
        }
    }
}
