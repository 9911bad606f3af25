using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Ipa {
    /// <summary>
    /// DataContract for DateDataValidationRules
    /// </summary>
    public class DateDataValidationRulesDataContract : BaseDataValidationRulesDataContract, IMpgMinValMaxVal, ISpgMinVal, ISpgMaxVal, IMpgMinItemsMaxItems, ISpgMinItems, ISpgMaxItems, IMpgLimitToListAllowNotSet, ISpgLimitToList, ISpgAllowNotSet {
        /// <summary>
        /// Constructor
        /// </summary>
        public DateDataValidationRulesDataContract() {
            // The type URN is set only by the parameterless constructor.
            this.__TypeValue = "urn:pelmedex.com:ipa:dateDataValidationRules";
        }

        /// <summary>
        /// A dictionary of subtype factory methods.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, DateDataValidationRulesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DateDataValidationRulesDataContract>>();

        /// <summary>
        /// Construct a DataContract from the given JSON dictionary
        /// </summary>
        /// <param name="json">The JSON dictionary</param>
        protected DateDataValidationRulesDataContract(IDictionary<string, object> json) : base(json) {
            // minVal and maxVal are kept as strings; nothing here parses them as dates or checks
            // that minVal is not after maxVal.
            json.SetValue(
                _MinValPropertyName,
                v => this.MinVal = v,
                JsonConverters.ToString,
                JsonBuilderOptions.SerializeIfNull,
                "DateDataValidationRulesDataContract");

            json.SetValue(
                _MaxValPropertyName,
                v => this.MaxVal = v,
                JsonConverters.ToString,
                JsonBuilderOptions.SerializeIfNull,
                "DateDataValidationRulesDataContract");

            // minItems and maxItems are nullable ints; nothing here checks that they are
            // non-negative or that minItems is not above maxItems.
            json.SetValue(
                _MinItemsPropertyName,
                v => this.MinItems = v,
                JsonConverters.ToNullableInt32,
                JsonBuilderOptions.SerializeIfNull,
                "DateDataValidationRulesDataContract");

            json.SetValue(
                _MaxItemsPropertyName,
                v => this.MaxItems = v,
                JsonConverters.ToNullableInt32,
                JsonBuilderOptions.SerializeIfNull,
                "DateDataValidationRulesDataContract");

            // Each limitToList entry is converted to a string; the list is not checked for
            // duplicates or order.
            json.SetValue(
                _LimitToListPropertyName,
                v => this.LimitToList = v,
                o0 => JsonConverters.ToList(o0, JsonConverters.ToString),
                JsonBuilderOptions.SerializeIfNull,
                "DateDataValidationRulesDataContract");

            // allowNotSet is a nullable bool, so null is a third state distinct from false; it is
            // written back as an explicit null.
            json.SetValue(
                _AllowNotSetPropertyName,
                v => this.AllowNotSet = v,
                JsonConverters.ToNullableBoolean,
                JsonBuilderOptions.SerializeIfNull,
                "DateDataValidationRulesDataContract");
        }

        #region Public Properties

        private string _MinVal;
        private bool _MinValHasValue;
        private const string _MinValPropertyName = "minVal";
        /// <summary>
        /// Each setter below marks its member as set even for null, so every assigned rule is
        /// written, as null if needed, and unassigned rules are omitted.
        /// </summary>
        public string MinVal {
            get { return _MinVal; }
            set {
                _MinVal = value;
                _MinValHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether or not a value for MinVal is set.
        /// </summary>
        public bool MinValHasValue {
            get {
                return _MinValHasValue;
            }
        }


        private string _MaxVal;
        private bool _MaxValHasValue;
        private const string _MaxValPropertyName = "maxVal";
        public string MaxVal {
            get { return _MaxVal; }
            set {
                _MaxVal = value;
                _MaxValHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether or not a value for MaxVal is set.
        /// </summary>
        public bool MaxValHasValue {
            get {
                return _MaxValHasValue;
            }
        }


        private int? _MinItems;
        private bool _MinItemsHasValue;
        private const string _MinItemsPropertyName = "minItems";
        /// <summary>
        /// Null means no lower bound was given, but after assignment it is still serialized as
        /// "minItems": null.
        /// </summary>
        public int? MinItems {
            get { return _MinItems; }
            set {
                _MinItems = value;
                _MinItemsHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether or not a value for MinItems is set.
        /// </summary>
        public bool MinItemsHasValue {
            get {
                return _MinItemsHasValue;
            }
        }


        private int? _MaxItems;
        private bool _MaxItemsHasValue;
        private const string _MaxItemsPropertyName = "maxItems";
        public int? MaxItems {
            get { return _MaxItems; }
            set {
                _MaxItems = value;
                _MaxItemsHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether or not a value for MaxItems is set.
        /// </summary>
        public bool MaxItemsHasValue {
            get {
                return _MaxItemsHasValue;
            }
        }


        private List<string> _LimitToList;
        private bool _LimitToListHasValue;
        private const string _LimitToListPropertyName = "limitToList";
        /// <summary>
        /// The list is stored by reference; changes made after assignment show when serialized.
        /// </summary>
        public List<string> LimitToList {
            get { return _LimitToList; }
            set {
                _LimitToList = value;
                _LimitToListHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether or not a value for LimitToList is set.
        /// </summary>
        public bool LimitToListHasValue {
            get {
                return _LimitToListHasValue;
            }
        }


        private bool? _AllowNotSet;
        private bool _AllowNotSetHasValue;
        private const string _AllowNotSetPropertyName = "allowNotSet";
        public bool? AllowNotSet {
            get { return _AllowNotSet; }
            set {
                _AllowNotSet = value;
                _AllowNotSetHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether or not a value for AllowNotSet is set.
        /// </summary>
        public bool AllowNotSetHasValue {
            get {
                return _AllowNotSetHasValue;
            }
        }

        #endregion

        /// <summary>
        /// Adds the members for this contract.
        /// </summary>
        /// <param name="builder">The JSON builder</param>
        protected override void AddMembers(JsonBuilder builder) {
            // Base validation members are written first, then the six date rules in declaration
            // order.
            base.AddMembers(builder);

            builder.AddMember(
                _MinValPropertyName,
                _MinVal,
                _MinValHasValue,
                JsonBuilderOptions.SerializeIfNull,
                JsonBuilder.SerializeString);

            builder.AddMember(
                _MaxValPropertyName,
                _MaxVal,
                _MaxValHasValue,
                JsonBuilderOptions.SerializeIfNull,
                JsonBuilder.SerializeString);

            // SerializeInt receives the nullable value; a null that has been assigned is written
            // as null because of SerializeIfNull.
            builder.AddMember(
                _MinItemsPropertyName,
                _MinItems,
                _MinItemsHasValue,
                JsonBuilderOptions.SerializeIfNull,
                JsonBuilder.SerializeInt);

            builder.AddMember(
                _MaxItemsPropertyName,
                _MaxItems,
                _MaxItemsHasValue,
                JsonBuilderOptions.SerializeIfNull,
                JsonBuilder.SerializeInt);

            builder.AddMember(
                _LimitToListPropertyName,
                _LimitToList,
                _LimitToListHasValue,
                JsonBuilderOptions.SerializeIfNull,
                list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));

            builder.AddMember(
                _AllowNotSetPropertyName,
                _AllowNotSet,
                _AllowNotSetHasValue,
                JsonBuilderOptions.SerializeIfNull,
                JsonBuilder.SerializeBoolean);
        }

        /// <summary>
        /// Construct a new DateDataValidationRulesDataContract from a JSON string
        /// </summary>
        /// <param name="json">The JSON string</param>
        /// <returns>The new DateDataValidationRulesDataContract instance</returns>
        public static new DateDataValidationRulesDataContract CreateFromJson(string json) {
            // ParseObject throws if the parsed JSON is not an object.
            return ConvertFromJson(
                JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Construct a new DateDataValidationRulesDataContract from a JSON dictionary
        /// </summary>
        /// <param name="json">The JSON dictionary</param>
        /// <returns>The new DateDataValidationRulesDataContract instance</returns>
        public static new DateDataValidationRulesDataContract ConvertFromJson(IDictionary<string, object> json) {
            // A registered $type selects a subtype factory; otherwise this class is created.
            var typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, DateDataValidationRulesDataContract> factory;
            // The null check comes first because TryGetValue throws on a null key.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }

            return new DateDataValidationRulesDataContract(json);
        }

        /// <summary>
        /// Registers a subtype factory method associated with a type name.
        /// </summary>
        /// <param name="typeName">The $type property value</param>
        /// <param name="factory">A factory method that converts an IDictionary into a DateDataValidationRulesDataContract instance.</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DateDataValidationRulesDataContract> factory) {
            // Registering in both tables lets parsing through BaseDataValidationRulesDataContract
            // produce the subtype; a repeated name overwrites both entries.
            _SubtypeFactories[typeName] = factory;
            BaseDataValidationRulesDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Returns a printable string of a DateDataValidationRulesDataContract instance
        /// </summary>
        /// <returns>The string</returns>
        public override string ToString() {
            // Unassigned rules print "<not set>". LimitToList prints as the list's type name, and
            // a null int or bool prints empty.
            return string.Format("[DateDataValidationRulesDataContract: MinVal='{0}', MaxVal='{1}', MinItems='{2}', MaxItems='{3}', LimitToList='{4}', AllowNotSet='{5}']",
                _MinValHasValue ? Convert.ToString(_MinVal) : "<not set>",
                _MaxValHasValue ? Convert.ToString(_MaxVal) : "<not set>",
                _MinItemsHasValue ? Convert.ToString(_MinItems) : "<not set>",
                _MaxItemsHasValue ? Convert.ToString(_MaxItems) : "<not set>",
                _LimitToListHasValue ? Convert.ToString(_LimitToList) : "<not set>",
                _AllowNotSetHasValue ? Convert.ToString(_AllowNotSet) : "<not set>");
        }
    }
}
