using PELMEDEX.WebServices.Core;

using System;
using System.Collections.Generic;
using System.Linq;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// A multi-value response containing WebServicesParameterDataContract objects.
    /// </summary>
    public class WebServicesParametersDataContract : DataContractBase
    {
        
        /// <summary>
        /// Static registry to store subtype factories.
        ///
        /// key = type name
        /// value = subtype factory
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, WebServicesParametersDataContract>>
            _SubtypeFactories = new Dictionary
                <string, Func<IDictionary<string, object>, WebServicesParametersDataContract>>();


        ///<summary>
        ///This is the JSON property name for the Items property.
        ///</summary>
        ///<remarks>If the Items property is renamed, then this MUST be updated.</remarks>
        private const string _ItemsPropertyName = "items";

        ///<summary>
        ///Field for Items.
        ///</summary>
        private List<WebServicesParameterDataContract> _Items;

        /// <summary>
        /// Raised only by the Items setter, so an unassigned list is left out of the JSON while an
        /// assigned empty list is written.
        /// </summary>
        private Boolean _ItemsHasValue;

        /// <summary>
        /// Default (empty) constructor.
        /// </summary>
        public WebServicesParametersDataContract()
        {}

        /// <summary>
        /// Constructor with JSON dictionary.
        /// </summary>
        protected WebServicesParametersDataContract(IDictionary<string, object> json) : base(json)
        {
            // Each element is built through WebServicesParameterDataContract.ConvertFromJson, so
            // items can come back as registered subtypes; Items is set, and its flag raised, only
            // when the JSON supplies it.
            json.SetValue<List<WebServicesParameterDataContract>>(_ItemsPropertyName,
                v => Items = v,
                v => v.ToList(v1 => v1.ToObject(WebServicesParameterDataContract.ConvertFromJson)),
                JsonBuilderOptions.None,
                contractName: "WebServicesParametersDataContract");
        }

        ///<summary>
        ///The items in the multi-value response.
        ///</summary>
        public List<WebServicesParameterDataContract> Items
        {
            get { return _Items; }
            // Assigning null still marks Items as set.
            set { _Items = value; _ItemsHasValue = true; }
        }

        ///<summary>
        ///Boolean flag indicating whether the Items property has been assigned a value.
        ///</summary>
        public Boolean ItemsHasValue
        {
            get { return _ItemsHasValue; }
        }

        /// <summary>
        /// Add all the members of this object to the JsonBuilder.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            // SerializeDataContract is used per item, so each element writes its own set members,
            // base members included.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue,
                JsonBuilderOptions.None,
                (list0) => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Create a WebServicesParametersDataContract object from a JSON string.
        /// </summary>
        public static WebServicesParametersDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Convert a json dictionary to a WebServicesParametersDataContract object.
        /// </summary>
        public static WebServicesParametersDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, WebServicesParametersDataContract> factory;

            // A missing or unregistered type name falls back to constructing this class.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new WebServicesParametersDataContract(json);
        }

        /// <summary>
        /// Register a subtype factory.
        ///
        /// type name = name of the subtype
        /// factory = subtype factory
        /// </summary>
        public static void RegisterSubtype(string typeName,
                          Func<IDictionary<string, object>, WebServicesParametersDataContract> factory)
        {
            // The last factory registered for a name replaces any earlier one.
            _SubtypeFactories[typeName] = factory;
        }

        ///<summary>
        ///Return a string that represents the current object.
        ///</summary>
        ///<returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // Items prints as the list's type name, not its elements; "<not set>" appears only
            // when Items was never assigned.
            return $"[WebServicesParametersDataContract: Items='{(_ItemsHasValue ? Convert.ToString(_Items) : "<not set>")}']";
        }
    }
}
