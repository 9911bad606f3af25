/*
 * Holds the inputs for creating a speed dial contact link: a source directory id, a source contact
 * entry id and a primary number designation typed as DefaultPhoneNumberTypeDataContract. Each
 * member has a presence flag raised by its setter. The JSON constructor calls those setters
 * through SetValue, and AddMembers and ToString read the flags back. Public deserialization goes
 * through ConvertFromJson, either directly or via CreateFromJson, and ends in a registered subtype
 * factory or the protected constructor. Serialization goes through AddMembers, with the base
 * members written first.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Directories
{
    public class CreateSpeedDialContactLinkDataContract : DataContractBase
    {
        /// <summary>
        /// The same constants drive both reading and writing, so renaming one changes both the
        /// expected key and the emitted key.
        /// </summary>
        private const string _SourceDirectoryIDPropertyName = "sourceDirectoryID";
        private const string _SourceContactEntryIDPropertyName = "sourceContactEntryID";
        private const string _ContactPrimaryNumberDesignationPropertyName = "contactPrimaryNumberDesignation";
  
        private string _SourceDirectoryID;
        private bool _SourceDirectoryIDHasValue;
        private string _SourceContactEntryID;
        private bool _SourceContactEntryIDHasValue;
        /// <summary>
        /// Uses the same type as DefaultPhoneNumberType in ContactLinkInfoDataContract, and is read
        /// and written with the same converters.
        /// </summary>
        private DefaultPhoneNumberTypeDataContract _ContactPrimaryNumberDesignation;
        private bool _ContactPrimaryNumberDesignationHasValue;

        public CreateSpeedDialContactLinkDataContract()
        {
        }

        /// <summary>
        /// Runs the base constructor first, then converts the two ids with JsonConverters.ToString
        /// and the designation with its enum converter, passing this class's name with each call.
        /// </summary>
        protected CreateSpeedDialContactLinkDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_SourceDirectoryIDPropertyName, v => SourceDirectoryID = v, JsonConverters.ToString, JsonBuilderOptions.None, "CreateSpeedDialContactLinkDataContract");
            json.SetValue(_SourceContactEntryIDPropertyName, v => SourceContactEntryID = v, JsonConverters.ToString, JsonBuilderOptions.None, "CreateSpeedDialContactLinkDataContract");
            json.SetValue(_ContactPrimaryNumberDesignationPropertyName, v => ContactPrimaryNumberDesignation = v, JsonSerializedEnumConverters.ToDefaultPhoneNumberTypeDataContract, JsonBuilderOptions.None, "CreateSpeedDialContactLinkDataContract");
        }

        public string SourceDirectoryID
        {
            get { return _SourceDirectoryID; }
            set
            {
                // Storing null here still flips SourceDirectoryIDHasValue to true.
                _SourceDirectoryID = value;
                _SourceDirectoryIDHasValue = true;
            }
        }
        public bool SourceDirectoryIDHasValue
        {
            get { return _SourceDirectoryIDHasValue; }
        }
        public string SourceContactEntryID
        {
            get { return _SourceContactEntryID; }
            set
            {
                _SourceContactEntryID = value;
                _SourceContactEntryIDHasValue = true;
            }
        }
        public bool SourceContactEntryIDHasValue
        {
            get { return _SourceContactEntryIDHasValue; }
        }
        public DefaultPhoneNumberTypeDataContract ContactPrimaryNumberDesignation
        {
            get { return _ContactPrimaryNumberDesignation; }
            set
            {
                _ContactPrimaryNumberDesignation = value;
                _ContactPrimaryNumberDesignationHasValue = true;
            }
        }
        /// <summary>
        /// Read-only to callers; the flag can only be raised, by the setter, and is never cleared.
        /// </summary>
        public bool ContactPrimaryNumberDesignationHasValue
        {
            get { return _ContactPrimaryNumberDesignationHasValue; }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Each member goes to the builder with its value and its flag; base.AddMembers runs
            // first, so the inherited members come before these three.
            builder.AddMember(_SourceDirectoryIDPropertyName, _SourceDirectoryID, _SourceDirectoryIDHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_SourceContactEntryIDPropertyName, _SourceContactEntryID, _SourceContactEntryIDHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_ContactPrimaryNumberDesignationPropertyName, _ContactPrimaryNumberDesignation, _ContactPrimaryNumberDesignationHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
        }

        public static CreateSpeedDialContactLinkDataContract CreateFromJson(string json)
        {
            // JsonParser.ParseObject turns the text into a dictionary, which ConvertFromJson then
            // dispatches on type name.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static CreateSpeedDialContactLinkDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName;
            Func<IDictionary<string, object>, CreateSpeedDialContactLinkDataContract> factory;
            if ((typeName = json.GetTypeNameOrNull()) != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);

            return new CreateSpeedDialContactLinkDataContract(json);
        }
        private static readonly Dictionary<string, Func<IDictionary<string, object>, CreateSpeedDialContactLinkDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, CreateSpeedDialContactLinkDataContract>>();

        /// <summary>
        /// Because the factory table is static, a registration affects all later conversions of
        /// this type in the process, and registering a repeated name overwrites the earlier
        /// factory.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CreateSpeedDialContactLinkDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Example: if SourceDirectoryID is set to d1 and nothing else is set, this yields
            // SourceDirectoryID='d1', SourceContactEntryID='<not set>',
            // ContactPrimaryNumberDesignation='<not set>'.
            return string.Format("[CreateSpeedDialContactLinkDataContract: SourceDirectoryID='{0}', SourceContactEntryID='{1}', ContactPrimaryNumberDesignation='{2}']", _SourceDirectoryIDHasValue ? Convert.ToString(_SourceDirectoryID) : "<not set>", _SourceContactEntryIDHasValue ? Convert.ToString(_SourceContactEntryID) : "<not set>", _ContactPrimaryNumberDesignationHasValue ? Convert.ToString(_ContactPrimaryNumberDesignation) : "<not set>");
        }
    }
}
