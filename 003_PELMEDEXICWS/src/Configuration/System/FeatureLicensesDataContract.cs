using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Class representing the FeatureLicensesDataContract object.
    /// </summary>
    public class FeatureLicensesDataContract : DataContractBase
    {
        /// <summary>
        /// The name of the items member.
        /// </summary>
        private const string _ItemsPropertyName = "items";
        /// <summary>
        /// A private member that holds the items member value.
        /// </summary>
        private global::System.Collections.Generic.List<FeatureLicenseDataContract> _Items;
        /// <summary>
        /// A private variable that indicates whether the items member value has been set.
        /// </summary>
        private bool _ItemsHasValue;

        /// <summary>
        /// FeatureLicensesDataContract default constructor.
        /// </summary>
        public FeatureLicensesDataContract() { }

        /// <summary>
        /// FeatureLicensesDataContract JSON constructor.
        /// </summary>
        /// <param name="json">A Dictionary containing member values.</param>
        protected FeatureLicensesDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {
            global::System.Collections.Generic.IDictionary<string, object> dictionary;
            dictionary = json;

            string propertyName;
            propertyName = _ItemsPropertyName;
            // Each list entry is built through FeatureLicenseDataContract.ConvertFromJson, so
            // entries can come back as registered subtypes. A present "items" member marks
            // ItemsHasValue through the property setter.
            dictionary.SetValue<global::System.Collections.Generic.List<FeatureLicenseDataContract>>(propertyName, v => this.Items = v, o => ((global::PELMEDEX.WebServices.Core.Converter<global::System.Collections.Generic.List<FeatureLicenseDataContract>>)(o0 => global::PELMEDEX.WebServices.Core.JsonConverters.ToList<FeatureLicenseDataContract>(o0, o1 => global::PELMEDEX.WebServices.Core.JsonConverters.ToObject<FeatureLicenseDataContract>(o1, FeatureLicenseDataContract.ConvertFromJson))))(o), default(JsonBuilderOptions), nameof(FeatureLicensesDataContract));
        }
        /// <summary>
        /// Sets or retrieves the value held by the items member. It also sets ItemsHasValue. Collection of feature licenses
        /// </summary>
        public global::System.Collections.Generic.List<FeatureLicenseDataContract> Items
        {
            get { return _Items; }
            // Setting the flag unconditionally means an assigned null list is still treated as
            // present.
            set { _Items = value; _ItemsHasValue = true; }
        }

        /// <summary>
        /// Accessor to test if items has a value.
        /// </summary>
        public bool ItemsHasValue
        {
            get { return _ItemsHasValue; }
        }
        /// <summary>
        /// Builds the JSON serialization of the current object.
        /// </summary>
        /// <param name="builder">JSON builder to which to add members.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The default options are used here, unlike the AddNullOnDefault used on the element's
            // id. Items is written only when the flag is set.
            builder.AddMember<global::System.Collections.Generic.List<FeatureLicenseDataContract>>(_ItemsPropertyName, _Items, _ItemsHasValue, default(JsonBuilderOptions), list0 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<FeatureLicenseDataContract>(list0, v => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract(v)));
        }

        /// <summary>
        /// Creates the FeatureLicensesDataContract from a JSON representation found in a string.
        /// </summary>
        /// <param name="json">JSON representation of the FeatureLicensesDataContract.</param>
        /// <returns>FeatureLicensesDataContract based on the JSON serialization.</returns>
        public static FeatureLicensesDataContract CreateFromJson(string json)
        {
            // Throws if the top-level JSON is not an object.
            return ConvertFromJson(global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates the FeatureLicensesDataContract from a parsed JSON represetation in a dictionary.
        /// </summary>
        /// <remarks>
        /// This also acts as a factory for subtypes based on the Type member, if subtypes
        /// were registered.
        /// </remarks>
        /// <param name="json">Parsed JSON object serialization as a dictionary.</param>
        /// <returns>FeatureLicensesDataContract based on the JSON serialization.</returns>
        public static FeatureLicensesDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FeatureLicensesDataContract> factory;
            // Dispatch happens only when a Type member is present and registered. Otherwise the
            // base class is constructed.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new FeatureLicensesDataContract(json);
        }

        /// <summary>
        /// Store a factory for a subtype based on the Type member of the JSON representation of that type.
        /// </summary>
        /// <param name="typeName">Type name of the subtype to register.</param>
        /// <param name="factory">Factory used to create instances of the subtype.</param>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FeatureLicensesDataContract> factory)
        {
            // Last registration wins. The dictionary is unsynchronized.
            _SubtypeFactories[typeName] = factory;
        }
        /// <summary>
        /// Overload of ToString.
        /// </summary>
        /// <returns>A text description of the FeatureLicensesDataContract.</returns>
        public override string ToString()
        {
            // Never-assigned Items prints "<not set>". An assigned null prints an empty value.
            return string.Format("[FeatureLicensesDataContract: Items='{0}']", _ItemsHasValue ? global::System.Convert.ToString(_Items) : "<not set>");
        }

        /// <summary>
        /// Dictionary used as a factory for subtypes based on the Type member
        /// of the JSON representation of the type.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FeatureLicensesDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FeatureLicensesDataContract>>();
    }
}
