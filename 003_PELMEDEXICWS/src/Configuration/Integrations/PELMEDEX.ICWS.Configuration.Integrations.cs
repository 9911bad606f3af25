using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Messaging;

namespace PELMEDEX.ICWS.Configuration.Integrations
{
    #region SalesforceCTIConfigurationsDataContract

    [GeneratedCode("ICWS .NET Complex Type conversion utility", "1.0.0")]
    public class SalesforceCTIConfigurationsDataContract : DataContractBase
    {
        #region Member Variables & Properties

        #region Items

        private const string _ItemsPropertyName = "items";

        private List<SalesforceCTIConfigurationDataContract> _Items;

        private bool _ItemsHasValue;

        /// <summary>
        /// Configurations
        ///
        /// Version: 30.0.1354.0
        /// </summary>
        public List<SalesforceCTIConfigurationDataContract> Items
        {
            get { return _Items; }
            set { _Items = value; _ItemsHasValue = true; }
        }

        /// <summary>Indicates if Items has been explicitly set; if not, Items's value will not be serialized.</summary>
        public bool ItemsHasValue { get { return _ItemsHasValue; } }

        private static readonly Converter<List<SalesforceCTIConfigurationDataContract>> _JsonToItems = (o) => JsonConverters.ToList(o, (o1) => JsonConverters.ToObject(o1, SalesforceCTIConfigurationDataContract.ConvertFromJson));

        #endregion Items

        #endregion Member Variables & Properties

        #region Constructors

        /// <summary>
        /// Creates an instance of SalesforceCTIConfigurationsDataContract
        /// </summary>
        public SalesforceCTIConfigurationsDataContract()
        {
        }

