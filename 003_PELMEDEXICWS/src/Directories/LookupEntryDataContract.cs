using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Queues;

namespace PELMEDEX.ICWS.Directories
{
    /// <summary>
    /// Each member is a field plus a HasValue flag, so "never set" stays distinct from a null or
    /// false value. Parsing, AddMembers and ToString all consult the flag, and a key absent from
    /// the JSON leaves its flag false.
    /// </summary>
    public class LookupEntryDataContract: DataContractBase
    {
        /// <summary>
        /// Business email
        /// </summary>
        public string BusinessEmail
        {
            get
            {
                return _BusinessEmail;
            }
            set
            {
                _BusinessEmail = value;
                // Any assignment, including null, marks the member as set; the flag is never
                // cleared once true, so assigning null does not return the member to the unset
                // state.
                _BusinessEmailHasValue = true;
            }
        }
        private string _BusinessEmail;
        private bool _BusinessEmailHasValue;
        private const string _BusinessEmailPropertyName = "businessEmail";

        /// <summary>
        /// Indicates whether or not the BusinessEmail property has been set.
        /// </summary>
        public bool BusinessEmailHasValue
        {
            get { return _BusinessEmailHasValue; }
        }

        public PhoneNumberDataContract BusinessPhone
        {
            get
            {
                return _BusinessPhone;
            }
            set
            {
                _BusinessPhone = value;
                _BusinessPhoneHasValue = true;
            }
        }
        private PhoneNumberDataContract _BusinessPhone;
        private bool _BusinessPhoneHasValue;
        private const string _BusinessPhonePropertyName = "businessPhone";

        /// <summary>
        /// Indicates whether or not the BusinessPhone property has been set.
        /// </summary>
        public bool BusinessPhoneHasValue
        {
            get { return _BusinessPhoneHasValue; }
        }

        public PhoneNumberDataContract BusinessPhone2
        {
            get
            {
                return _BusinessPhone2;
            }
            set
            {
                _BusinessPhone2 = value;
                _BusinessPhone2HasValue = true;
            }
        }
        private PhoneNumberDataContract _BusinessPhone2;
        private bool _BusinessPhone2HasValue;
        private const string _BusinessPhone2PropertyName = "businessPhone2";

        /// <summary>
        /// Indicates whether or not the BusinessPhone2 property has been set.
        /// </summary>
        public bool BusinessPhone2HasValue
        {
            get { return _BusinessPhone2HasValue; }
        }

        /// <summary>
        /// Department
        /// </summary>
        public string Department
        {
            get
            {
                return _Department;
            }
            set
            {
                _Department = value;
                _DepartmentHasValue = true;
            }
        }
        private string _Department;
        private bool _DepartmentHasValue;
        private const string _DepartmentPropertyName = "department";

        /// <summary>
        /// Indicates whether or not the Department property has been set.
        /// </summary>
        public bool DepartmentHasValue
        {
            get { return _DepartmentHasValue; }
        }

        public string DisplayName
        {
            get
            {
                return _DisplayName;
            }
            set
            {
                _DisplayName = value;
                _DisplayNameHasValue = true;
            }
        }
        private string _DisplayName;
        private bool _DisplayNameHasValue;
        private const string _DisplayNamePropertyName = "displayName";

        /// <summary>
        /// Indicates whether or not the DisplayName property has been set.
        /// </summary>
        public bool DisplayNameHasValue
        {
            get { return _DisplayNameHasValue; }
        }

        /// <summary>
        /// Entry ID
        /// </summary>
        public string EntryID
        {
            get
            {
                return _EntryID;
            }
            set
            {
                _EntryID = value;
                _EntryIDHasValue = true;
            }
        }
        private string _EntryID;
        private bool _EntryIDHasValue;
        private const string _EntryIDPropertyName = "entryID";

