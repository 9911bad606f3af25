using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Directories {

    /// <summary>
    /// Subscription parameters that name the directory to watch, on top of the base paging, filter
    /// and sort members.
    /// </summary>
    public class DirectorySubscriptionParametersDataContract : DirectorySubscriptionParametersBaseDataContract {

        private const string _DirectoryIDPropertyName = "directoryID";

        /// <summary>
        /// DirectoryID is read with JsonBuilderOptions.None rather than Optional, unlike the base
        /// members, so it is treated as a required member on both read and write.
        /// </summary>
        private string _DirectoryID;
        private bool _DirectoryIDHasValue;

        /// <summary>
        /// Constructor
        /// </summary>
        public DirectorySubscriptionParametersDataContract() {
            // Set the type
            __TypeValue = "urn:pelmedex.com:directories:directorySubscriptionParameters";
        }

        /// <summary>
        /// Constructor for use by subclasses
        /// </summary>
        protected DirectorySubscriptionParametersDataContract(IDictionary<string, object> json) : base(json) {
            // Set properties from the JSON dictionary
            json.SetValue(_DirectoryIDPropertyName, v => DirectoryID = v, JsonConverters.ToString, JsonBuilderOptions.None, "DirectorySubscriptionParametersDataContract");
        }

        /// <summary>
        /// Directory id to subscribe to
        /// </summary>
        public string DirectoryID {
            get {
                return _DirectoryID;
            }
            // Assigning null still marks DirectoryID as present.
            set {
                _DirectoryID = value;
                _DirectoryIDHasValue = true;
            }
        }

        /// <summary>
        /// Indicates whether <see cref="DirectoryID"/> has had a value set.
        /// </summary>
        public bool DirectoryIDHasValue {
            get {
                return _DirectoryIDHasValue;
            }
        }

        /// <summary>
        /// Add the properties of <see cref="DirectorySubscriptionParametersDataContract">DirectorySubscriptionParametersDataContract</see> to a JSON builder.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            // The base call must come first so the shared paging and filter members appear
            // alongside directoryID.
            base.AddMembers(builder);

            // Add public properties to the JSON builder
            builder.AddMember(_DirectoryIDPropertyName, _DirectoryID, _DirectoryIDHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Construct a data contract object from JSON
        /// </summary>
        /// <returns>A new instance of <see cref="DirectorySubscriptionParametersDataContract">DirectorySubscriptionParametersDataContract</see></returns>
        public static new DirectorySubscriptionParametersDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Create a data contract from JSON
        /// </summary>
        /// <returns>A new instance of <see cref="DirectorySubscriptionParametersDataContract">DirectorySubscriptionParametersDataContract</see></returns>
        public static new DirectorySubscriptionParametersDataContract ConvertFromJson(IDictionary<string, object> json) {
            // This table starts empty and holds only types registered through this class. Input
            // whose type is the base type name, or any unregistered name, yields an instance of
            // this class.
            var typeName = json.GetTypeNameOrNull();
            if (typeName != null) {
                Func<IDictionary<string, object>, DirectorySubscriptionParametersDataContract> subtypeFactory;
                if (_SubtypeFactories.TryGetValue(typeName, out subtypeFactory)) {
                    return subtypeFactory(json);
                }
            }
            return new DirectorySubscriptionParametersDataContract(json);
        }

        /// <summary>
        /// This field is declared after ConvertFromJson, but static field initialization still
        /// completes before any static method runs.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, DirectorySubscriptionParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DirectorySubscriptionParametersDataContract>>();

        /// <summary>
        /// Register the <paramref name="factory"/> to be used when DirectorySubscriptionParametersDataContract objects are created where <see cref="DataContractBase.__Type" qualify="true"/> is <paramref name="typeName"/>
        /// </summary>
        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DirectorySubscriptionParametersDataContract> factory) {
            // The factory is also registered with the base table, so base-level parsing of that
            // type name reaches it too.
            _SubtypeFactories[typeName] = factory;
            DirectorySubscriptionParametersBaseDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Returns a string that represents the instance.
        /// </summary>
        /// <returns>
        /// A string that represents the instance.
        /// </returns>
        public override string ToString() {
            // Only DirectoryID is shown; inherited members are left out of this text.
            return string.Format("[DirectorySubscriptionParametersDataContract: DirectoryID='{0}']",
                _DirectoryIDHasValue ? Convert.ToString(DirectoryID) : "<not set>");
        }
    }
}
