using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Ipa {
    /// <summary>
    /// DataContract for DateDataInstSing
    /// </summary>
    public class DateDataInstSingDataContract : BaseDataInstSingDataContract, ISpgValForStringSing {
        /// <summary>
        /// Constructor
        /// </summary>
        public DateDataInstSingDataContract() {
            // The type URN is set only by the parameterless constructor; the JSON constructor
            // relies on the base constructor.
            this.__TypeValue = "urn:pelmedex.com:ipa:dateDataInstSing";
        }

        /// <summary>
        /// A dictionary of subtype factory methods.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, DateDataInstSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DateDataInstSingDataContract>>();

        /// <summary>
        /// Construct a DataContract from the given JSON dictionary
        /// </summary>
        /// <param name="json">The JSON dictionary</param>
        protected DateDataInstSingDataContract(IDictionary<string, object> json) : base(json) {
            // val is read as a plain string; no date parsing or format check happens here.
            json.SetValue(
                _ValPropertyName,
                v => this.Val = v,
                JsonConverters.ToString,
                JsonBuilderOptions.SerializeIfNull,
                "DateDataInstSingDataContract");
        }

        #region Public Properties

        private string _Val;
        private bool _ValHasValue;
        private const string _ValPropertyName = "val";
        /// <summary>
        /// Assigning null marks Val as set, so it serializes as "val": null instead of being
        /// omitted.
        /// </summary>
        public string Val {
            get { return _Val; }
            set {
                _Val = value;
                _ValHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether or not a value for Val is set.
        /// </summary>
        public bool ValHasValue {
            get {
                return _ValHasValue;
            }
        }

        #endregion

        /// <summary>
        /// Adds the members for this contract.
        /// </summary>
        /// <param name="builder">The JSON builder</param>
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);

            // The HasValue flag, not null-ness, decides whether val is written.
            builder.AddMember(
                _ValPropertyName,
                _Val,
                _ValHasValue,
                JsonBuilderOptions.SerializeIfNull,
                JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Construct a new DateDataInstSingDataContract from a JSON string
        /// </summary>
        /// <param name="json">The JSON string</param>
        /// <returns>The new DateDataInstSingDataContract instance</returns>
        public static new DateDataInstSingDataContract CreateFromJson(string json) {
            // ParseObject throws if the parsed JSON is not an object.
            return ConvertFromJson(
                JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Construct a new DateDataInstSingDataContract from a JSON dictionary
        /// </summary>
        /// <param name="json">The JSON dictionary</param>
        /// <returns>The new DateDataInstSingDataContract instance</returns>
        public static new DateDataInstSingDataContract ConvertFromJson(IDictionary<string, object> json) {
            // A registered $type picks a subtype factory; otherwise a DateDataInstSingDataContract
            // is built.
            var typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, DateDataInstSingDataContract> factory;
            // TryGetValue throws on a null key, hence the null check.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }

            return new DateDataInstSingDataContract(json);
        }

        /// <summary>
        /// Registers a subtype factory method associated with a type name.
        /// </summary>
        /// <param name="typeName">The $type property value</param>
        /// <param name="factory">A factory method that converts an IDictionary into a DateDataInstSingDataContract instance.</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DateDataInstSingDataContract> factory) {
            // The name goes into both this table and the base table, so a lookup through either
            // class resolves to the subtype.
            _SubtypeFactories[typeName] = factory;
            BaseDataInstSingDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Returns a printable string of a DateDataInstSingDataContract instance
        /// </summary>
        /// <returns>The string</returns>
        public override string ToString() {
            // A Val that was never assigned prints "<not set>"; an assigned null prints empty.
            return string.Format("[DateDataInstSingDataContract: Val='{0}']",
                _ValHasValue ? Convert.ToString(_Val) : "<not set>");
        }
    }
}
