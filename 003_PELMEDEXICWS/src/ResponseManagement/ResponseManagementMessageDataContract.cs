/*
 * Moves a response-management message's three optional library lists (added, changed and removed)
 * to and from JSON, on top of the MessageDataContract base. The JSON constructor and AddMembers
 * work on the same property names. Each property has a HasValue flag that records whether it was
 * set. ConvertFromJson chooses a registered subtype factory by the JSON's type name and otherwise
 * builds this class. RegisterSubtype fills that table and the base class's table.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.ICWS.Messaging;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.ResponseManagement
{
    public class ResponseManagementMessageDataContract : MessageDataContract
    {
        public ResponseManagementMessageDataContract()
        {
            // Only the parameterless constructor sets the type URN. The JSON constructor does not
            // assign __TypeValue itself.
            __TypeValue = "urn:pelmedex.com:responseManagement:responseManagementMessage";
        }
        protected ResponseManagementMessageDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Each setter lambda goes through the public property, so a member found in the JSON
            // also sets its HasValue flag. List elements are converted one at a time: added and
            // changed entries through ResponseManagementLibraryFileDataContract.ConvertFromJson,
            // removed entries as Guids.
            json.SetValue<List<ResponseManagementLibraryFileDataContract>>(_LibrariesAddedPropertyName, v => LibrariesAdded = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, ResponseManagementLibraryFileDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "ResponseManagementMessageDataContract");
            json.SetValue<List<ResponseManagementLibraryFileDataContract>>(_LibrariesChangedPropertyName, v => LibrariesChanged = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, ResponseManagementLibraryFileDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "ResponseManagementMessageDataContract");
            json.SetValue<List<Guid>>(_LibrariesRemovedPropertyName, v => LibrariesRemoved = v, o0 => JsonConverters.ToList(o0, JsonConverters.ToGuid), JsonBuilderOptions.Optional, "ResponseManagementMessageDataContract");
        }

        private const string _LibrariesAddedPropertyName = "librariesAdded";
        private List<ResponseManagementLibraryFileDataContract> _LibrariesAdded;
        private bool _LibrariesAddedHasValue;

        /// <summary>
        /// Setting the property, even to null, marks it as having a value. Nothing in this class
        /// clears the flag once it is set.
        /// </summary>
        public List<ResponseManagementLibraryFileDataContract> LibrariesAdded
        {
            get { return _LibrariesAdded; }
            set
            {
                _LibrariesAdded = value;
                _LibrariesAddedHasValue = true;
            }
        }
        public bool LibrariesAddedHasValue { get { return _LibrariesAddedHasValue; } }

        private const string _LibrariesChangedPropertyName = "librariesChanged";
        private List<ResponseManagementLibraryFileDataContract> _LibrariesChanged;
        private bool _LibrariesChangedHasValue;

        public List<ResponseManagementLibraryFileDataContract> LibrariesChanged
        {
            get { return _LibrariesChanged; }
            set
            {
                _LibrariesChanged = value;
                _LibrariesChangedHasValue = true;
            }
        }
        public bool LibrariesChangedHasValue { get { return _LibrariesChangedHasValue; } }

        private const string _LibrariesRemovedPropertyName = "librariesRemoved";
        private List<Guid> _LibrariesRemoved;
        private bool _LibrariesRemovedHasValue;

        public List<Guid> LibrariesRemoved
        {
            get { return _LibrariesRemoved; }
            set
            {
                _LibrariesRemoved = value;
                _LibrariesRemovedHasValue = true;
            }
        }
        public bool LibrariesRemovedHasValue { get { return _LibrariesRemovedHasValue; } }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The HasValue flag is passed with each value, so the builder can tell a property set
            // to null from one that was never set.
            builder.AddMember(_LibrariesAddedPropertyName, _LibrariesAdded, _LibrariesAddedHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_LibrariesChangedPropertyName, _LibrariesChanged, _LibrariesChangedHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_LibrariesRemovedPropertyName, _LibrariesRemoved, _LibrariesRemovedHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeGuid));
        }

        public static ResponseManagementMessageDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static ResponseManagementMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A JSON object whose type name has a registered factory is built by that factory. An
            // unknown or missing type name gives an instance of this class.
            var subTypeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ResponseManagementMessageDataContract> subtypeFactory;
            if (subTypeName != null && _SubtypeFactories.TryGetValue(subTypeName, out subtypeFactory))
            {
                return subtypeFactory(json);
            }

            return new ResponseManagementMessageDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ResponseManagementMessageDataContract> factory)
        {
            // Registering a name again replaces the earlier factory. The same factory is also
            // handed to the MessageDataContract registry.
            _SubtypeFactories[typeName] = factory;
            MessageDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Static, so one table is shared by every caller for the life of the process. It is filled
        /// only through RegisterSubtype.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ResponseManagementMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ResponseManagementMessageDataContract>>();

        public override string ToString()
        {
            // Unset properties print as <not set>. Set lists go through Convert.ToString, which
            // for a List gives its type name, not its items.
            return string.Format("[ResponseManagementMessageDataContract: LibrariesAdded='{0}', LibrariesChanged='{1}', LibrariesRemoved='{2}']",_LibrariesAddedHasValue ? Convert.ToString(_LibrariesAdded) : "<not set>",_LibrariesChangedHasValue ? Convert.ToString(_LibrariesChanged) : "<not set>",_LibrariesRemovedHasValue ? Convert.ToString(_LibrariesRemoved) : "<not set>");
        }
    }
}
