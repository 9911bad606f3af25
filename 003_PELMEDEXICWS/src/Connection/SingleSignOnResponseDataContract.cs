/*
 * Holds a single sign-on token returned by the server, carried in the singleSignOnToken JSON
 * member. It derives straight from DataContractBase and sets no type URN of its own. JSON becomes
 * an object through CreateFromJson and ConvertFromJson, which hands off to a registered subtype
 * factory when the type name matches and otherwise runs the protected constructor. AddMembers
 * writes the token back after the base members.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;


            
namespace PELMEDEX.ICWS.Connection
{
    
    
    

    public class SingleSignOnResponseDataContract : DataContractBase
    {
        #region Private 'Constants for Property Names'
        private const string _SingleSignOnTokenPropertyName = "singleSignOnToken";
        #endregion

        #region Private 'Backing' Properties
        private string _SingleSignOnToken;
        /// <summary>
        /// Raised by every setter call, including one that assigns null or an empty string.
        /// </summary>
        private bool _SingleSignOnTokenHasValue;
        #endregion

        #region Public Constructors
        public SingleSignOnResponseDataContract()
            : base() { }
        #endregion

        #region Protected ConvertFromJson Constructor
        /// <summary>
        /// The token is read with JsonBuilderOptions.None, the same option AddMembers uses when
        /// writing it.
        /// </summary>
        protected SingleSignOnResponseDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Members
            json.SetValue(_SingleSignOnTokenPropertyName, v => SingleSignOnToken = v, JsonConverters.ToString,
                    JsonBuilderOptions.None, "SingleSignOnResponseDataContract");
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
            builder.AddMember(_SingleSignOnTokenPropertyName, _SingleSignOnToken, _SingleSignOnTokenHasValue, 
                    JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }
        #endregion

        #region Public CreateFromJson/ConvertFromJson Methods
        public static SingleSignOnResponseDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// For example, a JSON object whose type name has no registered factory, or that has no
        /// type name at all, yields a plain SingleSignOnResponseDataContract.
        /// </summary>
        public static SingleSignOnResponseDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, SingleSignOnResponseDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new SingleSignOnResponseDataContract(json);
        }
        #endregion

        #region Public RegisterSubtype Method
        /// <summary>
        /// Keeps the factory in this class's table only. A later call with the same typeName
        /// replaces the earlier one.
        /// </summary>
        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SingleSignOnResponseDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }
        #endregion

        #region Public ToString Method
        public override string ToString()
        {
            // The token value is printed as is whenever it has been set. An assigned null prints
            // as an empty string, not as <not set>.
            return string.Format("[SingleSignOnResponseDataContract: SingleSignOnToken='{0}']",
                    _SingleSignOnTokenHasValue ? Convert.ToString(_SingleSignOnToken) : "<not set>");
        }
        #endregion

        #region Private 'Subtype Factories' Dictionary
        private static readonly Dictionary<string, Func<IDictionary<string, object>, SingleSignOnResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SingleSignOnResponseDataContract>>();
        #endregion
    }
    
    
    
}
