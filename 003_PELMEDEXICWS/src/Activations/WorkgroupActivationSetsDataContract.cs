using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

#pragma warning disable 1591

namespace PELMEDEX.ICWS.Activations
{
    /// <summary>
    /// This data contract represents a set of WorkgroupActivationSet 
    /// data contracts.
    /// </summary>
    public class WorkgroupActivationSetsDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        ///<summary>
        /// Creates a new instance of the object
        /// </summary>
        public WorkgroupActivationSetsDataContract()
        {
        }

        /// <summary>
        /// Creates a new instance of the object from JSON
        /// <param name="json">The dictionary of the JSON values to load</param>
        /// </summary>
        protected WorkgroupActivationSetsDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Each list element goes through WorkgroupActivationSetDataContract.ConvertFromJson,
            // so element-level subtypes registered there are honoured inside the list.
            json.SetValue(_WorkgroupActivationSetListPropertyName, v => WorkgroupActivationSetList = v, this_other0 =>  { return JsonConverters.ToList<WorkgroupActivationSetDataContract>(this_other0, this_other1 => { return JsonConverters.ToObject<WorkgroupActivationSetDataContract>(this_other1, WorkgroupActivationSetDataContract.ConvertFromJson); }); }, JsonBuilderOptions.None, "WorkgroupActivationSetsDataContract");
        }

        /// <summary>Gets or sets the WorkgroupActivationSetList</summary>
        /// <value>The WorkgroupActivationSetList</value>
        public List<WorkgroupActivationSetDataContract> WorkgroupActivationSetList
        {
            get
            {
                return _WorkgroupActivationSetList;
            }
            set
            {
                _WorkgroupActivationSetList = value;
                // Replacing the list marks it as set; changing the existing list's items does not
                // touch the flag but is still serialized.
                _WorkgroupActivationSetListHasValue = true;
            }
        }
        /// <summary>Gets a value indicating whether the WorkgroupActivationSetList has a value</summary>
        /// <value>true if the WorkgroupActivationSetList has a value; otherwise, false</value>
        public bool WorkgroupActivationSetListHasValue { get { return _WorkgroupActivationSetListHasValue; } }

        /// <summary>
        /// Adds the members in sequence for JSON enabling internal usage
        /// </summary>
        /// <param name="builder">The JSON builder to use</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Each element writes itself as a nested data contract, including its own base members
            // and set-only fields.
            builder.AddMember(_WorkgroupActivationSetListPropertyName, _WorkgroupActivationSetList, _WorkgroupActivationSetListHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Creates the data contract from JSON
        /// <param name="json">The JSON to use to create the data contract</param>
        /// </summary>
        public static WorkgroupActivationSetsDataContract CreateFromJson(string json)
        {
            var dictionary = JsonParser.ParseObject(json);
            return ConvertFromJson(dictionary);
        }

        /// <summary>
        /// Converts the object to its data contract from JSON
        /// <param name="json">The JSON to use to create the data contract</param>
        /// </summary>
        public static WorkgroupActivationSetsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, WorkgroupActivationSetsDataContract> factory;
            // Unknown or absent type names fall back to this class.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new WorkgroupActivationSetsDataContract(json);
        }

        private const string _WorkgroupActivationSetListPropertyName = "workgroupActivationSetList";

        private List<WorkgroupActivationSetDataContract> _WorkgroupActivationSetList;
        private bool _WorkgroupActivationSetListHasValue;

        private static readonly Dictionary<string, Func<IDictionary<string, Object>, WorkgroupActivationSetsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, Object>, WorkgroupActivationSetsDataContract>>();

        /// <summary>
        /// Registers the provided type as a derived type of json
        /// </summary>
        /// <param name="typeName">The name of the derived type</param>
        /// <param name="factory">The factory method used to create the instance of the derived type</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, Object>, WorkgroupActivationSetsDataContract> factory)
        {
            // A repeated name overwrites the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            // Prints the list's type name rather than its elements.
            return string.Format("[WorkgroupActivationSetsDataContract: WorkgroupActivationSetList='{0}']", (_WorkgroupActivationSetListHasValue ? Convert.ToString(_WorkgroupActivationSetList) : "<not set>"));
        }
    }
}
