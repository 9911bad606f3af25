using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Statistics
{
    /// <summary>
    /// Data contract holding one list of parameter values; it is the value type of the response map
    /// keyed by name.
    /// </summary>
    public class ParameterValueResultsDataContract : DataContractBase
    {
        private const string _ParameterValuesPropertyName = "parameterValues";

        private List<ParameterValueDataContract> _ParameterValues;
        private Boolean _ParameterValuesHasValue;

        /// <summary>
        /// Shared registry of subtype factories for this class; it is read on every conversion from
        /// JSON.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ParameterValueResultsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ParameterValueResultsDataContract>>();

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterValueResultsDataContract"/> class.
        /// </summary>
        public ParameterValueResultsDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterValueResultsDataContract"/> class.
        /// </summary>
        /// <param name="json">The json.</param>
        protected ParameterValueResultsDataContract(IDictionary<string, object> json) : base(json)
        {
            // Elements are built by ParameterValueDataContract.ConvertFromJson, so qualified
            // values keep their subtype. An absent member leaves the flag false.
            json.SetValue(_ParameterValuesPropertyName, v => ParameterValues = v, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject(o1, ParameterValueDataContract.ConvertFromJson)), JsonBuilderOptions.ExcludeEmptyNonValueTypes, "ParameterValueResultsDataContract");
        }

        #endregion

        #region Properties

        /// <summary>
        /// The list of parameter values
        /// </summary>
        public List<ParameterValueDataContract> ParameterValues
        {
            get { return _ParameterValues; }
            set
            {
                _ParameterValues = value;
                // Setting the list, even to null, marks it as present for serialization.
                _ParameterValuesHasValue = true;
            }
        }
        /// <summary>
        /// Gets a value indicating whether ParameterValues has a value.
        /// </summary>
        public Boolean ParameterValuesHasValue
        {
            get { return _ParameterValuesHasValue; }
        }

        #endregion

        /// <summary>
        /// Adds the members.
        /// </summary>
        /// <param name="builder">The builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The list is written only if it was assigned, and each element is written through its
            // own AddMembers.
            builder.AddMember(_ParameterValuesPropertyName, _ParameterValues, _ParameterValuesHasValue, JsonBuilderOptions.ExcludeEmptyNonValueTypes, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Creates an instance from JSON.
        /// </summary>
        /// <param name="json">The JSON.</param>
        /// <returns>Returns an instance created from the given JSON.</returns>
        public static ParameterValueResultsDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts the given JSON object to a new instance.
        /// </summary>
        /// <param name="json">The JSON.</param>
        /// <returns>Returns an instance created from the given JSON IDictionary.</returns>
        public static ParameterValueResultsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ParameterValueResultsDataContract> factory;
            // A missing or unknown type name yields a plain instance of this class.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new ParameterValueResultsDataContract(json);
        }

        /// <summary>
        /// Registers the subtype.
        /// </summary>
        /// <param name="typeName">The type name.</param>
        /// <param name="factory">The factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ParameterValueResultsDataContract> factory)
        {
            // Overwrites any factory already registered under the same name.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
        public override string ToString()
        {
            // The list prints as its type name only, not its contents.
            return string.Format("[ParameterValueResultsDataContract: ParameterValues='{0}']", _ParameterValuesHasValue ? Convert.ToString(_ParameterValues) : "<not set>");
        }
    }
}
