/*
 * Maps a person record between a parsed JSON object (a string-keyed dictionary) and typed
 * properties, and writes it back through a JsonBuilder. Reading goes through ConvertFromJson,
 * which either hands the dictionary to a factory registered for its type name or calls the
 * protected constructor. That constructor copies each key through a converter into the matching
 * property. Every property has a companion HasValue flag that its setter raises, so AddMembers and
 * ToString can tell a member that was never assigned from one assigned null, zero or false. The
 * factory registry is a static dictionary shared by all callers and filled by RegisterSubtype.
 */
namespace PELMEDEX.ICWS.Journeymap
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// Members of DataContractBase are read by its constructor and written by base.AddMembers. This
    /// class adds nineteen properties, each backed by three private members: a JSON key constant, a
    /// value field and a bool flag.
    /// </summary>
    public class IndividualDataContract : DataContractBase
    {
        /// <summary>
        /// Protected, so outside code reaches it only through ConvertFromJson or a subclass
        /// constructor. The base constructor runs first. Each SetValue call then takes a key
        /// constant, a setter lambda, a converter and an options value, and every call passes this
        /// type's name last. The lambdas assign through the public setters, so each value SetValue
        /// passes in also raises that member's HasValue flag.
        /// </summary>
        protected IndividualDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // String members use JsonConverters.ToString with the Optional option. A key for which
            // SetValue never calls the lambda leaves the field null and its flag false, because
            // the setter is the only place a flag becomes true.
            json.SetValue(
                _FirstNamePropertyName,
                v => this.FirstName = v,
                JsonConverters.ToString,
                JsonBuilderOptions.Optional,
                "IndividualDataContract");
            json.SetValue(
                _MiddleNamePropertyName,
                v => this.MiddleName = v,
                JsonConverters.ToString,
                JsonBuilderOptions.Optional,
                "IndividualDataContract");
            // lastName is the one member passed JsonBuilderOptions.None instead of Optional, both
            // here and in AddMembers. Changing the option in only one of the two places would make
            // reading and writing treat this key differently.
            json.SetValue(
                _LastNamePropertyName,
                v => this.LastName = v,
                JsonConverters.ToString,
                JsonBuilderOptions.None,
                "IndividualDataContract");
            json.SetValue(
                _JobTitlePropertyName,
                v => this.JobTitle = v,
                JsonConverters.ToString,
                JsonBuilderOptions.Optional,
                "IndividualDataContract");
            json.SetValue(
                _CompanyPropertyName,
                v => this.Company = v,
                JsonConverters.ToString,
                JsonBuilderOptions.Optional,
                "IndividualDataContract");
            // Ids go through ToInt32 into int fields, so an unset id reads as 0. Only
            // TitleIdHasValue tells that apart from a real 0.
            json.SetValue(
                _TitleIdPropertyName,
                v => this.TitleId = v,
                JsonConverters.ToInt32,
                JsonBuilderOptions.Optional,
                "IndividualDataContract");
            json.SetValue(
                _IndividualTypeIdPropertyName,
                v => this.IndividualTypeId = v,
                JsonConverters.ToInt32,
                JsonBuilderOptions.Optional,
                "IndividualDataContract");
            json.SetValue(
                _IndividualImageUriPropertyName,
                v => this.IndividualImageUri = v,
                JsonConverters.ToString,
                JsonBuilderOptions.Optional,
                "IndividualDataContract");
            json.SetValue(
                _OrganizationIdPropertyName,
                v => this.OrganizationId = v,
                JsonConverters.ToString,
                JsonBuilderOptions.Optional,
                "IndividualDataContract");
            json.SetValue(
                _LocationIdPropertyName,
                v => this.LocationId = v,
                JsonConverters.ToString,
                JsonBuilderOptions.Optional,
                "IndividualDataContract");
            json.SetValue(
                _DepartmentPropertyName,
                v => this.Department = v,
                JsonConverters.ToString,
                JsonBuilderOptions.Optional,
                "IndividualDataContract");
            json.SetValue(
                _AssistantNamePropertyName,
                v => this.AssistantName = v,
                JsonConverters.ToString,
                JsonBuilderOptions.Optional,
                "IndividualDataContract");
            json.SetValue(
                _OwnerIdPropertyName,
                v => this.OwnerId = v,
                JsonConverters.ToString,
                JsonBuilderOptions.Optional,
                "IndividualDataContract");
            // The two flags-as-data members convert with ToBoolean, so an unset value reads as
            // false and only its HasValue flag separates it from an explicit false.
            json.SetValue(
                _IsActivePropertyName,
                v => this.IsActive = v,
                JsonConverters.ToBoolean,
                JsonBuilderOptions.Optional,
                "IndividualDataContract");
            json.SetValue(
                _IsPrivatePropertyName,
                v => this.IsPrivate = v,
                JsonConverters.ToBoolean,
                JsonBuilderOptions.Optional,
                "IndividualDataContract");
            // version is read like the other ints; nothing in this class compares or changes it
            // after reading.
            json.SetValue(
                _VersionPropertyName,
                v => this.Version = v,
                JsonConverters.ToInt32,
                JsonBuilderOptions.Optional,
                "IndividualDataContract");
            // Nested objects are built by the nested type's own ConvertFromJson, wrapped by
            // JsonConverters.ToObject, so any handling that type applies to its dictionary also
            // happens here.
            json.SetValue<ExternalDBDataContract>(
                _ExternalDBInfoPropertyName,
                v => this.ExternalDBInfo = v,
                o => JsonConverters.ToObject<ExternalDBDataContract>(o, ExternalDBDataContract.ConvertFromJson),
                JsonBuilderOptions.Optional,
                "IndividualDataContract");
            json.SetValue<WebDetailsDataContract>(
                _WebInfoPropertyName,
                v => this.WebInfo = v,
                o => JsonConverters.ToObject<WebDetailsDataContract>(o, WebDetailsDataContract.ConvertFromJson),
                JsonBuilderOptions.Optional,
                "IndividualDataContract");
            // ToList is given a converter for single elements, which turns each attribute entry
            // into an AttributeDataContract through AttributeDataContract.ConvertFromJson. The
            // resulting list is what the setter stores.
            json.SetValue<List<AttributeDataContract>>(
                _IndividualAttributePropertyName,
                v => this.IndividualAttribute = v,
                o => JsonConverters.ToList<AttributeDataContract>(
                    o,
                    i => JsonConverters.ToObject<AttributeDataContract>(i, AttributeDataContract.ConvertFromJson)),
                JsonBuilderOptions.Optional,
                "IndividualDataContract");
        }

        /// <summary>
        /// Every property below follows one pattern: the getter returns the field, and the setter
        /// stores the value and sets the flag to true. Assigning null still marks the member as
        /// set. No member ever clears a flag back to false, so a member that has been set stays set
        /// for the life of the object.
        /// </summary>
        public string FirstName
        {
            get
            {
                return _FirstName;
            }

            // Because the setter raises the flag, the constructor's lambdas and ordinary callers
            // mark a member as present in the same way, with no separate bookkeeping.
            set
            {
                _FirstName = value;
                _FirstNameHasValue = true;
            }
        }

        /// <summary>
        /// Read-only. It is true after any assignment to FirstName, including one made by the JSON
        /// constructor. On an instance made by the parameterless constructor it stays false until
        /// such an assignment.
        /// </summary>
        public bool FirstNameHasValue
        {
            get
            {
                return _FirstNameHasValue;
            }
        }

        public string MiddleName
        {
            get
            {
                return _MiddleName;
            }

            set
            {
                _MiddleName = value;
                _MiddleNameHasValue = true;
            }
        }

        public bool MiddleNameHasValue
        {
            get
            {
                return _MiddleNameHasValue;
            }
        }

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

        public bool LastNameHasValue
        {
            get
            {
                return _LastNameHasValue;
            }
        }

        public string JobTitle
        {
            get
            {
                return _JobTitle;
            }

            set
            {
                _JobTitle = value;
                _JobTitleHasValue = true;
            }
        }

        public bool JobTitleHasValue
        {
            get
            {
                return _JobTitleHasValue;
            }
        }

        public string Company
        {
            get
            {
                return _Company;
            }

            set
            {
                _Company = value;
                _CompanyHasValue = true;
            }
        }

        public bool CompanyHasValue
        {
            get
            {
                return _CompanyHasValue;
            }
        }

        public int TitleId
        {
            get
            {
                return _TitleId;
            }

            set
            {
                _TitleId = value;
                _TitleIdHasValue = true;
            }
        }

        public bool TitleIdHasValue
        {
            get
            {
                return _TitleIdHasValue;
            }
        }

        public int IndividualTypeId
        {
            get
            {
                return _IndividualTypeId;
            }

            set
            {
                _IndividualTypeId = value;
                _IndividualTypeIdHasValue = true;
            }
        }

        public bool IndividualTypeIdHasValue
        {
            get
            {
                return _IndividualTypeIdHasValue;
            }
        }

        public string IndividualImageUri
        {
            get
            {
                return _IndividualImageUri;
            }

            set
            {
                _IndividualImageUri = value;
                _IndividualImageUriHasValue = true;
            }
        }

        public bool IndividualImageUriHasValue
        {
            get
            {
                return _IndividualImageUriHasValue;
            }
        }

        public string OrganizationId
        {
            get
            {
                return _OrganizationId;
            }

            set
            {
                _OrganizationId = value;
                _OrganizationIdHasValue = true;
            }
        }

        public bool OrganizationIdHasValue
        {
            get
            {
                return _OrganizationIdHasValue;
            }
        }

        public string LocationId
        {
            get
            {
                return _LocationId;
            }

            set
            {
                _LocationId = value;
                _LocationIdHasValue = true;
            }
        }

        public bool LocationIdHasValue
        {
            get
            {
                return _LocationIdHasValue;
            }
        }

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

        public bool DepartmentHasValue
        {
            get
            {
                return _DepartmentHasValue;
            }
        }

        public string AssistantName
        {
            get
            {
                return _AssistantName;
            }

            set
            {
                _AssistantName = value;
                _AssistantNameHasValue = true;
            }
        }

        public bool AssistantNameHasValue
        {
            get
            {
                return _AssistantNameHasValue;
            }
        }

        public string OwnerId
        {
            get
            {
                return _OwnerId;
            }

            set
            {
                _OwnerId = value;
                _OwnerIdHasValue = true;
            }
        }

        public bool OwnerIdHasValue
        {
            get
            {
                return _OwnerIdHasValue;
            }
        }

        public bool IsActive
        {
            get
            {
                return _IsActive;
            }

            set
            {
                _IsActive = value;
                _IsActiveHasValue = true;
            }
        }

        public bool IsActiveHasValue
        {
            get
            {
                return _IsActiveHasValue;
            }
        }

        public bool IsPrivate
        {
            get
            {
                return _IsPrivate;
            }

            set
            {
                _IsPrivate = value;
                _IsPrivateHasValue = true;
            }
        }

        public bool IsPrivateHasValue
        {
            get
            {
                return _IsPrivateHasValue;
            }
        }

        public int Version
        {
            get
            {
                return _Version;
            }

            set
            {
                _Version = value;
                _VersionHasValue = true;
            }
        }

        public bool VersionHasValue
        {
            get
            {
                return _VersionHasValue;
            }
        }

        /// <summary>
        /// The getter returns the stored reference itself, so changes made to the nested contract
        /// through it appear in this object's serialized output without touching the flag.
        /// </summary>
        public ExternalDBDataContract ExternalDBInfo
        {
            get
            {
                return _ExternalDBInfo;
            }

            set
            {
                _ExternalDBInfo = value;
                _ExternalDBInfoHasValue = true;
            }
        }

        public bool ExternalDBInfoHasValue
        {
            get
            {
                return _ExternalDBInfoHasValue;
            }
        }

        public WebDetailsDataContract WebInfo
        {
            get
            {
                return _WebInfo;
            }

            set
            {
                _WebInfo = value;
                _WebInfoHasValue = true;
            }
        }

        public bool WebInfoHasValue
        {
            get
            {
                return _WebInfoHasValue;
            }
        }

        /// <summary>
        /// The list is stored by reference, not copied. Items added to or removed from the returned
        /// list change what AddMembers writes, and IndividualAttributeHasValue is left as it was.
        /// </summary>
        public List<AttributeDataContract> IndividualAttribute
        {
            get
            {
                return _IndividualAttribute;
            }

            set
            {
                _IndividualAttribute = value;
                _IndividualAttributeHasValue = true;
            }
        }

        public bool IndividualAttributeHasValue
        {
            get
            {
                return _IndividualAttributeHasValue;
            }
        }

        /// <summary>
        /// Writes this type's members into the builder. Each call pairs the same key constant the
        /// constructor reads with the field, its flag, the options value and a serializer delegate.
        /// Passing the flag alongside the value gives the builder what it needs to treat an unset
        /// member differently from one set to null, 0 or false.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Calling base first puts DataContractBase members ahead of this type's in the
            // builder's call order. A subclass override that skips calling this method would leave
            // out both these members and the base ones.
            base.AddMembers(builder);
            builder.AddMember(
                _FirstNamePropertyName,
                _FirstName,
                _FirstNameHasValue,
                JsonBuilderOptions.Optional,
                JsonBuilder.SerializeString);
            builder.AddMember(
                _MiddleNamePropertyName,
                _MiddleName,
                _MiddleNameHasValue,
                JsonBuilderOptions.Optional,
                JsonBuilder.SerializeString);
            builder.AddMember(
                _LastNamePropertyName,
                _LastName,
                _LastNameHasValue,
                JsonBuilderOptions.None,
                JsonBuilder.SerializeString);
            builder.AddMember(
                _JobTitlePropertyName,
                _JobTitle,
                _JobTitleHasValue,
                JsonBuilderOptions.Optional,
                JsonBuilder.SerializeString);
            builder.AddMember(
                _CompanyPropertyName,
                _Company,
                _CompanyHasValue,
                JsonBuilderOptions.Optional,
                JsonBuilder.SerializeString);
            // Ints use SerializeInt and bools use SerializeBoolean, matching the ToInt32 and
            // ToBoolean converters in the constructor, so each value is written under the same key
            // and type it is read from.
            builder.AddMember(
                _TitleIdPropertyName,
                _TitleId,
                _TitleIdHasValue,
                JsonBuilderOptions.Optional,
                JsonBuilder.SerializeInt);
            builder.AddMember(
                _IndividualTypeIdPropertyName,
                _IndividualTypeId,
                _IndividualTypeIdHasValue,
                JsonBuilderOptions.Optional,
                JsonBuilder.SerializeInt);
            builder.AddMember(
                _IndividualImageUriPropertyName,
                _IndividualImageUri,
                _IndividualImageUriHasValue,
                JsonBuilderOptions.Optional,
                JsonBuilder.SerializeString);
            builder.AddMember(
                _OrganizationIdPropertyName,
                _OrganizationId,
                _OrganizationIdHasValue,
                JsonBuilderOptions.Optional,
                JsonBuilder.SerializeString);
            builder.AddMember(
                _LocationIdPropertyName,
                _LocationId,
                _LocationIdHasValue,
                JsonBuilderOptions.Optional,
                JsonBuilder.SerializeString);
            builder.AddMember(
                _DepartmentPropertyName,
                _Department,
                _DepartmentHasValue,
                JsonBuilderOptions.Optional,
                JsonBuilder.SerializeString);
            builder.AddMember(
                _AssistantNamePropertyName,
                _AssistantName,
                _AssistantNameHasValue,
                JsonBuilderOptions.Optional,
                JsonBuilder.SerializeString);
            builder.AddMember(
                _OwnerIdPropertyName,
                _OwnerId,
                _OwnerIdHasValue,
                JsonBuilderOptions.Optional,
                JsonBuilder.SerializeString);
            builder.AddMember(
                _IsActivePropertyName,
                _IsActive,
                _IsActiveHasValue,
                JsonBuilderOptions.Optional,
                JsonBuilder.SerializeBoolean);
            builder.AddMember(
                _IsPrivatePropertyName,
                _IsPrivate,
                _IsPrivateHasValue,
                JsonBuilderOptions.Optional,
                JsonBuilder.SerializeBoolean);
            builder.AddMember(
                _VersionPropertyName,
                _Version,
                _VersionHasValue,
                JsonBuilderOptions.Optional,
                JsonBuilder.SerializeInt);
            // Nested contracts and list elements are written with SerializeDataContract, the
            // writing counterpart of the ConvertFromJson calls used when reading them.
            builder.AddMember(
                _ExternalDBInfoPropertyName,
                _ExternalDBInfo,
                _ExternalDBInfoHasValue,
                JsonBuilderOptions.Optional,
                JsonBuilder.SerializeDataContract);
            builder.AddMember(
                _WebInfoPropertyName,
                _WebInfo,
                _WebInfoHasValue,
                JsonBuilderOptions.Optional,
                JsonBuilder.SerializeDataContract);
            // The lambda turns SerializeList into a single-argument delegate by fixing the element
            // serializer. A list that was set to null is still handed to the builder, with the
            // flag true.
            builder.AddMember(
                _IndividualAttributePropertyName,
                _IndividualAttribute,
                _IndividualAttributeHasValue,
                JsonBuilderOptions.Optional,
                list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Parses a JSON string into a record. ParseObject expects the parsed top-level value to
        /// be a JSON object.
        /// </summary>
        public static IndividualDataContract CreateFromJson(string json)
        {
            // The parsed dictionary goes to ConvertFromJson rather than straight to the
            // constructor, so a top-level string also gets subtype dispatch.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Chooses the concrete type for a parsed object. After RegisterSubtype("Derived", f), a
        /// dictionary whose type name, as read by GetTypeNameOrNull, is "Derived" is built by f. A
        /// type name with no registration, or no type name at all, falls back to a plain
        /// IndividualDataContract built from the same dictionary. The lookup uses the default
        /// string comparer, which is ordinal and case-sensitive, so "derived" would not match
        /// "Derived".
        /// </summary>
        public static IndividualDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, IndividualDataContract> factory;
            // The null check must come first because Dictionary.TryGetValue throws
            // ArgumentNullException for a null key.
            if (typeName != null
                && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                // Whatever the factory returns is passed back unchanged; this method adds no check
                // on it.
                return factory(json);
            }

            // The fallback keeps only what this constructor and the base constructor read. Keys
            // that only an unregistered subtype would understand are not stored on the result.
            return new IndividualDataContract(json);
        }

        /// <summary>
        /// Adds or replaces the factory for a type name in the shared registry. A second call with
        /// the same name overwrites the first, and a null name makes the dictionary throw
        /// ArgumentNullException. Each registration applies to every later ConvertFromJson call on
        /// this type.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, IndividualDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Static, so one registry serves all callers. It starts empty, which means every object is
        /// built as the base type until RegisterSubtype is called.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, IndividualDataContract>>
            _SubtypeFactories =
                new Dictionary<string, Func<IDictionary<string, object>, IndividualDataContract>>();

        /// <summary>
        /// Each group below holds a JSON key, a value field and its flag. The key constant is used
        /// both in the constructor and in AddMembers, so renaming it changes the key for reading
        /// and writing together.
        /// </summary>
        private const string _FirstNamePropertyName = "firstName";
        private string _FirstName;
        private bool _FirstNameHasValue;

        private const string _MiddleNamePropertyName = "middleName";
        private string _MiddleName;
        private bool _MiddleNameHasValue;

        private const string _LastNamePropertyName = "lastName";
        private string _LastName;
        private bool _LastNameHasValue;

        private const string _JobTitlePropertyName = "jobTitle";
        private string _JobTitle;
        private bool _JobTitleHasValue;

        private const string _CompanyPropertyName = "company";
        private string _Company;
        private bool _CompanyHasValue;

        private const string _TitleIdPropertyName = "titleId";
        private int _TitleId;
        private bool _TitleIdHasValue;

        private const string _IndividualTypeIdPropertyName = "individualTypeId";
        private int _IndividualTypeId;
        private bool _IndividualTypeIdHasValue;

        private const string _IndividualImageUriPropertyName = "individualImageUri";
        private string _IndividualImageUri;
        private bool _IndividualImageUriHasValue;

        private const string _OrganizationIdPropertyName = "organizationId";
        private string _OrganizationId;
        private bool _OrganizationIdHasValue;

        private const string _LocationIdPropertyName = "locationId";
        private string _LocationId;
        private bool _LocationIdHasValue;

        private const string _DepartmentPropertyName = "department";
        private string _Department;
        private bool _DepartmentHasValue;

        private const string _AssistantNamePropertyName = "assistantName";
        private string _AssistantName;
        private bool _AssistantNameHasValue;

        private const string _OwnerIdPropertyName = "ownerId";
        private string _OwnerId;
        private bool _OwnerIdHasValue;

        private const string _IsActivePropertyName = "isActive";
        private bool _IsActive;
        private bool _IsActiveHasValue;

        private const string _IsPrivatePropertyName = "isPrivate";
        private bool _IsPrivate;
        private bool _IsPrivateHasValue;

        private const string _VersionPropertyName = "version";
        private int _Version;
        private bool _VersionHasValue;

        private const string _ExternalDBInfoPropertyName = "externalDBInfo";
        private ExternalDBDataContract _ExternalDBInfo;
        private bool _ExternalDBInfoHasValue;

        private const string _WebInfoPropertyName = "webInfo";
        private WebDetailsDataContract _WebInfo;
        private bool _WebInfoHasValue;

        private const string _IndividualAttributePropertyName = "individualAttribute";
        private List<AttributeDataContract> _IndividualAttribute;
        private bool _IndividualAttributeHasValue;

        /// <summary>
        /// Reads no JSON and implicitly calls the parameterless base constructor. Every field keeps
        /// its default and every flag stays false, so AddMembers passes false for all of this
        /// type's members until properties are assigned.
        /// </summary>
        public IndividualDataContract()
        {
        }

        /// <summary>
        /// Lists this type's members in declaration order and shows "&lt;not set&gt;" wherever the
        /// flag is false. base.ToString is not called, so base members do not appear.
        /// </summary>
        public override string ToString()
        {
            // A string set to null prints as empty quotes: Convert.ToString returns null for a
            // null string, and String.Format renders null as empty text. That is how set-to-null
            // shows differently from "<not set>". Bools print as True or False. Nested contracts
            // print through their own ToString. The attribute list prints through List's ToString,
            // which gives the type name rather than the elements.
            return String.Format(
                "[IndividualDataContract: FirstName='{0}', MiddleName='{1}', LastName='{2}', JobTitle='{3}', Company='{4}', TitleId='{5}', IndividualTypeId='{6}', IndividualImageUri='{7}', OrganizationId='{8}', LocationId='{9}', Department='{10}', AssistantName='{11}', OwnerId='{12}', IsActive='{13}', IsPrivate='{14}', Version='{15}', ExternalDBInfo='{16}', WebInfo='{17}', IndividualAttribute='{18}']",
                _FirstNameHasValue ? Convert.ToString(_FirstName) : "<not set>",
                _MiddleNameHasValue ? Convert.ToString(_MiddleName) : "<not set>",
                _LastNameHasValue ? Convert.ToString(_LastName) : "<not set>",
                _JobTitleHasValue ? Convert.ToString(_JobTitle) : "<not set>",
                _CompanyHasValue ? Convert.ToString(_Company) : "<not set>",
                _TitleIdHasValue ? Convert.ToString(_TitleId) : "<not set>",
                _IndividualTypeIdHasValue ? Convert.ToString(_IndividualTypeId) : "<not set>",
                _IndividualImageUriHasValue ? Convert.ToString(_IndividualImageUri) : "<not set>",
                _OrganizationIdHasValue ? Convert.ToString(_OrganizationId) : "<not set>",
                _LocationIdHasValue ? Convert.ToString(_LocationId) : "<not set>",
                _DepartmentHasValue ? Convert.ToString(_Department) : "<not set>",
                _AssistantNameHasValue ? Convert.ToString(_AssistantName) : "<not set>",
                _OwnerIdHasValue ? Convert.ToString(_OwnerId) : "<not set>",
                _IsActiveHasValue ? Convert.ToString(_IsActive) : "<not set>",
                _IsPrivateHasValue ? Convert.ToString(_IsPrivate) : "<not set>",
                _VersionHasValue ? Convert.ToString(_Version) : "<not set>",
                _ExternalDBInfoHasValue ? Convert.ToString(_ExternalDBInfo) : "<not set>",
                _WebInfoHasValue ? Convert.ToString(_WebInfo) : "<not set>",
                _IndividualAttributeHasValue ? Convert.ToString(_IndividualAttribute) : "<not set>");
        }
    }
}
