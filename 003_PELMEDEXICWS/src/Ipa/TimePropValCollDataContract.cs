/*
 * Carries a collection value for a time property as a list of StringDataInstCollItemDataContract
 * items and converts it to and from JSON. CreateFromJson parses text, ConvertFromJson picks a
 * registered subtype or the protected constructor, and AddMembers writes the base members followed
 * by the items. Each element is read through the item class's own ConvertFromJson, so item
 * subtypes registered there are produced inside the list.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Ipa
{
    public class TimePropValCollDataContract : BasePropValCollDataContract, ISpgItemsForStringColl
    {
        private const string _ItemsPropertyName = "items";

        /// <summary>
        /// Sets the type URN only for instances made in code.
        /// </summary>
        public TimePropValCollDataContract()
        {
            __TypeValue = "urn:pelmedex.com:ipa:timePropValColl";
        }

        protected TimePropValCollDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            // The converter works on two levels: ToList walks the array, and ToObject turns each
            // element into an item contract.
            json.SetValue(_ItemsPropertyName, v => Items = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, StringDataInstCollItemDataContract.ConvertFromJson)), JsonBuilderOptions.DontSerialize, "TimePropValCollDataContract");
        }

        private global::System.Collections.Generic.List<StringDataInstCollItemDataContract> _Items;
        private bool _ItemsHasValue;
        /// <summary>
        /// Assigning marks Items as set even when the list is null or empty, and the list is kept
        /// by reference.
        /// </summary>
        public global::System.Collections.Generic.List<StringDataInstCollItemDataContract> Items
        {
            get { return _Items; }
            set { _Items = value; _ItemsHasValue = true; }
        }

        public bool ItemsHasValue
        {
            get { return _ItemsHasValue; }
        }

        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);

            // After the base members, the items are serialized one by one with
            // SerializeDataContract.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.DontSerialize, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        public static TimePropValCollDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// With no type name, or with one that was never registered, a TimePropValCollDataContract
        /// is built.
        /// </summary>
        public static TimePropValCollDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null)
            {
                global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, TimePropValCollDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory(json);
                }
            }
            return new TimePropValCollDataContract(json);
        }

        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, TimePropValCollDataContract>> _SubtypeFactories =
            new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, TimePropValCollDataContract>>();

        /// <summary>
        /// Replaces any earlier factory under the same name and forwards the factory to the base
        /// collection class's registry.
        /// </summary>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, TimePropValCollDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;

            BasePropValCollDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// When Items is set, this prints the list's type name rather than its elements; a list set
        /// to null prints as empty.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[TimePropValCollDataContract: Items='{0}']",
                _ItemsHasValue ? global::System.Convert.ToString((object)_Items) : "<not set>");
        }
    }
}
