/*
 * Carries a list of parameter value items as a JSON data contract. The protected constructor fills
 * ParameterValueItems from a parsed JSON object, and AddMembers writes it back. ConvertFromJson
 * picks a registered subtype factory by the type name in the JSON and otherwise builds this class.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Statistics
{
    public class ChainedParameterValueQueryDataContract
        : DataContractBase
    {
        private const String _ParameterValueItemsPropertyName = "parameterValueItems";

        public ChainedParameterValueQueryDataContract()
        {
        }

        protected ChainedParameterValueQueryDataContract(IDictionary<String, Object> json)
            : base(json)
        {
            // The setter lambda goes through the property, so the has-value flag is set along with
            // the list. Each element is converted with
            // ParameterValueItemDataContract.ConvertFromJson, so an item can itself become one of
            // that type's registered subtypes.
            json.SetValue(
                _ParameterValueItemsPropertyName
                , p => ParameterValueItems = p
                , o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject(o1, ParameterValueItemDataContract.ConvertFromJson))
                , JsonBuilderOptions.None
                , "ChainedParameterValueQueryDataContract"
                );
        }

        private List<ParameterValueItemDataContract> _ParameterValueItems;
        /// <summary>
        /// Any assignment, even null, marks the property as set. This lets a deliberate null be
        /// told apart from a value that was never assigned, both when serializing and in ToString.
        /// </summary>
        public List<ParameterValueItemDataContract> ParameterValueItems
        {
            get
            {
                return _ParameterValueItems;
            }

            set
            {
                _ParameterValueItems = value;
                _ParameterValueItemsHasValue = true;
            }
        }

        private Boolean _ParameterValueItemsHasValue;
        public Boolean ParameterValueItemsHasValue
        {
            get
            {
                return _ParameterValueItemsHasValue;
            }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            // The has-value flag is passed along so the builder can tell an unset list from a null
            // one. Each list element is written through SerializeDataContract.
            builder.AddMember(
                _ParameterValueItemsPropertyName
                , _ParameterValueItems
                , _ParameterValueItemsHasValue
                , JsonBuilderOptions.None,
                (list0) => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract)
                );

        }

        public static ChainedParameterValueQueryDataContract CreateFromJson(String json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static ChainedParameterValueQueryDataContract ConvertFromJson(IDictionary<String, Object> json)
        {
            // A registered factory wins when the JSON names a known subtype. An unknown or absent
            // name falls back to constructing this class from the same dictionary.
            String subTypeName = json.GetTypeNameOrNull();

            Func<IDictionary<String, Object>, ChainedParameterValueQueryDataContract> factory;
            if (subTypeName != null && _SubtypeFactories.TryGetValue(subTypeName, out factory))
            {
                return factory(json);
            }

            return new ChainedParameterValueQueryDataContract(json);
        }

        /// <summary>
        /// Static and shared by all callers, and registering the same name twice replaces the
        /// earlier factory.
        /// </summary>
        private static readonly Dictionary<String, Func<IDictionary<String, Object>, ChainedParameterValueQueryDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<String, Object>, ChainedParameterValueQueryDataContract>>();
        public static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, ChainedParameterValueQueryDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        public override String ToString()
        {
            return String.Format("[ChainedParameterValueQueryDataContract: ParameterValueItems='{0}']"
                                 , _ParameterValueItemsHasValue ? Convert.ToString(_ParameterValueItems) : "<not set>");
        }
    }
}
