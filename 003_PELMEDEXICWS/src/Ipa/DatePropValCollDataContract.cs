using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Data contract holding the multiple values of a date property as a list of string items.
    /// </summary>
    public class DatePropValCollDataContract : BasePropValCollDataContract, ISpgItemsForStringColl
    {
        private const string _ItemsPropertyName = "items";

        private List<StringDataInstCollItemDataContract> _Items;
        private bool _ItemsHasValue;

        /// <summary>
        /// Initializes a new DatePropValCollDataContract instance.
        /// </summary>
        public DatePropValCollDataContract()
        {
            // Must match the type name used for registration so polymorphic parsing returns this
            // class.
            __TypeValue = "urn:pelmedex.com:ipa:datePropValColl";
        }

        /// <summary>
        /// The base constructor reads the inherited fields; only "items" is read here.
        /// </summary>
        protected DatePropValCollDataContract(IDictionary<string, object> json)
            : base(json)
        {
            var thisjson = json;
            // Each list element is parsed through the item type's own ConvertFromJson, so
            // registered item subtypes are honoured.
            thisjson.SetValue(_ItemsPropertyName, v => Items = v, v => v.ToList(i0 => i0.ToObject(StringDataInstCollItemDataContract.ConvertFromJson)), JsonBuilderOptions.OmitNone, "DatePropValCollDataContract");
        }

        #region Public properties

        /// <summary>
        /// Gets or sets the "items" property of this DatePropValCollDataContract instance.
        /// </summary>
        public List<StringDataInstCollItemDataContract> Items
        {
            get { return _Items; }
            set
            {
                // Any assignment, including null, marks the field as set and causes it to be
                // serialized.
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
            // Inherited keys are written before "items".
            base.AddMembers(builder);
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.OmitNone, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Converts a string of JSON text into an instance of DatePropValCollDataContract.
        /// </summary>
        /// <param name="json">A string of JSON text which represents this object.</param>
        /// <returns>An instance of DatePropValCollDataContract.</returns>
        public static DatePropValCollDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Falls back to this class when the type name is missing or has no registered factory.
        /// </summary>
        public static DatePropValCollDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, DatePropValCollDataContract> subtypeFactory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
            {
                return subtypeFactory(json);
            }
            return new DatePropValCollDataContract(json);
        }

        /// <summary>
        /// Shared by all threads without locking; populate it before concurrent parsing.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, DatePropValCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DatePropValCollDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DatePropValCollDataContract> factory)
        {
            // A later registration under the same name overwrites the earlier one.
            _SubtypeFactories[typeName] = factory;
            // Registration is forwarded so parsing through the base type can also produce the
            // subtype.
            BasePropValCollDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            return string.Format("[DatePropValCollDataContract: Items='{0}']",
                _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
    }
}
