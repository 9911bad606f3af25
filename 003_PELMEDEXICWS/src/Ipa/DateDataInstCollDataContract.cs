using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Ipa {
    /// <summary>
    /// DataContract for DateDataInstColl
    /// </summary>
    public class DateDataInstCollDataContract : BaseDataInstCollDataContract, ISpgItemsForStringColl {
        /// <summary>
        /// Constructor
        /// </summary>
        public DateDataInstCollDataContract() {
            // The type URN is assigned only in the parameterless constructor; instances built from
            // JSON get it through the base constructor path.
            this.__TypeValue = "urn:pelmedex.com:ipa:dateDataInstColl";
        }

        /// <summary>
        /// A dictionary of subtype factory methods.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, DateDataInstCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DateDataInstCollDataContract>>();

        /// <summary>
        /// Construct a DataContract from the given JSON dictionary
        /// </summary>
        /// <param name="json">The JSON dictionary</param>
        protected DateDataInstCollDataContract(IDictionary<string, object> json) : base(json) {
            // The items are read with the StringDataInstCollItem converter, so date values stay as
            // strings and are not parsed into DateTime.
            json.SetValue(
                _ItemsPropertyName,
                v => this.Items = v,
                o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, StringDataInstCollItemDataContract.ConvertFromJson)),
                JsonBuilderOptions.SerializeIfNull,
                "DateDataInstCollDataContract");
        }

        #region Public Properties

        private List<StringDataInstCollItemDataContract> _Items;
        private bool _ItemsHasValue;
        private const string _ItemsPropertyName = "items";
        /// <summary>
        /// Any assignment, null included, marks Items as set, and the list is held by reference,
        /// not copied.
        /// </summary>
        public List<StringDataInstCollItemDataContract> Items {
            get { return _Items; }
            set {
                _Items = value;
                _ItemsHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether or not a value for Items is set.
        /// </summary>
        public bool ItemsHasValue {
            get {
                return _ItemsHasValue;
            }
        }

        #endregion

        /// <summary>
        /// Adds the members for this contract.
        /// </summary>
        /// <param name="builder">The JSON builder</param>
        protected override void AddMembers(JsonBuilder builder) {
            // Base members come first, then items.
            base.AddMembers(builder);

            // SerializeIfNull means an assigned null list is written as null, while an unassigned
            // list is omitted.
            builder.AddMember(
                _ItemsPropertyName,
                _Items,
                _ItemsHasValue,
                JsonBuilderOptions.SerializeIfNull,
                list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Construct a new DateDataInstCollDataContract from a JSON string
        /// </summary>
        /// <param name="json">The JSON string</param>
        /// <returns>The new DateDataInstCollDataContract instance</returns>
        public static new DateDataInstCollDataContract CreateFromJson(string json) {
            // ParseObject throws when the parsed JSON is not an object.
            return ConvertFromJson(
                JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Construct a new DateDataInstCollDataContract from a JSON dictionary
        /// </summary>
        /// <param name="json">The JSON dictionary</param>
        /// <returns>The new DateDataInstCollDataContract instance</returns>
        public static new DateDataInstCollDataContract ConvertFromJson(IDictionary<string, object> json) {
            // A registered $type selects a subtype factory; otherwise a
            // DateDataInstCollDataContract is created.
            var typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, DateDataInstCollDataContract> factory;
            // The null check stops TryGetValue from throwing on JSON that has no $type.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }

            return new DateDataInstCollDataContract(json);
        }

        /// <summary>
        /// Registers a subtype factory method associated with a type name.
        /// </summary>
        /// <param name="typeName">The $type property value</param>
        /// <param name="factory">A factory method that converts an IDictionary into a DateDataInstCollDataContract instance.</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DateDataInstCollDataContract> factory) {
            // Adding to both tables lets a caller that parses through BaseDataInstCollDataContract
            // still get the registered subtype.
            _SubtypeFactories[typeName] = factory;
            // The base registration runs second, so if the local write throws, the base table is
            // left unchanged.
            BaseDataInstCollDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Returns a printable string of a DateDataInstCollDataContract instance
        /// </summary>
        /// <returns>The string</returns>
        public override string ToString() {
            // Convert.ToString on a List prints its type name, not its elements.
            return string.Format("[DateDataInstCollDataContract: Items='{0}']",
                _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
    }
}
