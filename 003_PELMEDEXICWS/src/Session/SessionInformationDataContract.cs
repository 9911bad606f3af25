using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.ICWS.Configuration;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Session
{
    /// <summary>
    ///     Contains details about a user session; used a sending out notifications of a new session and to keep track
    ///     of the new sessions that have been sent out.
    /// </summary>
    public class SessionInformationDataContract : DataContractBase
    {
        private const string _ApplicationNamePropertyName = "applicationName";
        private const string _MachineNamePropertyName = "machineName";
        private const string _StationIdPropertyName = "stationId";
        private const string _UserIdPropertyName = "userId";
        private const string _ReasonPropertyName = "reason";
        private const string _LayoutIdPropertyName = "layoutId";

        /// <summary>
        /// Shared by all instances and filled by RegisterSubtype; Dictionary is not thread-safe, so
        /// registration should finish before parsing starts on other threads.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, SessionInformationDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SessionInformationDataContract>>();

        
        private string _ApplicationName;
        private Boolean _ApplicationNameHasValue;

        private string _MachineName;
        private Boolean _MachineNameHasValue;

        private PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract _StationId;
        private Boolean _StationIdHasValue;

        private PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract _UserId;
        private Boolean _UserIdHasValue;

        private SessionMessageReasonDataContract _Reason;
        private Boolean _ReasonHasValue;

        private PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract _LayoutId;
        private Boolean _LayoutIdHasValue;

        /// <summary>
        ///     Initializes a new instance of the <see cref="SessionInformationDataContract"/> class.
        /// </summary>
        public SessionInformationDataContract()
        {
        }
        /// <summary>
        ///     Initializes a new instance of the <see cref="SessionInformationDataContract"/> class using
        ///     the values provided in a deserialized JSON dictionary.
        /// </summary>
        /// <param name="json">A <see cref="Dictionary{String, Object}"/> instance containing deserialized JSON values.</param>
        protected SessionInformationDataContract(IDictionary<string, object> json) : base(json)
        {
		// Each setter also marks its HasValue flag, so only keys present in the JSON become set.
		json.SetValue(_ApplicationNamePropertyName, v => { this.ApplicationName = v; }, JsonConverters.ToString, JsonBuilderOptions.Required, "SessionInformationDataContract");
		json.SetValue(_MachineNamePropertyName, v => { this.MachineName = v; }, JsonConverters.ToString, JsonBuilderOptions.Required, "SessionInformationDataContract");
		json.SetValue(_StationIdPropertyName, v => { this.StationId = v; }, o => o.ToObject<PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>(PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Required, "SessionInformationDataContract");
		json.SetValue(_UserIdPropertyName, v => { this.UserId = v; }, o => o.ToObject<PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>(PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Required, "SessionInformationDataContract");
		json.SetValue(_ReasonPropertyName, v => { this.Reason = v; }, JsonSerializedEnumConverters.ToSessionMessageReasonDataContract, JsonBuilderOptions.Required, "SessionInformationDataContract");
		// LayoutId alone is read and written with JsonBuilderOptions.Optional, unlike the other members that use Required.
		json.SetValue(_LayoutIdPropertyName, v => { this.LayoutId = v; }, o => o.ToObject<PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>(PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "SessionInformationDataContract");
        }


        /// <summary>
        ///     Gets or sets the name of the application used to connect to the interaction connect server .
        /// </summary>
		public string ApplicationName
		{
			get { return _ApplicationName;}
			// Assigning null still marks the value as set, so null is serialized rather than
			// omitted.
			set { _ApplicationName = value; _ApplicationNameHasValue = true; }
		}
		
		/// <summary>
		///     Gets a value indicating whether the value set on ApplicationName has a meaningful value. 
		/// </summary>
		public Boolean ApplicationNameHasValue
		{
			get { return _ApplicationNameHasValue; }
		}

        /// <summary>
        ///     Gets or sets the name of the machine from which the web application has connected.
        /// </summary>
		public string MachineName
		{
			get { return _MachineName;}
			set { _MachineName = value; _MachineNameHasValue = true; }
		}
		
		/// <summary>
		///     Gets a value indicating whether the value set on MachineName has a meaningful value. 
		/// </summary>
		public Boolean MachineNameHasValue
		{
			get { return _MachineNameHasValue; }
		}

        /// <summary>
        ///     Gets or sets the id of the matching station that will be used for the web application's session.
        /// </summary>
		public PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract StationId
		{
			get { return _StationId;}
			set { _StationId = value; _StationIdHasValue = true; }
		}
		
		/// <summary>
		///     Gets a value indicating whether the value set on StationId has a meaningful value. 
		/// </summary>
		public Boolean StationIdHasValue
		{
			get { return _StationIdHasValue; }
		}

        /// <summary>
        ///     Gets or sets the user that will be automatically logged in when the web application session starts.
        /// </summary>
		public PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract UserId
		{
			get { return _UserId;}
			set { _UserId = value; _UserIdHasValue = true; }
		}
		
		/// <summary>
		///     Gets a value indicating whether the value set on UserId has a meaningful value. 
		/// </summary>
		public Boolean UserIdHasValue
		{
			get { return _UserIdHasValue; }
		}

        /// <summary>
        ///     Gets or sets the reason the session was sent from the Interaction Connect Server.
        /// </summary>
		public SessionMessageReasonDataContract Reason
		{
			get { return _Reason;}
			set { _Reason = value; _ReasonHasValue = true; }
		}
		
		/// <summary>
		///     Gets a value indicating whether the value set on Reason has a meaningful value. 
		/// </summary>
		public Boolean ReasonHasValue
		{
			get { return _ReasonHasValue; }
		}

        /// <summary>
        ///     Gets or sets the Id of the configured layout that may be automatically set in the session.
        /// </summary>
		public PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract LayoutId
		{
			get { return _LayoutId;}
			set { _LayoutId = value; _LayoutIdHasValue = true; }
		}
		
		/// <summary>
		///     Gets a value indicating whether the value set on LayoutId has a meaningful value. 
		/// </summary>
		public Boolean LayoutIdHasValue
		{
			get { return _LayoutIdHasValue; }
		}



        /// <summary>
        ///   Builds the members of the type.
        /// </summary>
        /// <param name="builder">The builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
		base.AddMembers(builder);
		// Members whose HasValue flag is false are passed with that flag, letting the builder
		// leave them out.
		builder.AddMember(_ApplicationNamePropertyName, _ApplicationName, _ApplicationNameHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
		builder.AddMember(_MachineNamePropertyName, _MachineName, _MachineNameHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
		builder.AddMember(_StationIdPropertyName, _StationId, _StationIdHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeDataContract);
		builder.AddMember(_UserIdPropertyName, _UserId, _UserIdHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeDataContract);
		// Reason uses the integer converter so the round trip matches
		// ToSessionMessageReasonDataContract.
		builder.AddMember(_ReasonPropertyName, _Reason, _ReasonHasValue, JsonBuilderOptions.Required, JsonSerializedEnumConverters.Serialize);
		builder.AddMember(_LayoutIdPropertyName, _LayoutId, _LayoutIdHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract);
        }

        /// <summary>
        /// Creates an instance from the provided JSON string.
        /// </summary>
        /// <param name="json">The JSON object.</param>
        /// <returns>An instance of <see cref="SessionInformationDataContract"/>.</returns>
        /// <remarks>
        /// Automatically checks for subtypes.
        /// </remarks>
        public static SessionInformationDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates an instance from the provided parsed JSON string.
        /// </summary>
        /// <param name="json">The JSON object.</param>
        /// <returns>An instance of <see cref="SessionInformationDataContract"/>.</returns>
        public static SessionInformationDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
		    Func<IDictionary<string, object>, SessionInformationDataContract> factory;
            // Without a type name or a registered factory, the base type is built, so unknown
            // subtypes still parse with their base members.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
		    return new SessionInformationDataContract(json);
        }

        /// <summary>
        ///     Registers a subtype implementation for a given JSON type value.
        /// </summary>
        /// <param name="typeName">The value associated with the type property in the JSON.</param>
        /// <param name="factory">A method that converts a <see cref="IDictionary{String,Object}"/> object into a new subtype instance.</param>
        public static void RegisterSubtype(String typeName, Func<IDictionary<string, object>, SessionInformationDataContract> factory)
        {
            // Registering the same type name again replaces the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        ///     Returns a string representation of the object.
        /// </summary>
        /// <returns> a string representation of the object.</returns>
        public override String ToString()
        {
            // Unset members print "<not set>", while members set to null print as an empty string.
            return String.Format(
                "[SessionInformationDataContract: "+
                    "ApplicationName='{0}', "+
                    "MachineName='{1}', "+
                    "StationId='{2}', "+
                    "UserId='{3}', "+
                    "Reason='{4}', "+
                    "LayoutId='{5}']"          ,
                _ApplicationNameHasValue ? Convert.ToString(_ApplicationName) : "<not set>", 
                _MachineNameHasValue ? Convert.ToString(_MachineName) : "<not set>", 
                _StationIdHasValue ? Convert.ToString(_StationId) : "<not set>", 
                _UserIdHasValue ? Convert.ToString(_UserId) : "<not set>", 
                _ReasonHasValue ? Convert.ToString(_Reason) : "<not set>", 
                _LayoutIdHasValue ? Convert.ToString(_LayoutId) : "<not set>");
    }
    }
}
