/*
 * Holds a property definition made of a list of initial strings and a validation rules object, and
 * converts it to and from a parsed JSON object dictionary. Each member pairs a backing field with
 * a flag that only its setter raises, so a member never assigned stays distinct from one assigned
 * null. Parsing runs CreateFromJson, then ConvertFromJson, which picks either a registered subtype
 * factory or the protected constructor. Writing runs through AddMembers with a builder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    public class WorkgroupQueuePropDefDataContract : BasePropDefBasicSimpleDataContract, ISpgInitialValues
    {
        #region Properties

        public List<string> InitialValues
        {
            get { return _InitialValues; }

            // Assigning a value, even null, marks the member as set, and nothing in this class
            // clears the flag again.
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
        public WorkgroupQueuePropDefDataContract()
        {
            // Only this constructor stamps the type identifier; the JSON constructor does not set
            // it here.
            __TypeValue = "urn:pelmedex.com:ipa:workgroupQueuePropDef";
        }

        protected WorkgroupQueuePropDefDataContract(IDictionary<string, object> json) : base(json)
        {
            // The setters run through the public properties, so every value SetValue assigns also
            // raises its HasValue flag. The rules object is read through its own ConvertFromJson,
            // so a registered rules subtype can be chosen.
            json.SetValue(_InitialValuesPropertyName, v => InitialValues = v, jv => jv.ToList<string>(JsonConverters.ToString), JsonBuilderOptions.AddQuotesToDataType, "WorkgroupQueuePropDefDataContract");
json.SetValue(_RulesPropertyName, v => Rules = v, jv => jv.ToObject(WorkgroupQueueDataValidationRulesDataContract.ConvertFromJson), JsonBuilderOptions.AddQuotesToDataType, "WorkgroupQueuePropDefDataContract");
        }
        #endregion

        #region Methods
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Each flag is passed alongside its value, after the base class has added its own
            // members.
            builder.AddMember(_InitialValuesPropertyName, _InitialValues, _InitialValuesHasValue, JsonBuilderOptions.AddQuotesToDataType, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
builder.AddMember(_RulesPropertyName, _Rules, _RulesHasValue, JsonBuilderOptions.AddQuotesToDataType, JsonBuilder.SerializeDataContract);
        }

        public static new WorkgroupQueuePropDefDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        #endregion

        #region Static Methods

        public static new WorkgroupQueuePropDefDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, WorkgroupQueuePropDefDataContract> valueFactory;
            // A type name with a registered factory returns that factory's object; a missing or
            // unregistered name falls back to this class.
            return typeName != null && _SubtypeFactories.TryGetValue(typeName, out valueFactory)
                ? valueFactory(json)
                : new WorkgroupQueuePropDefDataContract(json);
        }

        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, WorkgroupQueuePropDefDataContract> factory)
        {
            // Registering a name twice overwrites the earlier factory here, and the base call
            // makes the factory reachable from the base registry as well.
            _SubtypeFactories[typeName] = factory;
            BasePropDefBasicSimpleDataContract.RegisterSubtype(typeName, factory);
        }
        #endregion

        #region ToString

        public override string ToString()
        {
            // For a set list, Convert.ToString yields the List type name rather than its elements.
            return string.Format("[WorkgroupQueuePropDefDataContract: InitialValues='{0}', Rules='{1}']", _InitialValuesHasValue ? Convert.ToString(_InitialValues) : "<not set>", _RulesHasValue ? Convert.ToString(_Rules) : "<not set>");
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
        private static readonly Dictionary<string, Func<IDictionary<string, object>, WorkgroupQueuePropDefDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, WorkgroupQueuePropDefDataContract>>();
        // ReSharper restore InconsistentNaming

        #endregion
    }
}
