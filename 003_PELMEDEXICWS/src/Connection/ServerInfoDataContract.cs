/*
 * Describes what a server reports about itself: a list of languages, an accept-language string and
 * authentication info held as a nested data contract. Unlike the settings classes, it derives
 * straight from DataContractBase, sets no type URN in its constructor and keeps subtype
 * registrations in its own table only. Reading runs from CreateFromJson to ConvertFromJson to the
 * protected constructor, where nested objects are built through their own ConvertFromJson methods.
 * AddMembers writes them back with matching serializers.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;


            
namespace PELMEDEX.ICWS.Connection
{
    
    
    

    public class ServerInfoDataContract : DataContractBase
    {
        #region Private 'Constants for Property Names'
        private const string _LanguagesPropertyName = "languages";
        private const string _AcceptLanguagePropertyName = "acceptLanguage";
        private const string _AuthenticationPropertyName = "authentication";
        #endregion

        #region Private 'Backing' Properties
        private List<LanguageDataContract> _Languages;
        /// <summary>
        /// Raised by the setter even when the list assigned is null, so "set to null" and "never
        /// set" stay distinct.
        /// </summary>
        private bool _LanguagesHasValue;
        private string _AcceptLanguage;
        private bool _AcceptLanguageHasValue;
        private AuthenticationInfoDataContract _Authentication;
        private bool _AuthenticationHasValue;
        #endregion

        #region Public Constructors
        public ServerInfoDataContract()
            : base() { }
        #endregion

        #region Protected ConvertFromJson Constructor
        /// <summary>
        /// Languages is converted element by element: ToList walks the JSON array and ToObject
        /// hands each element to LanguageDataContract.ConvertFromJson. An element carrying a
        /// registered subtype's type name therefore becomes that subtype.
        /// </summary>
        protected ServerInfoDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Members
            json.SetValue<List<LanguageDataContract>>(_LanguagesPropertyName, v => Languages = v,
                    o0 => JsonConverters.ToList<LanguageDataContract>(o0,
                        o1 => JsonConverters.ToObject<LanguageDataContract>(o1, LanguageDataContract.ConvertFromJson)),
                    JsonBuilderOptions.None, "ServerInfoDataContract");
            json.SetValue(_AcceptLanguagePropertyName, v => AcceptLanguage = v, JsonConverters.ToString,
                    JsonBuilderOptions.None, "ServerInfoDataContract");
            // Authentication is built through AuthenticationInfoDataContract.ConvertFromJson and
            // read with OmitNull, matching the option AddMembers uses for it.
            json.SetValue<AuthenticationInfoDataContract>(_AuthenticationPropertyName, v => Authentication = v,
                    o0 => JsonConverters.ToObject<AuthenticationInfoDataContract>(o0, AuthenticationInfoDataContract.ConvertFromJson),
                    JsonBuilderOptions.OmitNull, "ServerInfoDataContract");
        }
        #endregion

        #region Public Properties
        public List<LanguageDataContract> Languages
        {
            get { return _Languages; }
            set { _Languages = value; _LanguagesHasValue = true; }
        }
        
        public bool LanguagesHasValue
        {
            get { return _LanguagesHasValue; }
        }
        
        public string AcceptLanguage
        {
            get { return _AcceptLanguage; }
            set { _AcceptLanguage = value; _AcceptLanguageHasValue = true; }
        }
        
        public bool AcceptLanguageHasValue
        {
            get { return _AcceptLanguageHasValue; }
        }
        
        public AuthenticationInfoDataContract Authentication
        {
            get { return _Authentication; }
            set { _Authentication = value; _AuthenticationHasValue = true; }
        }
        
        public bool AuthenticationHasValue
        {
            get { return _AuthenticationHasValue; }
        }
        #endregion

        #region Protected AddMembers Method
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The list is written with SerializeList, which uses SerializeDataContract for each
            // element. This mirrors the element conversion in the JSON constructor.
            builder.AddMember(_LanguagesPropertyName, _Languages, _LanguagesHasValue, 
                    JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_AcceptLanguagePropertyName, _AcceptLanguage, _AcceptLanguageHasValue, 
                    JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_AuthenticationPropertyName, _Authentication, _AuthenticationHasValue, 
                   JsonBuilderOptions.OmitNull, JsonBuilder.SerializeDataContract);
        }
        #endregion

        #region Public CreateFromJson/ConvertFromJson Methods
        public static ServerInfoDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Dispatch by type name works as in the other contracts: a matching registered factory
        /// wins, and anything else builds this class.
        /// </summary>
        public static ServerInfoDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ServerInfoDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new ServerInfoDataContract(json);
        }
        #endregion

        #region Public RegisterSubtype Method
        /// <summary>
        /// Stores the factory only in this class's table. Unlike the settings classes, it forwards
        /// nothing to a base registry. A repeated typeName replaces the earlier factory.
        /// </summary>
        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ServerInfoDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }
        #endregion

        #region Public ToString Method
        public override string ToString()
        {
            // Convert.ToString on a List falls back to List.ToString, which gives the list's type
            // name, so the languages' contents don't appear here.
            return string.Format("[ServerInfoDataContract: Languages='{0}', AcceptLanguage='{1}', Authentication='{2}']",
                    _LanguagesHasValue ? Convert.ToString(_Languages) : "<not set>",
                    _AcceptLanguageHasValue ? Convert.ToString(_AcceptLanguage) : "<not set>",
                    _AuthenticationHasValue ? Convert.ToString(_Authentication) : "<not set>");
        }
        #endregion

        #region Private 'Subtype Factories' Dictionary
        /// <summary>
        /// Empty until RegisterSubtype is called.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ServerInfoDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ServerInfoDataContract>>();
        #endregion
    }
    
    
    
}
