/*
 * Carries a single value for a time property as a string under the val key and converts it to and
 * from JSON using the same pattern as the other property contracts. CreateFromJson parses text,
 * ConvertFromJson chooses a registered subtype factory or the protected constructor, and
 * AddMembers writes the base members and then val. Nothing here checks the format of the string.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Ipa
{
    public class TimePropValSingDataContract : BasePropValSingDataContract, ISpgValForStringSing
    {
        private const string _ValPropertyName = "val";

        /// <summary>
        /// Sets the type URN only for instances built in code.
        /// </summary>
        public TimePropValSingDataContract()
        {
            __TypeValue = "urn:pelmedex.com:ipa:timePropValSing";
        }

        protected TimePropValSingDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            // Reading goes through the Val setter, so whenever SetValue assigns the value,
            // ValHasValue is raised as well.
            json.SetValue(_ValPropertyName, v => Val = v, JsonConverters.ToString, JsonBuilderOptions.DontSerialize, "TimePropValSingDataContract");
        }

        private string _Val;
        private bool _ValHasValue;
        /// <summary>
        /// Assigning null still counts as set; only ValHasValue, not a null check, tells the two
        /// cases apart.
        /// </summary>
        public string Val
        {
            get { return _Val; }
            set { _Val = value; _ValHasValue = true; }
        }

        public bool ValHasValue
        {
            get { return _ValHasValue; }
        }

        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);

            // Base members go first, then val is added with its flag and SerializeString.
            builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.DontSerialize, JsonBuilder.SerializeString);
        }

        public static TimePropValSingDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Falls back to this class when the type name is null or has not been registered.
        /// </summary>
        public static TimePropValSingDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null)
            {
                global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, TimePropValSingDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory(json);
                }
            }
            return new TimePropValSingDataContract(json);
        }

        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, TimePropValSingDataContract>> _SubtypeFactories =
            new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, TimePropValSingDataContract>>();

        /// <summary>
        /// A later registration under the same name replaces the earlier one, and the factory is
        /// also added to BasePropValSingDataContract's registry.
        /// </summary>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, TimePropValSingDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;

            BasePropValSingDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// A Val set to null prints as empty, and an unassigned Val prints as &lt;not set&gt;.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[TimePropValSingDataContract: Val='{0}']",
                _ValHasValue ? global::System.Convert.ToString(_Val) : "<not set>");
        }
    }
}
