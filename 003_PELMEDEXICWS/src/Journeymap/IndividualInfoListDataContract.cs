/*
 * Carries a list of editable contact entries as a JSON data contract. Reading goes through
 * ConvertFromJson, which uses a registered subtype factory or the protected constructor. That
 * constructor converts each element of individualList through
 * IndividualEditableContactEntryDataContract.ConvertFromJson and assigns the list through its
 * property. Assigning through the property raises the flag that AddMembers later passes to the
 * builder.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
    public class IndividualInfoListDataContract : DataContractBase
    {

        private const string _IndividualListPropertyName = "individualList";

        private static readonly Dictionary<string, Func<IDictionary<string, object>, IndividualInfoListDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, IndividualInfoListDataContract>>();


        /// <summary>
        /// The flag stays false until IndividualList is assigned, and becomes true even if the list
        /// assigned is null.
        /// </summary>
        private List<IndividualEditableContactEntryDataContract> _IndividualList;
        private bool _IndividualListHasValue;


        public IndividualInfoListDataContract()
        {
        }


        protected IndividualInfoListDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Elements are converted one by one, so each element may itself resolve to a
            // registered subtype of the entry class.
            json.SetValue(_IndividualListPropertyName, v => { IndividualList = v; }, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject(o1, IndividualEditableContactEntryDataContract.ConvertFromJson)), JsonBuilderOptions.Required, "IndividualInfoListDataContract");
        }


        public List<IndividualEditableContactEntryDataContract> IndividualList
        {
            get
            {
                return _IndividualList;
            }
            set
            {
                _IndividualList = value;
                _IndividualListHasValue = true;
            }
        }


        public bool IndividualListHasValue
        {
            get
            {
                return _IndividualListHasValue;
            }
        }


        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The list serializer applies SerializeDataContract to each element in turn.
            builder.AddMember(_IndividualListPropertyName, _IndividualList, _IndividualListHasValue, JsonBuilderOptions.Required, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }


        public static IndividualInfoListDataContract CreateFromJson(string json)
        {
            return IndividualInfoListDataContract.ConvertFromJson(JsonParser.ParseObject(json));
        }


        public static IndividualInfoListDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, IndividualInfoListDataContract> factory;
            // Example: an unregistered type name, or none at all, yields a plain
            // IndividualInfoListDataContract.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new IndividualInfoListDataContract(json);
        }


        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, IndividualInfoListDataContract> factory)
        {
            // Registering the same name again overwrites the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }


        public override string ToString()
        {
            // A list that has been set prints its type name through Convert.ToString, not its
            // elements.
            return string.Format(
                "[IndividualInfoListDataContract: IndividualList='{0}']",
                this._IndividualListHasValue ? Convert.ToString(this._IndividualList) : "<not set>");
        }
    }
}
