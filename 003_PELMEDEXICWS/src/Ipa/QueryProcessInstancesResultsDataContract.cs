using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// This class is used to store the results of a QueryProcessInstances search query.
    /// </summary>
    public class QueryProcessInstancesResultsDataContract : DataContractBase
    {
        /// <summary>
        /// Keyed by the "__type" value; a later registration under the same name replaces the
        /// earlier factory. Registration and lookup share this dictionary without locking, so
        /// register subtypes before any parsing starts.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, QueryProcessInstancesResultsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, QueryProcessInstancesResultsDataContract>>();

        #region Constructors

        /// <summary>
        /// Default constructor called by json deserialization
        /// </summary>
        public QueryProcessInstancesResultsDataContract()
        { }

        /// <summary>
        /// Constructor called by json deserialization that also takes in the json
        /// data being deserialized.
        /// </summary>
        protected QueryProcessInstancesResultsDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Each list element goes through
            // ProcessInstanceSearchResultDataContract.ConvertFromJson, so registered subtypes of
            // the element type are honoured inside the list too.
            json.SetValue(_ItemsPropertyName, v => Items = v, o => o.ToList(o1 => o1.ToObject(ProcessInstanceSearchResultDataContract.ConvertFromJson)), JsonBuilderOptions.None, "QueryProcessInstancesResultsDataContract");
        }

        #endregion

        #region Members

        private const string _ItemsPropertyName = "items";
        private List<ProcessInstanceSearchResultDataContract> _Items;

        /// <summary>
        /// The parameter status
        /// Type: [Required]  {@link List< ProcessInstanceSearchResult}
        /// </summary>
        public List<ProcessInstanceSearchResultDataContract> Items
        {
            get { return _Items; }
            set
            {
                // Assigning null still sets the has-value flag, so an explicit null stays distinct
                // from a member that was never set.
                _Items = value;
                _ItemsHasValue = true;
            }
        }

        /// <summary>
        /// Stays false until the setter runs, so a missing "items" key in parsed JSON leaves it
        /// false.
        /// </summary>
        private bool _ItemsHasValue = false;

        /// <summary>
        /// True is the Items property has been assigned a real value; false if Items
        /// is null or effectively null (such as an empty list).
        /// </summary>
        public bool ItemsHasValue
        {
            get { return _ItemsHasValue; }
        }

        #endregion

        /// <summary>
        /// Add serializable members. This is used by ToJson to create the serializable json dictionary instance.
        /// </summary>
        /// <param name="builder">Json builder that can be added to</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The flag, not the list itself, decides whether "items" is written;
            // JsonBuilderOptions.None is used here while the other list members use AllowNull.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Create a QueryProcessInstancesResultsDataContract instance from a json string
        /// </summary>
        /// <param name="json">json string representing an instance</param>
        /// <returns>instance</returns>
        public static new QueryProcessInstancesResultsDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Create a QueryProcessInstancesResultsDataContract (or subtype) instance from a json dictionary.
        /// </summary>
        /// <param name="json">json dictionary</param>
        /// <returns>instance</returns>
        public static QueryProcessInstancesResultsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // Without a "__type" value, or with one that has no registered factory, the base type
            // is built.
            var subtype = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, QueryProcessInstancesResultsDataContract> factory;
            if (subtype != null && _SubtypeFactories.TryGetValue(subtype, out factory))
            {
                return factory(json);
            }
            return new QueryProcessInstancesResultsDataContract(json);
        }

        /// <summary>
        /// Register a sub-type with a factory.
        /// </summary>
        /// <param name="typeName">type name, this will be the value of the json "__type" property</param>
        /// <param name="factory">factory callback that will create an instance of type T given an IDictionary(string, object) instance.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, QueryProcessInstancesResultsDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Overridden ToString()
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            // Prints "<not set>" only when the setter never ran; a set but null list prints as
            // empty quotes.
            return string.Format(@"[QueryProcessInstancesResultsDataContract: Items='{0}']",
                (_ItemsHasValue ? Convert.ToString(_Items) : "<not set>")
            );
        }
    }
}
