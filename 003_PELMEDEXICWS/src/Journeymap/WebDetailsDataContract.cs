/*
 * Carries an individual's web URL, login and password as a data contract, tracking for each field
 * whether it was set. Input flows from CreateFromJson to ConvertFromJson, then to either a
 * registered subtype factory or the protected dictionary constructor. Output flows through
 * AddMembers after the base members. The individual URL is passed JsonBuilderOptions.None on both
 * read and write, while the login and password are Optional.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
    public class WebDetailsDataContract : DataContractBase
    {
        /// <summary>
        /// These key names are shared by the reading constructor and AddMembers, so each field is
        /// read and written under the same key.
        /// </summary>
        private const string _IndividualUrlPropertyName = "individualUrl";
        private const string _WebLoginPropertyName = "webLogin";
        private const string _WebPasswordPropertyName = "webPassword";

        private string _IndividualUrl;
        private bool _IndividualUrlHasValue;
        private string _WebLogin;
        private bool _WebLoginHasValue;
        private string _WebPassword;
        private bool _WebPasswordHasValue;
        public WebDetailsDataContract() { }
        protected WebDetailsDataContract(IDictionary<string, object> json) : base(json) 
        {
            // Each lambda uses the public setter, so the matching HasValue flag is set for every
            // key the JSON supplies.
            json.SetValue<string>(_IndividualUrlPropertyName, (v) => IndividualUrl = v, JsonConverters.ToString, JsonBuilderOptions.None, "WebDetailsDataContract");
            json.SetValue<string>(_WebLoginPropertyName, (v) => WebLogin = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "WebDetailsDataContract");
            json.SetValue<string>(_WebPasswordPropertyName, (v) => WebPassword = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "WebDetailsDataContract");
        }

        public string IndividualUrl
        {
            get { return _IndividualUrl; }
            set { _IndividualUrl = value; _IndividualUrlHasValue = true; }
        }

        public bool IndividualUrlHasValue
        {
            get { return _IndividualUrlHasValue; }
        }

        public string WebLogin
        {
            get { return _WebLogin; }
            set { _WebLogin = value; _WebLoginHasValue = true; }
        }

        public bool WebLoginHasValue
        {
            get { return _WebLoginHasValue; }
        }

        public string WebPassword
        {
            get { return _WebPassword; }
            // Setting the password, even to null, makes WebPasswordHasValue true; ToString then
            // shows only the mask.
            set { _WebPassword = value; _WebPasswordHasValue = true; }
        }

        public bool WebPasswordHasValue
        {
            get { return _WebPasswordHasValue; }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_IndividualUrlPropertyName, _IndividualUrl, _IndividualUrlHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_WebLoginPropertyName, _WebLogin, _WebLoginHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            // Unlike ToString, the builder receives the password value itself, so a serialized
            // contract carries it as given.
            builder.AddMember(_WebPasswordPropertyName, _WebPassword, _WebPasswordHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
        }

        public static WebDetailsDataContract CreateFromJson(string json)
        {
            // Parses the text, then uses the same subtype lookup as ConvertFromJson.
            return WebDetailsDataContract.ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static WebDetailsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, WebDetailsDataContract> factory;
            // With no type name, or one with no registered factory, the plain contract is built
            // from the dictionary.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            else
            {
                return new WebDetailsDataContract(json);
            }
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, WebDetailsDataContract> factory)
        {
            // The last registration for a name wins. Unlike the tracker contract, this one is not
            // forwarded to any base registry.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Prints every field that has been set, with WebPassword masked, and "&lt;not set&gt;" for
        /// the rest.
        /// </summary>
        public override string ToString()
        {
            // The mask is a fixed string and does not reflect the password's length. A password
            // that was set to null still prints the mask.
            return "[WebDetailsDataContract: "
                 + "IndividualUrl='" + (_IndividualUrlHasValue ? Convert.ToString(_IndividualUrl) : "<not set>") + "', "
                 + "WebLogin='" + (_WebLoginHasValue ? Convert.ToString(_WebLogin) : "<not set>") + "', "
                 + "WebPassword='" + (_WebPasswordHasValue ? "********" : "<not set>") + "'"
                 + "]";
        }
        /// <summary>
        /// There is one factory registry for this class, shared by every call and filled only by
        /// RegisterSubtype.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, WebDetailsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, WebDetailsDataContract>>();
    }
}
