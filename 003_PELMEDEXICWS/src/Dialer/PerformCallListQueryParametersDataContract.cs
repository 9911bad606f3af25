using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

using PELMEDEX.ICWS.Dialer;

namespace PELMEDEX.ICWS.Dialer
{
    /// <summary>
    /// Represents 'PerformCallListQueryParameters'.
    /// </summary>
    public class PerformCallListQueryParametersDataContract : DataContractBase
    {
        #region Property name constants

        /// <summary>
        /// The keys are lower-case in the JSON ("connectionid", "displayname") while the property
        /// names keep a single capital, so the casing of these constants, not of the properties,
        /// decides the wire format.
        /// </summary>
        private const string _ConnectionidPropertyName = "connectionid";
        private const string _CommandPropertyName = "command";
        private const string _DisplaynamePropertyName = "displayname";

        #endregion

        #region Private fields
        
        /// <summary>
        /// A value field with a HasValue flag beside it; the flag turns true on any assignment
        /// through the setter, including assigning null.
        /// </summary>
        private string _Connectionid;
        // Tracks whether or not _Connectionid has a value assigned
        private bool _ConnectionidHasValue = false;
        private DbCommandParametersDataContract _Command;
        // Tracks whether or not _Command has a value assigned
        private bool _CommandHasValue = false;
        private string _Displayname;
        // Tracks whether or not _Displayname has a value assigned
        private bool _DisplaynameHasValue = false;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="PerformCallListQueryParametersDataContract"/> class.
        /// </summary>
        public PerformCallListQueryParametersDataContract()
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PerformCallListQueryParametersDataContract"/> class from the specified JSON object.
        /// </summary>
        /// <param name="json">The JSON object to initialize from.</param>
        protected PerformCallListQueryParametersDataContract(IDictionary<string, object> json) : base(json)
        {
            // Connectionid and Command are read with JsonBuilderOptions.None, while Displayname
            // below is read as OptionalProperty.
            json.SetValue(_ConnectionidPropertyName, v => Connectionid = v, JsonConverters.ToString, JsonBuilderOptions.None, "PerformCallListQueryParametersDataContract");
            // The nested command object is built through
            // DbCommandParametersDataContract.ConvertFromJson, so a subtype registered on that
            // class is honoured here as well.
            json.SetValue<DbCommandParametersDataContract>(_CommandPropertyName, v => Command = v, o => JsonConverters.ToObject<DbCommandParametersDataContract>(o, DbCommandParametersDataContract.ConvertFromJson), JsonBuilderOptions.None, "PerformCallListQueryParametersDataContract");
            json.SetValue(_DisplaynamePropertyName, v => Displayname = v, JsonConverters.ToString, JsonBuilderOptions.OptionalProperty, "PerformCallListQueryParametersDataContract");
        }

        #endregion

        #region Properties

        /// <summary>
        /// Represents the property with name 'connectionid'.
        /// The ID of the connection to be used to obtain the list of records.
        /// </summary>
        public string Connectionid 
        { 
            get
            {
                return _Connectionid;
            }
            // Setting the property is the only way the flag becomes true; there is no way to clear
            // it back to unset.
            set
            {
                _Connectionid = value;
                _ConnectionidHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether or not a value for Connectionid has been set.
        /// </summary>
        public bool ConnectionidHasValue
        {
            get { return _ConnectionidHasValue; }
        }
        
        /// <summary>
        /// Represents the property with name 'command'.
        /// Parameters that specify instructions for how to obtain the array of PhoneNumberDetail entities when the query is executed.
        /// </summary>
        public DbCommandParametersDataContract Command 
        { 
            get
            {
                return _Command;
            }
            set
            {
                _Command = value;
                _CommandHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether or not a value for Command has been set.
        /// </summary>
        public bool CommandHasValue
        {
            get { return _CommandHasValue; }
        }
        
        /// <summary>
        /// Represents the property with name 'displayname'.
        /// A persistent label that characterizes this call list query.
        /// </summary>
        public string Displayname 
        { 
            get
            {
                return _Displayname;
            }
            set
            {
                _Displayname = value;
                _DisplaynameHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether or not a value for Displayname has been set.
        /// </summary>
        public bool DisplaynameHasValue
        {
            get { return _DisplaynameHasValue; }
        }

        #endregion
        
        #region Methods
	
        /// <summary>
        /// Adds the MemberInfos into the JSON object using the specified <see cref="JsonBuilder"/>. This allows a subclass of the data contract to add its own properties.
        /// </summary>
        /// <param name="builder">The <see cref="JsonBuilder"/> to use when adding members.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members go out first; the options passed here match those used when reading, so
            // a member written optional is also read optional.
            base.AddMembers(builder);
            builder.AddMember(_ConnectionidPropertyName, _Connectionid, _ConnectionidHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            // The command is written with SerializeDataContract, which serialises the nested
            // contract as its own JSON object.
            builder.AddMember(_CommandPropertyName, _Command, _CommandHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
            builder.AddMember(_DisplaynamePropertyName, _Displayname, _DisplaynameHasValue, JsonBuilderOptions.OptionalProperty, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="PerformCallListQueryParametersDataContract"/> class from a JSON string.
        /// </summary>
        /// <param name="json">The JSON string to create the object from.</param>
        /// <returns>An <see cref="PerformCallListQueryParametersDataContract"/> object created from the given JSON string.</returns>
        public static new PerformCallListQueryParametersDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a JSON object to an instance of the <see cref="PerformCallListQueryParametersDataContract"/> class.
        /// </summary>
        /// <param name="json">The JSON object to convert.</param>
        /// <returns>An <see cref="PerformCallListQueryParametersDataContract"/> object created from the given JSON string.</returns>
        public static new PerformCallListQueryParametersDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // Falls back to this class when the JSON has no type name or one that was never
            // registered.
            var typeName = DictionaryExtensions.GetTypeNameOrNull(json);
            Func<IDictionary<string, object>, PerformCallListQueryParametersDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new PerformCallListQueryParametersDataContract(json);
        }
        
        /// <summary>
        /// Static and shared across instances; it is written by RegisterSubtype and read on every
        /// conversion, so registration belongs at start-up.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, PerformCallListQueryParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PerformCallListQueryParametersDataContract>>();

        /// <summary>
        /// Registers a subtype of <see cref="PerformCallListQueryParametersDataContract"/> with its factory method. This allows the proper subtype to be created when a JSON object or string is converted into an <see cref="PerformCallListQueryParametersDataContract"/>.
        /// </summary>
        /// <param name="typeName">Value of the $type member of the subtypes JSON representation.</param>
        /// <param name="factory">The fatory method used to create an instance of that subtype.</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PerformCallListQueryParametersDataContract> factory)
        {
            // A repeated type name replaces the earlier factory. Unlike the message contract,
            // nothing is forwarded to a base registry.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Gets the fields/properties of the <see cref="PerformCallListQueryParametersDataContract"/> data contract as a string.
        /// </summary>
        /// <returns>A string representation of the object.</returns>
        public override string ToString()
        {
            // Unset members print as "<not set>"; a Command that was set prints whatever its own
            // ToString returns.
            return string.Format("[PerformCallListQueryParametersDataContract: Connectionid='{0}', Command='{1}', Displayname='{2}']", 
                _ConnectionidHasValue ? Convert.ToString(_Connectionid) : "<not set>",
                _CommandHasValue ? Convert.ToString(_Command) : "<not set>",
                _DisplaynameHasValue ? Convert.ToString(_Displayname) : "<not set>");
        }

        #endregion
    }
}
