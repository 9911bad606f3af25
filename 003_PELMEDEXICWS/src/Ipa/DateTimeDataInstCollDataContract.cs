using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Data contract for a collection of date-time data instances, each item held as a string item
    /// contract.
    /// </summary>
    public class DateTimeDataInstCollDataContract : BaseDataInstCollDataContract, ISpgItemsForStringColl
    {
        private const string _ItemsPropertyName = "items";

        private List<StringDataInstCollItemDataContract> _Items;
        private bool _ItemsHasValue;

        /// <summary>
        /// Initializes a new DateTimeDataInstCollDataContract instance.
        /// </summary>
        public DateTimeDataInstCollDataContract()
        {
            // Must match the type name under which this class is registered.
            __TypeValue = "urn:pelmedex.com:ipa:dateTimeDataInstColl";
        }

        /// <summary>
        /// Inherited fields are read by the base constructor before "items".
        /// </summary>
        protected DateTimeDataInstCollDataContract(IDictionary<string, object> json)
            : base(json)
        {
            var thisjson = json;
            // Items are converted one by one through the item type's ConvertFromJson, which can
            // return a registered item subtype.
            thisjson.SetValue(_ItemsPropertyName, v => Items = v, v => v.ToList(i0 => i0.ToObject(StringDataInstCollItemDataContract.ConvertFromJson)), JsonBuilderOptions.OmitNone, "DateTimeDataInstCollDataContract");
        }

        #region Public properties

        /// <summary>
        /// Gets or sets the "items" property of this DateTimeDataInstCollDataContract instance.
        /// </summary>
        public List<StringDataInstCollItemDataContract> Items
        {
            get { return _Items; }
            set
            {
                // Null counts as set, so it is written back as a null "items" member.
                _Items = value;
                _ItemsHasValue = true;
            }
        }

        /// <summary>
        /// Determines whether the "Items" property has been set.
        /// </summary>
        public bool ItemsHasValue { get { return _ItemsHasValue; } }

        #endregion Public properties

        /// <summary>
        /// Adds the members in this DataContract instance to the specified JsonBuilder.
        /// In general, this method should not be called directly. Use
        /// JsonBuilder.AddMember and related overrides instead.
        /// </summary>
        /// <param name="builder">A JSON builder instance to add keys and values to.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are emitted before "items".
            base.AddMembers(builder);
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.OmitNone, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Converts a string of JSON text into an instance of DateTimeDataInstCollDataContract.
        /// </summary>
        /// <param name="json">A string of JSON text which represents this object.</param>
        /// <returns>An instance of DateTimeDataInstCollDataContract.</returns>
        public static DateTimeDataInstCollDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Only a registered type name changes the result; otherwise this class is built.
        /// </summary>
        public static DateTimeDataInstCollDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, DateTimeDataInstCollDataContract> subtypeFactory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
            {
                return subtypeFactory(json);
            }
            return new DateTimeDataInstCollDataContract(json);
        }

        /// <summary>
        /// No locking around this registry; registration should finish before concurrent parsing.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, DateTimeDataInstCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DateTimeDataInstCollDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DateTimeDataInstCollDataContract> factory)
        {
            // The last registration for a name wins.
            _SubtypeFactories[typeName] = factory;
            // Also registered on the base so base-type parsing dispatches here.
            BaseDataInstCollDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            return string.Format("[DateTimeDataInstCollDataContract: Items='{0}']",
                _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
    }
}
