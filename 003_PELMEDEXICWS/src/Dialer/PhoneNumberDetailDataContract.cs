using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

using PELMEDEX.ICWS.Dialer;

namespace PELMEDEX.ICWS.Dialer
{
    /// <summary>
    /// Represents 'PhoneNumberDetail'.
    /// </summary>
    public class PhoneNumberDetailDataContract : DataContractBase
    {
        #region Property name constants

        /// <summary>
        /// JSON member keys; changing one alters both reading and writing because the constructor
        /// and AddMembers share these constants.
        /// </summary>
        private const string _CcidPropertyName = "ccid";
        private const string _NamePropertyName = "name";
        private const string _PhonenumbertypePropertyName = "phonenumbertype";
        private const string _PhonenumberPropertyName = "phonenumber";
        private const string _AttemptsPropertyName = "attempts";
        private const string _BlockingresultPropertyName = "blockingresult";

        #endregion

        #region Private fields
        
        /// <summary>
        /// Ccid and Attempts are ints, so an unset value reads as 0; only CcidHasValue or
        /// AttemptsHasValue shows whether 0 came from the JSON or was never assigned.
        /// </summary>
        private int _Ccid;
        // Tracks whether or not _Ccid has a value assigned
        private bool _CcidHasValue = false;
        private string _Name;
        // Tracks whether or not _Name has a value assigned
        private bool _NameHasValue = false;
        private string _Phonenumbertype;
        // Tracks whether or not _Phonenumbertype has a value assigned
        private bool _PhonenumbertypeHasValue = false;
        private string _Phonenumber;
        // Tracks whether or not _Phonenumber has a value assigned
        private bool _PhonenumberHasValue = false;
        /// <summary>
        /// As with Ccid, an unset count reads as 0; check AttemptsHasValue to tell an unset count
        /// from a count of zero.
        /// </summary>
        private int _Attempts;
        // Tracks whether or not _Attempts has a value assigned
        private bool _AttemptsHasValue = false;
        private string _Blockingresult;
        // Tracks whether or not _Blockingresult has a value assigned
        private bool _BlockingresultHasValue = false;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="PhoneNumberDetailDataContract"/> class.
        /// </summary>
        public PhoneNumberDetailDataContract()
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PhoneNumberDetailDataContract"/> class from the specified JSON object.
        /// </summary>
        /// <param name="json">The JSON object to initialize from.</param>
        protected PhoneNumberDetailDataContract(IDictionary<string, object> json) : base(json)
        {
            // Numbers are read through JsonConverters.ToInt32, so the JSON value must convert to a
            // 32-bit integer for this member.
            json.SetValue(_CcidPropertyName, v => Ccid = v, JsonConverters.ToInt32, JsonBuilderOptions.None, "PhoneNumberDetailDataContract");
            json.SetValue(_NamePropertyName, v => Name = v, JsonConverters.ToString, JsonBuilderOptions.None, "PhoneNumberDetailDataContract");
            json.SetValue(_PhonenumbertypePropertyName, v => Phonenumbertype = v, JsonConverters.ToString, JsonBuilderOptions.None, "PhoneNumberDetailDataContract");
            json.SetValue(_PhonenumberPropertyName, v => Phonenumber = v, JsonConverters.ToString, JsonBuilderOptions.None, "PhoneNumberDetailDataContract");
            json.SetValue(_AttemptsPropertyName, v => Attempts = v, JsonConverters.ToInt32, JsonBuilderOptions.None, "PhoneNumberDetailDataContract");
            // All six members are read with JsonBuilderOptions.None; none is marked optional.
            json.SetValue(_BlockingresultPropertyName, v => Blockingresult = v, JsonConverters.ToString, JsonBuilderOptions.None, "PhoneNumberDetailDataContract");
        }

        #endregion

        #region Properties

