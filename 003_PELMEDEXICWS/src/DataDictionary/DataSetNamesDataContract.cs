using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.DataDictionary
{
    /// <summary>
    /// This model wraps a list of data set names under "dataSetNameList".
    /// </summary>
    public class DataSetNamesDataContract : DataContractBase
    {
        /// <summary>
        /// This key must stay the same in the constructor and in AddMembers.
        /// </summary>
        private const string _DataSetNameListPropertyName    = "dataSetNameList";
        private List<DataSetNameDataContract> _DataSetNameList;
        private bool _DataSetNameListHasValue;

        /// <summary>
        /// The list starts null and unset. Code that adds to DataSetNameList must assign a list
        /// first.
        /// </summary>
        public DataSetNamesDataContract()
        {
        }

        /// <summary>
        /// Creates DataContract from JSON-compatible <see cref="IDictionary{TKey,TValue}"/>.
        /// </summary>
        /// <param name="json">JSON to load. Cannot be <c>null</c>.</param>
        protected DataSetNamesDataContract(IDictionary<string, object> json)
            : base (json)
        {
            // Each element is converted through DataSetNameDataContract.ConvertFromJson, so
            // subtypes registered there also apply to the list items. The list is read with
            // JsonBuilderOptions.None, the same option AddMembers writes with.
            json.SetValue(_DataSetNameListPropertyName, v => DataSetNameList        = v, o0 => JsonConverters.ToList<DataSetNameDataContract>(o0, o1 => JsonConverters.ToObject<DataSetNameDataContract>(o1, DataSetNameDataContract.ConvertFromJson)), JsonBuilderOptions.None,      "DataSetNamesDataContract");
        }

        /// <summary>
        /// Gets or sets the data set name list.
        /// </summary>
        public List<DataSetNameDataContract> DataSetNameList
        {
            get { return _DataSetNameList; }
            // The list is stored by reference, and assigning marks it as set. Later changes to the
            // same list object therefore show up when it is serialized.
            set { _DataSetNameList = value; _DataSetNameListHasValue = true; }
        }

        /// <summary>
        /// Returns <c>true</c> if this instance <see cref="DataSetNameList"/> has been set.
        /// </summary>
        public bool DataSetNameListHasValue
        {
            get
            {
                return _DataSetNameListHasValue;
            }
        }

        /// <summary>
        /// Adds the members.
        /// </summary>
        /// <param name="builder">Builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Each element is written as a data contract, one item at a time. Base members come
            // first.
            builder.AddMember(_DataSetNameListPropertyName, _DataSetNameList, _DataSetNameListHasValue,                         JsonBuilderOptions.None,      list0 => JsonBuilder.SerializeList<DataSetNameDataContract>(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Returns a new instance of the <see cref="DataSetNamesDataContract"/> class from JSON.
        /// </summary>
        /// <param name="json">JSON to parse. Cannot be <c>null</c>.</param>
        /// <returns>A new instance of the <see cref="DataSetNamesDataContract"/> class.</returns>
        public static DataSetNamesDataContract CreateFromJson(string json)
        {
            // ParseObject throws ArgumentException if the parsed JSON is not an
            // IDictionary<string, object>.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Returns a new instance of the <see cref="DataSetNamesDataContract"/> class from an <see cref="IDictionary{TKey,TValue}"/>.
        /// </summary>
        /// <param name="json">Dictionary value. Cannot be <c>null</c>.</param>
        /// <returns>A new instance of the <see cref="DataSetNamesDataContract"/> class.</returns>
        public static DataSetNamesDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // An unregistered or missing type name builds the base class.
            var type = json.GetTypeNameOrNull();
            if (type != null)
            {
                Func<IDictionary<string, object>, DataSetNamesDataContract> factory;
                if (_SubtypeFactories.TryGetValue(type, out factory))
                {
                    return factory(json);
                }
            }
            return new DataSetNamesDataContract(json);
        }

        /// <summary>
        /// Registers the subtype.
        /// </summary>
        /// <param name="typeName">Type name.</param>
        /// <param name="factory">Factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DataSetNamesDataContract> factory)
        {
            // A later registration under the same name replaces the earlier one.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a <see cref="String" /> that represents the current <see cref="Object" />.
        /// </summary>
        /// <returns>A <see cref="String" /> that represents the current <see cref="Object" />.</returns>
        public override string ToString()
        {
            // Convert.ToString on a List yields the list's type name rather than its elements.
            // Set-to-null prints as '' and unset prints as "<not set>".
            return string.Format("[DataSetNamesDataContract: DataSetNameList='{0}']", _DataSetNameListHasValue ? global::System.Convert.ToString(_DataSetNameList) : "<not set>");
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, DataSetNamesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DataSetNamesDataContract>>();
    }
}
