/*
 * Holds a hub, a social media processor, an optional second processor and a processor secret as a
 * data contract read from and written to JSON. CreateFromJson parses text into a dictionary for
 * ConvertFromJson, which dispatches to a subtype factory registered under the dictionary's type
 * name or else calls the protected constructor. Each member's setter raises a paired HasValue
 * flag, and AddMembers passes every value with its flag to the builder after the base members.
 * SocialMediaProcessor2 is the one member bound and written with IgnoreIfNull instead of None,
 * both when reading and when writing. ToString masks the secret, and the factory table is static
 * and shared.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.SocialMedia
{
    public class SocialMediaConfigurationRequestDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        public SocialMediaConfigurationRequestDataContract()
            : base()
        {
        }

        /// <summary>
        /// Four keys are bound after the base constructor has run: hub, socialMediaProcessor,
        /// socialMediaProcessor2 and socialMediaProcessorSecret. Only socialMediaProcessor2 passes
        /// IgnoreIfNull, the same option AddMembers uses for it, so reading and writing treat that
        /// member alike.
        /// </summary>
        protected SocialMediaConfigurationRequestDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_HubPropertyName, v => Hub = v, JsonConverters.ToString, JsonBuilderOptions.None, "SocialMediaConfigurationRequestDataContract");
            json.SetValue(_SocialMediaProcessorPropertyName, v => SocialMediaProcessor = v, JsonConverters.ToString, JsonBuilderOptions.None, "SocialMediaConfigurationRequestDataContract");
            json.SetValue(_SocialMediaProcessor2PropertyName, v => SocialMediaProcessor2 = v, JsonConverters.ToString, JsonBuilderOptions.IgnoreIfNull, "SocialMediaConfigurationRequestDataContract");
            json.SetValue(_SocialMediaProcessorSecretPropertyName, v => SocialMediaProcessorSecret = v, JsonConverters.ToString, JsonBuilderOptions.None, "SocialMediaConfigurationRequestDataContract");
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
                // As with every setter here, assigning null still marks the member as set. What
                // IgnoreIfNull then does with a null value is left to the builder and the JSON
                // reader.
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
                // The secret is stored exactly as given. ToString hides it, but AddMembers
                // serializes it like any other string member.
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
            // Output order is base members, then hub, processor, second processor and secret, each
            // passed with its HasValue flag.
            base.AddMembers(builder);
            builder.AddMember(_HubPropertyName, _Hub, _HubHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_SocialMediaProcessorPropertyName, _SocialMediaProcessor, _SocialMediaProcessorHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            // This is the only AddMember call here that uses IgnoreIfNull; the other three pass
            // None.
            builder.AddMember(_SocialMediaProcessor2PropertyName, _SocialMediaProcessor2, _SocialMediaProcessor2HasValue, JsonBuilderOptions.IgnoreIfNull, JsonBuilder.SerializeString);
            builder.AddMember(_SocialMediaProcessorSecretPropertyName, _SocialMediaProcessorSecret, _SocialMediaProcessorSecretHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="SocialMediaConfigurationRequestDataContract"/> class from a JSON object string.
        /// </summary>
        /// <param name="json">The JSON object string.</param>
        /// <returns>A new <see cref="SocialMediaConfigurationRequestDataContract" /> instance.</returns>
        public static SocialMediaConfigurationRequestDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a JSON dictionary to a JSON object.
        /// </summary>
        /// <param name="json">The JSON dictionary.</param>
        /// <returns>A new <see cref="SocialMediaConfigurationRequestDataContract" /> instance.</returns>
        public static SocialMediaConfigurationRequestDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, SocialMediaConfigurationRequestDataContract> factory;
            // A missing type name and an unregistered type name both fall back to constructing
            // this class. A factory runs only for a name previously passed to RegisterSubtype, and
            // it receives the full dictionary.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new SocialMediaConfigurationRequestDataContract(json);
        }

        /// <summary>
        /// Registers a type name and factory for use when calling <see cref="ConvertFromJson(IDictionary{string, object})" />.
        /// </summary>
        /// <param name="typeName">The type name.</param>
        /// <param name="factory">The factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SocialMediaConfigurationRequestDataContract> factory)
        {
            // Registration writes into the static table with indexer assignment, so re-registering
            // a name swaps in the new factory. The change applies to every subsequent
            // ConvertFromJson call on this class.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Example: Hub "h" set, both processors unset and the secret set gives Hub='h',
        /// SocialMediaProcessor='&lt;not set&gt;', SocialMediaProcessor2='&lt;not set&gt;',
        /// SocialMediaProcessorSecret='&lt;hidden&gt;'. A member set to null prints as empty
        /// quotes.
        /// </summary>
        public override string ToString()
        {
            return String.Format(@"[SocialMediaConfigurationRequestDataContract: Hub='{0}', SocialMediaProcessor='{1}', SocialMediaProcessor2='{2}', SocialMediaProcessorSecret='{3}']", 
                _HubHasValue ? Convert.ToString(_Hub) : @"<not set>", 
                _SocialMediaProcessorHasValue ? Convert.ToString(_SocialMediaProcessor) : @"<not set>", 
                _SocialMediaProcessor2HasValue ? Convert.ToString(_SocialMediaProcessor2) : @"<not set>", 
                _SocialMediaProcessorSecretHasValue ? @"<hidden>" : @"<not set>");
        }

        /// <summary>
        /// One table per class, created once when the type initializes and shared by every
        /// ConvertFromJson and RegisterSubtype call on it.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, SocialMediaConfigurationRequestDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SocialMediaConfigurationRequestDataContract>>();
    }
}
