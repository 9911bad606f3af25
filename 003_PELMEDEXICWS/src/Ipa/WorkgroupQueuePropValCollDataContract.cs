/*
 * Holds a collection-valued property whose items are string collection item contracts, and
 * converts it to and from a parsed JSON object dictionary. The Items setter raises ItemsHasValue,
 * and serialization and ToString consult that flag to tell an unassigned list from a null one.
 * Parsing goes from CreateFromJson to ConvertFromJson, then to a registered subtype factory or the
 * protected constructor. AddMembers writes the base members and then the items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    public class WorkgroupQueuePropValCollDataContract : BasePropValCollDataContract, ISpgItemsForStringColl
    {
        #region Properties

        public List<StringDataInstCollItemDataContract> Items
        {
            get { return _Items; }

            set
            {
                _Items = value;
                _ItemsHasValue = true;
            }
        }

        public bool ItemsHasValue { get { return _ItemsHasValue; } }

        #endregion

        #region Constructors
        public WorkgroupQueuePropValCollDataContract()
        {
            __TypeValue = "urn:pelmedex.com:ipa:workgroupQueuePropValColl";
        }

        protected WorkgroupQueuePropValCollDataContract(IDictionary<string, object> json) : base(json)
        {
            // Each JSON element becomes an item through
            // StringDataInstCollItemDataContract.ConvertFromJson, so item subtypes registered
            // there are honoured. Assignment goes through Items and so raises the flag.
            json.SetValue(_ItemsPropertyName, v => Items = v, jv => jv.ToList(j => j.ToObject(StringDataInstCollItemDataContract.ConvertFromJson)), JsonBuilderOptions.AddQuotesToDataType, "WorkgroupQueuePropValCollDataContract");
        }
        #endregion

        #region Methods
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Items are serialized one by one as data contracts, and the flag is passed so the
            // builder sees whether Items was ever assigned.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.AddQuotesToDataType, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        public static new WorkgroupQueuePropValCollDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        #endregion

        #region Static Methods

        public static new WorkgroupQueuePropValCollDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, WorkgroupQueuePropValCollDataContract> valueFactory;
            // Both conditions must hold for the factory path: a null type name short-circuits
            // before the lookup, and any name that is not registered yields a plain instance of
            // this class.
            return typeName != null && _SubtypeFactories.TryGetValue(typeName, out valueFactory)
                ? valueFactory(json)
                : new WorkgroupQueuePropValCollDataContract(json);
        }

        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, WorkgroupQueuePropValCollDataContract> factory)
        {
            // The factory is stored in this class's own static table, replacing any earlier
            // factory for that name, and is also forwarded to the base registration.
            _SubtypeFactories[typeName] = factory;
            BasePropValCollDataContract.RegisterSubtype(typeName, factory);
        }
        #endregion

        #region ToString

        public override string ToString()
        {
            return string.Format("[WorkgroupQueuePropValCollDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
        #endregion

        #region Private Members

        private const string _ItemsPropertyName = "items";
        private List<StringDataInstCollItemDataContract> _Items;

        private bool _ItemsHasValue;

        // ReSharper disable InconsistentNaming
        private static readonly Dictionary<string, Func<IDictionary<string, object>, WorkgroupQueuePropValCollDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, WorkgroupQueuePropValCollDataContract>>();
        // ReSharper restore InconsistentNaming

        #endregion
    }
}
