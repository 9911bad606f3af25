namespace PELMEDEX.ICWS.Common
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// This is essentially a result that contains the list of FeatureInfos.
    /// </summary>
    public class FeatureInfosDataContract : DataContractBase
    {
        private const string _FeatureInfoListPropertyName = "featureInfoList";

        /// <summary>
        /// The list is kept by reference with no copy, so later changes made through the getter
        /// show up when it is serialized.
        /// </summary>
        private List<FeatureInfoDataContract> _FeatureInfoList;
        private bool _FeatureInfoListHasValue;

        private static readonly Dictionary<string, Func<IDictionary<string, object>, FeatureInfosDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, FeatureInfosDataContract>>()
        {
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="FeatureInfosDataContract"/> class.
        /// </summary>
        public FeatureInfosDataContract()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FeatureInfosDataContract"/> class.
        /// </summary>
        /// <param name="json">JSON object containing properties</param>
        protected FeatureInfosDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Each element is converted with FeatureInfoDataContract.ConvertFromJson, so feature
            // subtypes registered there are honoured inside the list as well.
            json.SetValue(_FeatureInfoListPropertyName, (v) => FeatureInfoList = v, (o0) => JsonConverters.ToList(o0, (o1) => JsonConverters.ToObject(o1, FeatureInfoDataContract.ConvertFromJson)), JsonBuilderOptions.IsOptional, "FeatureInfosDataContract");
        }

        /// <summary>
        /// The list of features.
        /// </summary>
        public List<FeatureInfoDataContract> FeatureInfoList
        {
            get
            {
                return _FeatureInfoList;
            }

            set
            {
                // Assigning null still marks the list as set; that is kept apart from a list that
                // was never assigned.
                _FeatureInfoList = value;
                _FeatureInfoListHasValue = true;
            }
        }

        /// <summary>
        /// Returns if the FeatureInfoListHasvalue.
        /// </summary>
        /// <returns><c>true</c> if the FeatureInfoListHasValue; otherwise, <c>false</c>.</returns>
        public bool FeatureInfoListHasValue
        {
            get
            {
                return _FeatureInfoListHasValue;
            }
        }

        /// <summary>
        /// Add members.
        /// </summary>
        /// <param name="builder">the builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Each element is serialized through its own AddMembers, so properties of subclasses
            // inside the list are written too.
            builder.AddMember(_FeatureInfoListPropertyName, _FeatureInfoList, _FeatureInfoListHasValue, JsonBuilderOptions.IsOptional, ( list0 ) => JsonBuilder.SerializeList<FeatureInfoDataContract>(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Create from the data contracts.
        /// </summary>
        /// <param name="json">the JSON.</param>
        public static FeatureInfosDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Convert the JSON in the data contracts.
        /// </summary>
        /// <param name="json">the JSON.</param>
        public static FeatureInfosDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, FeatureInfosDataContract> factory;
            // Unregistered or missing type names fall back to a plain FeatureInfosDataContract.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new FeatureInfosDataContract(json);
        }

        /// <summary>
        /// Registers the sub type.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="factory">The factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, FeatureInfosDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Data contract values.
        /// </summary>
        public override string ToString()
        {
            // Convert.ToString on a List gives its type name, not its elements, so this output
            // shows only whether the list was set.
            return String.Format("[FeatureInfosDataContract: FeatureInfoList='{0}']", _FeatureInfoListHasValue ? Convert.ToString(_FeatureInfoList) : "<not set>");
        }
    }
}
