/*
 * Describes a time property definition that carries a list of initial values as strings and a
 * nested set of time validation rules. It converts to and from JSON in the same way as the rules
 * class: a type-name lookup in a registry, then the protected constructor for reading, and
 * AddMembers for writing. The nested rules are read through
 * TimeDataValidationRulesDataContract.ConvertFromJson, so any rules subtype registered there is
 * produced inside a definition.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Ipa
{
    public class TimePropDefDataContract : BasePropDefBasicSimpleDataContract, ISpgInitialValues
    {
        private const string _InitialValuesPropertyName = "initialValues";
        private const string _RulesPropertyName = "rules";

        /// <summary>
        /// Sets the type URN only for instances built in code; the JSON constructor does not assign
        /// it in this class.
        /// </summary>
        public TimePropDefDataContract()
        {
            __TypeValue = "urn:pelmedex.com:ipa:timePropDef";
        }

        /// <summary>
        /// The nested rules object goes through the rules class's ConvertFromJson, which can return
        /// a registered rules subtype instead of the plain rules class.
        /// </summary>
        protected TimePropDefDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_InitialValuesPropertyName, v => InitialValues = v, o0 => JsonConverters.ToList(o0, JsonConverters.ToString), JsonBuilderOptions.DontSerialize, "TimePropDefDataContract");
            json.SetValue(_RulesPropertyName, v => Rules = v, o0 => JsonConverters.ToObject(o0, TimeDataValidationRulesDataContract.ConvertFromJson), JsonBuilderOptions.DontSerialize, "TimePropDefDataContract");
        }

        private global::System.Collections.Generic.List<string> _InitialValues;
        private bool _InitialValuesHasValue;
        public global::System.Collections.Generic.List<string> InitialValues
        {
            get { return _InitialValues; }
            set { _InitialValues = value; _InitialValuesHasValue = true; }
        }

        public bool InitialValuesHasValue
        {
            get { return _InitialValuesHasValue; }
        }

        /// <summary>
        /// As with InitialValues, assigning Rules marks it as set even when the value is null.
        /// </summary>
        private TimeDataValidationRulesDataContract _Rules;
        private bool _RulesHasValue;
        public TimeDataValidationRulesDataContract Rules
        {
            get { return _Rules; }
            set { _Rules = value; _RulesHasValue = true; }
        }

        public bool RulesHasValue
        {
            get { return _RulesHasValue; }
        }

        /// <summary>
        /// Base members are added before these two. InitialValues is serialized element by element
        /// as strings, and Rules goes through SerializeDataContract.
        /// </summary>
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);

            builder.AddMember(_InitialValuesPropertyName, _InitialValues, _InitialValuesHasValue, JsonBuilderOptions.DontSerialize, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
            builder.AddMember(_RulesPropertyName, _Rules, _RulesHasValue, JsonBuilderOptions.DontSerialize, JsonBuilder.SerializeDataContract);
        }

        public static TimePropDefDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// A null type name, or one absent from this class's registry, yields a plain
        /// TimePropDefDataContract.
        /// </summary>
        public static TimePropDefDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null)
            {
                global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, TimePropDefDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory(json);
                }
            }
            return new TimePropDefDataContract(json);
        }

        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, TimePropDefDataContract>> _SubtypeFactories =
            new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, TimePropDefDataContract>>();

        /// <summary>
        /// Replaces any factory already stored under that name, and also registers it with
        /// BasePropDefBasicSimpleDataContract so that the base registry knows the name.
        /// </summary>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, TimePropDefDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;

            BasePropDefBasicSimpleDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// InitialValues prints the list's type name. Rules prints through its own ToString
        /// override, so its limits appear inline. A member set to null prints as empty, and an
        /// unassigned one prints &lt;not set&gt;.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[TimePropDefDataContract: InitialValues='{0}', Rules='{1}']",
                _InitialValuesHasValue ? global::System.Convert.ToString((object)_InitialValues) : "<not set>",
                _RulesHasValue ? global::System.Convert.ToString((object)_Rules) : "<not set>");
        }
    }
}
