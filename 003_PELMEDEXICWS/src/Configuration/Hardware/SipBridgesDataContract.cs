/*
 * Wraps a list of SIP bridge records under an "items" key for reading from and writing to JSON.
 * The constructor converts each array element through SipBridgeDataContract.ConvertFromJson, so
 * subtypes registered on that class are applied per element. Like the single-record contract,
 * Items has a HasValue flag raised by its setter, and ConvertFromJson consults a static subtype
 * registry before falling back to this class's own constructor.
 */
using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
    public class SipBridgesDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        /// <summary>
        /// Items stays null with its flag false until assigned.
        /// </summary>
        public SipBridgesDataContract() { }

        protected SipBridgesDataContract(global::System.Collections.Generic.IDictionary<string, object> json): base(json)
        {
            // Items is the one member here given JsonBuilderOptions.Default rather than Nullable,
            // both when read and when written below.
            json.SetValue(
                _ItemsPropertyName /* "items" */,
                v =>
                {
                    // Assigning through the property raises _ItemsHasValue whenever SetValue calls
                    // back.
                    Items = v;
                },
                o0 => PELMEDEX.WebServices.Core.JsonConverters.ToList(o0, o1 => PELMEDEX.WebServices.Core.JsonConverters.ToObject(o1, SipBridgeDataContract.ConvertFromJson)), /* List<SipBridgeDataContract>>() object converter */
                PELMEDEX.WebServices.Core.JsonBuilderOptions.Default,
                "SipBridgesDataContract"
            );
        }

        /// <summary>
        /// The setter flags the member as present even for a null list.
        /// </summary>
        public global::System.Collections.Generic.List<SipBridgeDataContract> Items
        {
            get => _Items;
            set
            {
                _Items = value;
                _ItemsHasValue = true;
            }
        }
        public bool ItemsHasValue
        {
            get => _ItemsHasValue;
        }

        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers (builder);

            // The flag is passed with the list, and each element is written with
            // SerializeDataContract.
            builder.AddMember(
                _ItemsPropertyName /* "items" */,
                _Items,
                _ItemsHasValue,
                PELMEDEX.WebServices.Core.JsonBuilderOptions.Default,
                list0 => WebServices.Core.JsonBuilder.SerializeList(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract) /* List<> serializer */
            );
        }

        /// <summary>
        /// The top-level JSON value must be an object, otherwise ParseObject throws.
        /// </summary>
        public static SipBridgesDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>
        /// With a type name registered through RegisterSubtype the matching factory builds the
        /// result; otherwise, including when the name is null, this class's constructor does.
        /// </summary>
        public static SipBridgesDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SipBridgesDataContract> createMethod;
            string typeName = json.GetTypeNameOrNull();
            if ((null != typeName) && _SubtypeFactories.TryGetValue(typeName, out createMethod))
                return createMethod(json);
            return new SipBridgesDataContract(json);
        }

        /// <summary>
        /// A repeated name replaces the earlier factory; a null name throws from the dictionary
        /// indexer.
        /// </summary>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SipBridgesDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SipBridgesDataContract>> _SubtypeFactories =
            new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SipBridgesDataContract>>()
        ;

        private const string _ItemsPropertyName = "items";

        private global::System.Collections.Generic.List<SipBridgeDataContract> _Items;

        private bool _ItemsHasValue;

        public override string ToString()
        {
            // Prints "<not set>" when unassigned; otherwise the list's type name, since List<T>
            // does not format its elements.
            return string.Format(
                "[SipBridgesDataContract: Items='{0}']",
                (_ItemsHasValue ? Convert.ToString(_Items) : "<not set>") /* for lists */
            );
        }
    }
}
