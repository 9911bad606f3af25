/*
 * Carries the server's current time as a DateTime, read from and written to the serverUtcTime JSON
 * member. The one value keeps a HasValue flag beside it, which the setter raises. The usual path
 * applies: CreateFromJson parses, ConvertFromJson picks a registered factory or the protected
 * constructor, and AddMembers writes after the base class.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;


            
namespace PELMEDEX.ICWS.Connection
{
    
    
    

    public class ServerTimeInfoDataContract : DataContractBase
    {
        #region Private 'Constants for Property Names'
        private const string _ServerUtcTimePropertyName = "serverUtcTime";
        #endregion

        #region Private 'Backing' Properties
        private global::System.DateTime _ServerUtcTime;
        /// <summary>
        /// DateTime is a value type, so an unset _ServerUtcTime holds DateTime.MinValue. This flag
        /// is the only way to tell that apart from a server that really sent that time.
        /// </summary>
        private bool _ServerUtcTimeHasValue;
        #endregion

        #region Public Constructors
        public ServerTimeInfoDataContract()
            : base() { }
        #endregion

        #region Protected ConvertFromJson Constructor
        /// <summary>
        /// base(json) runs first. The serverUtcTime value is then converted with
        /// JsonConverters.ToDateTime and stored through the setter, which raises the flag.
        /// </summary>
        protected ServerTimeInfoDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Members
            json.SetValue(_ServerUtcTimePropertyName, v => ServerUtcTime = v, JsonConverters.ToDateTime,
                    JsonBuilderOptions.None, "ServerTimeInfoDataContract");
        }
        #endregion

        #region Public Properties
        public global::System.DateTime ServerUtcTime
        {
            get { return _ServerUtcTime; }
            set { _ServerUtcTime = value; _ServerUtcTimeHasValue = true; }
        }
        
        public bool ServerUtcTimeHasValue
        {
            get { return _ServerUtcTimeHasValue; }
        }
        #endregion

        #region Protected AddMembers Method
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The field is never null, so only the HasValue flag tells the builder whether the
            // time was set.
            builder.AddMember(_ServerUtcTimePropertyName, _ServerUtcTime, _ServerUtcTimeHasValue, 
                    JsonBuilderOptions.None, JsonBuilder.SerializeDateTime);
        }
        #endregion

        #region Public CreateFromJson/ConvertFromJson Methods
        public static ServerTimeInfoDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static ServerTimeInfoDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ServerTimeInfoDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new ServerTimeInfoDataContract(json);
        }
        #endregion

        #region Public RegisterSubtype Method
        /// <summary>
        /// Overwrites any earlier factory for the same type name and forwards nothing to
        /// DataContractBase.
        /// </summary>
        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ServerTimeInfoDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }
        #endregion

        #region Public ToString Method
        public override string ToString()
        {
            // Convert.ToString formats the DateTime with the current culture, so this text can
            // differ between machines and is not the JSON form.
            return string.Format("[ServerTimeInfoDataContract: ServerUtcTime='{0}']",
                    _ServerUtcTimeHasValue ? Convert.ToString(_ServerUtcTime) : "<not set>");
        }
        #endregion

        #region Private 'Subtype Factories' Dictionary
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ServerTimeInfoDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ServerTimeInfoDataContract>>();
        #endregion
    }
    
    
    
}
