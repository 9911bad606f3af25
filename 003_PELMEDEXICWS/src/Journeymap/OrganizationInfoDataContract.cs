/*
 * Bundles an organization record, its id, a list of its editable contacts and a list of its
 * editable locations for JSON exchange. The protected constructor turns each dictionary entry into
 * a typed value. It hands the nested object and each list element to that element type's own
 * ConvertFromJson, so their subtype registrations also apply. AddMembers reverses this through
 * SerializeDataContract and SerializeList. Every member has a HasValue flag raised by its setter,
 * and ConvertFromJson chooses between a registered subtype factory and this constructor by the
 * dictionary's type name.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.ICWS.Journeymap;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
    public class OrganizationInfoDataContract : DataContractBase
    {
        private const string _OrganizationPropertyName = "organization";
        private const string _OrganizationIdPropertyName = "organizationId";
        private const string _OrganizationContactListPropertyName = "organizationContactList";
        private const string _LocationsListPropertyName = "locationsList";

        /// <summary>
        /// The organization and the id use IncludeAlways while both lists use AllowNull, in the
        /// constructor and in AddMembers alike.
        /// </summary>
        OrganizationDataContract _Organization;
        bool _OrganizationHasValue;
        string _OrganizationId;
        bool _OrganizationIdHasValue;
        List<EditableOrgContactDataContract> _OrganizationContactList;
        bool _OrganizationContactListHasValue;
        List<EditableOrgLocationInfoDataContract> _LocationsList;
        bool _LocationsListHasValue;

        public OrganizationInfoDataContract()
        {
        }

        protected OrganizationInfoDataContract (IDictionary<string, object> json) : base(json)
        {
            // The converter lambda delegates to OrganizationDataContract.ConvertFromJson through
            // JsonConverters.ToObject, so a nested dictionary with a registered type name becomes
            // that subtype.
            json.SetValue<OrganizationDataContract>(_OrganizationPropertyName, v => Organization = v, v => JsonConverters.ToObject<OrganizationDataContract>(v, OrganizationDataContract.ConvertFromJson), JsonBuilderOptions.IncludeAlways, "OrganizationInfoDataContract");
            json.SetValue<string>(_OrganizationIdPropertyName, v => OrganizationId = v, JsonConverters.ToString, JsonBuilderOptions.IncludeAlways, "OrganizationInfoDataContract");
            // JsonConverters.ToList applies the inner lambda to each element, so every contact is
            // built through EditableOrgContactDataContract.ConvertFromJson with its own subtype
            // lookup.
            json.SetValue<List<EditableOrgContactDataContract>>(_OrganizationContactListPropertyName, v => OrganizationContactList = v, v => JsonConverters.ToList (v, o => JsonConverters.ToObject<EditableOrgContactDataContract>(o, EditableOrgContactDataContract.ConvertFromJson)), JsonBuilderOptions.AllowNull, "OrganizationInfoDataContract");
            json.SetValue<List<EditableOrgLocationInfoDataContract>>(_LocationsListPropertyName, v => LocationsList = v, v => JsonConverters.ToList (v, o => JsonConverters.ToObject<EditableOrgLocationInfoDataContract>(o, EditableOrgLocationInfoDataContract.ConvertFromJson)), JsonBuilderOptions.AllowNull, "OrganizationInfoDataContract");
        }


        public OrganizationDataContract Organization
        {
            get 
            {
                return _Organization;
            }

            set
            {
                _Organization = value;
                _OrganizationHasValue = true;
            }
        }

        public bool OrganizationHasValue
        {
            get
            {
                return _OrganizationHasValue;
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

        public List<EditableOrgContactDataContract> OrganizationContactList
        {
            get 
            {
                return _OrganizationContactList;
            }

            set
            {
                // The setter stores the list reference itself, so items added to that list
                // afterwards are seen by AddMembers without setting the property again.
                _OrganizationContactList = value;
                _OrganizationContactListHasValue = true;
            }
        }

        public bool OrganizationContactListHasValue
        {
            get
            {
                return _OrganizationContactListHasValue;
            }
        }

        public List<EditableOrgLocationInfoDataContract> LocationsList
        {
            get 
            {
                return _LocationsList;
            }

            set
            {
                _LocationsList = value;
                _LocationsListHasValue = true;
            }
        }

        public bool LocationsListHasValue
        {
            get
            {
                return _LocationsListHasValue;
            }
        }

	
		
        protected override void AddMembers (JsonBuilder builder)
        {
            base.AddMembers (builder);
            // Runs after base.AddMembers, so base members come first. The nested organization is
            // written as a single member through SerializeDataContract, not spread into this
            // object's members.
            builder.AddMember<OrganizationDataContract>(_OrganizationPropertyName, _Organization, _OrganizationHasValue, JsonBuilderOptions.IncludeAlways, JsonBuilder.SerializeDataContract);
            builder.AddMember<string>(_OrganizationIdPropertyName, _OrganizationId, _OrganizationIdHasValue, JsonBuilderOptions.IncludeAlways, JsonBuilder.SerializeString);
            // SerializeList takes SerializeDataContract as the per-element serializer, mirroring
            // the per-element ConvertFromJson used when reading.
            builder.AddMember<List<EditableOrgContactDataContract>>(_OrganizationContactListPropertyName, _OrganizationContactList, _OrganizationContactListHasValue, JsonBuilderOptions.AllowNull, list0 => JsonBuilder.SerializeList (list0, JsonBuilder.SerializeDataContract));
            builder.AddMember<List<EditableOrgLocationInfoDataContract>>(_LocationsListPropertyName, _LocationsList, _LocationsListHasValue, JsonBuilderOptions.AllowNull, list0 => JsonBuilder.SerializeList (list0, JsonBuilder.SerializeDataContract));
        }

        public static OrganizationInfoDataContract CreateFromJson (string json)
        {
            // Parsing and then converting means both entry points share the subtype lookup below.
            return ConvertFromJson (JsonParser.ParseObject (json));
        }

        public static OrganizationInfoDataContract ConvertFromJson (IDictionary<string, object> json) 
        {
            var typeName = json.GetTypeNameOrNull();

            if (typeName != null)
            {
                Func<IDictionary<string, object>, OrganizationInfoDataContract> factory;
                // An absent or unregistered type name falls back to constructing this class
                // directly.
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory (json);
                }
            }

            return new OrganizationInfoDataContract (json);
        }

        /// <summary>
        /// Static and initially empty; entries added through RegisterSubtype apply to every later
        /// ConvertFromJson call for this type.
        /// </summary>
        private readonly static Dictionary<string, Func<IDictionary<string, object>, OrganizationInfoDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, OrganizationInfoDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, OrganizationInfoDataContract> factory)
        {
            // A later registration for the same name replaces the earlier one.
            _SubtypeFactories[typeName] = factory;
        }

        public override String ToString ()
        {
            // Convert.ToString on a List<T> gives the type name rather than the items, so the
            // output shows whether a list is present, not its contents. The organization is
            // printed through its own ToString.
            return String.Format ("[OrganizationInfoDataContract: Organization='{0}', OrganizationId='{1}', OrganizationContactList='{2}', LocationsList='{3}']",
                _OrganizationHasValue ? Convert.ToString (_Organization) : "<not set>",
                _OrganizationIdHasValue ? Convert.ToString (_OrganizationId) : "<not set>",
                _OrganizationContactListHasValue ? Convert.ToString (_OrganizationContactList) : "<not set>",
                _LocationsListHasValue ? Convert.ToString (_LocationsList) : "<not set>");
        }
    }
}
