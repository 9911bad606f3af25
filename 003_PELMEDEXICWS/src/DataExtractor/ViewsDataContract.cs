/*
 * Wraps a list of view contracts and converts it to and from JSON under the viewList key. Parsing
 * enters through CreateFromJson or ConvertFromJson, which use a registered subtype factory for a
 * matching JSON type name and otherwise the protected constructor. Each list entry is then handed
 * to ViewDataContract.ConvertFromJson, so view subtypes registered there apply as well. AddMembers
 * writes the list back, and ViewListHasValue, raised only by the setter, tracks whether the list
 * was ever assigned.
 */
namespace PELMEDEX.ICWS.DataExtractor
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    public class ViewsDataContract : DataContractBase
    {
        private const string _ViewListPropertyName = "viewList";

        public ViewsDataContract()
        {
        }

        /// <summary>
        /// Base members are read first; assigning through the setter then sets both the list and
        /// its flag.
        /// </summary>
        protected ViewsDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue<List<ViewDataContract>>(_ViewListPropertyName, value => ViewList = value, o1 => JsonConverters.ToList<ViewDataContract>(o1, o2 => JsonConverters.ToObject<ViewDataContract>(o2, ViewDataContract.ConvertFromJson)), contractName: "ViewsDataContract");
        }

        private List<ViewDataContract> _ViewList;
        private bool _ViewListHasValue;

        public List<ViewDataContract> ViewList
        {
            get
            {
                return _ViewList;
            }
            set
            {
                _ViewList = value;
                _ViewListHasValue = true;
            }
        }

        public bool ViewListHasValue
        {
            get
            {
                return _ViewListHasValue;
            }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            // The flag goes to the builder together with the list, and each entry is serialized as
            // a data contract.
            builder.AddMember<List<ViewDataContract>>(_ViewListPropertyName, _ViewList, _ViewListHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        public static ViewsDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Uses the same dispatch as ViewDataContract: a registered type name picks its factory,
        /// and otherwise the base type is built.
        /// </summary>
        public static ViewsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ViewsDataContract> subclassFactory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out subclassFactory))
            {
                return subclassFactory(json);
            }

            return new ViewsDataContract(json);
        }

        /// <summary>
        /// This registry is separate from the one in ViewDataContract, and registering a name again
        /// overwrites its factory.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ViewsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ViewsDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ViewsDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Prints <not set> until ViewList has been assigned, even if it was assigned null.
            return string.Format("[ViewsDataContract: ViewList='{0}']", (_ViewListHasValue ? Convert.ToString(_ViewList) : "<not set>"));
        }
    }
}
