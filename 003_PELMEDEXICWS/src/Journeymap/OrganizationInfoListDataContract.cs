/*
 * Wraps a list of organization entries, each carrying a name, type, location and id, for JSON
 * exchange. Reading converts every list element through
 * OrganizationEntryInfoDataContract.ConvertFromJson, so registered subtypes of the entry type are
 * honored. Writing serializes each element with SerializeDataContract. ConvertFromJson on this
 * wrapper separately dispatches on the outer dictionary's type name.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.ICWS.Journeymap;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
    public class OrganizationInfoListDataContract : DataContractBase
    {
        private const string _OrganizationListPropertyName = "organizationList";

        /// <summary>
        /// Set only through OrganizationList, which raises the flag even for a null list. AllowNull
        /// is passed for this member in both directions.
        /// </summary>
        List<OrganizationEntryInfoDataContract> _OrganizationList;
        bool _OrganizationListHasValue;

        public OrganizationInfoListDataContract()
        {
        }

        protected OrganizationInfoListDataContract (IDictionary<string, object> json) : base(json)
        {
            // JsonConverters.ToList applies the element converter item by item, so one list
            // element with a registered type name can yield a subtype while its neighbors remain
            // plain entries.
            json.SetValue<List<OrganizationEntryInfoDataContract>>(_OrganizationListPropertyName, v => OrganizationList = v, v => JsonConverters.ToList (v, o => JsonConverters.ToObject<OrganizationEntryInfoDataContract>(o, OrganizationEntryInfoDataContract.ConvertFromJson)), JsonBuilderOptions.AllowNull, "OrganizationInfoListDataContract");
        }


        public List<OrganizationEntryInfoDataContract> OrganizationList
        {
            get 
            {
                return _OrganizationList;
            }

            set
            {
                _OrganizationList = value;
                _OrganizationListHasValue = true;
            }
        }

        public bool OrganizationListHasValue
        {
            get
            {
                return _OrganizationListHasValue;
            }
        }

	
		
        protected override void AddMembers (JsonBuilder builder)
        {
            base.AddMembers (builder);
            // Calling base.AddMembers first keeps base members ahead of the list. The flag is
            // passed alongside, so the builder receives whether the list was assigned.
            builder.AddMember<List<OrganizationEntryInfoDataContract>>(_OrganizationListPropertyName, _OrganizationList, _OrganizationListHasValue, JsonBuilderOptions.AllowNull, list0 => JsonBuilder.SerializeList (list0, JsonBuilder.SerializeDataContract));
        }

        public static OrganizationInfoListDataContract CreateFromJson (string json)
        {
            return ConvertFromJson (JsonParser.ParseObject (json));
        }

        public static OrganizationInfoListDataContract ConvertFromJson (IDictionary<string, object> json) 
        {
            var typeName = json.GetTypeNameOrNull();

            if (typeName != null)
            {
                Func<IDictionary<string, object>, OrganizationInfoListDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    // A registered factory takes over the whole dictionary, the list included.
                    return factory (json);
                }
            }

            return new OrganizationInfoListDataContract (json);
        }

        private readonly static Dictionary<string, Func<IDictionary<string, object>, OrganizationInfoListDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, OrganizationInfoListDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, OrganizationInfoListDataContract> factory)
        {
            // Overwrites any factory already registered under the same name.
            _SubtypeFactories[typeName] = factory;
        }

        public override String ToString ()
        {
            // An assigned list prints its type name through Convert.ToString, not its entries.
            return String.Format ("[OrganizationInfoListDataContract: OrganizationList='{0}']",
                _OrganizationListHasValue ? Convert.ToString (_OrganizationList) : "<not set>");
        }
    }
}
