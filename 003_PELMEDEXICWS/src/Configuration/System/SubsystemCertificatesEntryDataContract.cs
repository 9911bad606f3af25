/*
 * Holds four string fields of one certificate entry (name, application, date created and status)
 * and converts them to and from JSON dictionaries. Reading goes CreateFromJson, then
 * ConvertFromJson, which either hands the dictionary to a factory registered through
 * RegisterSubtype under its type name or runs the protected constructor. Writing goes through
 * AddMembers. Each property is paired with a HasValue flag that only its setter raises, and the
 * flag travels with the value into AddMember and ToString, so "never assigned" stays distinct from
 * "assigned null".
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    public class SubsystemCertificatesEntryDataContract : DataContractBase
    {
        public SubsystemCertificatesEntryDataContract()
        {
        }

        /// <summary>
        /// The base constructor consumes the dictionary first; each of the four keys is then
        /// converted with JsonConverters.ToString and routed through the public setter, so any
        /// value assigned here also raises the matching HasValue flag.
        /// </summary>
        protected SubsystemCertificatesEntryDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_NamePropertyName, v => Name = v, JsonConverters.ToString, default(JsonBuilderOptions), "SubsystemCertificatesEntryDataContract");
            json.SetValue(_ApplicationPropertyName, v => Application = v, JsonConverters.ToString, default(JsonBuilderOptions), "SubsystemCertificatesEntryDataContract");
            json.SetValue(_DateCreatedPropertyName, v => DateCreated = v, JsonConverters.ToString, default(JsonBuilderOptions), "SubsystemCertificatesEntryDataContract");
            json.SetValue(_StatusPropertyName, v => Status = v, JsonConverters.ToString, default(JsonBuilderOptions), "SubsystemCertificatesEntryDataContract");
        }

        /// <summary>
        /// Assigning null still raises the flag, so a Name explicitly set to null and a Name never
        /// touched stay distinguishable through NameHasValue.
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; _NameHasValue = true; }
        }

        public bool NameHasValue
        {
            get { return _NameHasValue; }
        }
        
        public string Application
        {
            get { return _Application; }
            set { _Application = value; _ApplicationHasValue = true; }
        }

        public bool ApplicationHasValue
        {
            get { return _ApplicationHasValue; }
        }
        
        public string DateCreated
        {
            get { return _DateCreated; }
            set { _DateCreated = value; _DateCreatedHasValue = true; }
        }

        public bool DateCreatedHasValue
        {
            get { return _DateCreatedHasValue; }
        }
        
        public string Status
        {
            get { return _Status; }
            set { _Status = value; _StatusHasValue = true; }
        }

        public bool StatusHasValue
        {
            get { return _StatusHasValue; }
        }

        /// <summary>
        /// Base members are added before these four. Each AddMember call receives the HasValue flag
        /// next to the value, so serialization can tell an assigned field from one never assigned.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString);
            builder.AddMember(_ApplicationPropertyName, _Application, _ApplicationHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString);
            builder.AddMember(_DateCreatedPropertyName, _DateCreated, _DateCreatedHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString);
            builder.AddMember(_StatusPropertyName, _Status, _StatusHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Parses a JSON string into a SubsystemCertificatesEntryDataContract instance
        /// </summary>
        /// <param name="json">
        /// The data to parse, e.g. "{ 'id': 'abc' }"
        /// </param>
        public static SubsystemCertificatesEntryDataContract CreateFromJson(string json)
        {
            // Delegating to ConvertFromJson keeps subtype dispatch in one place, so string input
            // and dictionary input resolve to the same concrete type.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a dictionary from JSON serializer format to a SubsystemCertificatesEntryDataContract
        /// instance. This method is typically only used by framework code.
        /// </summary>
        /// <param name="json">
        /// The dictionary to convert, e.g. a dictionary with a key/value pair of "id":"abc"
        /// </param>
        public static SubsystemCertificatesEntryDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, SubsystemCertificatesEntryDataContract> factory;
            // Example: after RegisterSubtype("custom", f), a dictionary whose type name is
            // "custom" returns f(json); a null type name, or any name not registered, falls
            // through to a plain instance.
            if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new SubsystemCertificatesEntryDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SubsystemCertificatesEntryDataContract> factory)
        {
            // The dictionary indexer replaces an earlier factory for the same name instead of
            // throwing; a null typeName throws ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Static and per class: factories registered here affect only this contract and are shared
        /// by every caller in the process.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, SubsystemCertificatesEntryDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SubsystemCertificatesEntryDataContract>>();

        private const string _NamePropertyName = "name";
        private string _Name;
        private bool _NameHasValue;

        private const string _ApplicationPropertyName = "application";
        private string _Application;
        private bool _ApplicationHasValue;

        private const string _DateCreatedPropertyName = "dateCreated";
        private string _DateCreated;
        private bool _DateCreatedHasValue;

        private const string _StatusPropertyName = "status";
        private string _Status;
        private bool _StatusHasValue;

        public override string ToString()
        {
            // Unassigned fields print as <not set>, while a field assigned null prints as empty
            // quotes because string.Format renders a null argument as an empty string.
            return string.Format("[SubsystemCertificatesEntryDataContract: Name='{0}', Application='{1}', DateCreated='{2}', Status='{3}']"
                , _NameHasValue ? Convert.ToString(_Name) : "<not set>"
                , _ApplicationHasValue ? Convert.ToString(_Application) : "<not set>"
                , _DateCreatedHasValue ? Convert.ToString(_DateCreated) : "<not set>"
                , _StatusHasValue ? Convert.ToString(_Status) : "<not set>");
        }
    }
}
