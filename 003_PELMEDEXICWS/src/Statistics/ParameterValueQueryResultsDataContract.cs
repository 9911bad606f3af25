using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Statistics
{
    /// <summary>
    /// Data contract for a parameter value query answer: the total count of matches plus the
    /// returned values. Each field carries a HasValue flag so that "never set" can be told apart
    /// from a default such as zero or null.
    /// </summary>
    public class ParameterValueQueryResultsDataContract : DataContractBase
    {
        private const string _TotalResultsAvailablePropertyName = "totalResultsAvailable";
        private const string _ParameterValuesPropertyName = "parameterValues";

        private int _TotalResultsAvailable;
        private Boolean _TotalResultsAvailableHasValue;
        private List<ParameterValueDataContract> _ParameterValues;
        private Boolean _ParameterValuesHasValue;

        /// <summary>
        /// Type name to factory map consulted by ConvertFromJson. It is shared by all instances and
        /// has no locking, so registration should finish before concurrent parsing starts.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ParameterValueQueryResultsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ParameterValueQueryResultsDataContract>>();

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterValueQueryResultsDataContract"/> class.
        /// </summary>
        public ParameterValueQueryResultsDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterValueQueryResultsDataContract"/> class.
        /// </summary>
        /// <param name="json">The json.</param>
        protected ParameterValueQueryResultsDataContract(IDictionary<string, object> json) : base(json)
        {
            // The count is read with IncludeEmptyValueTypes, so a total of zero is kept as a real
            // value rather than treated as empty.
            json.SetValue(_TotalResultsAvailablePropertyName, v => TotalResultsAvailable = v, JsonConverters.ToInt32, JsonBuilderOptions.IncludeEmptyValueTypes, "ParameterValueQueryResultsDataContract");
            // Each list element goes through ParameterValueDataContract.ConvertFromJson, so
            // registered subtypes such as qualified values come back as their own class.
            json.SetValue(_ParameterValuesPropertyName, v => ParameterValues = v, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject(o1, ParameterValueDataContract.ConvertFromJson)), JsonBuilderOptions.ExcludeEmptyNonValueTypes, "ParameterValueQueryResultsDataContract");
        }

        #endregion

        #region Properties

        /// <summary>
        /// The total number of results matching the query parameters
        /// </summary>
        public int TotalResultsAvailable
        {
            get { return _TotalResultsAvailable; }
            set
            {
                _TotalResultsAvailable = value;
                // Any assignment, including zero, marks the field as set, and AddMembers then
                // writes it.
                _TotalResultsAvailableHasValue = true;
            }
        }
        /// <summary>
        /// Gets a value indicating whether TotalResultsAvailable has a value.
        /// </summary>
        public Boolean TotalResultsAvailableHasValue
        {
            get { return _TotalResultsAvailableHasValue; }
        }

        /// <summary>
        /// The list of parameter values matching the query critera
        /// </summary>
        public List<ParameterValueDataContract> ParameterValues
        {
            get { return _ParameterValues; }
            set
            {
                _ParameterValues = value;
                // Assigning null still marks the list as set; the HasValue flag records
                // assignment, not content.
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
            // Members are written only when their HasValue flag is true, which keeps unset fields
            // out of the JSON rather than writing defaults.
            builder.AddMember(_TotalResultsAvailablePropertyName, _TotalResultsAvailable, _TotalResultsAvailableHasValue, JsonBuilderOptions.IncludeEmptyValueTypes, JsonBuilder.SerializeInt);
            builder.AddMember(_ParameterValuesPropertyName, _ParameterValues, _ParameterValuesHasValue, JsonBuilderOptions.ExcludeEmptyNonValueTypes, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Creates an instance from JSON.
        /// </summary>
        /// <param name="json">The JSON.</param>
        /// <returns>Returns an instance created from the given JSON.</returns>
        public static ParameterValueQueryResultsDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts the given JSON object to a new instance.
        /// </summary>
        /// <param name="json">The JSON.</param>
        /// <returns>Returns an instance created from the given JSON IDictionary.</returns>
        public static ParameterValueQueryResultsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ParameterValueQueryResultsDataContract> factory;
            // A null or unregistered type name falls back to this class, so unknown subtypes are
            // read as the base shape and their extra members are not kept.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new ParameterValueQueryResultsDataContract(json);
        }

        /// <summary>
        /// Registers the subtype.
        /// </summary>
        /// <param name="typeName">The type name.</param>
        /// <param name="factory">The factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ParameterValueQueryResultsDataContract> factory)
        {
            // Registering the same name again replaces the earlier factory instead of throwing.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
        public override string ToString()
        {
            // Convert.ToString on the list gives only its type name, not its elements.
            return string.Format("[ParameterValueQueryResultsDataContract: TotalResultsAvailable='{0}', ParameterValues='{1}']", _TotalResultsAvailableHasValue ? Convert.ToString(_TotalResultsAvailable) : "<not set>", _ParameterValuesHasValue ? Convert.ToString(_ParameterValues) : "<not set>");
        }
    }
}