        /// <summary>
        /// This constructor should only be called by generated subclasses or the ConvertFromJson methods.
        /// </summary>
        /// <param name="json">The JSON representation to parse and fill this data contract with.</param>
        protected SalesforceCTIConfigurationsDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_ItemsPropertyName, v => Items = v, _JsonToItems, JsonBuilderOptions.None, nameof(SalesforceCTIConfigurationsDataContract));
        }

        #endregion Constructors

        #region AddMembers

        /// <summary>
        ///  Adds this instance's member variables to the provided JSON builder; for generated subclass implementation.
        /// </summary>
        /// <param name="builder">The JSON builder being used to construct this object.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        #endregion AddMembers

        #region ConvertFromJson

        /// <summary>
        /// Creates an instance of this data contract from a JSON string; for generated subclass implementation.
        /// </summary>
        /// <param name="json">The JSON object to parse with a new instance of this contract.</param>
        /// <returns>A new instance of SalesforceCTIConfigurationsDataContract.</returns>
        public static new SalesforceCTIConfigurationsDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates an instance of SalesforceCTIConfigurationsDataContract from JSON data.
        /// </summary>
        /// <param name="json">The JSON object to parse with a new instance of this contract.</param>
        /// <returns>A new instance of SalesforceCTIConfigurationsDataContract.</returns>
        public static new SalesforceCTIConfigurationsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var type = json.GetTypeNameOrNull();
            global::System.Func<IDictionary<string, object>, SalesforceCTIConfigurationsDataContract> subtypeFactory;
            if (type != null && _SubtypeFactories.TryGetValue(type, out subtypeFactory))
            {
                return subtypeFactory(json);
            }
            return new SalesforceCTIConfigurationsDataContract(json);
        }

        #endregion ConvertFromJson

        #region Subtype support

        /// <summary>
        ///  Registers a subtype factory for a given message type.
        /// </summary>
        /// <param name="typeName">The name of the subtype's JSON type field.</param>
        /// <param name="factory">The function that converts from JSON to the subtype.</param>
        public new static void RegisterSubtype(string typeName, global::System.Func<IDictionary<string, object>, SalesforceCTIConfigurationsDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        private static readonly Dictionary<string, global::System.Func<IDictionary<string, object>, SalesforceCTIConfigurationsDataContract>> _SubtypeFactories
            = new Dictionary<string, global::System.Func<IDictionary<string, object>, SalesforceCTIConfigurationsDataContract>>();

        #endregion

        /// <summary>For debugging purposes.</summary>
        public override string ToString()
        {
            return string.Format("[SalesforceCTIConfigurationsDataContract: Items='{0}']", _ItemsHasValue ? global::System.Convert.ToString(_Items) : "<not set>");
        }

    }
    #endregion

    #region SalesforceCTIConfigurationsMessageDataContract

    [GeneratedCode("ICWS .NET Complex Type conversion utility", "1.0.0")]
    public class SalesforceCTIConfigurationsMessageDataContract : MultipleSubscriptionMessageDataContract
    {
        #region Member Variables & Properties

        #region Added

        private const string _AddedPropertyName = "added";

        private List<SalesforceCTIConfigurationDataContract> _Added;

        private bool _AddedHasValue;

        /// <summary>
        /// Configurations that have been added.
        ///
        /// Version: 30.0.1354.0
        /// </summary>
        public List<SalesforceCTIConfigurationDataContract> Added
        {
            get { return _Added; }
            set { _Added = value; _AddedHasValue = true; }
        }

        /// <summary>Indicates if Added has been explicitly set; if not, Added's value will not be serialized.</summary>
        public bool AddedHasValue { get { return _AddedHasValue; } }

        private static readonly Converter<List<SalesforceCTIConfigurationDataContract>> _JsonToAdded = (o) => JsonConverters.ToList(o, (o1) => JsonConverters.ToObject(o1, SalesforceCTIConfigurationDataContract.ConvertFromJson));

        #endregion Added

        #region Changed

        private const string _ChangedPropertyName = "changed";

        private List<SalesforceCTIConfigurationDataContract> _Changed;

        private bool _ChangedHasValue;

        /// <summary>
        /// Configurations that have changed.
        ///
        /// Version: 30.0.1354.0
        /// </summary>
        public List<SalesforceCTIConfigurationDataContract> Changed
        {
            get { return _Changed; }
            set { _Changed = value; _ChangedHasValue = true; }
        }

        /// <summary>Indicates if Changed has been explicitly set; if not, Changed's value will not be serialized.</summary>
        public bool ChangedHasValue { get { return _ChangedHasValue; } }

        private static readonly Converter<List<SalesforceCTIConfigurationDataContract>> _JsonToChanged = (o) => JsonConverters.ToList(o, (o1) => JsonConverters.ToObject(o1, SalesforceCTIConfigurationDataContract.ConvertFromJson));

        #endregion Changed

        #region Removed

        private const string _RemovedPropertyName = "removed";

        private List<string> _Removed;

        private bool _RemovedHasValue;

        /// <summary>
        /// IDs of configurations that have been removed.
        ///
        /// Version: 30.0.1354.0
        /// </summary>
        public List<string> Removed
        {
            get { return _Removed; }
            set { _Removed = value; _RemovedHasValue = true; }
        }

        /// <summary>Indicates if Removed has been explicitly set; if not, Removed's value will not be serialized.</summary>
        public bool RemovedHasValue { get { return _RemovedHasValue; } }

        private static readonly Converter<List<string>> _JsonToRemoved = (o) => JsonConverters.ToList(o, JsonConverters.ToString);

        #endregion Removed

        #endregion Member Variables & Properties

        #region Constructors

        /// <summary>
        /// Creates an instance of SalesforceCTIConfigurationsMessageDataContract
        /// </summary>
        public SalesforceCTIConfigurationsMessageDataContract()
        {
            __TypeValue = "urn:pelmedex.com:configuration.integrations:salesforceCTIConfigurationsMessage";
        }

        /// <summary>
        /// This constructor should only be called by generated subclasses or the ConvertFromJson methods.
        /// </summary>
        /// <param name="json">The JSON representation to parse and fill this data contract with.</param>
        protected SalesforceCTIConfigurationsMessageDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_AddedPropertyName, v => Added = v, _JsonToAdded, JsonBuilderOptions.PreserveNull, nameof(SalesforceCTIConfigurationsMessageDataContract));
            json.SetValue(_ChangedPropertyName, v => Changed = v, _JsonToChanged, JsonBuilderOptions.PreserveNull, nameof(SalesforceCTIConfigurationsMessageDataContract));
            json.SetValue(_RemovedPropertyName, v => Removed = v, _JsonToRemoved, JsonBuilderOptions.PreserveNull, nameof(SalesforceCTIConfigurationsMessageDataContract));
        }

        #endregion Constructors

        #region AddMembers

        /// <summary>
        ///  Adds this instance's member variables to the provided JSON builder; for generated subclass implementation.
        /// </summary>
        /// <param name="builder">The JSON builder being used to construct this object.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_AddedPropertyName, _Added, _AddedHasValue, JsonBuilderOptions.PreserveNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_ChangedPropertyName, _Changed, _ChangedHasValue, JsonBuilderOptions.PreserveNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_RemovedPropertyName, _Removed, _RemovedHasValue, JsonBuilderOptions.PreserveNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
        }

        #endregion AddMembers

        #region ConvertFromJson

        /// <summary>
        /// Creates an instance of this data contract from a JSON string; for generated subclass implementation.
        /// </summary>
        /// <param name="json">The JSON object to parse with a new instance of this contract.</param>
        /// <returns>A new instance of SalesforceCTIConfigurationsMessageDataContract.</returns>
        public static new SalesforceCTIConfigurationsMessageDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates an instance of SalesforceCTIConfigurationsMessageDataContract from JSON data.
        /// </summary>
        /// <param name="json">The JSON object to parse with a new instance of this contract.</param>
        /// <returns>A new instance of SalesforceCTIConfigurationsMessageDataContract.</returns>
        public static new SalesforceCTIConfigurationsMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var type = json.GetTypeNameOrNull();
            global::System.Func<IDictionary<string, object>, SalesforceCTIConfigurationsMessageDataContract> subtypeFactory;
            if (type != null && _SubtypeFactories.TryGetValue(type, out subtypeFactory))
            {
                return subtypeFactory(json);
            }
            return new SalesforceCTIConfigurationsMessageDataContract(json);
        }

        #endregion ConvertFromJson

        #region Subtype support

        /// <summary>
        ///  Registers a subtype factory for a given message type.
        /// </summary>
        /// <param name="typeName">The name of the subtype's JSON type field.</param>
        /// <param name="factory">The function that converts from JSON to the subtype.</param>
        public new static void RegisterSubtype(string typeName, global::System.Func<IDictionary<string, object>, SalesforceCTIConfigurationsMessageDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
        }

        private static readonly Dictionary<string, global::System.Func<IDictionary<string, object>, SalesforceCTIConfigurationsMessageDataContract>> _SubtypeFactories
            = new Dictionary<string, global::System.Func<IDictionary<string, object>, SalesforceCTIConfigurationsMessageDataContract>>();

        #endregion

        /// <summary>For debugging purposes.</summary>
        public override string ToString()
        {
            return string.Format("[SalesforceCTIConfigurationsMessageDataContract: Added='{0}', Changed='{1}', Removed='{2}']", _AddedHasValue ? global::System.Convert.ToString(_Added) : "<not set>", _ChangedHasValue ? global::System.Convert.ToString(_Changed) : "<not set>", _RemovedHasValue ? global::System.Convert.ToString(_Removed) : "<not set>");
        }

    }
    #endregion

}
