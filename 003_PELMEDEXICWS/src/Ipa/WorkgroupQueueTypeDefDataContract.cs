/*
 * Holds a type definition that carries a list of initial strings and a validation rules object,
 * and converts it to and from a parsed JSON object dictionary. Every member keeps a backing field
 * plus a flag raised only by its setter, and serialization and ToString read the flags instead of
 * null checks. CreateFromJson parses the text and passes the dictionary to ConvertFromJson. That
 * dispatches to a registered subtype factory or the protected constructor, and AddMembers writes
 * the base members first, then the two members here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    public class WorkgroupQueueTypeDefDataContract : BaseTypeDefDataContract, ISpgInitialValues
    {
        #region Properties

        public List<string> InitialValues
        {
            get { return _InitialValues; }

            // The flag goes up on any assignment, including null, and no member here lowers it.
            set
            {
                _InitialValues = value;
                _InitialValuesHasValue = true;
            }
        }

        public bool InitialValuesHasValue { get { return _InitialValuesHasValue; } }
		public WorkgroupQueueDataValidationRulesDataContract Rules
        {
            get { return _Rules; }

            set
            {
                _Rules = value;
                _RulesHasValue = true;
            }
        }

        public bool RulesHasValue { get { return _RulesHasValue; } }

        #endregion

        #region Constructors
        public WorkgroupQueueTypeDefDataContract()
        {
            // The parameterless constructor sets this type identifier; the JSON constructor does
            // not assign it itself.
            __TypeValue = "urn:pelmedex.com:ipa:workgroupQueueTypeDef";
        }

        protected WorkgroupQueueTypeDefDataContract(IDictionary<string, object> json) : base(json)
        {
            // Initial values are converted element by element to strings. The rules object goes
            // through its own ConvertFromJson, which can select a registered rules subtype.
            json.SetValue(_InitialValuesPropertyName, v => InitialValues = v, jv => jv.ToList<string>(JsonConverters.ToString), JsonBuilderOptions.AddQuotesToDataType, "WorkgroupQueueTypeDefDataContract");
json.SetValue(_RulesPropertyName, v => Rules = v, jv => jv.ToObject(WorkgroupQueueDataValidationRulesDataContract.ConvertFromJson), JsonBuilderOptions.AddQuotesToDataType, "WorkgroupQueueTypeDefDataContract");
        }
        #endregion

        #region Methods
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Strings in the list go through SerializeString, and the rules object goes through
            // SerializeDataContract.
            builder.AddMember(_InitialValuesPropertyName, _InitialValues, _InitialValuesHasValue, JsonBuilderOptions.AddQuotesToDataType, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
builder.AddMember(_RulesPropertyName, _Rules, _RulesHasValue, JsonBuilderOptions.AddQuotesToDataType, JsonBuilder.SerializeDataContract);
        }

        public static new WorkgroupQueueTypeDefDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        #endregion

        #region Static Methods

        public static new WorkgroupQueueTypeDefDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, WorkgroupQueueTypeDefDataContract> valueFactory;
            // The null check comes first so an absent type name never reaches the dictionary
            // lookup, where a null key would throw.
            return typeName != null && _SubtypeFactories.TryGetValue(typeName, out valueFactory)
                ? valueFactory(json)
                : new WorkgroupQueueTypeDefDataContract(json);
        }

        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, WorkgroupQueueTypeDefDataContract> factory)
        {
            // A later registration for the same name replaces the earlier one here, and the
            // factory is also registered with the base class.
            _SubtypeFactories[typeName] = factory;
            BaseTypeDefDataContract.RegisterSubtype(typeName, factory);
        }
        #endregion

        #region ToString

        public override string ToString()
        {
            // A set list is rendered by Convert.ToString, which shows the List type name rather
            // than the strings.
            return string.Format("[WorkgroupQueueTypeDefDataContract: InitialValues='{0}', Rules='{1}']", _InitialValuesHasValue ? Convert.ToString(_InitialValues) : "<not set>", _RulesHasValue ? Convert.ToString(_Rules) : "<not set>");
        }
        #endregion

        #region Private Members

        private const string _InitialValuesPropertyName = "initialValues";
		private const string _RulesPropertyName = "rules";
        private List<string> _InitialValues;

        private bool _InitialValuesHasValue;
		private WorkgroupQueueDataValidationRulesDataContract _Rules;

        private bool _RulesHasValue;

        // ReSharper disable InconsistentNaming
        private static readonly Dictionary<string, Func<IDictionary<string, object>, WorkgroupQueueTypeDefDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, WorkgroupQueueTypeDefDataContract>>();
        // ReSharper restore InconsistentNaming

        #endregion
    }
}
