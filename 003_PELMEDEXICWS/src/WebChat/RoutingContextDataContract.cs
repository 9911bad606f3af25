/*
 * Carries one routing entry, a string context and an integer category, between parsed JSON objects
 * and the shared builder. Both constructors are protected, so instances come only from
 * ConvertFromJson, CreateFromJson or a subclass. StartChatRequestDataContract uses ConvertFromJson
 * for each element of its routing list. Each property pairs with a HasValue flag that its setter
 * raises, and reading and writing both use the NullValue option for both members.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.WebChat
{
    /// <summary>
    /// Data Contract
    /// </summary>
    public class RoutingContextDataContract : DataContractBase
    {
        // Construction and initialization

        protected RoutingContextDataContract()
        {
        }

        /// <summary>
        /// base(json) reads the inherited members first; then context and category are read in the
        /// same order AddMembers writes them.
        /// </summary>
        protected RoutingContextDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_ContextPropertyName, v => Context = v, JsonConverters.ToString, JsonBuilderOptions.NullValue, "RoutingContextDataContract");
            json.SetValue(_CategoryPropertyName, v => Category = v, JsonConverters.ToInt32, JsonBuilderOptions.NullValue, "RoutingContextDataContract");
        }

        // Properties

        //
        // Context
        //
        private const string _ContextPropertyName = "context";
        private string _Context;
        private bool _ContextHasValue;

        public string Context { get { return _Context; } set { _Context = value; _ContextHasValue = true; } }

        public bool ContextHasValue { get { return _ContextHasValue; } }

        //
        // Category
        //
        private const string _CategoryPropertyName = "category";
        private int _Category;
        /// <summary>
        /// Needed because Category is an int: without this flag, a category of 0 could not be told
        /// from one that was never assigned.
        /// </summary>
        private bool _CategoryHasValue;

        public int Category { get { return _Category; } set { _Category = value; _CategoryHasValue = true; } }

        public bool CategoryHasValue { get { return _CategoryHasValue; } }

        // Methods

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            builder.AddMember(_ContextPropertyName, _Context, _ContextHasValue, JsonBuilderOptions.NullValue, JsonBuilder.SerializeString);
            builder.AddMember(_CategoryPropertyName, _Category, _CategoryHasValue, JsonBuilderOptions.NullValue, JsonBuilder.SerializeInt);
        }

        public static RoutingContextDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static RoutingContextDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, RoutingContextDataContract> factory;

            // Subtypes registered under the JSON type name take precedence. Anything else,
            // including a missing type name, yields this class.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new RoutingContextDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, RoutingContextDataContract> factory)
        {
            // A second registration under an existing name silently replaces the first, and only
            // JSON parsed afterwards sees the new factory.
            _SubtypeFactories[typeName] = factory;
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, RoutingContextDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, RoutingContextDataContract>>();

        public override string ToString()
        {
            // Unset members print as <not set>. A Category of 3 prints as '3', and a Context
            // assigned null prints as empty quotes.
            return string.Format("[RoutingContextDataContract: Context='{0}', Category='{1}']", _ContextHasValue ? Convert.ToString(_Context) : "<not set>", _CategoryHasValue ? Convert.ToString(_Category) : "<not set>");
        }
    }
}
