using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Messaging;

namespace PELMEDEX.ICWS.Connection
{
	/// <summary>
	/// Station Connection State Change Message Data Contract class
    /// </summary>
    public class StationConnectionStateChangeMessageDataContract : MessageDataContract
    {
        /// <summary>
        /// These names are the JSON keys on the wire, so renaming one breaks both reading and
        /// writing of that field.
        /// </summary>
        private const string _PreviousStationInfoPropertyName = "previousStationInfo";
        private const string _NewStationInfoPropertyName = "newStationInfo";

        /// <summary>
        /// Each value is paired with a HasValue flag, so an unset field can be told apart from one
        /// explicitly set to null.
        /// </summary>
        private StationInformationDataContract _PreviousStationInfo;
		private bool _PreviousStationInfoHasValue;

        private StationInformationDataContract _NewStationInfo;
		private bool _NewStationInfoHasValue;

        /// <summary>
        /// Create a new StationConnectionStateChangeMessageDataContract object
        /// </summary>
        public StationConnectionStateChangeMessageDataContract()
        {
            // The type tag goes only on instances built by this constructor; the JSON constructor
            // leaves it to the base class reading it from input.
            __TypeValue = "urn:pelmedex.com:connection:stationConnectionStateChangeMessage";
        }

        /// <summary>
        /// Create a new StationConnectionStateChangeMessageDataContract object from the provided json dictionary
        /// </summary>
        /// <param name="json"></param>
        protected StationConnectionStateChangeMessageDataContract(IDictionary<string, object> json) : base(json)
        {
            // Previous info is optional; a missing key leaves PreviousStationInfoHasValue false,
            // so ToString shows "<not set>" rather than null.
            json.SetValue(_PreviousStationInfoPropertyName, v => PreviousStationInfo = v, o => JsonConverters.ToObject<StationInformationDataContract>(o, StationInformationDataContract.ConvertFromJson), JsonBuilderOptions.NotRequired, "StationConnectionStateChangeMessageDataContract");
            // New info is marked Required, so the JSON library's Required handling applies when
            // the key is absent, unlike the optional previous info.
            json.SetValue(_NewStationInfoPropertyName, v => NewStationInfo = v, o => JsonConverters.ToObject<StationInformationDataContract>(o, StationInformationDataContract.ConvertFromJson), JsonBuilderOptions.Required, "StationConnectionStateChangeMessageDataContract");
        }

        /// <summary>
        /// Get or set the value determining the value of the PreviousStationInfo field
        /// </summary>
        public StationInformationDataContract PreviousStationInfo
        {
            get { return _PreviousStationInfo; }
            // Assigning null still counts as set, so the member is written on serialization even
            // when its value is null.
            set { _PreviousStationInfo = value; _PreviousStationInfoHasValue = true; }
        }

        /// <summary>
        /// Determine if the PreviousStationInfo field has been set or not
        /// </summary>
        public bool PreviousStationInfoHasValue
        {
            get { return _PreviousStationInfoHasValue; }
        }

        /// <summary>
        /// Get or set the value determining the value of the NewStationInfo field
        /// </summary>
        public StationInformationDataContract NewStationInfo
        {
            get { return _NewStationInfo; }
            set { _NewStationInfo = value; _NewStationInfoHasValue = true; }
        }

        /// <summary>
        /// Determine if the NewStationInfo field has been set or not
        /// </summary>
        public bool NewStationInfoHasValue
        {
            get { return _NewStationInfoHasValue; }
        }

	    /// <summary>
	    /// Serialize a StationConnectionStateChangeMessageDataContract to a json dictionary
	    /// </summary>
	    /// <param name="builder"></param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written first so the inherited fields come before this type's
            // fields in the output.
            base.AddMembers(builder);
            // Only written when set or required; an unset previous info is simply omitted.
            builder.AddMember<StationInformationDataContract>(_PreviousStationInfoPropertyName, _PreviousStationInfo, _PreviousStationInfoHasValue, JsonBuilderOptions.NotRequired, JsonBuilder.SerializeDataContract);
            builder.AddMember<StationInformationDataContract>(_NewStationInfoPropertyName, _NewStationInfo, _NewStationInfoHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeDataContract);
        }
        
		/// <summary>
		/// Create a new StationConnectionStateChangeMessageDataContract from the JSON input
		/// </summary>
		/// <param name="json"></param>
		/// <returns></returns>
		public static StationConnectionStateChangeMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

	    /// <summary>
	    /// Convert the provided JSON dictionary to a StationConnectionStateChangeMessageDataContract object
	    /// </summary>
	    /// <param name="json"></param>
	    /// <returns></returns>
        public static StationConnectionStateChangeMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A type tag that names a registered subtype is built by that subtype's factory;
            // anything else, including no tag, falls back to this class.
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, StationConnectionStateChangeMessageDataContract> factory;
            if( typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory) )
            {
                return factory(json);
            }

            return new StationConnectionStateChangeMessageDataContract(json);
        }

        /// <summary>
		/// Register a factory for the given subtype
		/// </summary>
		/// <param name="typeName">The name of the subtype id.</param>
		/// <param name="factory">The factory.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StationConnectionStateChangeMessageDataContract> factory)
		{
			// Registering the same name again replaces the earlier factory rather than failing.
			_SubtypeFactories[typeName] = factory;
			// The base registry learns of the subtype too, so parsing through the base converter
			// can also produce it.
			MessageDataContract.RegisterSubtype(typeName, factory);
		}

        /// <summary>
        /// Shared by every caller and a plain Dictionary, so registration is best done once at
        /// startup before any parsing runs.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, StationConnectionStateChangeMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StationConnectionStateChangeMessageDataContract>>();

        /// <summary>
        /// Convert the StationConnectionStateChangeMessageDataContract object to string form
        /// </summary>
        /// <returns>String representation of the StationConnectionStateChangeMessageDataContract object</returns>
        public override string ToString()
        {
            // Unset fields print as "<not set>" so they differ from fields set to null, which
            // print empty.
            return string.Format("[StationConnectionStateChangeMessageDataContract: " +
                "PreviousStationInfo='{0}', " +
                "NewStationInfo='{1}']",
                _PreviousStationInfoHasValue ? Convert.ToString(_PreviousStationInfo) : "<not set>",
                _NewStationInfoHasValue ? Convert.ToString(_NewStationInfo) : "<not set>");
        }
    }
}
