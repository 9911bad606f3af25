/*
 * Holds the contact fields of a directory entry and moves them between JSON dictionaries and typed
 * properties. Each value field is paired with a HasValue flag that only its property setter
 * raises, so a field set to null can be told apart from one never touched. Reading goes through
 * the protected dictionary constructor, which feeds each key's converted value into the matching
 * property setter. Writing goes through AddMembers, which hands the builder each raw field with
 * its flag. ConvertFromJson picks a factory by the JSON type name from a registry that
 * RegisterSubtype can extend, and falls back to this class when nothing matches.
 */
using PELMEDEX.WebServices.Core;

// ReSharper disable CheckNamespace
namespace PELMEDEX.ICWS.Directories
// ReSharper restore CheckNamespace
{
    /// <summary>
    /// Serves as the shared base for contact entry contracts. Its constructors are protected, so
    /// outside code gets instances only through CreateFromJson or ConvertFromJson, or by building a
    /// subclass.
    /// </summary>
    public class ContactEntryBaseDataContract : global::PELMEDEX.WebServices.Core.DataContractBase
    {
        /// <summary>
        /// These constants are the JSON key names. The reading constructor and AddMembers use the
        /// same constant for each field, so changing one string here renames the key on both the
        /// read and the write side and keeps round trips consistent.
        /// </summary>
        private const string _AccessRightsPropertyName = "accessRights";
        private const string _AssistantPropertyName = "assistant";
        private const string _BusinessAddressPropertyName = "businessAddress";
        private const string _BusinessCityPropertyName = "businessCity";
        private const string _BusinessCountryPropertyName = "businessCountry";
        private const string _BusinessEmailPropertyName = "businessEmail";
        private const string _BusinessStatePropertyName = "businessState";
        private const string _BusinessZipCodePropertyName = "businessZipCode";
        private const string _CompanyPropertyName = "company";
        private const string _DepartmentPropertyName = "department";
        private const string _DisplayNamePropertyName = "displayName";
        private const string _FirstNamePropertyName = "firstName";
        private const string _HomeAddressPropertyName = "homeAddress";
        private const string _HomeCityPropertyName = "homeCity";
        private const string _HomeCountryPropertyName = "homeCountry";
        private const string _HomeEmailPropertyName = "homeEmail";
        private const string _HomeStatePropertyName = "homeState";
        private const string _HomeZipCodePropertyName = "homeZipCode";
        private const string _LastNamePropertyName = "lastName";
        private const string _NotesPropertyName = "notes";
        private const string _PrimaryNumberDesignationPropertyName = "primaryNumberDesignation";
        private const string _StatusURIPropertyName = "statusURI";
        private const string _TitlePropertyName = "title";
        /// <summary>
        /// Every value field below is followed by a bool flag. Flags start false, and only the
        /// matching property setter sets them to true. Nothing in this class sets a flag back to
        /// false, so once a field is assigned it counts as set for the object's lifetime.
        /// </summary>
        private ContactAccessRightsDataContract _AccessRights;
        private bool _AccessRightsHasValue;
        private string _Assistant;
        private bool _AssistantHasValue;
        private string _BusinessAddress;
        private bool _BusinessAddressHasValue;
        private string _BusinessCity;
        private bool _BusinessCityHasValue;
        private string _BusinessCountry;
        private bool _BusinessCountryHasValue;
        private string _BusinessEmail;
        private bool _BusinessEmailHasValue;
        private string _BusinessState;
        private bool _BusinessStateHasValue;
        private string _BusinessZipCode;
        private bool _BusinessZipCodeHasValue;
        private string _Company;
        private bool _CompanyHasValue;
        private string _Department;
        private bool _DepartmentHasValue;
        private string _DisplayName;
        private bool _DisplayNameHasValue;
        private string _FirstName;
        private bool _FirstNameHasValue;
        private string _HomeAddress;
        private bool _HomeAddressHasValue;
        private string _HomeCity;
        private bool _HomeCityHasValue;
        private string _HomeCountry;
        private bool _HomeCountryHasValue;
        private string _HomeEmail;
        private bool _HomeEmailHasValue;
        private string _HomeState;
        private bool _HomeStateHasValue;
        private string _HomeZipCode;
        private bool _HomeZipCodeHasValue;
        private string _LastName;
        private bool _LastNameHasValue;
        private string _Notes;
        private bool _NotesHasValue;
        /// <summary>
        /// This field is read and written through JsonSerializedEnumConverters rather than the
        /// string converters used by the other fields. When it was never set, it holds the default
        /// value of its type.
        /// </summary>
        private DefaultPhoneNumberTypeDataContract _PrimaryNumberDesignation;
        private bool _PrimaryNumberDesignationHasValue;
        private string _StatusURI;
        private bool _StatusURIHasValue;
        private string _Title;
        private bool _TitleHasValue;

        /// <summary>
        /// The setter raises the flag even when the value is null. After AccessRights = null, the
        /// getter returns null and AccessRightsHasValue is true. On a fresh object the getter also
        /// returns null, but the flag is false. Callers need the flag to tell these two cases
        /// apart.
        /// </summary>
        public ContactAccessRightsDataContract AccessRights
        {
            get { return _AccessRights; }
            set { _AccessRights = value; _AccessRightsHasValue = true; }
        }

        /// <summary>
        /// This is read-only and has no public reset. The only way to reach false is an object
        /// whose AccessRights setter was never called.
        /// </summary>
        public bool AccessRightsHasValue
        {
            get { return _AccessRightsHasValue; }
        }

        /// <summary>
        /// Assigning any string, including null or an empty string, marks the field as set. The
        /// value is stored as given, with no trimming or validation.
        /// </summary>
        public string Assistant
        {
            get { return _Assistant; }
            set { _Assistant = value; _AssistantHasValue = true; }
        }

        public bool AssistantHasValue
        {
            get { return _AssistantHasValue; }
        }

        public string BusinessAddress
        {
            get { return _BusinessAddress; }
            set { _BusinessAddress = value; _BusinessAddressHasValue = true; }
        }

        public bool BusinessAddressHasValue
        {
            get { return _BusinessAddressHasValue; }
        }

        public string BusinessCity
        {
            get { return _BusinessCity; }
            set { _BusinessCity = value; _BusinessCityHasValue = true; }
        }

        public bool BusinessCityHasValue
        {
            get { return _BusinessCityHasValue; }
        }

        public string BusinessCountry
        {
            get { return _BusinessCountry; }
            set { _BusinessCountry = value; _BusinessCountryHasValue = true; }
        }

        public bool BusinessCountryHasValue
        {
            get { return _BusinessCountryHasValue; }
        }

        /// <summary>
        /// Both email fields are plain strings with no format check here. Whatever the JSON
        /// converter or a caller supplies is stored and later written back unchanged.
        /// </summary>
        public string BusinessEmail
        {
            get { return _BusinessEmail; }
            set { _BusinessEmail = value; _BusinessEmailHasValue = true; }
        }

        public bool BusinessEmailHasValue
        {
            get { return _BusinessEmailHasValue; }
        }

        public string BusinessState
        {
            get { return _BusinessState; }
            set { _BusinessState = value; _BusinessStateHasValue = true; }
        }

        public bool BusinessStateHasValue
        {
            get { return _BusinessStateHasValue; }
        }

        public string BusinessZipCode
        {
            get { return _BusinessZipCode; }
            set { _BusinessZipCode = value; _BusinessZipCodeHasValue = true; }
        }

        public bool BusinessZipCodeHasValue
        {
            get { return _BusinessZipCodeHasValue; }
        }

        public string Company
        {
            get { return _Company; }
            set { _Company = value; _CompanyHasValue = true; }
        }

        public bool CompanyHasValue
        {
            get { return _CompanyHasValue; }
        }

        public string Department
        {
            get { return _Department; }
            set { _Department = value; _DepartmentHasValue = true; }
        }

        public bool DepartmentHasValue
        {
            get { return _DepartmentHasValue; }
        }

        /// <summary>
        /// DisplayName is stored separately from FirstName and LastName. This class does not derive
        /// it from them or keep the three in step, so changing one leaves the others as they were.
        /// </summary>
        public string DisplayName
        {
            get { return _DisplayName; }
            set { _DisplayName = value; _DisplayNameHasValue = true; }
        }

        public bool DisplayNameHasValue
        {
            get { return _DisplayNameHasValue; }
        }

        public string FirstName
        {
            get { return _FirstName; }
            set { _FirstName = value; _FirstNameHasValue = true; }
        }

        public bool FirstNameHasValue
        {
            get { return _FirstNameHasValue; }
        }

        public string HomeAddress
        {
            get { return _HomeAddress; }
            set { _HomeAddress = value; _HomeAddressHasValue = true; }
        }

        public bool HomeAddressHasValue
        {
            get { return _HomeAddressHasValue; }
        }

        public string HomeCity
        {
            get { return _HomeCity; }
            set { _HomeCity = value; _HomeCityHasValue = true; }
        }

        public bool HomeCityHasValue
        {
            get { return _HomeCityHasValue; }
        }

        public string HomeCountry
        {
            get { return _HomeCountry; }
            set { _HomeCountry = value; _HomeCountryHasValue = true; }
        }

        public bool HomeCountryHasValue
        {
            get { return _HomeCountryHasValue; }
        }

        public string HomeEmail
        {
            get { return _HomeEmail; }
            set { _HomeEmail = value; _HomeEmailHasValue = true; }
        }

        public bool HomeEmailHasValue
        {
            get { return _HomeEmailHasValue; }
        }

        public string HomeState
        {
            get { return _HomeState; }
            set { _HomeState = value; _HomeStateHasValue = true; }
        }

        public bool HomeStateHasValue
        {
            get { return _HomeStateHasValue; }
        }

        public string HomeZipCode
        {
            get { return _HomeZipCode; }
            set { _HomeZipCode = value; _HomeZipCodeHasValue = true; }
        }

        public bool HomeZipCodeHasValue
        {
            get { return _HomeZipCodeHasValue; }
        }

        public string LastName
        {
            get { return _LastName; }
            set { _LastName = value; _LastNameHasValue = true; }
        }

        public bool LastNameHasValue
        {
            get { return _LastNameHasValue; }
        }

        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; _NotesHasValue = true; }
        }

        public bool NotesHasValue
        {
            get { return _NotesHasValue; }
        }

        /// <summary>
        /// A value equal to the type's default and a field that was never set look the same through
        /// this getter. Only PrimaryNumberDesignationHasValue distinguishes them.
        /// </summary>
        public DefaultPhoneNumberTypeDataContract PrimaryNumberDesignation
        {
            get { return _PrimaryNumberDesignation; }
            set { _PrimaryNumberDesignation = value; _PrimaryNumberDesignationHasValue = true; }
        }

        public bool PrimaryNumberDesignationHasValue
        {
            get { return _PrimaryNumberDesignationHasValue; }
        }

        /// <summary>
        /// StatusURI is held as a plain string and is not parsed or checked as a URI in this class.
        /// </summary>
        public string StatusURI
        {
            get { return _StatusURI; }
            set { _StatusURI = value; _StatusURIHasValue = true; }
        }

        public bool StatusURIHasValue
        {
            get { return _StatusURIHasValue; }
        }

        public string Title
        {
            get { return _Title; }
            set { _Title = value; _TitleHasValue = true; }
        }

        public bool TitleHasValue
        {
            get { return _TitleHasValue; }
        }

        /// <summary>
        /// Leaves every field at its default and every HasValue flag false. An object built this
        /// way serializes only what is set on it afterwards, plus whatever the base class adds.
        /// </summary>
        protected ContactEntryBaseDataContract()
        {
        }

        /// <summary>
        /// The base constructor runs before any line below, so the base class reads its own members
        /// from the same dictionary first. Each SetValue call gets the JSON key, a lambda that
        /// assigns through the property setter, a converter, an option and this class's name.
        /// Because the lambda goes through the setter, any value it receives also raises that
        /// field's HasValue flag.
        /// </summary>
        protected ContactEntryBaseDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            // AccessRights is a nested object. Its converter wraps
            // ContactAccessRightsDataContract.ConvertFromJson inside JsonConverters.ToObject, so
            // the inner dictionary is turned into its own contract rather than a string.
            json.SetValue(_AccessRightsPropertyName, v => { AccessRights = v; }, (o0) => global::PELMEDEX.WebServices.Core.JsonConverters.ToObject(o0, ContactAccessRightsDataContract.ConvertFromJson), global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, "ContactEntryBaseDataContract");
            // From here on, most keys use JsonConverters.ToString. Adding a new string field means
            // adding a constant, a field, a flag, a property, a line here and a matching line in
            // AddMembers.
            json.SetValue(_AssistantPropertyName, v => { Assistant = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, "ContactEntryBaseDataContract");
            json.SetValue(_BusinessAddressPropertyName, v => { BusinessAddress = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, "ContactEntryBaseDataContract");
            json.SetValue(_BusinessCityPropertyName, v => { BusinessCity = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, "ContactEntryBaseDataContract");
            json.SetValue(_BusinessCountryPropertyName, v => { BusinessCountry = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, "ContactEntryBaseDataContract");
            json.SetValue(_BusinessEmailPropertyName, v => { BusinessEmail = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, "ContactEntryBaseDataContract");
            json.SetValue(_BusinessStatePropertyName, v => { BusinessState = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, "ContactEntryBaseDataContract");
            json.SetValue(_BusinessZipCodePropertyName, v => { BusinessZipCode = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, "ContactEntryBaseDataContract");
            json.SetValue(_CompanyPropertyName, v => { Company = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, "ContactEntryBaseDataContract");
            json.SetValue(_DepartmentPropertyName, v => { Department = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, "ContactEntryBaseDataContract");
            json.SetValue(_DisplayNamePropertyName, v => { DisplayName = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, "ContactEntryBaseDataContract");
            json.SetValue(_FirstNamePropertyName, v => { FirstName = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, "ContactEntryBaseDataContract");
            json.SetValue(_HomeAddressPropertyName, v => { HomeAddress = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, "ContactEntryBaseDataContract");
            json.SetValue(_HomeCityPropertyName, v => { HomeCity = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, "ContactEntryBaseDataContract");
            json.SetValue(_HomeCountryPropertyName, v => { HomeCountry = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, "ContactEntryBaseDataContract");
            json.SetValue(_HomeEmailPropertyName, v => { HomeEmail = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, "ContactEntryBaseDataContract");
            json.SetValue(_HomeStatePropertyName, v => { HomeState = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, "ContactEntryBaseDataContract");
            json.SetValue(_HomeZipCodePropertyName, v => { HomeZipCode = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, "ContactEntryBaseDataContract");
            json.SetValue(_LastNamePropertyName, v => { LastName = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, "ContactEntryBaseDataContract");
            json.SetValue(_NotesPropertyName, v => { Notes = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, "ContactEntryBaseDataContract");
            // This is the only key that uses an enum-style converter. Its counterpart in
            // AddMembers must keep using JsonSerializedEnumConverters.Serialize, so that the same
            // representation is written as is read.
            json.SetValue(_PrimaryNumberDesignationPropertyName, v => { PrimaryNumberDesignation = v; }, JsonSerializedEnumConverters.ToDefaultPhoneNumberTypeDataContract, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, "ContactEntryBaseDataContract");
            json.SetValue(_StatusURIPropertyName, v => { StatusURI = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, "ContactEntryBaseDataContract");
            json.SetValue(_TitlePropertyName, v => { Title = v; }, global::PELMEDEX.WebServices.Core.JsonConverters.ToString, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, "ContactEntryBaseDataContract");
        }

        /// <summary>
        /// Builds the JSON output for this level after the base class adds its members. Each call
        /// hands the builder the raw field and its flag instead of the property value. A field set
        /// to null and a field never set therefore reach the builder as different inputs.
        /// </summary>
        protected override void AddMembers(global::PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            // The base call comes first, so base members are handed to the builder before this
            // class's fields. A subclass that overrides this method is expected to call this
            // version in turn so these fields are not lost.
            base.AddMembers(builder);
            // AccessRights is the only field passed to SerializeDataContract, which matches the
            // nested-object converter used when reading it.
            builder.AddMember(_AccessRightsPropertyName, _AccessRights, _AccessRightsHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract);
            builder.AddMember(_AssistantPropertyName, _Assistant, _AssistantHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember(_BusinessAddressPropertyName, _BusinessAddress, _BusinessAddressHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember(_BusinessCityPropertyName, _BusinessCity, _BusinessCityHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember(_BusinessCountryPropertyName, _BusinessCountry, _BusinessCountryHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember(_BusinessEmailPropertyName, _BusinessEmail, _BusinessEmailHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember(_BusinessStatePropertyName, _BusinessState, _BusinessStateHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember(_BusinessZipCodePropertyName, _BusinessZipCode, _BusinessZipCodeHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember(_CompanyPropertyName, _Company, _CompanyHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember(_DepartmentPropertyName, _Department, _DepartmentHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember(_DisplayNamePropertyName, _DisplayName, _DisplayNameHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember(_FirstNamePropertyName, _FirstName, _FirstNameHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember(_HomeAddressPropertyName, _HomeAddress, _HomeAddressHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember(_HomeCityPropertyName, _HomeCity, _HomeCityHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember(_HomeCountryPropertyName, _HomeCountry, _HomeCountryHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember(_HomeEmailPropertyName, _HomeEmail, _HomeEmailHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember(_HomeStatePropertyName, _HomeState, _HomeStateHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember(_HomeZipCodePropertyName, _HomeZipCode, _HomeZipCodeHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember(_LastNamePropertyName, _LastName, _LastNameHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            // The primary number designation pairs with the enum converter used for the same key
            // in the constructor. Switching only one side would break round trips for this field.
            builder.AddMember(_PrimaryNumberDesignationPropertyName, _PrimaryNumberDesignation, _PrimaryNumberDesignationHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_StatusURIPropertyName, _StatusURI, _StatusURIHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember(_TitlePropertyName, _Title, _TitleHasValue, global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeNull, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Parses the text into a dictionary and then sends it through ConvertFromJson. The
        /// returned object can therefore be a registered subtype, not just this base class.
        /// </summary>
        public static ContactEntryBaseDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Chooses which contract to build from the JSON type name. For example, a type name
        /// registered for the editable contact entry returns
        /// EditableContactEntryDataContract.ConvertFromJson(json). If the name is missing, or no
        /// factory is registered for it, a plain ContactEntryBaseDataContract is built instead.
        /// </summary>
        public static ContactEntryBaseDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            var type = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ContactEntryBaseDataContract> factory;
            // The null check must come first, because Dictionary.TryGetValue throws
            // ArgumentNullException for a null key. With it, JSON that has no type name goes
            // straight to the fallback below.
            if (type != null && _SubtypeFactories.TryGetValue(type, out factory))
            {
                return factory(json);
            }

            // This is the fallback for unknown or absent type names. It reads only the base and
            // contact fields, so any extra members a subtype would have understood are not mapped
            // to properties.
            return new ContactEntryBaseDataContract(json);
        }

        /// <summary>
        /// Maps JSON type names to factories and is shared by all callers in the process. It starts
        /// with two entries, for the plain and the editable contact entry. The lookup key is
        /// case-sensitive, because this uses the default Dictionary comparer.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ContactEntryBaseDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ContactEntryBaseDataContract>>
        {
            { "urn:pelmedex.com:directories:contactEntry", json => ContactEntryDataContract.ConvertFromJson(json) },
            { "urn:pelmedex.com:directories:editableContactEntry", json => EditableContactEntryDataContract.ConvertFromJson(json) }
        };

        /// <summary>
        /// Adds or replaces a factory through the indexer, so registering a name that is already
        /// present, including one of the two built-in names, overrides the earlier factory instead
        /// of throwing. A null typeName throws ArgumentNullException. Registration only affects
        /// ConvertFromJson calls made after it.
        /// </summary>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ContactEntryBaseDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Formats only this class's fields, not the base class members. A field whose flag is
        /// false prints as &lt;not set&gt;. A field set to null prints as empty quotes. For
        /// example, Title set to null gives Title='', while a Title never assigned gives
        /// Title='&lt;not set&gt;'.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[ContactEntryBaseDataContract: AccessRights='{0}', Assistant='{1}', BusinessAddress='{2}', BusinessCity='{3}', BusinessCountry='{4}', BusinessEmail='{5}', BusinessState='{6}', BusinessZipCode='{7}', Company='{8}', Department='{9}', DisplayName='{10}', FirstName='{11}', HomeAddress='{12}', HomeCity='{13}', HomeCountry='{14}', HomeEmail='{15}', HomeState='{16}', HomeZipCode='{17}', LastName='{18}', Notes='{19}', PrimaryNumberDesignation='{20}', StatusURI='{21}', Title='{22}']", _AccessRightsHasValue ? global::System.Convert.ToString(_AccessRights) : "<not set>", _AssistantHasValue ? global::System.Convert.ToString(_Assistant) : "<not set>", _BusinessAddressHasValue ? global::System.Convert.ToString(_BusinessAddress) : "<not set>", _BusinessCityHasValue ? global::System.Convert.ToString(_BusinessCity) : "<not set>", _BusinessCountryHasValue ? global::System.Convert.ToString(_BusinessCountry) : "<not set>", _BusinessEmailHasValue ? global::System.Convert.ToString(_BusinessEmail) : "<not set>", _BusinessStateHasValue ? global::System.Convert.ToString(_BusinessState) : "<not set>", _BusinessZipCodeHasValue ? global::System.Convert.ToString(_BusinessZipCode) : "<not set>", _CompanyHasValue ? global::System.Convert.ToString(_Company) : "<not set>", _DepartmentHasValue ? global::System.Convert.ToString(_Department) : "<not set>", _DisplayNameHasValue ? global::System.Convert.ToString(_DisplayName) : "<not set>", _FirstNameHasValue ? global::System.Convert.ToString(_FirstName) : "<not set>", _HomeAddressHasValue ? global::System.Convert.ToString(_HomeAddress) : "<not set>", _HomeCityHasValue ? global::System.Convert.ToString(_HomeCity) : "<not set>", _HomeCountryHasValue ? global::System.Convert.ToString(_HomeCountry) : "<not set>", _HomeEmailHasValue ? global::System.Convert.ToString(_HomeEmail) : "<not set>", _HomeStateHasValue ? global::System.Convert.ToString(_HomeState) : "<not set>", _HomeZipCodeHasValue ? global::System.Convert.ToString(_HomeZipCode) : "<not set>", _LastNameHasValue ? global::System.Convert.ToString(_LastName) : "<not set>", _NotesHasValue ? global::System.Convert.ToString(_Notes) : "<not set>", _PrimaryNumberDesignationHasValue ? global::System.Convert.ToString(_PrimaryNumberDesignation) : "<not set>", _StatusURIHasValue ? global::System.Convert.ToString(_StatusURI) : "<not set>", _TitleHasValue ? global::System.Convert.ToString(_Title) : "<not set>");
        }
    }
}
