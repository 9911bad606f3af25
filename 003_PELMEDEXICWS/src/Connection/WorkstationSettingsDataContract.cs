/*
 * Describes a station identified by a workstation name, adding that one member to
 * StationSettingsDataContract. The name keeps a HasValue flag raised by its setter. JSON is read
 * through ConvertFromJson and the protected constructor, and written through AddMembers after the
 * base's members. Its factory table comes pre-seeded with the remote workstation URN, so reading
 * such JSON here yields RemoteWorkstationSettingsDataContract without any RegisterSubtype call.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;


            
namespace PELMEDEX.ICWS.Connection
{
    
    
    

    public class WorkstationSettingsDataContract : StationSettingsDataContract
    {
        #region Private 'Constants for Property Names'
        private const string _WorkstationPropertyName = "workstation";
        #endregion

        #region Private 'Backing' Properties
        private string _Workstation;
        private bool _WorkstationHasValue;
        #endregion

        #region Public Constructors
        public WorkstationSettingsDataContract()
        {
            // Also runs as the base step of RemoteWorkstationSettingsDataContract's constructor,
            // which then replaces this URN with its own.
            __TypeValue = "urn:pelmedex.com:connection:workstationSettings";
        }
        #endregion

        #region Protected ConvertFromJson Constructor
        /// <summary>
        /// Serves as the base step when RemoteWorkstationSettingsDataContract is read, so the
        /// workstation member is filled before remoteNumber.
        /// </summary>
        protected WorkstationSettingsDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Members
            json.SetValue(_WorkstationPropertyName, v => Workstation = v, JsonConverters.ToString,
                    JsonBuilderOptions.None, "WorkstationSettingsDataContract");
        }
        #endregion

        #region Public Properties
        public string Workstation
        {
            get { return _Workstation; }
            set { _Workstation = value; _WorkstationHasValue = true; }
        }
        
        public bool WorkstationHasValue
        {
            get { return _WorkstationHasValue; }
        }
        #endregion

        #region Protected AddMembers Method
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_WorkstationPropertyName, _Workstation, _WorkstationHasValue, 
                    JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }
        #endregion

        #region Public CreateFromJson/ConvertFromJson Methods
        public static WorkstationSettingsDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// For example, the type name remoteWorkstationSettings hits the pre-seeded entry, which
        /// calls RemoteWorkstationSettingsDataContract.ConvertFromJson. That builds the subtype,
        /// filling workstation first and remoteNumber second. Any other name, or no name, builds
        /// this class.
        /// </summary>
        public static WorkstationSettingsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, WorkstationSettingsDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new WorkstationSettingsDataContract(json);
        }
        #endregion

        #region Public RegisterSubtype Method
        /// <summary>
        /// Replaces any existing entry, including the pre-seeded one if its URN is passed, and
        /// forwards the factory to StationSettingsDataContract.
        /// </summary>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, WorkstationSettingsDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            StationSettingsDataContract.RegisterSubtype(typeName, factory);
        }
        #endregion

        #region Public ToString Method
        public override string ToString()
        {
            return string.Format("[WorkstationSettingsDataContract: Workstation='{0}']",
                    _WorkstationHasValue ? Convert.ToString(_Workstation) : "<not set>");
        }
        #endregion

        #region Private 'Subtype Factories' Dictionary
        /// <summary>
        /// The lambda defers the call, so RemoteWorkstationSettingsDataContract.ConvertFromJson
        /// runs only when a matching JSON object is converted, not when this table is built.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, WorkstationSettingsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, WorkstationSettingsDataContract>>()
        {
            ["urn:pelmedex.com:connection:remoteWorkstationSettings"] = json => RemoteWorkstationSettingsDataContract.ConvertFromJson(json),
        };
        #endregion
    }
    
    
    
}
