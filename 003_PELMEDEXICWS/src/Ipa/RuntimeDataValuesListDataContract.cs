using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Contains process instance data which is stored as key-value pairs and data values denormalized with their names.
    /// </summary>
    public class RuntimeDataValuesListDataContract : DataContractBase
    {
        /// <summary>
        /// One factory per type name; registering the same name again overwrites the earlier entry.
        /// The dictionary is not locked, so registration belongs at startup.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, RuntimeDataValuesListDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, RuntimeDataValuesListDataContract>>();

        #region Constructors

        /// <summary>
        /// Default constructor called by json deserialization
        /// </summary>
        public RuntimeDataValuesListDataContract()
        { }

        /// <summary>
        /// Constructor called by json deserialization that also takes in the json
        /// data being deserialized.
        /// </summary>
        protected RuntimeDataValuesListDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Meta is read with JsonBuilderOptions.None, while "data" and "selections" below allow
            // null, matching the options used when writing.
            json.SetValue(_MetaPropertyName, v => Meta = v, o => o.ToObject(RuntimeDataValuesListMetaDataContract.ConvertFromJson), JsonBuilderOptions.None, "RuntimeDataValuesListDataContract");
            // Each "data" element is built by BaseDataInstDataContract.ConvertFromJson, so the
            // concrete element type follows its own registered subtypes.
            json.SetValue(_DataPropertyName, v => Data = v, o => o.ToList(o1 => o1.ToObject(BaseDataInstDataContract.ConvertFromJson)), JsonBuilderOptions.AllowNull, "RuntimeDataValuesListDataContract");
            json.SetValue(_SelectionsPropertyName, v => Selections = v, o => o.ToList(o1 => o1.ToObject(RuntimeDataValuesListSelectionsListItemDataContract.ConvertFromJson)), JsonBuilderOptions.AllowNull, "RuntimeDataValuesListDataContract");
        }

        #endregion

        #region Members

        private const string _MetaPropertyName = "meta";
        private RuntimeDataValuesListMetaDataContract _Meta;

        /// <summary>
        /// Meta might be used for paging functionality.
        /// Type: [Required]  {@link RuntimeDataValuesListMeta}
        /// </summary>
        public RuntimeDataValuesListMetaDataContract Meta
        {
            get { return _Meta; }
            set
            {
                // The flag is set even when value is null, which lets a caller send an explicit
                // null for a member that allows it.
                _Meta = value;
                _MetaHasValue = true;
            }
        }

        /// <summary>
        /// Unset members are left out of the JSON written by AddMembers, so a default-constructed
        /// instance writes none of the three.
        /// </summary>
        private bool _MetaHasValue = false;

        /// <summary>
        /// True is the Meta property has been assigned a real value; false if Meta
        /// is null or effectively null (such as an empty list).
        /// </summary>
        public bool MetaHasValue
        {
            get { return _MetaHasValue; }
        }

        private const string _DataPropertyName = "data";
        private List<BaseDataInstDataContract> _Data;

        /// <summary>
        /// Data holds the list of selected process instance attributes.
        /// Type: {@link List< BaseDataInst}
        /// </summary>
        public List<BaseDataInstDataContract> Data
        {
            get { return _Data; }
            set
            {
                _Data = value;
                _DataHasValue = true;
            }
        }

        private bool _DataHasValue = false;

        /// <summary>
        /// True is the Data property has been assigned a real value; false if Data
        /// is null or effectively null (such as an empty list).
        /// </summary>
        public bool DataHasValue
        {
            get { return _DataHasValue; }
        }

        private const string _SelectionsPropertyName = "selections";
        private List<RuntimeDataValuesListSelectionsListItemDataContract> _Selections;

        /// <summary>
        /// The parameter status
        /// Type: {@link List< RuntimeDataValuesListSelectionsListItem}
        /// </summary>
        public List<RuntimeDataValuesListSelectionsListItemDataContract> Selections
        {
            get { return _Selections; }
            set
            {
                _Selections = value;
                _SelectionsHasValue = true;
            }
        }

        private bool _SelectionsHasValue = false;

        /// <summary>
        /// True is the Selections property has been assigned a real value; false if Selections
        /// is null or effectively null (such as an empty list).
        /// </summary>
        public bool SelectionsHasValue
        {
            get { return _SelectionsHasValue; }
        }

        #endregion

        /// <summary>
        /// Add serializable members. This is used by ToJson to create the serializable json dictionary instance.
        /// </summary>
        /// <param name="builder">Json builder that can be added to</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Write order is meta, data, selections; each member is skipped when its flag is
            // false.
            builder.AddMember(_MetaPropertyName, _Meta, _MetaHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
            // Data and Selections use AllowNull, so a set but null list can still be written,
            // unlike Meta.
            builder.AddMember(_DataPropertyName, _Data, _DataHasValue, JsonBuilderOptions.AllowNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_SelectionsPropertyName, _Selections, _SelectionsHasValue, JsonBuilderOptions.AllowNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Create a RuntimeDataValuesListDataContract instance from a json string
        /// </summary>
        /// <param name="json">json string representing an instance</param>
        /// <returns>instance</returns>
        public static new RuntimeDataValuesListDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Create a RuntimeDataValuesListDataContract (or subtype) instance from a json dictionary.
        /// </summary>
        /// <param name="json">json dictionary</param>
        /// <returns>instance</returns>
        public static RuntimeDataValuesListDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // Null when the JSON has no type name; then the base constructor handles the whole
            // dictionary.
            var subtype = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, RuntimeDataValuesListDataContract> factory;
            if (subtype != null && _SubtypeFactories.TryGetValue(subtype, out factory))
            {
                return factory(json);
            }
            return new RuntimeDataValuesListDataContract(json);
        }

        /// <summary>
        /// Register a sub-type with a factory.
        /// </summary>
        /// <param name="typeName">type name, this will be the value of the json "__type" property</param>
        /// <param name="factory">factory callback that will create an instance of type T given an IDictionary(string, object) instance.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, RuntimeDataValuesListDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Overridden ToString()
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            // Lists print through Convert.ToString, which gives the list type name rather than its
            // elements.
            return string.Format(@"[RuntimeDataValuesListDataContract: Meta='{0}', Data='{1}', Selections='{2}']",
                (_MetaHasValue ? Convert.ToString(_Meta) : "<not set>"), 
                (_DataHasValue ? Convert.ToString(_Data) : "<not set>"), 
                (_SelectionsHasValue ? Convert.ToString(_Selections) : "<not set>")
            );
        }
    }
}
