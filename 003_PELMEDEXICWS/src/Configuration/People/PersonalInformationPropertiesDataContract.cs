/*
 * Holds a person's contact details as a JSON data contract: fifteen string members and eight
 * phone-number members, each paired with a flag that records whether a value was ever assigned.
 * Parsing runs from CreateFromJson through ConvertFromJson, which picks a registered subtype
 * factory by type name or else runs the protected dictionary constructor. That constructor assigns
 * each member through its public setter. Every setter stores the value and raises the member's
 * HasValue flag, and both AddMembers and ToString read those flags, so a member that was never set
 * stays distinct from one set to null. The subtype registry is static and shared by all callers.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// Each data member is a value field plus a HasValue flag. The flag starts false and only the
    /// setter raises it, so each member is in one of three states: never set, set to null, or set
    /// to a value.
    /// </summary>
    public class PersonalInformationPropertiesDataContract
        : DataContractBase
    {
        /// <summary>
        /// Leaves all twenty-three flags false. An instance built here and then serialized through
        /// AddMembers hands every member to the builder with a false flag, and ToString prints
        /// '&lt;not set&gt;' for each one.
        /// </summary>
        public PersonalInformationPropertiesDataContract()
        {
        }

        /// <summary>
        /// Runs the base constructor on the same dictionary first, then reads each member of this
        /// class by its key constant. A derived type can chain to this protected constructor to get
        /// both layers filled from one dictionary.
        /// </summary>
        protected PersonalInformationPropertiesDataContract(IDictionary<string, object> json)
            : base (json)
        {
            // properties
            json.SetValue<string>(
                _AssistantNamePropertyName,
                v => AssistantName = v,
                JsonConverters.ToString,
                JsonBuilderOptions.IsNullable,
                "PersonalInformationPropertiesDataContract");
            json.SetValue<string>(
                _CityPropertyName,
                v => City = v,
                JsonConverters.ToString,
                JsonBuilderOptions.IsNullable,
                "PersonalInformationPropertiesDataContract");
            json.SetValue<string>(
                _CompanyNamePropertyName,
                v => CompanyName = v,
                JsonConverters.ToString,
                JsonBuilderOptions.IsNullable,
                "PersonalInformationPropertiesDataContract");
            json.SetValue<string>(
                _CountryPropertyName,
                v => Country = v,
                JsonConverters.ToString,
                JsonBuilderOptions.IsNullable,
                "PersonalInformationPropertiesDataContract");
            json.SetValue<string>(
                _DepartmentNamePropertyName,
                v => DepartmentName = v,
                JsonConverters.ToString,
                JsonBuilderOptions.IsNullable,
                "PersonalInformationPropertiesDataContract");
            json.SetValue<string>(
                _EmailAddressPropertyName,
                v => EmailAddress = v,
                JsonConverters.ToString,
                JsonBuilderOptions.IsNullable,
                "PersonalInformationPropertiesDataContract");
            json.SetValue<string>(
                _EmailAliasPropertyName,
                v => EmailAlias = v,
                JsonConverters.ToString,
                JsonBuilderOptions.IsNullable,
                "PersonalInformationPropertiesDataContract");
            json.SetValue<string>(
                _GivenNamePropertyName,
                v => GivenName = v,
                JsonConverters.ToString,
                JsonBuilderOptions.IsNullable,
                "PersonalInformationPropertiesDataContract");
            json.SetValue<string>(
                _NotesPropertyName,
                v => Notes = v,
                JsonConverters.ToString,
                JsonBuilderOptions.IsNullable,
                "PersonalInformationPropertiesDataContract");
            json.SetValue<string>(
                _OfficeLocationPropertyName,
                v => OfficeLocation = v,
                JsonConverters.ToString,
                JsonBuilderOptions.IsNullable,
                "PersonalInformationPropertiesDataContract");
            // Phone members differ from string members only in the converter. The raw value is
            // passed to JsonConverters.ToObject together with
            // BasicPhoneNumberDataContract.ConvertFromJson, so the nested object is built by that
            // type's own static factory rather than by this class.
            json.SetValue<BasicPhoneNumberDataContract>(
                _PhoneNumberOfAssistantPropertyName,
                v => PhoneNumberOfAssistant = v,
                o => JsonConverters.ToObject(o, BasicPhoneNumberDataContract.ConvertFromJson),
                JsonBuilderOptions.IsNullable,
                "PersonalInformationPropertiesDataContract");
            // Business1 and Business2 are separate keys and fields, not a list. A third business
            // number would need new members on every path: field pair, key constant, SetValue
            // call, AddMember entry and ToString slot.
            json.SetValue<BasicPhoneNumberDataContract>(
                _PhoneNumberOfBusiness1PropertyName,
                v => PhoneNumberOfBusiness1 = v,
                o => JsonConverters.ToObject(o, BasicPhoneNumberDataContract.ConvertFromJson),
                JsonBuilderOptions.IsNullable,
                "PersonalInformationPropertiesDataContract");
            json.SetValue<BasicPhoneNumberDataContract>(
                _PhoneNumberOfBusiness2PropertyName,
                v => PhoneNumberOfBusiness2 = v,
                o => JsonConverters.ToObject(o, BasicPhoneNumberDataContract.ConvertFromJson),
                JsonBuilderOptions.IsNullable,
                "PersonalInformationPropertiesDataContract");
            json.SetValue<BasicPhoneNumberDataContract>(
                _PhoneNumberOfFaxPropertyName,
                v => PhoneNumberOfFax = v,
                o => JsonConverters.ToObject(o, BasicPhoneNumberDataContract.ConvertFromJson),
                JsonBuilderOptions.IsNullable,
                "PersonalInformationPropertiesDataContract");
            json.SetValue<BasicPhoneNumberDataContract>(
                _PhoneNumberOfHome1PropertyName,
                v => PhoneNumberOfHome1 = v,
                o => JsonConverters.ToObject(o, BasicPhoneNumberDataContract.ConvertFromJson),
                JsonBuilderOptions.IsNullable,
                "PersonalInformationPropertiesDataContract");
            json.SetValue<BasicPhoneNumberDataContract>(
                _PhoneNumberOfHome2PropertyName,
                v => PhoneNumberOfHome2 = v,
                o => JsonConverters.ToObject(o, BasicPhoneNumberDataContract.ConvertFromJson),
                JsonBuilderOptions.IsNullable,
                "PersonalInformationPropertiesDataContract");
            json.SetValue<BasicPhoneNumberDataContract>(
                _PhoneNumberOfMobilePropertyName,
                v => PhoneNumberOfMobile = v,
                o => JsonConverters.ToObject(o, BasicPhoneNumberDataContract.ConvertFromJson),
                JsonBuilderOptions.IsNullable,
                "PersonalInformationPropertiesDataContract");
            json.SetValue<BasicPhoneNumberDataContract>(
                _PhoneNumberOfPagerPropertyName,
                v => PhoneNumberOfPager = v,
                o => JsonConverters.ToObject(o, BasicPhoneNumberDataContract.ConvertFromJson),
                JsonBuilderOptions.IsNullable,
                "PersonalInformationPropertiesDataContract");
            // The string members resume here. PostalCode uses the same JsonConverters.ToString
            // converter as City, so whatever JSON value sits under its key is turned into a string
            // by that helper, not by this class.
            json.SetValue<string>(
                _PostalCodePropertyName,
                v => PostalCode = v,
                JsonConverters.ToString,
                JsonBuilderOptions.IsNullable,
                "PersonalInformationPropertiesDataContract");
            json.SetValue<string>(
                _StateOrProvincePropertyName,
                v => StateOrProvince = v,
                JsonConverters.ToString,
                JsonBuilderOptions.IsNullable,
                "PersonalInformationPropertiesDataContract");
            json.SetValue<string>(
                _StreetAddressPropertyName,
                v => StreetAddress = v,
                JsonConverters.ToString,
                JsonBuilderOptions.IsNullable,
                "PersonalInformationPropertiesDataContract");
            json.SetValue<string>(
                _SurnamePropertyName,
                v => Surname = v,
                JsonConverters.ToString,
                JsonBuilderOptions.IsNullable,
                "PersonalInformationPropertiesDataContract");
            // Adding a member means adding a call here, a field pair, a key constant, an AddMember
            // entry and a ToString slot. Leaving out any one of them drops that member from that
            // path only, while the others keep working.
            json.SetValue<string>(
                _TitlePropertyName,
                v => Title = v,
                JsonConverters.ToString,
                JsonBuilderOptions.IsNullable,
                "PersonalInformationPropertiesDataContract");
        }

        // properties
        public string AssistantName
        {
            get { return _AssistantName; }
            // Assigning null still raises the flag, so null is recorded as an explicit value.
            // Nothing in the class lowers a flag once it is true.
            set
            {
                _AssistantName = value;
                _AssistantNameHasValue = true;
            }
        }

        /// <summary>
        /// Read-only view of the flag. It is true once AssistantName has been assigned through its
        /// setter, either by caller code or by the JSON constructor, even if the value assigned was
        /// null.
        /// </summary>
        public bool AssistantNameHasValue
        {
            get { return _AssistantNameHasValue; }
        }

        public string City
        {
            get { return _City; }
            set
            {
                _City = value;
                _CityHasValue = true;
            }
        }

        /// <summary>
        /// Callers can test flags like this one to learn which members were ever assigned on this
        /// instance, as opposed to which ones merely hold null.
        /// </summary>
        public bool CityHasValue
        {
            get { return _CityHasValue; }
        }

        public string CompanyName
        {
            get { return _CompanyName; }
            set
            {
                _CompanyName = value;
                _CompanyNameHasValue = true;
            }
        }

        public bool CompanyNameHasValue
        {
            get { return _CompanyNameHasValue; }
        }

        public string Country
        {
            get { return _Country; }
            set
            {
                _Country = value;
                _CountryHasValue = true;
            }
        }

        public bool CountryHasValue
        {
            get { return _CountryHasValue; }
        }

        public string DepartmentName
        {
            get { return _DepartmentName; }
            set
            {
                _DepartmentName = value;
                _DepartmentNameHasValue = true;
            }
        }

        public bool DepartmentNameHasValue
        {
            get { return _DepartmentNameHasValue; }
        }

        public string EmailAddress
        {
            get { return _EmailAddress; }
            set
            {
                _EmailAddress = value;
                _EmailAddressHasValue = true;
            }
        }

        public bool EmailAddressHasValue
        {
            get { return _EmailAddressHasValue; }
        }

        public string EmailAlias
        {
            get { return _EmailAlias; }
            set
            {
                _EmailAlias = value;
                _EmailAliasHasValue = true;
            }
        }

        public bool EmailAliasHasValue
        {
            get { return _EmailAliasHasValue; }
        }

        public string GivenName
        {
            get { return _GivenName; }
            set
            {
                _GivenName = value;
                _GivenNameHasValue = true;
            }
        }

        public bool GivenNameHasValue
        {
            get { return _GivenNameHasValue; }
        }

        public string Notes
        {
            get { return _Notes; }
            set
            {
                _Notes = value;
                _NotesHasValue = true;
            }
        }

        public bool NotesHasValue
        {
            get { return _NotesHasValue; }
        }

        public string OfficeLocation
        {
            get { return _OfficeLocation; }
            set
            {
                _OfficeLocation = value;
                _OfficeLocationHasValue = true;
            }
        }

        public bool OfficeLocationHasValue
        {
            get { return _OfficeLocationHasValue; }
        }

        /// <summary>
        /// Same value-plus-flag pattern as the string members. The getter returns the stored
        /// reference itself, so changes made to the returned object are changes to this instance's
        /// member.
        /// </summary>
        public BasicPhoneNumberDataContract PhoneNumberOfAssistant
        {
            get { return _PhoneNumberOfAssistant; }
            set
            {
                _PhoneNumberOfAssistant = value;
                _PhoneNumberOfAssistantHasValue = true;
            }
        }

        public bool PhoneNumberOfAssistantHasValue
        {
            get { return _PhoneNumberOfAssistantHasValue; }
        }

        public BasicPhoneNumberDataContract PhoneNumberOfBusiness1
        {
            get { return _PhoneNumberOfBusiness1; }
            set
            {
                _PhoneNumberOfBusiness1 = value;
                _PhoneNumberOfBusiness1HasValue = true;
            }
        }

        public bool PhoneNumberOfBusiness1HasValue
        {
            get { return _PhoneNumberOfBusiness1HasValue; }
        }

        public BasicPhoneNumberDataContract PhoneNumberOfBusiness2
        {
            get { return _PhoneNumberOfBusiness2; }
            set
            {
                _PhoneNumberOfBusiness2 = value;
                _PhoneNumberOfBusiness2HasValue = true;
            }
        }

        public bool PhoneNumberOfBusiness2HasValue
        {
            get { return _PhoneNumberOfBusiness2HasValue; }
        }

        public BasicPhoneNumberDataContract PhoneNumberOfFax
        {
            get { return _PhoneNumberOfFax; }
            set
            {
                _PhoneNumberOfFax = value;
                _PhoneNumberOfFaxHasValue = true;
            }
        }

        public bool PhoneNumberOfFaxHasValue
        {
            get { return _PhoneNumberOfFaxHasValue; }
        }

        public BasicPhoneNumberDataContract PhoneNumberOfHome1
        {
            get { return _PhoneNumberOfHome1; }
            set
            {
                _PhoneNumberOfHome1 = value;
                _PhoneNumberOfHome1HasValue = true;
            }
        }

        public bool PhoneNumberOfHome1HasValue
        {
            get { return _PhoneNumberOfHome1HasValue; }
        }

        public BasicPhoneNumberDataContract PhoneNumberOfHome2
        {
            get { return _PhoneNumberOfHome2; }
            set
            {
                _PhoneNumberOfHome2 = value;
                _PhoneNumberOfHome2HasValue = true;
            }
        }

        public bool PhoneNumberOfHome2HasValue
        {
            get { return _PhoneNumberOfHome2HasValue; }
        }

        public BasicPhoneNumberDataContract PhoneNumberOfMobile
        {
            get { return _PhoneNumberOfMobile; }
            set
            {
                _PhoneNumberOfMobile = value;
                _PhoneNumberOfMobileHasValue = true;
            }
        }

        public bool PhoneNumberOfMobileHasValue
        {
            get { return _PhoneNumberOfMobileHasValue; }
        }

        public BasicPhoneNumberDataContract PhoneNumberOfPager
        {
            get { return _PhoneNumberOfPager; }
            set
            {
                _PhoneNumberOfPager = value;
                _PhoneNumberOfPagerHasValue = true;
            }
        }

        public bool PhoneNumberOfPagerHasValue
        {
            get { return _PhoneNumberOfPagerHasValue; }
        }

        public string PostalCode
        {
            get { return _PostalCode; }
            set
            {
                _PostalCode = value;
                _PostalCodeHasValue = true;
            }
        }

        public bool PostalCodeHasValue
        {
            get { return _PostalCodeHasValue; }
        }

        public string StateOrProvince
        {
            get { return _StateOrProvince; }
            set
            {
                _StateOrProvince = value;
                _StateOrProvinceHasValue = true;
            }
        }

        public bool StateOrProvinceHasValue
        {
            get { return _StateOrProvinceHasValue; }
        }

        public string StreetAddress
        {
            get { return _StreetAddress; }
            set
            {
                _StreetAddress = value;
                _StreetAddressHasValue = true;
            }
        }

        public bool StreetAddressHasValue
        {
            get { return _StreetAddressHasValue; }
        }

        public string Surname
        {
            get { return _Surname; }
            set
            {
                _Surname = value;
                _SurnameHasValue = true;
            }
        }

        public bool SurnameHasValue
        {
            get { return _SurnameHasValue; }
        }

        public string Title
        {
            get { return _Title; }
            set
            {
                _Title = value;
                _TitleHasValue = true;
            }
        }

        public bool TitleHasValue
        {
            get { return _TitleHasValue; }
        }

        /// <summary>
        /// Writes this contract's members into the builder. Each call passes the member's key, its
        /// field, its HasValue flag, the IsNullable option and a serializer. Passing the flag keeps
        /// the distinction between never set and set to null available to the builder. String
        /// members use SerializeString and phone members use SerializeDataContract.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base class adds its own members first. Overriding types that also call
            // base.AddMembers first therefore contribute every layer in base-to-derived order.
            base.AddMembers(builder);

            // properties
            builder
                .AddMember<string>(
                    _AssistantNamePropertyName,
                    _AssistantName,
                    _AssistantNameHasValue,
                    JsonBuilderOptions.IsNullable,
                    JsonBuilder.SerializeString)
                .AddMember<string>(
                    _CityPropertyName,
                    _City,
                    _CityHasValue,
                    JsonBuilderOptions.IsNullable,
                    JsonBuilder.SerializeString)
                .AddMember<string>(
                    _CompanyNamePropertyName,
                    _CompanyName,
                    _CompanyNameHasValue,
                    JsonBuilderOptions.IsNullable,
                    JsonBuilder.SerializeString)
                .AddMember<string>(
                    _CountryPropertyName,
                    _Country,
                    _CountryHasValue,
                    JsonBuilderOptions.IsNullable,
                    JsonBuilder.SerializeString)
                .AddMember<string>(
                    _DepartmentNamePropertyName,
                    _DepartmentName,
                    _DepartmentNameHasValue,
                    JsonBuilderOptions.IsNullable,
                    JsonBuilder.SerializeString)
                .AddMember<string>(
                    _EmailAddressPropertyName,
                    _EmailAddress,
                    _EmailAddressHasValue,
                    JsonBuilderOptions.IsNullable,
                    JsonBuilder.SerializeString)
                .AddMember<string>(
                    _EmailAliasPropertyName,
                    _EmailAlias,
                    _EmailAliasHasValue,
                    JsonBuilderOptions.IsNullable,
                    JsonBuilder.SerializeString)
                .AddMember<string>(
                    _GivenNamePropertyName,
                    _GivenName,
                    _GivenNameHasValue,
                    JsonBuilderOptions.IsNullable,
                    JsonBuilder.SerializeString)
                .AddMember<string>(
                    _NotesPropertyName,
                    _Notes,
                    _NotesHasValue,
                    JsonBuilderOptions.IsNullable,
                    JsonBuilder.SerializeString)
                .AddMember<string>(
                    _OfficeLocationPropertyName,
                    _OfficeLocation,
                    _OfficeLocationHasValue,
                    JsonBuilderOptions.IsNullable,
                    JsonBuilder.SerializeString)
                .AddMember<BasicPhoneNumberDataContract>(
                    _PhoneNumberOfAssistantPropertyName,
                    _PhoneNumberOfAssistant,
                    _PhoneNumberOfAssistantHasValue,
                    JsonBuilderOptions.IsNullable,
                    JsonBuilder.SerializeDataContract)
                .AddMember<BasicPhoneNumberDataContract>(
                    _PhoneNumberOfBusiness1PropertyName,
                    _PhoneNumberOfBusiness1,
                    _PhoneNumberOfBusiness1HasValue,
                    JsonBuilderOptions.IsNullable,
                    JsonBuilder.SerializeDataContract)
                .AddMember<BasicPhoneNumberDataContract>(
                    _PhoneNumberOfBusiness2PropertyName,
                    _PhoneNumberOfBusiness2,
                    _PhoneNumberOfBusiness2HasValue,
                    JsonBuilderOptions.IsNullable,
                    JsonBuilder.SerializeDataContract)
                .AddMember<BasicPhoneNumberDataContract>(
                    _PhoneNumberOfFaxPropertyName,
                    _PhoneNumberOfFax,
                    _PhoneNumberOfFaxHasValue,
                    JsonBuilderOptions.IsNullable,
                    JsonBuilder.SerializeDataContract)
                .AddMember<BasicPhoneNumberDataContract>(
                    _PhoneNumberOfHome1PropertyName,
                    _PhoneNumberOfHome1,
                    _PhoneNumberOfHome1HasValue,
                    JsonBuilderOptions.IsNullable,
                    JsonBuilder.SerializeDataContract)
                .AddMember<BasicPhoneNumberDataContract>(
                    _PhoneNumberOfHome2PropertyName,
                    _PhoneNumberOfHome2,
                    _PhoneNumberOfHome2HasValue,
                    JsonBuilderOptions.IsNullable,
                    JsonBuilder.SerializeDataContract)
                .AddMember<BasicPhoneNumberDataContract>(
                    _PhoneNumberOfMobilePropertyName,
                    _PhoneNumberOfMobile,
                    _PhoneNumberOfMobileHasValue,
                    JsonBuilderOptions.IsNullable,
                    JsonBuilder.SerializeDataContract)
                .AddMember<BasicPhoneNumberDataContract>(
                    _PhoneNumberOfPagerPropertyName,
                    _PhoneNumberOfPager,
                    _PhoneNumberOfPagerHasValue,
                    JsonBuilderOptions.IsNullable,
                    JsonBuilder.SerializeDataContract)
                .AddMember<string>(
                    _PostalCodePropertyName,
                    _PostalCode,
                    _PostalCodeHasValue,
                    JsonBuilderOptions.IsNullable,
                    JsonBuilder.SerializeString)
                .AddMember<string>(
                    _StateOrProvincePropertyName,
                    _StateOrProvince,
                    _StateOrProvinceHasValue,
                    JsonBuilderOptions.IsNullable,
                    JsonBuilder.SerializeString)
                .AddMember<string>(
                    _StreetAddressPropertyName,
                    _StreetAddress,
                    _StreetAddressHasValue,
                    JsonBuilderOptions.IsNullable,
                    JsonBuilder.SerializeString)
                .AddMember<string>(
                    _SurnamePropertyName,
                    _Surname,
                    _SurnameHasValue,
                    JsonBuilderOptions.IsNullable,
                    JsonBuilder.SerializeString)
                .AddMember<string>(
                    _TitlePropertyName,
                    _Title,
                    _TitleHasValue,
                    JsonBuilderOptions.IsNullable,
                    JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Entry point for raw JSON text. JsonParser.ParseObject turns the string into a key-value
        /// dictionary, and ConvertFromJson then decides which concrete type to build from it.
        /// </summary>
        public static PersonalInformationPropertiesDataContract CreateFromJson(string json)
        {
            // The parsed dictionary is handed straight on, with no checks here, so any failure to
            // parse surfaces from ParseObject before a contract is built.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Chooses the concrete type for a parsed object. For example, after
        /// RegisterSubtype("Extended", f), a dictionary whose type name reads "Extended" returns
        /// f(json). A dictionary with no type name, or with a name that was never registered, falls
        /// through to a plain instance of this class.
        /// </summary>
        public static PersonalInformationPropertiesDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, PersonalInformationPropertiesDataContract> factory;
            // The null check on typeName must come before the lookup, because
            // Dictionary.TryGetValue throws ArgumentNullException for a null key. A registered
            // factory receives the whole dictionary and is responsible for building the object,
            // including this class's own members.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) { return factory(json); }
            // Fallback path: the protected constructor reads every member this class knows about.
            // Keys that belong only to an unregistered subtype are not read here.
            return new PersonalInformationPropertiesDataContract(json);
        }

        /// <summary>
        /// Stores a factory under a type name in the static table that ConvertFromJson consults.
        /// Because the table is static, one registration affects every later conversion in the
        /// process. It should be made before the first JSON object carrying that name is converted.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PersonalInformationPropertiesDataContract> factory)
        {
            // The indexer assignment replaces any factory already stored under the name instead of
            // throwing. Registering "Extended" twice with different factories keeps only the
            // second. A null type name throws ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Builds a one-line diagnostic listing all twenty-three members in key order. For each
        /// member, a false flag prints '&lt;not set&gt;', and a true flag prints Convert.ToString
        /// of the value.
        /// </summary>
        public override string ToString()
        {
            // Worked case: City never assigned prints City='<not set>'. City set to null prints
            // City='' because string.Format renders a null argument as empty. City set to "Oslo"
            // prints City='Oslo'. Phone members go through Convert.ToString(object), which formats
            // a non-null reference through the object's own string conversion and returns an empty
            // string for null.
            return string.Format("[PersonalInformationPropertiesDataContract: AssistantName='{0}', City='{1}', CompanyName='{2}', Country='{3}', DepartmentName='{4}', EmailAddress='{5}', EmailAlias='{6}', GivenName='{7}', Notes='{8}', OfficeLocation='{9}', PhoneNumberOfAssistant='{10}', PhoneNumberOfBusiness1='{11}', PhoneNumberOfBusiness2='{12}', PhoneNumberOfFax='{13}', PhoneNumberOfHome1='{14}', PhoneNumberOfHome2='{15}', PhoneNumberOfMobile='{16}', PhoneNumberOfPager='{17}', PostalCode='{18}', StateOrProvince='{19}', StreetAddress='{20}', Surname='{21}', Title='{22}']", _AssistantNameHasValue ? Convert.ToString(_AssistantName) : "<not set>", _CityHasValue ? Convert.ToString(_City) : "<not set>", _CompanyNameHasValue ? Convert.ToString(_CompanyName) : "<not set>", _CountryHasValue ? Convert.ToString(_Country) : "<not set>", _DepartmentNameHasValue ? Convert.ToString(_DepartmentName) : "<not set>", _EmailAddressHasValue ? Convert.ToString(_EmailAddress) : "<not set>", _EmailAliasHasValue ? Convert.ToString(_EmailAlias) : "<not set>", _GivenNameHasValue ? Convert.ToString(_GivenName) : "<not set>", _NotesHasValue ? Convert.ToString(_Notes) : "<not set>", _OfficeLocationHasValue ? Convert.ToString(_OfficeLocation) : "<not set>", _PhoneNumberOfAssistantHasValue ? Convert.ToString(_PhoneNumberOfAssistant) : "<not set>", _PhoneNumberOfBusiness1HasValue ? Convert.ToString(_PhoneNumberOfBusiness1) : "<not set>", _PhoneNumberOfBusiness2HasValue ? Convert.ToString(_PhoneNumberOfBusiness2) : "<not set>", _PhoneNumberOfFaxHasValue ? Convert.ToString(_PhoneNumberOfFax) : "<not set>", _PhoneNumberOfHome1HasValue ? Convert.ToString(_PhoneNumberOfHome1) : "<not set>", _PhoneNumberOfHome2HasValue ? Convert.ToString(_PhoneNumberOfHome2) : "<not set>", _PhoneNumberOfMobileHasValue ? Convert.ToString(_PhoneNumberOfMobile) : "<not set>", _PhoneNumberOfPagerHasValue ? Convert.ToString(_PhoneNumberOfPager) : "<not set>", _PostalCodeHasValue ? Convert.ToString(_PostalCode) : "<not set>", _StateOrProvinceHasValue ? Convert.ToString(_StateOrProvince) : "<not set>", _StreetAddressHasValue ? Convert.ToString(_StreetAddress) : "<not set>", _SurnameHasValue ? Convert.ToString(_Surname) : "<not set>", _TitleHasValue ? Convert.ToString(_Title) : "<not set>");
        }

        /// <summary>
        /// Backing fields come in value/flag pairs. The flag is the only record of whether the
        /// value was assigned, since a null value on its own cannot tell unset from explicitly
        /// null.
        /// </summary>
        private string _AssistantName;
        private bool _AssistantNameHasValue;
        private string _City;
        private bool _CityHasValue;
        private string _CompanyName;
        private bool _CompanyNameHasValue;
        private string _Country;
        private bool _CountryHasValue;
        private string _DepartmentName;
        private bool _DepartmentNameHasValue;
        private string _EmailAddress;
        private bool _EmailAddressHasValue;
        private string _EmailAlias;
        private bool _EmailAliasHasValue;
        private string _GivenName;
        private bool _GivenNameHasValue;
        private string _Notes;
        private bool _NotesHasValue;
        private string _OfficeLocation;
        private bool _OfficeLocationHasValue;
        /// <summary>
        /// Phone fields hold references to nested contract objects. The setter stores the reference
        /// it is given, so a caller that keeps that same object sees later changes made through
        /// this instance.
        /// </summary>
        private BasicPhoneNumberDataContract _PhoneNumberOfAssistant;
        private bool _PhoneNumberOfAssistantHasValue;
        private BasicPhoneNumberDataContract _PhoneNumberOfBusiness1;
        private bool _PhoneNumberOfBusiness1HasValue;
        private BasicPhoneNumberDataContract _PhoneNumberOfBusiness2;
        private bool _PhoneNumberOfBusiness2HasValue;
        private BasicPhoneNumberDataContract _PhoneNumberOfFax;
        private bool _PhoneNumberOfFaxHasValue;
        private BasicPhoneNumberDataContract _PhoneNumberOfHome1;
        private bool _PhoneNumberOfHome1HasValue;
        private BasicPhoneNumberDataContract _PhoneNumberOfHome2;
        private bool _PhoneNumberOfHome2HasValue;
        private BasicPhoneNumberDataContract _PhoneNumberOfMobile;
        private bool _PhoneNumberOfMobileHasValue;
        private BasicPhoneNumberDataContract _PhoneNumberOfPager;
        private bool _PhoneNumberOfPagerHasValue;
        /// <summary>
        /// The address members are independent strings. No code here checks that they form a
        /// consistent address, or that any of them is present.
        /// </summary>
        private string _PostalCode;
        private bool _PostalCodeHasValue;
        private string _StateOrProvince;
        private bool _StateOrProvinceHasValue;
        private string _StreetAddress;
        private bool _StreetAddressHasValue;
        private string _Surname;
        private bool _SurnameHasValue;
        private string _Title;
        private bool _TitleHasValue;
        /// <summary>
        /// JSON keys in camelCase, shared by the constructor for reading and by AddMembers for
        /// writing. Changing one constant changes the key on both paths at once, and data written
        /// under the old key would no longer be read back into that member.
        /// </summary>
        private const string _AssistantNamePropertyName = "assistantName";
        private const string _CityPropertyName = "city";
        private const string _CompanyNamePropertyName = "companyName";
        private const string _CountryPropertyName = "country";
        private const string _DepartmentNamePropertyName = "departmentName";
        private const string _EmailAddressPropertyName = "emailAddress";
        private const string _EmailAliasPropertyName = "emailAlias";
        private const string _GivenNamePropertyName = "givenName";
        private const string _NotesPropertyName = "notes";
        private const string _OfficeLocationPropertyName = "officeLocation";
        /// <summary>
        /// Keys for the eight phone members. Each one maps to a value converted through
        /// JsonConverters.ToObject into a nested BasicPhoneNumberDataContract, not a plain string.
        /// </summary>
        private const string _PhoneNumberOfAssistantPropertyName = "phoneNumberOfAssistant";
        private const string _PhoneNumberOfBusiness1PropertyName = "phoneNumberOfBusiness1";
        private const string _PhoneNumberOfBusiness2PropertyName = "phoneNumberOfBusiness2";
        private const string _PhoneNumberOfFaxPropertyName = "phoneNumberOfFax";
        private const string _PhoneNumberOfHome1PropertyName = "phoneNumberOfHome1";
        private const string _PhoneNumberOfHome2PropertyName = "phoneNumberOfHome2";
        private const string _PhoneNumberOfMobilePropertyName = "phoneNumberOfMobile";
        private const string _PhoneNumberOfPagerPropertyName = "phoneNumberOfPager";
        private const string _PostalCodePropertyName = "postalCode";
        private const string _StateOrProvincePropertyName = "stateOrProvince";
        private const string _StreetAddressPropertyName = "streetAddress";
        private const string _SurnamePropertyName = "surname";
        private const string _TitlePropertyName = "title";

        // Key = typeName, Value = factory
        private static readonly Dictionary<string, Func<IDictionary<string, object>, PersonalInformationPropertiesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PersonalInformationPropertiesDataContract>>();
    }
}
