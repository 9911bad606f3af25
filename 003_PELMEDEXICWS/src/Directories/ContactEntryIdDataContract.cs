/*
 * Holds a single optional entry id and moves it to and from JSON. A JSON object enters through
 * CreateFromJson or ConvertFromJson, which either hands it to a registered subtype factory or runs
 * the protected constructor. That constructor feeds the entryId member through SetValue into the
 * EntryId setter, which also raises the presence flag. AddMembers sends the value back out with
 * that flag, and ToString reports it.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Directories
{
    public class ContactEntryIdDataContract : DataContractBase
    {
        private const string _EntryIdPropertyName = "entryId";
  
        private string _EntryId;
        /// <summary>
        /// Becomes true on the first assignment, including an assignment of null, and nothing shown
        /// here ever resets it.
        /// </summary>
        private bool _EntryIdHasValue;

        public ContactEntryIdDataContract()
        {
        }

        protected ContactEntryIdDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_EntryIdPropertyName, v => EntryId = v, JsonConverters.ToString, JsonBuilderOptions.None, "ContactEntryIdDataContract");
        }

        public string EntryId
        {
            get { return _EntryId; }
            set
            {
                _EntryId = value;
                _EntryIdHasValue = true;
            }
        }
        public bool EntryIdHasValue
        {
            get { return _EntryIdHasValue; }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_EntryIdPropertyName, _EntryId, _EntryIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        public static ContactEntryIdDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static ContactEntryIdDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName;
            Func<IDictionary<string, object>, ContactEntryIdDataContract> factory;
            // A type name with no registered factory, or no type name at all, falls back to
            // building this class directly.
            if ((typeName = json.GetTypeNameOrNull()) != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);

            return new ContactEntryIdDataContract(json);
        }
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ContactEntryIdDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, ContactEntryIdDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ContactEntryIdDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Example: if EntryId was never set, this gives EntryId='<not set>'; if it was set to
            // null, this gives EntryId='' because string.Format prints a null argument as empty.
            return string.Format("[ContactEntryIdDataContract: EntryId='{0}']", _EntryIdHasValue ? Convert.ToString(_EntryId) : "<not set>");
        }
    }
}
