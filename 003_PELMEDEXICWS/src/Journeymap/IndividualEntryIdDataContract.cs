/*
 * Wraps a single optional entry identifier string as a JSON data contract. ConvertFromJson chooses
 * either a registered subtype factory or the protected constructor, which assigns entryId through
 * its property. AddMembers writes the value back under the same name together with its HasValue
 * flag.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
    public class IndividualEntryIdDataContract : DataContractBase
    {

        private const string _EntryIdPropertyName = "entryId";

        /// <summary>
        /// Static and shared by every instance; RegisterSubtype fills it and ConvertFromJson reads
        /// it.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, IndividualEntryIdDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, IndividualEntryIdDataContract>>();


        private string _EntryId;
        private bool _EntryIdHasValue;


        public IndividualEntryIdDataContract()
        {
        }


        protected IndividualEntryIdDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // entryId is passed as NotRequired; assigning through EntryId rather than the field
            // also raises the flag.
            json.SetValue(_EntryIdPropertyName, v => { EntryId = v; }, JsonConverters.ToString, JsonBuilderOptions.NotRequired, "IndividualEntryIdDataContract");
        }


        public string EntryId
        {
            get
            {
                return _EntryId;
            }
            set
            {
                // Any assignment, null included, marks the value as set.
                _EntryId = value;
                _EntryIdHasValue = true;
            }
        }


        public bool EntryIdHasValue
        {
            get
            {
                return _EntryIdHasValue;
            }
        }


        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Sends the flag along with the value so the builder can tell an unset id from an
            // assigned one.
            builder.AddMember(_EntryIdPropertyName, _EntryId, _EntryIdHasValue, JsonBuilderOptions.NotRequired, JsonBuilder.SerializeString);
        }


        public static IndividualEntryIdDataContract CreateFromJson(string json)
        {
            return IndividualEntryIdDataContract.ConvertFromJson(JsonParser.ParseObject(json));
        }


        public static IndividualEntryIdDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, IndividualEntryIdDataContract> factory;
            // Falls back to this class when the type name is null or not registered; registering a
            // name again overwrites its earlier factory.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new IndividualEntryIdDataContract(json);
        }


        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, IndividualEntryIdDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }


        public override string ToString()
        {
            return string.Format(
                "[IndividualEntryIdDataContract: EntryId='{0}']",
                this._EntryIdHasValue ? Convert.ToString(this._EntryId) : "<not set>");
        }
    }
}
