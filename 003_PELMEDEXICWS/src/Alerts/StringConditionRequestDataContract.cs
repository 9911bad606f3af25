using System;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
    /// <summary>
    /// Defines a condition based on string values to use in creating or updating an alert definition.
    /// </summary>
    public class StringConditionRequestDataContract : AlertConditionRequestDataContract
    {
        private const string _AlertConditionComparisonPropertyName = "alertConditionComparison";
        /// <summary>
        /// The same member names are used in the JSON constructor and in AddMembers, so renaming
        /// one changes both reading and writing.
        /// </summary>
        private const string _TextPropertyName = "text";

        private StringAlertConditionComparisonDataContract _AlertConditionComparison;
        private bool _AlertConditionComparisonHasValue;
        private string _Text;
        /// <summary>
        /// Each value has its own set flag, so a request can leave a member out instead of sending
        /// null.
        /// </summary>
        private bool _TextHasValue;

        public StringConditionRequestDataContract()
            : base()
        {
            // Type discriminator for the request form, kept apart from the stringCondition type so
            // both can be registered with different factories.
            __TypeValue = "urn:pelmedex.com:alerts:stringConditionRequest";
        }

        protected StringConditionRequestDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The comparison is read without the Optional option, unlike Text below.
            json.SetValue(_AlertConditionComparisonPropertyName, v => AlertConditionComparison = v, JsonSerializedEnumConverters.ToStringAlertConditionComparisonDataContract, contractName: "StringConditionRequestDataContract");
            // Text is read with the Optional option, so the comparison alone can define the
            // condition.
            json.SetValue(_TextPropertyName, v => Text = v, JsonConverters.ToString, contractName: "StringConditionRequestDataContract", optionsMask: JsonBuilderOptions.Optional);
        }

        public StringAlertConditionComparisonDataContract AlertConditionComparison
        {
            get
            {
                return _AlertConditionComparison;
            }
            set
            {
                _AlertConditionComparison = value;
                // Setting the comparison always marks it as present, even when the value is the
                // enum default.
                _AlertConditionComparisonHasValue = true;
            }
        }

        public bool AlertConditionComparisonHasValue
        {
            get
            {
                return _AlertConditionComparisonHasValue;
            }
        }

        public string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                _Text = value;
                _TextHasValue = true;
            }
        }

        public bool TextHasValue
        {
            get
            {
                return _TextHasValue;
            }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The comparison is written with options None and through the enum converter, so it
            // always goes out as its serialized enum form.
            builder.AddMember(_AlertConditionComparisonPropertyName, _AlertConditionComparison, _AlertConditionComparisonHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
            // Text is written with the Optional option, matching how it is read in the JSON
            // constructor.
            builder.AddMember(_TextPropertyName, _Text, _TextHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Construct a new object from JSON.
        /// </summary>
        /// <param name="json">JSON representation of an instance of this class.</param>
        /// <returns>A new instance who's members were initialized from the JSON data.</returns>
        public static StringConditionRequestDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Construct a new object from JSON.
        /// </summary>
        /// <param name="json">JSON representation of an instance of this class.</param>
        /// <returns>A new instance who's members were initialized from the JSON data.</returns>
        public static StringConditionRequestDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, StringConditionRequestDataContract> factory;

            // Subtype factories take precedence; otherwise this exact class is built, even when
            // the JSON names an unrelated type.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            else
            {
                return new StringConditionRequestDataContract(json);
            }
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, StringConditionRequestDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StringConditionRequestDataContract>>();

        /// <summary>
        /// Register a subtype with the StringConditionRequestDataContract type.
        /// </summary>
        /// <param name="typeName">The 'type' name for this subtype.</param>
        /// <param name="factory">A factory method returning constructed subtypes given a JSON object.</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StringConditionRequestDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // Registration is forwarded upward so that parsing through
            // AlertConditionRequestDataContract also yields this subtype.
            AlertConditionRequestDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// For debugging purposes.
        /// </summary>
        public override string ToString()
        {
            // Both members show "<not set>" only when they were never assigned, which tells apart
            // default values from absent ones.
            return String.Format(
                "[StringConditionRequestDataContract: AlertConditionComparison='{0}', Text='{1}']",
                _AlertConditionComparisonHasValue ? Convert.ToString(_AlertConditionComparison) : "<not set>",
                _TextHasValue ? Convert.ToString(_Text) : "<not set>");
        }
    }
}
