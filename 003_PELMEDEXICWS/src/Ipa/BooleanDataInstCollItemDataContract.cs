/*
 * Holds one nullable boolean value of a boolean instance collection and converts it to and from
 * JSON under the "val" key. The json constructor reads that key with
 * JsonConverters.ToNullableBoolean through the Val setter, and AddMembers writes it back with
 * SerializeBoolean after the base members, passing ValHasValue along. ConvertFromJson uses a
 * subtype table that starts empty, so by default it builds this class, and RegisterSubtype also
 * registers each factory with BaseDataInstCollItemDataContract.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Ipa
{
    public class BooleanDataInstCollItemDataContract : BaseDataInstCollItemDataContract, ISpgValForBooleanSing
    {
        #region Constructors (2)

        public BooleanDataInstCollItemDataContract()
        {

            // Instances built in code get this item's type URN; the json constructor does not set
            // it.
            this.__TypeValue = "urn:pelmedex.com:ipa:booleanDataInstCollItem";
        }

        protected BooleanDataInstCollItemDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {
            Action<bool?> converted = null;
            // Going through Val rather than the field sets ValHasValue whenever SetValue supplies
            // a value.
            DictionaryExtensions.SetValue(json, _ValPropertyName, converted = (bool? v) => this.Val = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.OmitIfNull, "BooleanDataInstCollItemDataContract");
        }
        #endregion

        #region Methods (5)

        // Protected Methods (1) 

        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Val has three states: never set (ValHasValue false), set to null, or true/false; the
            // flag is passed because null alone cannot tell the first two apart.
            builder.AddMember<bool?>(_ValPropertyName, this._Val, this._ValHasValue, JsonBuilderOptions.OmitIfNull, JsonBuilder.SerializeBoolean);
        }

        // Public Methods (4) 

        public static BooleanDataInstCollItemDataContract CreateFromJson(string json)
        {
            return BooleanDataInstCollItemDataContract.ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static BooleanDataInstCollItemDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string typeName = DictionaryExtensions.GetTypeNameOrNull(json);
            Func<global::System.Collections.Generic.IDictionary<string, object>, BooleanDataInstCollItemDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            // With no registered subtypes, every dictionary ends up here.
            return new BooleanDataInstCollItemDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<global::System.Collections.Generic.IDictionary<string, object>, BooleanDataInstCollItemDataContract> factory)
        {
            BooleanDataInstCollItemDataContract._SubtypeFactories[typeName] = factory;
            // The same factory is also registered with BaseDataInstCollItemDataContract under the
            // same name.
            BaseDataInstCollItemDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // The bool? is boxed into Convert.ToString(object), so true prints "Val='True'", a
            // value set to null prints "Val=''", and an unset value prints "Val='<not set>'".
            return string.Format("[BooleanDataInstCollItemDataContract: Val='{0}']",
                                 this._ValHasValue ? Convert.ToString(this._Val) : "<not set>"
            );
        }
        #endregion

        #region Properties (2)

        public bool? Val
        {
            get
            {
                return this._Val;
            }
            set
            {
                this._Val = value;
                // Assigning null still counts as set, so ValHasValue becomes true even then.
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
        #endregion

        #region Fields (4)

        private const string _ValPropertyName = "val";
        private bool? _Val = default(bool?);
        private bool _ValHasValue = false;
        /// <summary>
        /// Starts empty; only RegisterSubtype adds entries.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, BooleanDataInstCollItemDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, BooleanDataInstCollItemDataContract>>();
        #endregion

    }
}
