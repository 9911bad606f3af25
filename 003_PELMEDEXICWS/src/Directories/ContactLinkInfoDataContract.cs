/*
 * Carries three optional link details (a read-only contact entry id, a read-only directory id and
 * a default phone number type) between JSON and code. A parsed object reaches the protected
 * constructor through ConvertFromJson, unless a factory registered under its type name takes it
 * instead. The constructor converts each member and assigns it through the public setters, so each
 * member's presence flag is raised. AddMembers writes the members back in the same order together
 * with those flags, and ToString shows which members were assigned.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Directories
{
    public class ContactLinkInfoDataContract : DataContractBase
    {
        /// <summary>
        /// The three key strings are shared by the constructor and AddMembers, so the read and
        /// write names stay the same.
        /// </summary>
        private const string _ReadOnlyContactEntryIdPropertyName = "readOnlyContactEntryId";
        private const string _ReadOnlyDirectoryIdPropertyName = "readOnlyDirectoryId";
        private const string _DefaultPhoneNumberTypePropertyName = "defaultPhoneNumberType";
  
        private string _ReadOnlyContactEntryId;
        /// <summary>
        /// Every HasValue field starts false in an instance from the parameterless constructor and
        /// turns true only inside the matching setter.
        /// </summary>
        private bool _ReadOnlyContactEntryIdHasValue;
        private string _ReadOnlyDirectoryId;
        private bool _ReadOnlyDirectoryIdHasValue;
        private DefaultPhoneNumberTypeDataContract _DefaultPhoneNumberType;
        private bool _DefaultPhoneNumberTypeHasValue;

        public ContactLinkInfoDataContract()
        {
        }

        /// <summary>
        /// The base constructor sees the dictionary before any member here is read; the two ids go
        /// through JsonConverters.ToString and the phone type goes through its enum converter.
        /// </summary>
        protected ContactLinkInfoDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_ReadOnlyContactEntryIdPropertyName, v => ReadOnlyContactEntryId = v, JsonConverters.ToString, JsonBuilderOptions.None, "ContactLinkInfoDataContract");
            json.SetValue(_ReadOnlyDirectoryIdPropertyName, v => ReadOnlyDirectoryId = v, JsonConverters.ToString, JsonBuilderOptions.None, "ContactLinkInfoDataContract");
            json.SetValue(_DefaultPhoneNumberTypePropertyName, v => DefaultPhoneNumberType = v, JsonSerializedEnumConverters.ToDefaultPhoneNumberTypeDataContract, JsonBuilderOptions.None, "ContactLinkInfoDataContract");
        }

        public string ReadOnlyContactEntryId
        {
            get { return _ReadOnlyContactEntryId; }
            set
            {
                _ReadOnlyContactEntryId = value;
                _ReadOnlyContactEntryIdHasValue = true;
            }
        }
        public bool ReadOnlyContactEntryIdHasValue
        {
            get { return _ReadOnlyContactEntryIdHasValue; }
        }
        public string ReadOnlyDirectoryId
        {
            get { return _ReadOnlyDirectoryId; }
            set
            {
                // Setting ReadOnlyDirectoryId to null still marks it as having a value; only an
                // instance whose setter has never run leaves it unset.
                _ReadOnlyDirectoryId = value;
                _ReadOnlyDirectoryIdHasValue = true;
            }
        }
        public bool ReadOnlyDirectoryIdHasValue
        {
            get { return _ReadOnlyDirectoryIdHasValue; }
        }
        public DefaultPhoneNumberTypeDataContract DefaultPhoneNumberType
        {
            get { return _DefaultPhoneNumberType; }
            set
            {
                _DefaultPhoneNumberType = value;
                _DefaultPhoneNumberTypeHasValue = true;
            }
        }
        public bool DefaultPhoneNumberTypeHasValue
        {
            get { return _DefaultPhoneNumberTypeHasValue; }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Each call pairs a value with its flag, so the flag, not a null or default value,
            // records that the member was assigned.
            builder.AddMember(_ReadOnlyContactEntryIdPropertyName, _ReadOnlyContactEntryId, _ReadOnlyContactEntryIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_ReadOnlyDirectoryIdPropertyName, _ReadOnlyDirectoryId, _ReadOnlyDirectoryIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_DefaultPhoneNumberTypePropertyName, _DefaultPhoneNumberType, _DefaultPhoneNumberTypeHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
        }

        public static ContactLinkInfoDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static ContactLinkInfoDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName;
            Func<IDictionary<string, object>, ContactLinkInfoDataContract> factory;
            // When GetTypeNameOrNull returns null, the short-circuit && skips the lookup, so
            // untyped objects always come out as this class.
            if ((typeName = json.GetTypeNameOrNull()) != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);

            return new ContactLinkInfoDataContract(json);
        }
        /// <summary>
        /// Static and initially empty, so until RegisterSubtype is called every conversion builds
        /// this class itself.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ContactLinkInfoDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, ContactLinkInfoDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ContactLinkInfoDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Example: if only DefaultPhoneNumberType is assigned, this gives
            // ReadOnlyContactEntryId='<not set>', ReadOnlyDirectoryId='<not set>' and the enum
            // value's string form in the third slot.
            return string.Format("[ContactLinkInfoDataContract: ReadOnlyContactEntryId='{0}', ReadOnlyDirectoryId='{1}', DefaultPhoneNumberType='{2}']", _ReadOnlyContactEntryIdHasValue ? Convert.ToString(_ReadOnlyContactEntryId) : "<not set>", _ReadOnlyDirectoryIdHasValue ? Convert.ToString(_ReadOnlyDirectoryId) : "<not set>", _DefaultPhoneNumberTypeHasValue ? Convert.ToString(_DefaultPhoneNumberType) : "<not set>");
        }
    }
}
