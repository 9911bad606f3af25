/*
 * Models a collection of boolean data-instance items and converts it to and from JSON under the
 * "items" key. The json constructor reads that key as a list, turning each element into an item
 * through BooleanDataInstCollItemDataContract.ConvertFromJson, and AddMembers writes the list back
 * by serializing every item as a data contract. ConvertFromJson consults a subtype table that
 * starts empty, so it builds this class unless RegisterSubtype has added names. RegisterSubtype
 * also passes each factory up to BaseDataInstCollDataContract.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Represents a boolean data instance collection.
    /// </summary>
    public class BooleanDataInstCollDataContract : BaseDataInstCollDataContract, ISpgItemsForBooleanColl
    {
        #region Constructors (2)

        public BooleanDataInstCollDataContract()
        {

            // Instances built in code get this class's type URN; the json constructor does not set
            // it.
            this.__TypeValue = "urn:pelmedex.com:ipa:booleanDataInstColl";
        }

        protected BooleanDataInstCollDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            Action<global::System.Collections.Generic.List<BooleanDataInstCollItemDataContract>> converted = null;
            // Conversion is nested: ToList walks the JSON array and ToObject hands each element to
            // the item class's ConvertFromJson, so item-level subtype dispatch applies to every
            // element; assigning through Items also sets ItemsHasValue.
            DictionaryExtensions.SetValue(json, _ItemsPropertyName, converted = (List<BooleanDataInstCollItemDataContract> v) => this.Items = v, (object o0) => { return JsonConverters.ToList<BooleanDataInstCollItemDataContract>(o0, delegate(object o1) { return JsonConverters.ToObject<BooleanDataInstCollItemDataContract>(o1, new ObjectConverter<BooleanDataInstCollItemDataContract>(BooleanDataInstCollItemDataContract.ConvertFromJson)); }); }, JsonBuilderOptions.OmitIfNull, "BooleanDataInstCollDataContract");
        }
        #endregion

        #region Methods (5)

        // Protected Methods (1) 

        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Each element is written with SerializeDataContract, the counterpart of the
            // per-element conversion in the json constructor; OmitIfNull is passed here just as
            // when reading.
            builder.AddMember<global::System.Collections.Generic.List<BooleanDataInstCollItemDataContract>>(_ItemsPropertyName, this._Items, this._ItemsHasValue, JsonBuilderOptions.OmitIfNull, (List<BooleanDataInstCollItemDataContract> list0) => { return PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<BooleanDataInstCollItemDataContract>(list0, new Func<BooleanDataInstCollItemDataContract, string>(PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract)); });
        }

        // Public Methods (4) 

        public static BooleanDataInstCollDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static BooleanDataInstCollDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string typeName = DictionaryExtensions.GetTypeNameOrNull(json);
            Func<global::System.Collections.Generic.IDictionary<string, object>, BooleanDataInstCollDataContract> factory;
            // The null check is needed because Dictionary.TryGetValue throws on a null key.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            // Because the subtype table starts empty, every dictionary takes this path until a
            // subtype has been registered.
            return new BooleanDataInstCollDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<global::System.Collections.Generic.IDictionary<string, object>, BooleanDataInstCollDataContract> factory)
        {
            BooleanDataInstCollDataContract._SubtypeFactories[typeName] = factory;
            // The same factory is also registered with BaseDataInstCollDataContract under the same
            // name.
            BaseDataInstCollDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // Convert.ToString on a List prints its type name rather than its contents, for
            // example
            // "Items='System.Collections.Generic.List`1[PELMEDEX.ICWS.Ipa.BooleanDataInstCollItemDataContract]'".
            return string.Format("[BooleanDataInstCollDataContract: Items='{0}']",
                                 this._ItemsHasValue ? Convert.ToString(this._Items) : "<not set>"
            );
        }
        #endregion

        #region Properties (2)

        /// <summary>
        /// Gets or sets the boolean values in the instance collection.
        /// </summary>
        public global::System.Collections.Generic.List<BooleanDataInstCollItemDataContract> Items
        {
            get
            {
                return this._Items;
            }
            set
            {
                // The list reference is stored as given, so later changes to that list are what
                // AddMembers serializes.
                this._Items = value;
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
        #endregion

        #region Fields (4)

        private const string _ItemsPropertyName = "items";
        private global::System.Collections.Generic.List<BooleanDataInstCollItemDataContract> _Items = default(global::System.Collections.Generic.List<BooleanDataInstCollItemDataContract>);
        private bool _ItemsHasValue = false;
        /// <summary>
        /// Starts empty; only RegisterSubtype adds entries.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, BooleanDataInstCollDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, BooleanDataInstCollDataContract>>();
        #endregion

    }
}
