using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

#pragma warning disable 1591

namespace PELMEDEX.ICWS.Activations
{
    /// <summary>
    /// This data contract represents a change to the set of activations
    /// for a given workgroup. The activations specified here should be
    /// interpreted against the previously known set of activations for
    /// the given workgroup. Any activations not specified should be assumed
    /// as unchanged.
    /// </summary>
    public class WorkgroupActivationSetDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        ///<summary>
        /// Creates a new instance of the object
        /// </summary>
        public WorkgroupActivationSetDataContract()
        {
        }

        /// <summary>
        /// Creates a new instance of the object from JSON
        /// <param name="json">The dictionary of the JSON values to load</param>
        /// </summary>
        protected WorkgroupActivationSetDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Only keys present in the JSON are assigned, so an absent workgroupId leaves
            // WorkgroupIdHasValue false.
            json.SetValue(_WorkgroupIdPropertyName, v => WorkgroupId = v, JsonConverters.ToString, JsonBuilderOptions.None, "WorkgroupActivationSetDataContract");
            // The map is a partial set: an agent missing from it keeps its earlier activation
            // state, so an empty map means nothing changed.
            json.SetValue(_ActivationsPropertyName, v => Activations = v, o0 =>  { return JsonConverters.ToDictionary<bool>(o0, JsonConverters.ToBoolean); }, JsonBuilderOptions.None, "WorkgroupActivationSetDataContract");
        }

        /// <summary>Gets or sets the WorkgroupId</summary>
        /// <value>The WorkgroupId</value>
        public string WorkgroupId
        {
            get
            {
                return _WorkgroupId;
            }
            set
            {
                _WorkgroupId = value;
                // Any assignment, including null, marks the field as set and causes it to be
                // serialized.
                _WorkgroupIdHasValue = true;
            }
        }
        /// <summary>Gets a value indicating whether the WorkgroupId has a value</summary>
        /// <value>true if the WorkgroupId has a value; otherwise, false</value>
        public bool WorkgroupIdHasValue { get { return _WorkgroupIdHasValue; } }

        /// <summary>Gets or sets the Activations</summary>
        /// <value>The Activations</value>
        public Dictionary<string, bool> Activations
        {
            get
            {
                return _Activations;
            }
            set
            {
                _Activations = value;
                _ActivationsHasValue = true;
            }
        }
        /// <summary>Gets a value indicating whether the Activations has a value</summary>
        /// <value>true if the Activations has a value; otherwise, false</value>
        public bool ActivationsHasValue { get { return _ActivationsHasValue; } }

        /// <summary>
        /// Adds the members in sequence for JSON enabling internal usage
        /// </summary>
        /// <param name="builder">The JSON builder to use</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Fields never set are left out of the output, so a round trip preserves which fields
            // were present.
            builder.AddMember(_WorkgroupIdPropertyName, _WorkgroupId, _WorkgroupIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_ActivationsPropertyName, _Activations, _ActivationsHasValue, JsonBuilderOptions.None, dict0 => JsonBuilder.SerializeDictionary(dict0, JsonBuilder.SerializeBoolean));
        }

        /// <summary>
        /// Creates the data contract from JSON
        /// <param name="json">The JSON to use to create the data contract</param>
        /// </summary>
        public static WorkgroupActivationSetDataContract CreateFromJson(string json)
        {
            // Expects the JSON text to be an object; anything else fails in ParseObject.
            var dictionary = JsonParser.ParseObject(json);
            return ConvertFromJson(dictionary);
        }

        /// <summary>
        /// Converts the object to its data contract from JSON
        /// <param name="json">The JSON to use to create the data contract</param>
        /// </summary>
        public static WorkgroupActivationSetDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, WorkgroupActivationSetDataContract> factory;
            // Without a type name or a matching registration the plain set contract is built.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new WorkgroupActivationSetDataContract(json);
        }

        private const string _WorkgroupIdPropertyName = "workgroupId";
        private const string _ActivationsPropertyName = "activations";

        private string _WorkgroupId;
        private bool _WorkgroupIdHasValue;
        private Dictionary<string, bool> _Activations;
        private bool _ActivationsHasValue;

        private static readonly Dictionary<string, Func<IDictionary<string, Object>, WorkgroupActivationSetDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, Object>, WorkgroupActivationSetDataContract>>();

        /// <summary>
        /// Registers the provided type as a derived type of json
        /// </summary>
        /// <param name="typeName">The name of the derived type</param>
        /// <param name="factory">The factory method used to create the instance of the derived type</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, Object>, WorkgroupActivationSetDataContract> factory)
        {
            // Unlike the message contract, this registration stays local and is not forwarded to
            // DataContractBase.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            // Convert.ToString on the dictionary gives its type name, not its entries.
            return string.Format("[WorkgroupActivationSetDataContract: WorkgroupId='{0}', Activations='{1}']", (_WorkgroupIdHasValue ? Convert.ToString(_WorkgroupId) : "<not set>"), (_ActivationsHasValue ? Convert.ToString(_Activations) : "<not set>"));
        }
    }
}
