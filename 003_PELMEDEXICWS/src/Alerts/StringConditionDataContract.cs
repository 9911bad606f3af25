using System;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
    /// <summary>
    /// Defines a condition based on string values.
    /// </summary>
    public class StringConditionDataContract : AlertConditionDataContract
    {
        /// <summary>
        /// JSON member name used both when reading in the JSON constructor and when writing in
        /// AddMembers, so both directions always agree.
        /// </summary>
        private const string _TextPropertyName = "text";

        private string _Text;
        /// <summary>
        /// Tracks whether Text was ever assigned, so an explicit null can be told apart from a
        /// member that was never set.
        /// </summary>
        private bool _TextHasValue;

        public StringConditionDataContract()
            : base()
        {
            // Type discriminator for this class; a subclass constructor that runs after this one
            // can overwrite it with its own type name.
            __TypeValue = "urn:pelmedex.com:alerts:stringCondition";
        }

        protected StringConditionDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Text is read without the Optional option, unlike the text member of the request
            // contract.
            json.SetValue(_TextPropertyName, v => Text = v, JsonConverters.ToString, contractName: "StringConditionDataContract");
        }

        /// <summary>
        /// The string value to to be met by the condition.
        /// </summary>
        public string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                _Text = value;
                // Any assignment, including null, marks the value as set, and nothing here clears
                // the flag again.
                _TextHasValue = true;
            }
        }

        /// <summary>
        /// Indicates whether Text has a value.
        /// </summary>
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
            // The member is passed with its set flag so the builder can tell an unset Text apart
            // from one set to null.
            builder.AddMember(_TextPropertyName, _Text, _TextHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Construct a new object from JSON.
        /// </summary>
        /// <param name="json">JSON representation of an instance of this class.</param>
        /// <returns>A new instance who's members were initialized from the JSON data.</returns>
        public static StringConditionDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Construct a new object from JSON.
        /// </summary>
        /// <param name="json">JSON representation of an instance of this class.</param>
        /// <returns>A new instance who's members were initialized from the JSON data.</returns>
        public static StringConditionDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, StringConditionDataContract> factory;

            // A missing type name, or one that was never registered, falls back to this base class
            // rather than failing.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            else
            {
                return new StringConditionDataContract(json);
            }
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, StringConditionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StringConditionDataContract>>();

        /// <summary>
        /// Register a subtype with the StringConditionDataContract type.
        /// </summary>
        /// <param name="typeName">The 'type' name for this subtype.</param>
        /// <param name="factory">A factory method returning constructed subtypes given a JSON object.</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StringConditionDataContract> factory)
        {
            // Registering the same type name again replaces the earlier factory.
            _SubtypeFactories[typeName] = factory;
            // Also registers with the parent type so parsing through AlertConditionDataContract
            // yields this subtype for the same type name.
            AlertConditionDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// For debugging purposes.
        /// </summary>
        public override string ToString()
        {
            // Shows "<not set>" only when Text was never assigned; a Text set to null prints as
            // empty quotes.
            return String.Format(
                "[StringConditionDataContract: Text='{0}']",
                _TextHasValue ? Convert.ToString(_Text) : "<not set>");
        }
    }
}
