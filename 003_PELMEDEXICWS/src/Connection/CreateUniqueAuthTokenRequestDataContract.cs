/*
 * Wraps a single Guid seed, stored under the authTokenSeed key, and converts it to and from JSON
 * held as a dictionary. CreateFromJson parses the text and passes the dictionary to
 * ConvertFromJson. ConvertFromJson uses a registered factory when the JSON type name matches one,
 * and otherwise the protected constructor. AddMembers writes the seed with SerializeGuid and
 * passes its HasValue flag, so an unassigned seed can be told apart from an assigned one.
 */
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Connection
{
    public class CreateUniqueAuthTokenRequestDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        #region Private Members

        private const string _AuthTokenSeedPropertyName = "authTokenSeed";

        private global::System.Guid _AuthTokenSeed;

        /// <summary>
        /// Guid is a value type, so the field always holds some Guid; only this flag records
        /// whether one was supplied.
        /// </summary>
        private bool _AuthTokenSeedHasValue;

        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CreateUniqueAuthTokenRequestDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CreateUniqueAuthTokenRequestDataContract>>();
        #endregion

        #region Constructors/Destructors

        public CreateUniqueAuthTokenRequestDataContract()
        {
        }

        protected CreateUniqueAuthTokenRequestDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {

            // ToGuid converts the raw value, and assignment goes through the setter so the flag is
            // raised. The option is None, the same as in AddMembers.
            json.SetValue<global::System.Guid>(_AuthTokenSeedPropertyName, v => this.AuthTokenSeed = v, PELMEDEX.WebServices.Core.JsonConverters.ToGuid, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "CreateUniqueAuthTokenRequestDataContract");

        }
        #endregion

        #region Public Properties

        public global::System.Guid AuthTokenSeed
        {
            get { return _AuthTokenSeed; }
            set
            {
                _AuthTokenSeed = value;
                _AuthTokenSeedHasValue = true;
            }
        }

        public bool AuthTokenSeedHasValue
        {
            get { return _AuthTokenSeedHasValue; }
        }

        #endregion
        #region Protected / Private Methods

        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Base members come first. The flag lets the builder see a seed that was never set.
            builder.AddMember<global::System.Guid>(_AuthTokenSeedPropertyName, _AuthTokenSeed, _AuthTokenSeedHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeGuid);

        }

        public static CreateUniqueAuthTokenRequestDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        public static CreateUniqueAuthTokenRequestDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CreateUniqueAuthTokenRequestDataContract> factory;
            // A null or unregistered type name falls back to constructing this class.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            else
            {
                return new CreateUniqueAuthTokenRequestDataContract(json);
            }
        }

        /// <summary>
        /// A repeated name overwrites the earlier factory.
        /// </summary>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CreateUniqueAuthTokenRequestDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        #endregion

        /// <summary>
        /// A set seed prints through Convert.ToString in the Guid's standard hyphenated form; an
        /// unset seed prints &lt;not set&gt;.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[CreateUniqueAuthTokenRequestDataContract: AuthTokenSeed='{0}']",
                    _AuthTokenSeedHasValue ? global::System.Convert.ToString(_AuthTokenSeed) : "<not set>");
        }
    }
}
