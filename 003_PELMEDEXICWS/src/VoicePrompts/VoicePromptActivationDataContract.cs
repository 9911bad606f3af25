/*
 * Holds a voice prompt's activation state and converts it to and from JSON. The State setter
 * raises a has-value flag that both serialization and ToString consult. ConvertFromJson uses a
 * factory registered through RegisterSubtype when the JSON's type name has one, and this class's
 * own JSON constructor otherwise.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.VoicePrompts
{
    public class VoicePromptActivationDataContract : DataContractBase
    {
        /// <summary>
        /// Shared by parsing in the constructor and writing in AddMembers, so both sides use the
        /// same key.
        /// </summary>
        private const string _StatePropertyName = "state";
        private VoicePromptActivationStateDataContract _State;
        /// <summary>
        /// Becomes true only through the State setter and never resets, which separates an
        /// explicitly set state from the enum's default value.
        /// </summary>
        private bool _StateHasValue;

        public VoicePromptActivationDataContract()
        {
        }

        protected VoicePromptActivationDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The lambda goes through the State setter rather than the field, so a state read from
            // JSON also marks StateHasValue; the raw value is turned into the enum by
            // JsonSerializedEnumConverters.
            json.SetValue(_StatePropertyName, converted => State = converted, JsonSerializedEnumConverters.ToVoicePromptActivationStateDataContract, JsonBuilderOptions.None, "VoicePromptActivationDataContract");
        }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        public VoicePromptActivationStateDataContract State
        {
            get { return _State; }
            // Assigning any value, even the enum's default, counts as set.
            set { _State = value; _StateHasValue = true; }
        }

        /// <summary>
        /// Gets a value indicating whether the 'state' property has been set.
        /// </summary>
        public bool StateHasValue { get { return _StateHasValue; } }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Passes the has-value flag along with the field so the builder can tell an unset
            // state from a set one; the value is written as an integer.
            builder.AddMember(_StatePropertyName, _State, _StateHasValue, JsonBuilderOptions.None, x => JsonSerializedEnumConverters.Serialize(x));
        }

        public static VoicePromptActivationDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static VoicePromptActivationDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typename = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, VoicePromptActivationDataContract> factory;
            // A factory takes over only when the JSON carries a type name that was registered;
            // without a type name, or with an unknown one, a plain instance is built.
            if (typename != null && _SubtypeFactories.TryGetValue(typename, out factory))
                return factory(json);

            return new VoicePromptActivationDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, VoicePromptActivationDataContract> factory)
        {
            // Registering an existing name replaces its earlier factory. The table is static, so a
            // registration applies to every later conversion of this class.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Prints "<not set>" instead of the enum's default when State was never assigned.
            return string.Format("[VoicePromptActivationDataContract: State='{0}']", _StateHasValue ? Convert.ToString(_State) : "<not set>");
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, VoicePromptActivationDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, VoicePromptActivationDataContract>>();
    }

}