        /// <summary>
        /// Indicates whether or not the EntryID property has been set.
        /// </summary>
        public bool EntryIDHasValue
        {
            get { return _EntryIDHasValue; }
        }

        public string Extension
        {
            get
            {
                return _Extension;
            }
            set
            {
                _Extension = value;
                _ExtensionHasValue = true;
            }
        }
        private string _Extension;
        private bool _ExtensionHasValue;
        private const string _ExtensionPropertyName = "extension";

        /// <summary>
        /// Indicates whether or not the Extension property has been set.
        /// </summary>
        public bool ExtensionHasValue
        {
            get { return _ExtensionHasValue; }
        }

        /// <summary>
        /// First name
        /// </summary>
        public string FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                _FirstName = value;
                _FirstNameHasValue = true;
            }
        }
        private string _FirstName;
        private bool _FirstNameHasValue;
        private const string _FirstNamePropertyName = "firstName";

        /// <summary>
        /// Indicates whether or not the FirstName property has been set.
        /// </summary>
        public bool FirstNameHasValue
        {
            get { return _FirstNameHasValue; }
        }

        /// <summary>
        /// Home email
        /// </summary>
        public string HomeEmail
        {
            get
            {
                return _HomeEmail;
            }
            set
            {
                _HomeEmail = value;
                _HomeEmailHasValue = true;
            }
        }
        private string _HomeEmail;
        private bool _HomeEmailHasValue;
        private const string _HomeEmailPropertyName = "homeEmail";

        /// <summary>
        /// Indicates whether or not the HomeEmail property has been set.
        /// </summary>
        public bool HomeEmailHasValue
        {
            get { return _HomeEmailHasValue; }
        }

        public PhoneNumberDataContract HomePhone
        {
            get
            {
                return _HomePhone;
            }
            set
            {
                _HomePhone = value;
                _HomePhoneHasValue = true;
            }
        }
        private PhoneNumberDataContract _HomePhone;
        private bool _HomePhoneHasValue;
        private const string _HomePhonePropertyName = "homePhone";

        /// <summary>
        /// Indicates whether or not the HomePhone property has been set.
        /// </summary>
        public bool HomePhoneHasValue
        {
            get { return _HomePhoneHasValue; }
        }

        public PhoneNumberDataContract HomePhone2
        {
            get
            {
                return _HomePhone2;
            }
            set
            {
                _HomePhone2 = value;
                _HomePhone2HasValue = true;
            }
        }
        private PhoneNumberDataContract _HomePhone2;
        private bool _HomePhone2HasValue;
        private const string _HomePhone2PropertyName = "homePhone2";

        /// <summary>
        /// Indicates whether or not the HomePhone2 property has been set.
        /// </summary>
        public bool HomePhone2HasValue
        {
            get { return _HomePhone2HasValue; }
        }

        /// <summary>
        /// Active
        /// </summary>
        public bool IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                _IsActive = value;
                // For a bool the flag is the only way to tell an explicit false from the default
                // false, since _IsActive starts as false either way.
                _IsActiveHasValue = true;
            }
        }
        private bool _IsActive;
        private bool _IsActiveHasValue;
        private const string _IsActivePropertyName = "isActive";

        /// <summary>
        /// Indicates whether or not the IsActive property has been set.
        /// </summary>
        public bool IsActiveHasValue
        {
            get { return _IsActiveHasValue; }
        }

        /// <summary>
        /// Last name
        /// </summary>
        public string LastName
        {
            get
            {
                return _LastName;
            }
            set
            {
                _LastName = value;
                _LastNameHasValue = true;
            }
        }
        private string _LastName;
        private bool _LastNameHasValue;
        private const string _LastNamePropertyName = "lastName";

        /// <summary>
        /// Indicates whether or not the LastName property has been set.
        /// </summary>
        public bool LastNameHasValue
        {
            get { return _LastNameHasValue; }
        }

        /// <summary>
        /// Lookup Entry Type
        /// </summary>
        public LookupEntryTypeDataContract LookupEntryType
        {
            get
            {
                return _LookupEntryType;
            }
            set
            {
                _LookupEntryType = value;
                _LookupEntryTypeHasValue = true;
            }
        }
        private LookupEntryTypeDataContract _LookupEntryType;
        private bool _LookupEntryTypeHasValue;
        private const string _LookupEntryTypePropertyName = "lookupEntryType";

        /// <summary>
        /// Indicates whether or not the LookupEntryType property has been set.
        /// </summary>
        public bool LookupEntryTypeHasValue
        {
            get { return _LookupEntryTypeHasValue; }
        }

        public PhoneNumberDataContract MobilePhone
        {
            get
            {
                return _MobilePhone;
            }
            set
            {
                _MobilePhone = value;
                _MobilePhoneHasValue = true;
            }
        }
        private PhoneNumberDataContract _MobilePhone;
        private bool _MobilePhoneHasValue;
        private const string _MobilePhonePropertyName = "mobilePhone";

        /// <summary>
        /// Indicates whether or not the MobilePhone property has been set.
        /// </summary>
        public bool MobilePhoneHasValue
        {
            get { return _MobilePhoneHasValue; }
        }

        public string StatusURI
        {
            get
            {
                return _StatusURI;
            }
            set
            {
                _StatusURI = value;
                _StatusURIHasValue = true;
            }
        }
        private string _StatusURI;
        private bool _StatusURIHasValue;
        private const string _StatusURIPropertyName = "statusURI";

        /// <summary>
        /// Indicates whether or not the StatusURI property has been set.
        /// </summary>
        public bool StatusURIHasValue
        {
            get { return _StatusURIHasValue; }
        }

        /// <summary>
        /// Indicates the QID to route a call to.  For internal lookup entries, this is an optional parameter.  For external lookup entries this is a required parameter that should be the queue ID associated with the DN for the external phone. This property only applies to entries returned from the [Directory Service](/icws/icws-directory-service-actions/) when passing the *site* parameter
        /// </summary>
        public QueueIdDataContract QueueID
        {
            get
            {
                return _QueueID;
            }
            set
            {
                _QueueID = value;
                _QueueIDHasValue = true;
            }
        }
        private QueueIdDataContract _QueueID;
        private bool _QueueIDHasValue;
        private const string _QueueIDPropertyName = "queueID";

        /// <summary>
        /// Indicates whether or not the QueueID property has been set.
        /// </summary>
        public bool QueueIDHasValue
        {
            get { return _QueueIDHasValue; }
        }

        /// <summary>
        /// Indicates whether or not voicemail is possible for this directory entry
        /// </summary>
        public bool VoicemailCapable
        {
            get
            {
                return _VoicemailCapable;
            }
            set
            {
                _VoicemailCapable = value;
                // As with IsActive, _VoicemailCapableHasValue is what separates a reported false
                // from a value that never arrived.
                _VoicemailCapableHasValue = true;
            }
        }
        private bool _VoicemailCapable;
        private bool _VoicemailCapableHasValue;
        private const string _VoicemailCapablePropertyName = "voicemailCapable";

        /// <summary>
        /// Indicates whether or not the VoicemailCapable property has been set.
        /// </summary>
        public bool VoicemailCapableHasValue
        {
            get { return _VoicemailCapableHasValue; }
        }

        /// <summary>
        /// Creates an instance of the LookupEntryDataContract class from a JSON string.
        /// </summary>
        /// <param name="json">JSON string to parse</param>
        /// <returns>LookupEntryDataContract</returns>
        public static LookupEntryDataContract CreateFromJson(string json)
        {
            // ParseObject's result is already a dictionary; JSON whose top level is not an object
            // makes ParseObject throw ArgumentException instead of returning null.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates an instance of the LookupEntryDataContract class from a JSON IDictionary.
        /// </summary>
        /// <param name="json">JSON IDictionary to convert</param>
        /// <returns>LookupEntryDataContract</returns>
        public static LookupEntryDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // The type name in the JSON picks a registered subtype factory; a null name, or one
            // never registered, falls back to building this base class, so unknown subtypes still
            // parse with their base members.
            string type = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, LookupEntryDataContract> factory;
            if ((type != null) && SubtypeFactories.TryGetValue(type, out factory))
            {
                // The factory gets the same dictionary, so a derived type is responsible for
                // reading both its own members and these.
                return factory(json);
            }
            return new LookupEntryDataContract(json);
        }

        /// <summary>
        /// Shared by every caller in the process and filled only through RegisterSubtype.
        /// Dictionary is not safe for writes concurrent with reads, so registration belongs before
        /// any parsing starts.
        /// </summary>
        static readonly Dictionary<string, Func<IDictionary<string, object>, LookupEntryDataContract>> SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LookupEntryDataContract>>();

        /// <summary>
        /// Registers a derived type with its eligible converters.  This method is for use with platforms that do not support dynamic code loading (e.g. Xamarin).
        /// </summary>
        /// <param name="typeName">Name of the type to register.</param>
        /// <param name="factory">Factory function for creating instances of the derived type from a JSON dictionary.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LookupEntryDataContract> factory)
        {
            // The indexer replaces an earlier factory registered under the same name instead of
            // throwing, so the last registration wins. A null typeName throws
            // ArgumentNullException from Dictionary.
            SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LookupEntryDataContract"/> class.
        /// </summary>
        public LookupEntryDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LookupEntryDataContract"/> class from a dictionary of JSON values.
        /// </summary>
        /// <param name="json">IDictionary representation of a JSON value</param>
        protected LookupEntryDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {
            // The last argument names this type for the helper's use; every call in this
            // constructor passes the same string.
            json.SetValue(_BusinessEmailPropertyName, value => BusinessEmail = value, JsonConverters.ToString, JsonBuilderOptions.Optional, "LookupEntryDataContract");
            // Nested phone objects go through PhoneNumberDataContract.ConvertFromJson, so a
            // registered phone subtype is honoured here too.
            json.SetValue(_BusinessPhonePropertyName, value => BusinessPhone = value, (object o0) =>
            {
                return JsonConverters.ToObject(o0, new ObjectConverter<PhoneNumberDataContract>(PhoneNumberDataContract.ConvertFromJson));
            }, JsonBuilderOptions.Optional, "LookupEntryDataContract");
            json.SetValue(_BusinessPhone2PropertyName, value => BusinessPhone2 = value, (object o0) =>
            {
                return JsonConverters.ToObject(o0, new ObjectConverter<PhoneNumberDataContract>(PhoneNumberDataContract.ConvertFromJson));
            }, JsonBuilderOptions.Optional, "LookupEntryDataContract");
            json.SetValue(_DepartmentPropertyName, value => Department = value, JsonConverters.ToString, JsonBuilderOptions.Optional, "LookupEntryDataContract");
            json.SetValue(_DisplayNamePropertyName, value => DisplayName = value, JsonConverters.ToString, JsonBuilderOptions.Optional, "LookupEntryDataContract");
            json.SetValue(_EntryIDPropertyName, value => EntryID = value, JsonConverters.ToString, JsonBuilderOptions.Optional, "LookupEntryDataContract");
            json.SetValue(_ExtensionPropertyName, value => Extension = value, JsonConverters.ToString, JsonBuilderOptions.Optional, "LookupEntryDataContract");
            json.SetValue(_FirstNamePropertyName, value => FirstName = value, JsonConverters.ToString, JsonBuilderOptions.Optional, "LookupEntryDataContract");
            json.SetValue(_HomeEmailPropertyName, value => HomeEmail = value, JsonConverters.ToString, JsonBuilderOptions.Optional, "LookupEntryDataContract");
            json.SetValue(_HomePhonePropertyName, value => HomePhone = value, (object o0) =>
            {
                return JsonConverters.ToObject(o0, new ObjectConverter<PhoneNumberDataContract>(PhoneNumberDataContract.ConvertFromJson));
            }, JsonBuilderOptions.Optional, "LookupEntryDataContract");
            json.SetValue(_HomePhone2PropertyName, value => HomePhone2 = value, (object o0) =>
            {
                return JsonConverters.ToObject(o0, new ObjectConverter<PhoneNumberDataContract>(PhoneNumberDataContract.ConvertFromJson));
            }, JsonBuilderOptions.Optional, "LookupEntryDataContract");
            json.SetValue(_IsActivePropertyName, value => IsActive = value, JsonConverters.ToBoolean, JsonBuilderOptions.Optional, "LookupEntryDataContract");
            json.SetValue(_LastNamePropertyName, value => LastName = value, JsonConverters.ToString, JsonBuilderOptions.Optional, "LookupEntryDataContract");
            // lookupEntryType is read with JsonBuilderOptions.Default, which, like Optional, lets
            // a payload leave the key out. The enum converter maps the JSON value onto
            // LookupEntryTypeDataContract.
            json.SetValue(_LookupEntryTypePropertyName, value => LookupEntryType = value, JsonSerializedEnumConverters.ToLookupEntryTypeDataContract, JsonBuilderOptions.Default, "LookupEntryDataContract");
            json.SetValue(_MobilePhonePropertyName, value => MobilePhone = value, (object o0) =>
            {
                return JsonConverters.ToObject(o0, new ObjectConverter<PhoneNumberDataContract>(PhoneNumberDataContract.ConvertFromJson));
            }, JsonBuilderOptions.Optional, "LookupEntryDataContract");
            json.SetValue(_StatusURIPropertyName, value => StatusURI = value, JsonConverters.ToString, JsonBuilderOptions.Optional, "LookupEntryDataContract");
            // The queue ID is converted through QueueIdDataContract.ConvertFromJson in the same
            // way as the phone members.
            json.SetValue(_QueueIDPropertyName, value => QueueID = value, (object o0) =>
            {
                return JsonConverters.ToObject(o0, new ObjectConverter<QueueIdDataContract>(QueueIdDataContract.ConvertFromJson));
            }, JsonBuilderOptions.Optional, "LookupEntryDataContract");
            // voicemailCapable is also read with JsonBuilderOptions.Default, matching the option
            // used when it is written in AddMembers. Keep the read and write options of each
            // member in step, or an object that parses may not serialize back the same way.
            json.SetValue(_VoicemailCapablePropertyName, value => VoicemailCapable = value, JsonConverters.ToBoolean, JsonBuilderOptions.Default, "LookupEntryDataContract");
        }

        /// <summary>
        /// Method to add the members of this data contract to the supplied JsonBuilder.
        /// </summary>
        /// <param name="builder">JsonBuilder instance to which to add the members of this DataContract.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written before this class's members so they come first in the
            // output.
            base.AddMembers(builder);
            // The HasValue flag is passed alongside each value so the builder can leave out
            // members that were never set rather than writing a default.
            builder.AddMember(_BusinessEmailPropertyName, _BusinessEmail, _BusinessEmailHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            builder.AddMember(_BusinessPhonePropertyName, _BusinessPhone, _BusinessPhoneHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract);
            builder.AddMember(_BusinessPhone2PropertyName, _BusinessPhone2, _BusinessPhone2HasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract);
            builder.AddMember(_DepartmentPropertyName, _Department, _DepartmentHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            builder.AddMember(_DisplayNamePropertyName, _DisplayName, _DisplayNameHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            builder.AddMember(_EntryIDPropertyName, _EntryID, _EntryIDHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            builder.AddMember(_ExtensionPropertyName, _Extension, _ExtensionHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            builder.AddMember(_FirstNamePropertyName, _FirstName, _FirstNameHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            builder.AddMember(_HomeEmailPropertyName, _HomeEmail, _HomeEmailHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            builder.AddMember(_HomePhonePropertyName, _HomePhone, _HomePhoneHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract);
            builder.AddMember(_HomePhone2PropertyName, _HomePhone2, _HomePhone2HasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract);
            builder.AddMember(_IsActivePropertyName, _IsActive, _IsActiveHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
            builder.AddMember(_LastNamePropertyName, _LastName, _LastNameHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            // Written with JsonBuilderOptions.Default, as in the constructor, and serialized
            // through the enum converter rather than as a plain string.
            builder.AddMember(_LookupEntryTypePropertyName, _LookupEntryType, _LookupEntryTypeHasValue, JsonBuilderOptions.Default, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_MobilePhonePropertyName, _MobilePhone, _MobilePhoneHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract);
            builder.AddMember(_StatusURIPropertyName, _StatusURI, _StatusURIHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            builder.AddMember(_QueueIDPropertyName, _QueueID, _QueueIDHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract);
            // The write option for voicemailCapable mirrors its read option; a bool default of
            // false is indistinguishable from an explicit false except through
            // _VoicemailCapableHasValue.
            builder.AddMember(_VoicemailCapablePropertyName, _VoicemailCapable, _VoicemailCapableHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeBoolean);
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string representation of the current object.</returns>
        public override string ToString()
        {
            // Members whose flag is false print as "<not set>"; a member set to null prints as an
            // empty string through Convert.ToString, so the two cases stay distinguishable. The
            // placeholder order must match the argument order, for example index 11 is IsActive
            // and 17 is VoicemailCapable.
            return string.Format("[LookupEntryDataContract: BusinessEmail='{0}', BusinessPhone='{1}', BusinessPhone2='{2}', Department='{3}', DisplayName='{4}', EntryID='{5}', Extension='{6}', FirstName='{7}', HomeEmail='{8}', HomePhone='{9}', HomePhone2='{10}', IsActive='{11}', LastName='{12}', LookupEntryType='{13}', MobilePhone='{14}', StatusURI='{15}', QueueID='{16}', VoicemailCapable='{17}']", _BusinessEmailHasValue ? Convert.ToString(_BusinessEmail) : "<not set>", _BusinessPhoneHasValue ? Convert.ToString(_BusinessPhone) : "<not set>", _BusinessPhone2HasValue ? Convert.ToString(_BusinessPhone2) : "<not set>", _DepartmentHasValue ? Convert.ToString(_Department) : "<not set>", _DisplayNameHasValue ? Convert.ToString(_DisplayName) : "<not set>", _EntryIDHasValue ? Convert.ToString(_EntryID) : "<not set>", _ExtensionHasValue ? Convert.ToString(_Extension) : "<not set>", _FirstNameHasValue ? Convert.ToString(_FirstName) : "<not set>", _HomeEmailHasValue ? Convert.ToString(_HomeEmail) : "<not set>", _HomePhoneHasValue ? Convert.ToString(_HomePhone) : "<not set>", _HomePhone2HasValue ? Convert.ToString(_HomePhone2) : "<not set>", _IsActiveHasValue ? Convert.ToString(_IsActive) : "<not set>", _LastNameHasValue ? Convert.ToString(_LastName) : "<not set>", _LookupEntryTypeHasValue ? Convert.ToString(_LookupEntryType) : "<not set>", _MobilePhoneHasValue ? Convert.ToString(_MobilePhone) : "<not set>", _StatusURIHasValue ? Convert.ToString(_StatusURI) : "<not set>", _QueueIDHasValue ? Convert.ToString(_QueueID) : "<not set>", _VoicemailCapableHasValue ? Convert.ToString(_VoicemailCapable) : "<not set>");
        }
    }
}
