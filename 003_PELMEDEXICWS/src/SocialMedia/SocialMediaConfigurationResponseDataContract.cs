/*
 * Represents hub and processor settings (a hub, a processor, an optional second processor and a
 * secret) as a data contract parsed from and serialized to JSON. Text enters through
 * CreateFromJson, which parses it and passes the dictionary to ConvertFromJson. ConvertFromJson
 * uses a factory registered for the dictionary's type name when one matches and otherwise the
 * protected constructor. Each setter raises a HasValue flag that AddMembers forwards with the
 * value, so the builder learns which members were assigned. The second processor is read and
 * written with IgnoreIfNull, while the other members use None, and ToString never shows the
 * secret.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.SocialMedia
{
    public class SocialMediaConfigurationResponseDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        public SocialMediaConfigurationResponseDataContract()
            : base()
        {
        }

        /// <summary>
        /// The base constructor handles the dictionary first, then each of the four keys is applied
        /// through its setter. A value read from JSON is therefore flagged as set exactly like one
        /// assigned in code.
        /// </summary>
        protected SocialMediaConfigurationResponseDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_HubPropertyName, v => Hub = v, JsonConverters.ToString, JsonBuilderOptions.None, "SocialMediaConfigurationResponseDataContract");
            json.SetValue(_SocialMediaProcessorPropertyName, v => SocialMediaProcessor = v, JsonConverters.ToString, JsonBuilderOptions.None, "SocialMediaConfigurationResponseDataContract");
            json.SetValue(_SocialMediaProcessor2PropertyName, v => SocialMediaProcessor2 = v, JsonConverters.ToString, JsonBuilderOptions.IgnoreIfNull, "SocialMediaConfigurationResponseDataContract");
            json.SetValue(_SocialMediaProcessorSecretPropertyName, v => SocialMediaProcessorSecret = v, JsonConverters.ToString, JsonBuilderOptions.None, "SocialMediaConfigurationResponseDataContract");
        }

        public string Hub
        {
            get
            {
                return _Hub;
            }
            set
            {
                _Hub = value;
                _HubHasValue = true;
            }
        }

        public bool HubHasValue
        {
            get { return _HubHasValue; }
        }

        private const string _HubPropertyName = "hub";

        private string _Hub;
        private bool _HubHasValue;

        public string SocialMediaProcessor
        {
            get
            {
                return _SocialMediaProcessor;
            }
            set
            {
                _SocialMediaProcessor = value;
                _SocialMediaProcessorHasValue = true;
            }
        }

        public bool SocialMediaProcessorHasValue
        {
            get { return _SocialMediaProcessorHasValue; }
        }

        private const string _SocialMediaProcessorPropertyName = "socialMediaProcessor";

        private string _SocialMediaProcessor;
        private bool _SocialMediaProcessorHasValue;

        public string SocialMediaProcessor2
        {
            get
            {
                return _SocialMediaProcessor2;
            }
            set
            {
                // Every assignment, null or not, raises the flag, and no member of the class
                // resets it. HasValue means "was assigned", not "holds a non-null value".
                _SocialMediaProcessor2 = value;
                _SocialMediaProcessor2HasValue = true;
            }
        }

        public bool SocialMediaProcessor2HasValue
        {
            get { return _SocialMediaProcessor2HasValue; }
        }

        private const string _SocialMediaProcessor2PropertyName = "socialMediaProcessor2";

        private string _SocialMediaProcessor2;
        private bool _SocialMediaProcessor2HasValue;

        public string SocialMediaProcessorSecret
        {
            get
            {
                return _SocialMediaProcessorSecret;
            }
            set
            {
                // The secret is kept as plain string state. Only ToString masks it, while
                // AddMembers writes it out unchanged.
                _SocialMediaProcessorSecret = value;
                _SocialMediaProcessorSecretHasValue = true;
            }
        }

        public bool SocialMediaProcessorSecretHasValue
        {
            get { return _SocialMediaProcessorSecretHasValue; }
        }

        private const string _SocialMediaProcessorSecretPropertyName = "socialMediaProcessorSecret";

        private string _SocialMediaProcessorSecret;
        private bool _SocialMediaProcessorSecretHasValue;

        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written first, followed by hub, processor, second processor and
            // secret in that order.
            base.AddMembers(builder);
            builder.AddMember(_HubPropertyName, _Hub, _HubHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_SocialMediaProcessorPropertyName, _SocialMediaProcessor, _SocialMediaProcessorHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            // The second processor uses IgnoreIfNull here to match the option its key is read with
            // in the constructor; the other members pass None.
            builder.AddMember(_SocialMediaProcessor2PropertyName, _SocialMediaProcessor2, _SocialMediaProcessor2HasValue, JsonBuilderOptions.IgnoreIfNull, JsonBuilder.SerializeString);
            builder.AddMember(_SocialMediaProcessorSecretPropertyName, _SocialMediaProcessorSecret, _SocialMediaProcessorSecretHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="SocialMediaConfigurationResponseDataContract"/> class from a JSON object string.
        /// </summary>
        /// <param name="json">The JSON object string.</param>
        /// <returns>A new <see cref="SocialMediaConfigurationResponseDataContract" /> instance.</returns>
        public static SocialMediaConfigurationResponseDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a JSON dictionary to a JSON object.
        /// </summary>
        /// <param name="json">The JSON dictionary.</param>
        /// <returns>A new <see cref="SocialMediaConfigurationResponseDataContract" /> instance.</returns>
        public static SocialMediaConfigurationResponseDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, SocialMediaConfigurationResponseDataContract> factory;
            // Dispatch happens only when the type name is non-null and found in the table.
            // Otherwise, including when no type name is present, an instance of this class is
            // built from the same dictionary.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new SocialMediaConfigurationResponseDataContract(json);
        }

        /// <summary>
        /// Registers a type name and factory for use when calling <see cref="ConvertFromJson(IDictionary{string, object})" />.
        /// </summary>
        /// <param name="typeName">The type name.</param>
        /// <param name="factory">The factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SocialMediaConfigurationResponseDataContract> factory)
        {
            // The table is static, so a registration affects every later conversion through this
            // class. Registering an existing name replaces its factory, and a null name throws
            // ArgumentNullException from Dictionary.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// The secret prints as &lt;hidden&gt; when set and &lt;not set&gt; otherwise, while the
        /// other three members print their stored text. For example, Hub "h" with everything else
        /// unset gives Hub='h' followed by &lt;not set&gt; for the other three.
        /// </summary>
        public override string ToString()
        {
            return String.Format(@"[SocialMediaConfigurationResponseDataContract: Hub='{0}', SocialMediaProcessor='{1}', SocialMediaProcessor2='{2}', SocialMediaProcessorSecret='{3}']", 
                _HubHasValue ? Convert.ToString(_Hub) : @"<not set>", 
                _SocialMediaProcessorHasValue ? Convert.ToString(_SocialMediaProcessor) : @"<not set>", 
                _SocialMediaProcessor2HasValue ? Convert.ToString(_SocialMediaProcessor2) : @"<not set>", 
                _SocialMediaProcessorSecretHasValue ? @"<hidden>" : @"<not set>");
        }

        /// <summary>
        /// Created once per class at type initialization. RegisterSubtype fills this table and
        /// ConvertFromJson reads it.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, SocialMediaConfigurationResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SocialMediaConfigurationResponseDataContract>>();
    }
}
