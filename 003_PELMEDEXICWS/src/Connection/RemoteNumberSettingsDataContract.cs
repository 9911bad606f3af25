/*
 * Holds the settings for a station reached through a remote number, adding a persistent-connection
 * flag and the remote number to what StationSettingsDataContract holds. Each value pairs a backing
 * field with a HasValue flag that only the property setter raises, so an unset value can be told
 * apart from a default one. Reading goes from CreateFromJson to ConvertFromJson, which either
 * hands off to a registered subtype factory or runs the protected JSON constructor. Writing goes
 * through AddMembers, which appends these members after the ones the base class adds.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;


            
namespace PELMEDEX.ICWS.Connection
{
    
    
    

    public class RemoteNumberSettingsDataContract : StationSettingsDataContract
    {
        #region Private 'Constants for Property Names'
        private const string _PersistentConnectionPropertyName = "persistentConnection";
        private const string _RemoteNumberPropertyName = "remoteNumber";
        #endregion

        #region Private 'Backing' Properties
        private bool _PersistentConnection;
        /// <summary>
        /// Stays false until the setter runs, so a PersistentConnection of false that was given can
        /// be told apart from one never given. AddMember receives this flag alongside the value.
        /// </summary>
        private bool _PersistentConnectionHasValue;
        private string _RemoteNumber;
        private bool _RemoteNumberHasValue;
        #endregion

        #region Public Constructors
        public RemoteNumberSettingsDataContract()
        {
            // The base default constructor runs before this body, so this assignment replaces any
            // type value set there.
            __TypeValue = "urn:pelmedex.com:connection:remoteNumberSettings";
        }
        #endregion

        #region Protected ConvertFromJson Constructor
        /// <summary>
        /// base(json) runs first, so base members are filled before this class's two. Each SetValue
        /// gets a lambda that goes through the public setter, so any value it assigns also raises
        /// the matching HasValue flag.
        /// </summary>
        protected RemoteNumberSettingsDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Members
            json.SetValue(_PersistentConnectionPropertyName, v => PersistentConnection = v, JsonConverters.ToBoolean,
                    JsonBuilderOptions.OmitNull, "RemoteNumberSettingsDataContract");
            // RemoteNumber is read with JsonBuilderOptions.None while PersistentConnection uses
            // OmitNull. AddMembers passes the same option for each member, so reading and writing
            // stay matched.
            json.SetValue(_RemoteNumberPropertyName, v => RemoteNumber = v, JsonConverters.ToString,
                    JsonBuilderOptions.None, "RemoteNumberSettingsDataContract");
        }
        #endregion

        #region Public Properties
        public bool PersistentConnection
        {
            get { return _PersistentConnection; }
            set { _PersistentConnection = value; _PersistentConnectionHasValue = true; }
        }
        
        public bool PersistentConnectionHasValue
        {
            get { return _PersistentConnectionHasValue; }
        }
        
        public string RemoteNumber
        {
            get { return _RemoteNumber; }
            set { _RemoteNumber = value; _RemoteNumberHasValue = true; }
        }
        
        public bool RemoteNumberHasValue
        {
            get { return _RemoteNumberHasValue; }
        }
        #endregion

        #region Protected AddMembers Method
        /// <summary>
        /// Base members are added first, then these two. Each call carries its HasValue flag, so
        /// the builder can tell an unset member from a set one.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_PersistentConnectionPropertyName, _PersistentConnection, _PersistentConnectionHasValue, 
                   JsonBuilderOptions.OmitNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_RemoteNumberPropertyName, _RemoteNumber, _RemoteNumberHasValue, 
                    JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }
        #endregion

        #region Public CreateFromJson/ConvertFromJson Methods
        public static RemoteNumberSettingsDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// A type name picks a factory only when it matches a registered key exactly, since the
        /// Dictionary uses the default string comparer. A missing or unknown type name falls back
        /// to building this class.
        /// </summary>
        public static RemoteNumberSettingsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, RemoteNumberSettingsDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new RemoteNumberSettingsDataContract(json);
        }
        #endregion

        #region Public RegisterSubtype Method
        /// <summary>
        /// Replaces any factory already stored under typeName and also registers it with
        /// StationSettingsDataContract, so converting through the base type can yield this subtype
        /// too. Because it hides the base method, the static type named in the call decides which
        /// one runs.
        /// </summary>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, RemoteNumberSettingsDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            StationSettingsDataContract.RegisterSubtype(typeName, factory);
        }
        #endregion

        #region Public ToString Method
        /// <summary>
        /// Shows only this class's two members, not the base's. An unset member prints as &lt;not
        /// set&gt;, and PersistentConnection prints as True or False.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[RemoteNumberSettingsDataContract: PersistentConnection='{0}', RemoteNumber='{1}']",
                    _PersistentConnectionHasValue ? Convert.ToString(_PersistentConnection) : "<not set>",
                    _RemoteNumberHasValue ? Convert.ToString(_RemoteNumber) : "<not set>");
        }
        #endregion

        #region Private 'Subtype Factories' Dictionary
        /// <summary>
        /// Starts empty. Only RegisterSubtype fills it, and ConvertFromJson reads it.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, RemoteNumberSettingsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, RemoteNumberSettingsDataContract>>();
        #endregion
    }
    
    
    
}
