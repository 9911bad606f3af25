/*
 * Adds a remote number to the workstation settings of WorkstationSettingsDataContract, so one
 * object carries both the workstation and the number. The value keeps a HasValue flag raised only
 * by its setter. JSON is read through ConvertFromJson into the protected constructor and written
 * through AddMembers after the base's members. WorkstationSettingsDataContract's own factory table
 * already maps this type's URN here, so JSON with that type name that is read as workstation
 * settings comes out as this class.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;


            
namespace PELMEDEX.ICWS.Connection
{
    
    
    

    public class RemoteWorkstationSettingsDataContract : WorkstationSettingsDataContract
    {
        #region Private 'Constants for Property Names'
        private const string _RemoteNumberPropertyName = "remoteNumber";
        #endregion

        #region Private 'Backing' Properties
        private string _RemoteNumber;
        private bool _RemoteNumberHasValue;
        #endregion

        #region Public Constructors
        public RemoteWorkstationSettingsDataContract()
        {
            // WorkstationSettingsDataContract's constructor sets the workstationSettings URN
            // first. This line then replaces it, so a new instance carries this class's URN.
            __TypeValue = "urn:pelmedex.com:connection:remoteWorkstationSettings";
        }
        #endregion

        #region Protected ConvertFromJson Constructor
        /// <summary>
        /// base(json) reads the workstation member first. remoteNumber is then read here with
        /// OmitNull, the same option AddMembers uses for it.
        /// </summary>
        protected RemoteWorkstationSettingsDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Members
            json.SetValue(_RemoteNumberPropertyName, v => RemoteNumber = v, JsonConverters.ToString,
                    JsonBuilderOptions.OmitNull, "RemoteWorkstationSettingsDataContract");
        }
        #endregion

        #region Public Properties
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
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Written after the base's workstation member, with the HasValue flag passed so an
            // unset number is distinguishable from an assigned null.
            builder.AddMember(_RemoteNumberPropertyName, _RemoteNumber, _RemoteNumberHasValue, 
                    JsonBuilderOptions.OmitNull, JsonBuilder.SerializeString);
        }
        #endregion

        #region Public CreateFromJson/ConvertFromJson Methods
        public static RemoteWorkstationSettingsDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Reached directly or from WorkstationSettingsDataContract.ConvertFromJson. With no
        /// factory registered here, it builds this class from the same dictionary.
        /// </summary>
        public static RemoteWorkstationSettingsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, RemoteWorkstationSettingsDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new RemoteWorkstationSettingsDataContract(json);
        }
        #endregion

        #region Public RegisterSubtype Method
        /// <summary>
        /// Overwrites any factory under the same name and forwards it to
        /// WorkstationSettingsDataContract, which in turn passes it to StationSettingsDataContract,
        /// so all three ConvertFromJson methods can find it.
        /// </summary>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, RemoteWorkstationSettingsDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            WorkstationSettingsDataContract.RegisterSubtype(typeName, factory);
        }
        #endregion

        #region Public ToString Method
        /// <summary>
        /// Prints only RemoteNumber. The inherited workstation value is left out.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[RemoteWorkstationSettingsDataContract: RemoteNumber='{0}']",
                    _RemoteNumberHasValue ? Convert.ToString(_RemoteNumber) : "<not set>");
        }
        #endregion

        #region Private 'Subtype Factories' Dictionary
        /// <summary>
        /// Empty at start. Only RegisterSubtype adds to it.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, RemoteWorkstationSettingsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, RemoteWorkstationSettingsDataContract>>();
        #endregion
    }
    
    
    
}
