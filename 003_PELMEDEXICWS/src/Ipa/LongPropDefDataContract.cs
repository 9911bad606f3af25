using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Process property definition data contract for long type.
    /// </summary>
    public class LongPropDefDataContract : PELMEDEX.ICWS.Ipa.BasePropDefBasicSimpleDataContract, ISpgInitialValues
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LongPropDefDataContract"/> class.
        /// </summary>
        public LongPropDefDataContract()
        {
            // Subtype dispatch on the base property definition contract compares against this
            // identifier.
            __TypeValue = "urn:pelmedex.com:ipa:longPropDef";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LongPropDefDataContract"/> class.
        /// </summary>
        /// <param name="json">The json.</param>
        protected LongPropDefDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Initial values are kept as strings. Their order follows the JSON array, and
            // duplicates and non-numeric text are kept as they are.
            json.SetValue(_InitialValuesPropertyName, v => this.InitialValues = v, o0 => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.EmitNullValues, "LongPropDefDataContract");
            // Rules become a single nested contract through its own ConvertFromJson, so registered
            // rule subtypes apply.
            json.SetValue(_RulesPropertyName, v => this.Rules = v, o0 => JsonConverters.ToObject<LongdataValidationRulesDataContract>(o0, LongdataValidationRulesDataContract.ConvertFromJson), JsonBuilderOptions.EmitNullValues, "LongPropDefDataContract");
        }

        #region Data Members

        /// <summary>
        /// Gets the initial values.
        /// </summary>
        public List<string> InitialValues
        {
            get
            {
                return this._InitialValues;
            }
            set
            {
                this._InitialValues = value;
                // Assigning null still flags the member as set and writes an explicit JSON null.
                this._InitialValuesHasValue = true;
            }
        }
        const string _InitialValuesPropertyName = "initialValues";
        List<string> _InitialValues;
        bool _InitialValuesHasValue;
        /// <summary>
        /// Checks if InitialValues has been set.
        /// </summary>
        public bool InitialValuesHasValue
        {
            get
            {
                return this._InitialValuesHasValue;
            }
        }


        /// <summary>
        /// Gets the rules.
        /// </summary>
        public LongdataValidationRulesDataContract Rules
        {
            get
            {
                return this._Rules;
            }
            set
            {
                this._Rules = value;
                this._RulesHasValue = true;
            }
        }
        const string _RulesPropertyName = "rules";
        LongdataValidationRulesDataContract _Rules;
        bool _RulesHasValue;
        /// <summary>
        /// Checks if Rules has been set.
        /// </summary>
        public bool RulesHasValue
        {
            get
            {
                return this._RulesHasValue;
            }
        }

        #endregion

        /// <summary>
        /// Adds the members.
        /// </summary>
        /// <param name="builder">The builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Initial values are written as a string array, and only when assigned.
            builder.AddMember(_InitialValuesPropertyName, this._InitialValues, this._InitialValuesHasValue, JsonBuilderOptions.EmitNullValues, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
            // Rules are written as a nested object through its own AddMembers, and only when
            // assigned.
            builder.AddMember(_RulesPropertyName, this._Rules, this._RulesHasValue, JsonBuilderOptions.EmitNullValues, JsonBuilder.SerializeDataContract);
        }
        /// <summary>
        /// Creates the instance from json.
        /// </summary>
        /// <param name="json">The json.</param>
        /// <returns>The data contract instance.</returns>
        public new static LongPropDefDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        /// <summary>
        /// Converts the json value dictionary to an instance.
        /// </summary>
        /// <param name="json">The json.</param>
        /// <returns>The data contract instance.</returns>
        public new static LongPropDefDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var identifier = DictionaryExtensions.GetTypeNameOrNull(json);
            Func<IDictionary<string, object>, LongPropDefDataContract> factory;
            // A registered factory is used only for an exact type-name match. Missing or unknown
            // names produce this class.
            if (identifier != null && _SubtypeFactories.TryGetValue(identifier, out factory))
                return factory(json);
            return new LongPropDefDataContract(json);
        }
        static readonly Dictionary<string, Func<IDictionary<string, object>, LongPropDefDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LongPropDefDataContract>>();
        /// <summary>
        /// Registers a factory for a specific type.
        /// </summary>
        /// <param name="typeName">The name of the type to use the subtype factory for. (eg. urn:SubType)</param>
        /// <param name="factory">The factory that will create instances from json.</param>
        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LongPropDefDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // Also registered with the base property definition contract, so parsing through the
            // base reaches this subtype.
            BasePropDefBasicSimpleDataContract.RegisterSubtype(typeName, factory);
        }
        /// <summary>
        /// Returns the information in the current data contract.
        /// </summary>
        /// <returns>The current data.</returns>
        public override string ToString()
        {
            // Lists and Rules show through Convert.ToString. A list shows its type name, not its
            // contents.
            return string.Format("[LongPropDefDataContract: InitialValues='{0}', Rules='{1}']", this._InitialValuesHasValue ? Convert.ToString(this._InitialValues) : "<not set>", this._RulesHasValue ? Convert.ToString(this._Rules) : "<not set>");
        }
    }
}
