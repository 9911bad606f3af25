/*
 * Wraps a single string token, stored under the authToken key, and converts it to and from JSON
 * held as a dictionary. CreateFromJson parses the text and ConvertFromJson turns the dictionary
 * into an object. That object comes from a factory registered for the JSON type name, or else from
 * the protected constructor. AddMembers writes the token with SerializeString together with its
 * HasValue flag.
 */
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Connection
{
    public class CreateUniqueAuthTokenResponseDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        #region Private Members

        private const string _AuthTokenPropertyName = "authToken";

        private string _AuthToken;

        /// <summary>
        /// This flag is raised by the setter even when the token is null, so a token set to null
        /// counts as a value.
        /// </summary>
        private bool _AuthTokenHasValue;

        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CreateUniqueAuthTokenResponseDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CreateUniqueAuthTokenResponseDataContract>>();
        #endregion

        #region Constructors/Destructors

        public CreateUniqueAuthTokenResponseDataContract()
        {
        }

        protected CreateUniqueAuthTokenResponseDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {

            // JsonConverters.ToString converts the raw value, and the option is None. The setter
            // raises the flag whenever this call assigns a value.
            json.SetValue<string>(_AuthTokenPropertyName, v => this.AuthToken = v, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "CreateUniqueAuthTokenResponseDataContract");

        }
        #endregion

        #region Public Properties

        public string AuthToken
        {
            get { return _AuthToken; }
            set
            {
                _AuthToken = value;
                _AuthTokenHasValue = true;
            }
        }

        public bool AuthTokenHasValue
        {
            get { return _AuthTokenHasValue; }
        }

        #endregion
        #region Protected / Private Methods

        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Base members are written first, then the token with the same None option used when
            // reading.
            builder.AddMember<string>(_AuthTokenPropertyName, _AuthToken, _AuthTokenHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);

        }

        public static CreateUniqueAuthTokenResponseDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        public static CreateUniqueAuthTokenResponseDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CreateUniqueAuthTokenResponseDataContract> factory;
            // With no type name, or with one never registered, this falls back to the class
            // itself.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            else
            {
                return new CreateUniqueAuthTokenResponseDataContract(json);
            }
        }

        /// <summary>
        /// Later registrations under the same name replace earlier ones.
        /// </summary>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CreateUniqueAuthTokenResponseDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        #endregion

        /// <summary>
        /// Example: an instance built with the parameterless constructor prints AuthToken='&lt;not
        /// set&gt;'. After AuthToken = "x" it prints AuthToken='x'.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[CreateUniqueAuthTokenResponseDataContract: AuthToken='{0}']",
                    _AuthTokenHasValue ? global::System.Convert.ToString(_AuthToken) : "<not set>");
        }
    }
}