        /// <summary>
        /// Represents the property with name 'ccid'.
        /// </summary>
        public int Ccid 
        { 
            get
            {
                return _Ccid;
            }
            // Assigning any value, including 0, sets the flag, so a caller who writes 0 causes the
            // member to be serialised.
            set
            {
                _Ccid = value;
                _CcidHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether or not a value for Ccid has been set.
        /// </summary>
        public bool CcidHasValue
        {
            get { return _CcidHasValue; }
        }
        
        /// <summary>
        /// Represents the property with name 'name'.
        /// </summary>
        public string Name 
        { 
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                _NameHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether or not a value for Name has been set.
        /// </summary>
        public bool NameHasValue
        {
            get { return _NameHasValue; }
        }
        
        /// <summary>
        /// Represents the property with name 'phonenumbertype'.
        /// </summary>
        public string Phonenumbertype 
        { 
            get
            {
                return _Phonenumbertype;
            }
            set
            {
                _Phonenumbertype = value;
                _PhonenumbertypeHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether or not a value for Phonenumbertype has been set.
        /// </summary>
        public bool PhonenumbertypeHasValue
        {
            get { return _PhonenumbertypeHasValue; }
        }
        
        /// <summary>
        /// Represents the property with name 'phonenumber'.
        /// </summary>
        public string Phonenumber 
        { 
            get
            {
                return _Phonenumber;
            }
            set
            {
                _Phonenumber = value;
                _PhonenumberHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether or not a value for Phonenumber has been set.
        /// </summary>
        public bool PhonenumberHasValue
        {
            get { return _PhonenumberHasValue; }
        }
        
        /// <summary>
        /// Represents the property with name 'attempts'.
        /// </summary>
        public int Attempts 
        { 
            get
            {
                return _Attempts;
            }
            set
            {
                _Attempts = value;
                _AttemptsHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether or not a value for Attempts has been set.
        /// </summary>
        public bool AttemptsHasValue
        {
            get { return _AttemptsHasValue; }
        }
        
        /// <summary>
        /// Represents the property with name 'blockingresult'.
        /// </summary>
        public string Blockingresult 
        { 
            get
            {
                return _Blockingresult;
            }
            set
            {
                _Blockingresult = value;
                _BlockingresultHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether or not a value for Blockingresult has been set.
        /// </summary>
        public bool BlockingresultHasValue
        {
            get { return _BlockingresultHasValue; }
        }

        #endregion
        
        #region Methods
	
        /// <summary>
        /// Adds the MemberInfos into the JSON object using the specified <see cref="JsonBuilder"/>. This allows a subclass of the data contract to add its own properties.
        /// </summary>
        /// <param name="builder">The <see cref="JsonBuilder"/> to use when adding members.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written before these six, and the ints go through SerializeInt
            // while the strings go through SerializeString.
            base.AddMembers(builder);
            // The flag decides whether 0 is emitted; without it an unset Ccid could not be told
            // apart from a Ccid of 0.
            builder.AddMember(_CcidPropertyName, _Ccid, _CcidHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeInt);
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_PhonenumbertypePropertyName, _Phonenumbertype, _PhonenumbertypeHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_PhonenumberPropertyName, _Phonenumber, _PhonenumberHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_AttemptsPropertyName, _Attempts, _AttemptsHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeInt);
            builder.AddMember(_BlockingresultPropertyName, _Blockingresult, _BlockingresultHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="PhoneNumberDetailDataContract"/> class from a JSON string.
        /// </summary>
        /// <param name="json">The JSON string to create the object from.</param>
        /// <returns>An <see cref="PhoneNumberDetailDataContract"/> object created from the given JSON string.</returns>
        public static new PhoneNumberDetailDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a JSON object to an instance of the <see cref="PhoneNumberDetailDataContract"/> class.
        /// </summary>
        /// <param name="json">The JSON object to convert.</param>
        /// <returns>An <see cref="PhoneNumberDetailDataContract"/> object created from the given JSON string.</returns>
        public static new PhoneNumberDetailDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // Only a registered, non-null type name selects a subtype; otherwise a plain
            // PhoneNumberDetailDataContract is built.
            var typeName = DictionaryExtensions.GetTypeNameOrNull(json);
            Func<IDictionary<string, object>, PhoneNumberDetailDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new PhoneNumberDetailDataContract(json);
        }
        
        /// <summary>
        /// Static registry shared across threads; Dictionary writes are not safe to run alongside
        /// reads, so subtypes belong registered before conversion.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, PhoneNumberDetailDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PhoneNumberDetailDataContract>>();

        /// <summary>
        /// Registers a subtype of <see cref="PhoneNumberDetailDataContract"/> with its factory method. This allows the proper subtype to be created when a JSON object or string is converted into an <see cref="PhoneNumberDetailDataContract"/>.
        /// </summary>
        /// <param name="typeName">Value of the $type member of the subtypes JSON representation.</param>
        /// <param name="factory">The fatory method used to create an instance of that subtype.</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PhoneNumberDetailDataContract> factory)
        {
            // Registering a name again overwrites the previous factory.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Gets the fields/properties of the <see cref="PhoneNumberDetailDataContract"/> data contract as a string.
        /// </summary>
        /// <returns>A string representation of the object.</returns>
        public override string ToString()
        {
            // An int that was never set prints "<not set>" rather than 0, so the output shows
            // which members came from the JSON.
            return string.Format("[PhoneNumberDetailDataContract: Ccid='{0}', Name='{1}', Phonenumbertype='{2}', Phonenumber='{3}', Attempts='{4}', Blockingresult='{5}']", 
                _CcidHasValue ? Convert.ToString(_Ccid) : "<not set>",
                _NameHasValue ? Convert.ToString(_Name) : "<not set>",
                _PhonenumbertypeHasValue ? Convert.ToString(_Phonenumbertype) : "<not set>",
                _PhonenumberHasValue ? Convert.ToString(_Phonenumber) : "<not set>",
                _AttemptsHasValue ? Convert.ToString(_Attempts) : "<not set>",
                _BlockingresultHasValue ? Convert.ToString(_Blockingresult) : "<not set>");
        }

        #endregion
    }
}
