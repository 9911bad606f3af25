/*
 * Holds an email and a password as a data contract that can be built from JSON text or a parsed
 * dictionary and written back out by AddMembers. CreateFromJson parses and delegates to
 * ConvertFromJson. ConvertFromJson routes to a factory registered for the dictionary's type name
 * when there is one and otherwise calls the protected constructor. Setters pair every value with a
 * HasValue flag, and AddMembers forwards both for each member after the base members. The static
 * factory table is shared across all calls, and ToString masks the password.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.SocialMedia
{
    public class SelrebexHubConfigurationResponseDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        public SelrebexHubConfigurationResponseDataContract()
            : base()
        {
        }

        /// <summary>
        /// After the base constructor consumes the dictionary, the "email" and "password" keys are
        /// applied through the public setters. Any member assigned this way therefore reports
        /// HasValue as true.
        /// </summary>
        protected SelrebexHubConfigurationResponseDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_EmailPropertyName, v => Email = v, JsonConverters.ToString, JsonBuilderOptions.None, "SelrebexHubConfigurationResponseDataContract");
            json.SetValue(_PasswordPropertyName, v => Password = v, JsonConverters.ToString, JsonBuilderOptions.None, "SelrebexHubConfigurationResponseDataContract");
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
                // Assigning null still raises the flag. Nothing in the class lowers it again, so
                // once set, a member stays marked as set.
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
            // Calling base.AddMembers first keeps base members ahead of email and password in the
            // output. The HasValue flags are passed so the builder is told about assignment
            // separately from the value.
            base.AddMembers(builder);
            builder.AddMember(_EmailPropertyName, _Email, _EmailHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_PasswordPropertyName, _Password, _PasswordHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="SelrebexHubConfigurationResponseDataContract"/> class from a JSON object string.
        /// </summary>
        /// <param name="json">The JSON object string.</param>
        /// <returns>A new <see cref="SelrebexHubConfigurationResponseDataContract" /> instance.</returns>
        public static SelrebexHubConfigurationResponseDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a JSON dictionary to a JSON object.
        /// </summary>
        /// <param name="json">The JSON dictionary.</param>
        /// <returns>A new <see cref="SelrebexHubConfigurationResponseDataContract" /> instance.</returns>
        public static SelrebexHubConfigurationResponseDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, SelrebexHubConfigurationResponseDataContract> factory;
            // Only a non-null type name that matches a registered entry selects a factory.
            // Anything else, including a dictionary with no type name at all, produces an instance
            // of this exact class.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new SelrebexHubConfigurationResponseDataContract(json);
        }

        /// <summary>
        /// Registers a type name and factory for use when calling <see cref="ConvertFromJson(IDictionary{string, object})" />.
        /// </summary>
        /// <param name="typeName">The type name.</param>
        /// <param name="factory">The factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SelrebexHubConfigurationResponseDataContract> factory)
        {
            // Entries go into one static dictionary. A later registration under an existing name
            // silently replaces the earlier factory, and a null name throws ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// The password value itself never appears. A set password shows as &lt;hidden&gt; and an
        /// unset one as &lt;not set&gt;, while the email is shown as stored. For example, email "x"
        /// set and password unset gives Email='x', Password='&lt;not set&gt;'.
        /// </summary>
        public override string ToString()
        {
            return String.Format(@"[SelrebexHubConfigurationResponseDataContract: Email='{0}', Password='{1}']", 
                _EmailHasValue ? Convert.ToString(_Email) : @"<not set>", 
                _PasswordHasValue ? @"<hidden>" : @"<not set>");
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, SelrebexHubConfigurationResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SelrebexHubConfigurationResponseDataContract>>();
    }
}
