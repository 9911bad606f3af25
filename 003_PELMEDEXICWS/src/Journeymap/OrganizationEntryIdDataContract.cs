/*
 * Holds a single organization id string that round-trips through JSON dictionaries. Reading goes
 * through CreateFromJson, which parses the text, and then ConvertFromJson. ConvertFromJson either
 * picks a subtype factory registered for the type name or falls back to the protected dictionary
 * constructor. Writing goes through AddMembers. The property keeps a companion flag, so an id that
 * was never assigned can be told apart from one assigned null.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.ICWS.Journeymap;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
    public class OrganizationEntryIdDataContract : DataContractBase
    {
        /// <summary>
        /// The dictionary constructor and AddMembers both use this key, so renaming it changes the
        /// member that is parsed and the member that is written.
        /// </summary>
        private const string _OrganizationIdPropertyName = "organizationId";

        string _OrganizationId;
        bool _OrganizationIdHasValue;

        public OrganizationEntryIdDataContract()
        {
        }

        protected OrganizationEntryIdDataContract (IDictionary<string, object> json) : base(json)
        {
            // Assigns through the OrganizationId property rather than the field, so an applied
            // value also raises the HasValue flag.
            json.SetValue<string>(_OrganizationIdPropertyName, v => OrganizationId = v, JsonConverters.ToString, JsonBuilderOptions.IncludeAlways, "OrganizationEntryIdDataContract");
        }


        public string OrganizationId
        {
            get 
            {
                return _OrganizationId;
            }

            set
            {
                // Even a null assignment sets the flag, so ToString then prints OrganizationId=''
                // rather than <not set>.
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

	
		
        protected override void AddMembers (JsonBuilder builder)
        {
            base.AddMembers (builder);
            builder.AddMember<string>(_OrganizationIdPropertyName, _OrganizationId, _OrganizationIdHasValue, JsonBuilderOptions.IncludeAlways, JsonBuilder.SerializeString);
        }

        public static OrganizationEntryIdDataContract CreateFromJson (string json)
        {
            return ConvertFromJson (JsonParser.ParseObject (json));
        }

        public static OrganizationEntryIdDataContract ConvertFromJson (IDictionary<string, object> json) 
        {
            var typeName = json.GetTypeNameOrNull();

            if (typeName != null)
            {
                Func<IDictionary<string, object>, OrganizationEntryIdDataContract> factory;
                // A missing type name, or one with no registered factory, falls through to this
                // class's own constructor.
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory (json);
                }
            }

            return new OrganizationEntryIdDataContract (json);
        }

        private readonly static Dictionary<string, Func<IDictionary<string, object>, OrganizationEntryIdDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, OrganizationEntryIdDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, OrganizationEntryIdDataContract> factory)
        {
            // The indexer overwrites, so registering the same name twice keeps the last factory.
            // The table is static and shared by every call.
            _SubtypeFactories[typeName] = factory;
        }

        public override String ToString ()
        {
            return String.Format ("[OrganizationEntryIdDataContract: OrganizationId='{0}']",
                _OrganizationIdHasValue ? Convert.ToString (_OrganizationId) : "<not set>");
        }
    }
}
