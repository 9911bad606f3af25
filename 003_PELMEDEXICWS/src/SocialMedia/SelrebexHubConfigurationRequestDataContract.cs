/*
 * Carries an email and a password as a data contract that is parsed from a JSON string or
 * dictionary and serialized back through AddMembers. CreateFromJson parses the text and hands the
 * dictionary to ConvertFromJson. ConvertFromJson picks a registered subtype factory by the
 * dictionary's type name or otherwise runs the protected constructor. Each value sits beside a
 * HasValue flag raised by its setter, and both are passed to the builder, so assignment state
 * rather than null-ness travels with each member. ToString reports whether the password was
 * assigned but never prints its text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.SocialMedia
{
    public class SelrebexHubConfigurationRequestDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        public SelrebexHubConfigurationRequestDataContract()
            : base()
        {
        }

        /// <summary>
        /// Base state is read before the "email" and "password" keys. Assigning through the setters
        /// raises each HasValue flag the same way a caller's assignment would, so values read from
        /// JSON count as set.
        /// </summary>
        protected SelrebexHubConfigurationRequestDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_EmailPropertyName, v => Email = v, JsonConverters.ToString, JsonBuilderOptions.None, "SelrebexHubConfigurationRequestDataContract");
            json.SetValue(_PasswordPropertyName, v => Password = v, JsonConverters.ToString, JsonBuilderOptions.None, "SelrebexHubConfigurationRequestDataContract");
        }

        public string Email
        {
            get
            {
                return _Email;
            }
            set
            {
                _Email = value;
                _EmailHasValue = true;
            }
        }

        public bool EmailHasValue
        {
            get { return _EmailHasValue; }
        }

        private const string _EmailPropertyName = "email";

        private string _Email;
        private bool _EmailHasValue;

        public string Password
        {
            get
            {
                return _Password;
            }
            set
            {
                // Setting null still counts as set, so PasswordHasValue reports that an assignment
                // happened, not that the value is non-null. The flag is never reset once raised.
                _Password = value;
                _PasswordHasValue = true;
            }
        }

        public bool PasswordHasValue
        {
            get { return _PasswordHasValue; }
        }

        private const string _PasswordPropertyName = "password";

        private string _Password;
        private bool _PasswordHasValue;

        protected override void AddMembers(JsonBuilder builder)
        {
            // Members are written in order: base members, then email, then password. Each
            // AddMember call receives the value together with its HasValue flag.
            base.AddMembers(builder);
            builder.AddMember(_EmailPropertyName, _Email, _EmailHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_PasswordPropertyName, _Password, _PasswordHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="SelrebexHubConfigurationRequestDataContract"/> class from a JSON object string.
        /// </summary>
        /// <param name="json">The JSON object string.</param>
        /// <returns>A new <see cref="SelrebexHubConfigurationRequestDataContract" /> instance.</returns>
        public static SelrebexHubConfigurationRequestDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a JSON dictionary to a JSON object.
        /// </summary>
        /// <param name="json">The JSON dictionary.</param>
        /// <returns>A new <see cref="SelrebexHubConfigurationRequestDataContract" /> instance.</returns>
        public static SelrebexHubConfigurationRequestDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, SelrebexHubConfigurationRequestDataContract> factory;
            // Null and unregistered type names both fall back to building this class directly.
            // Only a name added with RegisterSubtype reaches a factory, and that factory then
            // receives the whole dictionary, not just the type name.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new SelrebexHubConfigurationRequestDataContract(json);
        }

        /// <summary>
        /// Registers a type name and factory for use when calling <see cref="ConvertFromJson(IDictionary{string, object})" />.
        /// </summary>
        /// <param name="typeName">The type name.</param>
        /// <param name="factory">The factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SelrebexHubConfigurationRequestDataContract> factory)
        {
            // The factory table is static, so a registration affects every later ConvertFromJson
            // call on this class. Registering the same name twice keeps the last factory, because
            // indexer assignment overwrites.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// The password slot shows only &lt;hidden&gt; or &lt;not set&gt;, so output reveals
        /// whether it was assigned but not its text. For example, email "x" and a set password give
        /// Email='x', Password='&lt;hidden&gt;'. An email set to null prints as empty quotes.
        /// </summary>
        public override string ToString()
        {
            return String.Format(@"[SelrebexHubConfigurationRequestDataContract: Email='{0}', Password='{1}']", 
                _EmailHasValue ? Convert.ToString(_Email) : @"<not set>", 
                _PasswordHasValue ? @"<hidden>" : @"<not set>");
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, SelrebexHubConfigurationRequestDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SelrebexHubConfigurationRequestDataContract>>();
    }
}
