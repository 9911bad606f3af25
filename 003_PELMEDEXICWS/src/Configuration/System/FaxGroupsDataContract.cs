using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Class representing the FaxGroupsDataContract object.
    /// </summary>
    public class FaxGroupsDataContract : DataContractBase
    {
        /// <summary>
        /// The name of the items member.
        /// </summary>
        private const string _ItemsPropertyName = "items";
        /// <summary>
        /// A private member that holds the items member value.
        /// </summary>
        private global::System.Collections.Generic.List<FaxGroupDataContract> _Items;
        /// <summary>
        /// A private variable that indicates whether the items member value has been set.
        /// </summary>
        private bool _ItemsHasValue;

        /// <summary>
        /// FaxGroupsDataContract default constructor.
        /// </summary>
        public FaxGroupsDataContract() { }

        /// <summary>
        /// FaxGroupsDataContract JSON constructor.
        /// </summary>
        /// <param name="json">A Dictionary containing member values.</param>
        protected FaxGroupsDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {
            global::System.Collections.Generic.IDictionary<string, object> dictionary;
            dictionary = json;

            string propertyName;
            propertyName = _ItemsPropertyName;
            // Reads the "items" member. Each element goes through
            // FaxGroupDataContract.ConvertFromJson, so a registered fax group subtype factory also
            // applies to list entries. Items is assigned through the property, so ItemsHasValue
            // records that the member was read.
            dictionary.SetValue<global::System.Collections.Generic.List<FaxGroupDataContract>>(propertyName, v => this.Items = v, o => ((global::PELMEDEX.WebServices.Core.Converter<global::System.Collections.Generic.List<FaxGroupDataContract>>)(o0 => global::PELMEDEX.WebServices.Core.JsonConverters.ToList<FaxGroupDataContract>(o0, o1 => global::PELMEDEX.WebServices.Core.JsonConverters.ToObject<FaxGroupDataContract>(o1, FaxGroupDataContract.ConvertFromJson))))(o), default(JsonBuilderOptions), nameof(FaxGroupsDataContract));
        }
        /// <summary>
        /// Sets or retrieves the value held by the items member. It also sets ItemsHasValue. Collection of faxgroups
        /// </summary>
        public global::System.Collections.Generic.List<FaxGroupDataContract> Items
        {
            get { return _Items; }
            // The flag is set even when the value is null, so assigning null still counts as set
            // and is serialized.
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
            // Base members are written first. Items is written only when ItemsHasValue is true, so
            // a default-constructed instance leaves the member out entirely.
            builder.AddMember<global::System.Collections.Generic.List<FaxGroupDataContract>>(_ItemsPropertyName, _Items, _ItemsHasValue, default(JsonBuilderOptions), list0 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<FaxGroupDataContract>(list0, v => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract(v)));
        }

        /// <summary>
        /// Creates the FaxGroupsDataContract from a JSON representation found in a string.
        /// </summary>
        /// <param name="json">JSON representation of the FaxGroupsDataContract.</param>
        /// <returns>FaxGroupsDataContract based on the JSON serialization.</returns>
        public static FaxGroupsDataContract CreateFromJson(string json)
        {
            // ParseObject requires the top-level JSON to be an object. A top-level array or scalar
            // fails here instead of producing an instance.
            return ConvertFromJson(global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates the FaxGroupsDataContract from a parsed JSON represetation in a dictionary.
        /// </summary>
        /// <remarks>
        /// This also acts as a factory for subtypes based on the Type member, if subtypes
        /// were registered.
        /// </remarks>
        /// <param name="json">Parsed JSON object serialization as a dictionary.</param>
        /// <returns>FaxGroupsDataContract based on the JSON serialization.</returns>
        public static FaxGroupsDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            // A null type name, or one with no registered factory, falls through to constructing
            // this class directly.
            string typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FaxGroupsDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new FaxGroupsDataContract(json);
        }

        /// <summary>
        /// Store a factory for a subtype based on the Type member of the JSON representation of that type.
        /// </summary>
        /// <param name="typeName">Type name of the subtype to register.</param>
        /// <param name="factory">Factory used to create instances of the subtype.</param>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FaxGroupsDataContract> factory)
        {
            // Registering the same type name again replaces the earlier factory instead of
            // throwing. The dictionary has no locking, so registration should finish before
            // parsing starts on other threads.
            _SubtypeFactories[typeName] = factory;
        }
        /// <summary>
        /// Overload of ToString.
        /// </summary>
        /// <returns>A text description of the FaxGroupsDataContract.</returns>
        public override string ToString()
        {
            // "<not set>" separates a member that was never assigned from one explicitly set to
            // null, which prints as an empty value.
            return string.Format("[FaxGroupsDataContract: Items='{0}']", _ItemsHasValue ? global::System.Convert.ToString(_Items) : "<not set>");
        }

        /// <summary>
        /// Dictionary used as a factory for subtypes based on the Type member
        /// of the JSON representation of the type.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FaxGroupsDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FaxGroupsDataContract>>();
    }
}
