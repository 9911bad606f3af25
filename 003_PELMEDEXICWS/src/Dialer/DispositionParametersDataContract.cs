/*
 * Holds the parameters of a disposition as a JSON-backed data contract: the protected constructor
 * reads seven members out of a parsed JSON object, AddMembers writes them back, and ToString
 * prints them. Every member pairs a value field with a HasValue flag that only its property setter
 * raises, so an absent member can be told apart from one holding a default such as 0 or false.
 * CreateFromJson parses text and hands the object to ConvertFromJson, which picks a registered
 * subtype factory by type name or falls back to this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
    public class DispositionParametersDataContract
        : DataContractBase
    {
        /// <summary>
        /// The base constructor runs before this body, so base members are read first. Each
        /// SetValue call gets the JSON key, a lambda that assigns through the public property, a
        /// converter for the raw JSON value, and the option that AddMembers reuses for the same
        /// key. Because the lambda goes through the property, any value it delivers also raises
        /// that member's HasValue flag.
        /// </summary>
        protected DispositionParametersDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_LabelPropertyName, (v) => Label = v, JsonConverters.ToString, JsonBuilderOptions.Unformatted, "DispositionParametersDataContract");
            json.SetValue(_ScheduledTimePropertyName, (v) => ScheduledTime = v, JsonConverters.ToInt32, JsonBuilderOptions.Nullable, "DispositionParametersDataContract");
            json.SetValue(_ScheduledAgentPropertyName, (v) => ScheduledAgent = v, JsonConverters.ToString, JsonBuilderOptions.Nullable, "DispositionParametersDataContract");
            json.SetValue(_RelativeToPropertyName, (v) => RelativeTo = v, JsonSerializedEnumConverters.ToRelativeToDataContract, JsonBuilderOptions.Nullable, "DispositionParametersDataContract");
            json.SetValue(_PlaceAdditionalFollowUpCallPropertyName, (v) => PlaceAdditionalFollowUpCall = v, JsonConverters.ToBoolean, JsonBuilderOptions.Nullable, "DispositionParametersDataContract");
            // CallAttributes is read as a string-to-string dictionary: the outer converter builds
            // the dictionary and runs JsonConverters.ToString on each value, matching the
            // SerializeString used per value in AddMembers.
            json.SetValue(_CallAttributesPropertyName, (v) => CallAttributes = v, (object o0) => JsonConverters.ToDictionary(o0, JsonConverters.ToString), JsonBuilderOptions.Nullable, "DispositionParametersDataContract");
            json.SetValue(_IsAbandonPropertyName, (v) => IsAbandon = v, JsonConverters.ToBoolean, JsonBuilderOptions.Nullable, "DispositionParametersDataContract");
        }

        /// <summary>
        /// Setting Label, even to null, marks it present. The flag is private and only ever set to
        /// true, so once raised it stays raised for the life of the instance.
        /// </summary>
        public string Label
        {
            get { return _Label; }
            set
            {
                _Label = value;
                _LabelHasValue = true;
            }
        }

        public Boolean LabelHasValue
        {
            get { return _LabelHasValue; }
        }

        /// <summary>
        /// ScheduledTime defaults to 0, so a caller must read ScheduledTimeHasValue to tell an
        /// unset time from an explicit 0.
        /// </summary>
        public Int32 ScheduledTime
        {
            get { return _ScheduledTime; }
            set
            {
                _ScheduledTime = value;
                _ScheduledTimeHasValue = true;
            }
        }

        public Boolean ScheduledTimeHasValue
        {
            get { return _ScheduledTimeHasValue; }
        }

        public string ScheduledAgent
        {
            get { return _ScheduledAgent; }
            set
            {
                _ScheduledAgent = value;
                _ScheduledAgentHasValue = true;
            }
        }

        public Boolean ScheduledAgentHasValue
        {
            get { return _ScheduledAgentHasValue; }
        }

        public RelativeToDataContract RelativeTo
        {
            get { return _RelativeTo; }
            set
            {
                _RelativeTo = value;
                _RelativeToHasValue = true;
            }
        }

        public Boolean RelativeToHasValue
        {
            get { return _RelativeToHasValue; }
        }

        /// <summary>
        /// Like IsAbandon, this Boolean defaults to false, so only the HasValue flag separates
        /// "sent as false" from "never sent".
        /// </summary>
        public Boolean PlaceAdditionalFollowUpCall
        {
            get { return _PlaceAdditionalFollowUpCall; }
            set
            {
                _PlaceAdditionalFollowUpCall = value;
                _PlaceAdditionalFollowUpCallHasValue = true;
            }
        }

        public Boolean PlaceAdditionalFollowUpCallHasValue
        {
            get { return _PlaceAdditionalFollowUpCallHasValue; }
        }

        public Dictionary<string, string> CallAttributes
        {
            get { return _CallAttributes; }
            set
            {
                _CallAttributes = value;
                _CallAttributesHasValue = true;
            }
        }

        public Boolean CallAttributesHasValue
        {
            get { return _CallAttributesHasValue; }
        }

        public Boolean IsAbandon
        {
            get { return _IsAbandon; }
            set
            {
                _IsAbandon = value;
                _IsAbandonHasValue = true;
            }
        }

        public Boolean IsAbandonHasValue
        {
            get { return _IsAbandonHasValue; }
        }

        /// <summary>
        /// Base members are added first, then these seven in a fixed order. Each is passed with its
        /// HasValue flag and a serializer that mirrors the converter the constructor used for the
        /// same key, so reading and writing stay symmetric per key.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            builder.AddMember(_LabelPropertyName, _Label, _LabelHasValue, JsonBuilderOptions.Unformatted, JsonBuilder.SerializeString);
            builder.AddMember(_ScheduledTimePropertyName, _ScheduledTime, _ScheduledTimeHasValue, JsonBuilderOptions.Nullable, JsonBuilder.SerializeInt);
            builder.AddMember(_ScheduledAgentPropertyName, _ScheduledAgent, _ScheduledAgentHasValue, JsonBuilderOptions.Nullable, JsonBuilder.SerializeString);
            builder.AddMember(_RelativeToPropertyName, _RelativeTo, _RelativeToHasValue, JsonBuilderOptions.Nullable, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_PlaceAdditionalFollowUpCallPropertyName, _PlaceAdditionalFollowUpCall, _PlaceAdditionalFollowUpCallHasValue, JsonBuilderOptions.Nullable, JsonBuilder.SerializeBoolean);
            builder.AddMember(_CallAttributesPropertyName, _CallAttributes, _CallAttributesHasValue, JsonBuilderOptions.Nullable, (dict0) => JsonBuilder.SerializeDictionary(dict0, JsonBuilder.SerializeString));
            builder.AddMember(_IsAbandonPropertyName, _IsAbandon, _IsAbandonHasValue, JsonBuilderOptions.Nullable, JsonBuilder.SerializeBoolean);
        }

        /// <summary>
        /// Parses the text into a key/value object and dispatches it through ConvertFromJson, so
        /// subtype registrations apply here too.
        /// </summary>
        public static DispositionParametersDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// A type name found in the JSON selects a factory from the registry. With no type name, or
        /// one never registered, the base class is built from the same dictionary. Example: JSON
        /// naming type "X" with no RegisterSubtype("X", …) call yields a plain
        /// DispositionParametersDataContract.
        /// </summary>
        public static DispositionParametersDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, DispositionParametersDataContract> factory;
            if (typeName != null
                && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);

            return new DispositionParametersDataContract(json);
        }

        /// <summary>
        /// Registration goes through the dictionary indexer, so registering the same name twice
        /// replaces the earlier factory, and a null name throws ArgumentNullException.
        /// Registrations are static and affect every later ConvertFromJson call.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DispositionParametersDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, DispositionParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DispositionParametersDataContract>>();


        /// <summary>
        /// Unset members print as &lt;not set&gt;, while a set member goes through
        /// Convert.ToString. A Label set to null therefore prints as empty quotes, and
        /// CallAttributes prints the dictionary's type name rather than its entries.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[DispositionParametersDataContract: Label='{0}', ScheduledTime='{1}', ScheduledAgent='{2}', RelativeTo='{3}', PlaceAdditionalFollowUpCall='{4}', CallAttributes='{5}', IsAbandon='{6}']", _LabelHasValue ? Convert.ToString(_Label) : "<not set>", _ScheduledTimeHasValue ? Convert.ToString(_ScheduledTime) : "<not set>", _ScheduledAgentHasValue ? Convert.ToString(_ScheduledAgent) : "<not set>", _RelativeToHasValue ? Convert.ToString(_RelativeTo) : "<not set>", _PlaceAdditionalFollowUpCallHasValue ? Convert.ToString(_PlaceAdditionalFollowUpCall) : "<not set>", _CallAttributesHasValue ? Convert.ToString(_CallAttributes) : "<not set>", _IsAbandonHasValue ? Convert.ToString(_IsAbandon) : "<not set>");
        }


        /// <summary>
        /// Each member is a triple: the JSON key constant, the value field, and the flag raised by
        /// the property setter.
        /// </summary>
        private const string _LabelPropertyName = "label";
        private string _Label;
        private Boolean _LabelHasValue;
        private const string _ScheduledTimePropertyName = "scheduledTime";
        private Int32 _ScheduledTime;
        private Boolean _ScheduledTimeHasValue;
        private const string _ScheduledAgentPropertyName = "scheduledAgent";
        private string _ScheduledAgent;
        private Boolean _ScheduledAgentHasValue;
        private const string _RelativeToPropertyName = "relativeTo";
        private RelativeToDataContract _RelativeTo;
        private Boolean _RelativeToHasValue;
        private const string _PlaceAdditionalFollowUpCallPropertyName = "placeAdditionalFollowUpCall";
        private Boolean _PlaceAdditionalFollowUpCall;
        private Boolean _PlaceAdditionalFollowUpCallHasValue;
        private const string _CallAttributesPropertyName = "callAttributes";
        private Dictionary<string, string> _CallAttributes;
        private Boolean _CallAttributesHasValue;
        private const string _IsAbandonPropertyName = "isAbandon";
        private Boolean _IsAbandon;
        private Boolean _IsAbandonHasValue;
        /// <summary>
        /// Starts with every HasValue flag false; members count as present only after their setters
        /// run.
        /// </summary>
        public DispositionParametersDataContract()
        {
        }
    }
}
