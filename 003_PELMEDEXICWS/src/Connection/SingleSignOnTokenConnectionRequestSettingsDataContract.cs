/*
 * Builds connection request settings that authenticate with a single sign-on token, adding that
 * token to what BaseAuthConnectionRequestSettingsDataContract holds. The token's backing field
 * pairs with a HasValue flag raised only by the setter. Reading goes from CreateFromJson to
 * ConvertFromJson to the protected constructor, which fills base members first. Writing goes
 * through AddMembers after the base's members. RegisterSubtype also reaches the base class's
 * registry, so a subtype can be resolved when reading through either type.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;


            
namespace PELMEDEX.ICWS.Connection
{
    
    
    

    public class SingleSignOnTokenConnectionRequestSettingsDataContract : BaseAuthConnectionRequestSettingsDataContract
    {
        #region Private 'Constants for Property Names'
        private const string _SingleSignOnTokenPropertyName = "singleSignOnToken";
        #endregion

        #region Private 'Backing' Properties
        private string _SingleSignOnToken;
        /// <summary>
        /// Lets AddMember and ToString tell an unset token from a null one that was assigned.
        /// </summary>
        private bool _SingleSignOnTokenHasValue;
        #endregion

        #region Public Constructors
        public SingleSignOnTokenConnectionRequestSettingsDataContract()
        {
            // Runs after the base default constructor, so this URN replaces any type value set
            // there. Instances built from JSON don't pass through this line.
            __TypeValue = "urn:pelmedex.com:connection:singleSignOnTokenConnectionRequestSettings";
        }
        #endregion

        #region Protected ConvertFromJson Constructor
        /// <summary>
        /// Base members are read before the token. Because the setter lambda is used, any assigned
        /// token also raises the flag.
        /// </summary>
        protected SingleSignOnTokenConnectionRequestSettingsDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Members
            json.SetValue(_SingleSignOnTokenPropertyName, v => SingleSignOnToken = v, JsonConverters.ToString,
                    JsonBuilderOptions.None, "SingleSignOnTokenConnectionRequestSettingsDataContract");
        }
        #endregion

        #region Public Properties
        public string SingleSignOnToken
        {
            get { return _SingleSignOnToken; }
            set { _SingleSignOnToken = value; _SingleSignOnTokenHasValue = true; }
        }
        
        public bool SingleSignOnTokenHasValue
        {
            get { return _SingleSignOnTokenHasValue; }
        }
        #endregion

        #region Protected AddMembers Method
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Appended after the base class's members, with JsonBuilderOptions.None to match how
            // the constructor reads it.
            builder.AddMember(_SingleSignOnTokenPropertyName, _SingleSignOnToken, _SingleSignOnTokenHasValue, 
                    JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }
        #endregion

        #region Public CreateFromJson/ConvertFromJson Methods
        public static SingleSignOnTokenConnectionRequestSettingsDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Only exact, registered type names redirect. Otherwise the JSON is read as this class,
        /// even when its type name names some other type.
        /// </summary>
        public static SingleSignOnTokenConnectionRequestSettingsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, SingleSignOnTokenConnectionRequestSettingsDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new SingleSignOnTokenConnectionRequestSettingsDataContract(json);
        }
        #endregion

        #region Public RegisterSubtype Method
        /// <summary>
        /// Overwrites any existing entry here, then passes the same factory to
        /// BaseAuthConnectionRequestSettingsDataContract so its ConvertFromJson can produce this
        /// subtype as well.
        /// </summary>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SingleSignOnTokenConnectionRequestSettingsDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            BaseAuthConnectionRequestSettingsDataContract.RegisterSubtype(typeName, factory);
        }
        #endregion

        #region Public ToString Method
        public override string ToString()
        {
            // Shows only the token, not the inherited members.
            return string.Format("[SingleSignOnTokenConnectionRequestSettingsDataContract: SingleSignOnToken='{0}']",
                    _SingleSignOnTokenHasValue ? Convert.ToString(_SingleSignOnToken) : "<not set>");
        }
        #endregion

        #region Private 'Subtype Factories' Dictionary
        private static readonly Dictionary<string, Func<IDictionary<string, object>, SingleSignOnTokenConnectionRequestSettingsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SingleSignOnTokenConnectionRequestSettingsDataContract>>();
        #endregion
    }
    
    
    
}
