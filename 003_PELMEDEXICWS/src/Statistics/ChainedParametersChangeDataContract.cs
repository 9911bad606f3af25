/*
 * Holds a chained parameter value query and a string-keyed map of parameter value changes as a
 * JSON data contract. The protected constructor fills both properties from a parsed JSON object,
 * and AddMembers writes them back along with their has-value flags. ConvertFromJson picks a
 * registered subtype factory by the type name in the JSON and otherwise builds this class. Nested
 * values go through the ConvertFromJson of their own contract types, so subtype selection also
 * applies to them.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Statistics
{
    public class ChainedParametersChangeDataContract
        : DataContractBase
    {
        private const String _ChainedParameterValueQueryPropertyName = "chainedParameterValueQuery";

        public ChainedParametersChangeDataContract()
        {
        }

        protected ChainedParametersChangeDataContract(IDictionary<String, Object> json)
            : base(json)
        {
            // Routed through the property setter so the has-value flag follows the value. The
            // nested object goes through ChainedParameterValueQueryDataContract.ConvertFromJson
            // and may come back as one of its registered subtypes.
            json.SetValue(
                _ChainedParameterValueQueryPropertyName
                , p => ChainedParameterValueQuery = p
                , o => JsonConverters.ToObject(o, ChainedParameterValueQueryDataContract.ConvertFromJson)
                , JsonBuilderOptions.None
                , "ChainedParametersChangeDataContract"
                );
            // The map keeps the JSON keys and converts every value with
            // ParameterValueChangesDataContract.ConvertFromJson. The property-name constant used
            // here is declared further down, which works because a const can be used regardless of
            // where it is declared.
            json.SetValue(
                _ParameterValueChangesMapPropertyName
                , p => ParameterValueChangesMap = p
                , o => JsonConverters.ToDictionary(o, o1 => JsonConverters.ToObject(o1, ParameterValueChangesDataContract.ConvertFromJson))
                , JsonBuilderOptions.None
                , "ChainedParametersChangeDataContract"
                );
        }

        private ChainedParameterValueQueryDataContract _ChainedParameterValueQuery;
        /// <summary>
        /// Any assignment, including null, sets the has-value flag, so a null query and an unset
        /// one stay distinct.
        /// </summary>
        public ChainedParameterValueQueryDataContract ChainedParameterValueQuery
        {
            get
            {
                return _ChainedParameterValueQuery;
            }

            set
            {
                _ChainedParameterValueQuery = value;
                _ChainedParameterValueQueryHasValue = true;
            }
        }

        private Boolean _ChainedParameterValueQueryHasValue;
        public Boolean ChainedParameterValueQueryHasValue
        {
            get
            {
                return _ChainedParameterValueQueryHasValue;
            }
        }
        private const String _ParameterValueChangesMapPropertyName = "parameterValueChangesMap";

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            // The has-value flags decide unset versus null for each member. The query is written
            // as a nested contract, and each map value is written through SerializeDataContract.
            builder.AddMember(
                _ChainedParameterValueQueryPropertyName
                , _ChainedParameterValueQuery
                , _ChainedParameterValueQueryHasValue
                , JsonBuilderOptions.None
                , JsonBuilder.SerializeDataContract
                );
            builder.AddMember(
                _ParameterValueChangesMapPropertyName
                , _ParameterValueChangesMap
                , _ParameterValueChangesMapHasValue
                , JsonBuilderOptions.None,
                (dict0) => JsonBuilder.SerializeDictionary(dict0, JsonBuilder.SerializeDataContract)
                );

        }

        private Dictionary<String, ParameterValueChangesDataContract> _ParameterValueChangesMap;
        /// <summary>
        /// Follows the same rule as the query property: assigning null still counts as set.
        /// </summary>
        public Dictionary<String, ParameterValueChangesDataContract> ParameterValueChangesMap
        {
            get
            {
                return _ParameterValueChangesMap;
            }

            set
            {
                _ParameterValueChangesMap = value;
                _ParameterValueChangesMapHasValue = true;
            }
        }

        private Boolean _ParameterValueChangesMapHasValue;
        public Boolean ParameterValueChangesMapHasValue
        {
            get
            {
                return _ParameterValueChangesMapHasValue;
            }
        }

        public static ChainedParametersChangeDataContract CreateFromJson(String json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// A known type name in the JSON selects the registered factory. Otherwise, including when
        /// no name is present, this class is built from the same dictionary.
        /// </summary>
        public static ChainedParametersChangeDataContract ConvertFromJson(IDictionary<String, Object> json)
        {
            String subTypeName = json.GetTypeNameOrNull();

            Func<IDictionary<String, Object>, ChainedParametersChangeDataContract> factory;
            if (subTypeName != null && _SubtypeFactories.TryGetValue(subTypeName, out factory))
            {
                return factory(json);
            }

            return new ChainedParametersChangeDataContract(json);
        }

        /// <summary>
        /// Each contract type keeps one static table, and a repeated name overwrites the earlier
        /// factory.
        /// </summary>
        private static readonly Dictionary<String, Func<IDictionary<String, Object>, ChainedParametersChangeDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<String, Object>, ChainedParametersChangeDataContract>>();
        public static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, ChainedParametersChangeDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Shows "&lt;not set&gt;" for a member that was never assigned, and otherwise the member's
        /// Convert.ToString result.
        /// </summary>
        public override String ToString()
        {
            return String.Format("[ChainedParametersChangeDataContract: ChainedParameterValueQuery='{0}', ParameterValueChangesMap='{1}']"
                                 , _ChainedParameterValueQueryHasValue ? Convert.ToString(_ChainedParameterValueQuery) : "<not set>"
, _ParameterValueChangesMapHasValue ? Convert.ToString(_ParameterValueChangesMap) : "<not set>");
        }
    }
}
