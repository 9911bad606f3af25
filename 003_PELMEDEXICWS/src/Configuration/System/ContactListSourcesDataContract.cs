using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Represents a set of contact list source objects. 
    /// </summary>
    public class ContactListSourcesDataContract : DataContractBase
    {
        private const string _ItemsPropertyName = "items";
        
        private List<ContactListSourceDataContract> _Items;
        private bool _ItemsHasValue = false;

        /// <summary>
        /// This registry is separate from the one in ContactListSourceDataContract: it selects the
        /// type of the collection, not the type of its items.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ContactListSourcesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ContactListSourcesDataContract>>();

        /// <summary> 
        /// Initializes a new instance of the <see cref="ContactListSourcesDataContract" /> class. 
        /// </summary> 
        public ContactListSourcesDataContract()
        {
        }

        /// <summary> 
        /// Initializes a new instance of the <see cref="ContactListSourcesDataContract" /> class from a json object. 
        /// </summary> 
        protected ContactListSourcesDataContract(IDictionary<string, object> json) : base(json)
        {
            // Items use JsonBuilderOptions.Standard rather than AlwaysInclude, unlike the members
            // of the item type.
            json.SetValue(_ItemsPropertyName, v => Items = v, o => o.ToList(o1 => o1.ToObject(ContactListSourceDataContract.ConvertFromJson)), JsonBuilderOptions.Standard, "ContactListSourcesDataContract");
        }
        
        /// <summary> 
        /// Gets or sets the Items value. 
        /// </summary> 
        public List<ContactListSourceDataContract> Items
        {
            get { return _Items; }
            set
            {
                _Items = value;
                _ItemsHasValue = true;
            }
        }

        /// <summary> 
        /// Returns a bool indicating whether or not the Items value has a value. 
        /// </summary> 
        public bool ItemsHasValue
        {
            get { return _ItemsHasValue; }
        }

        /// <summary> 
        /// Fills out the members for serialization to JSON. 
        /// </summary> 
        /// <param name="builder">The JSON Builder.</param> 
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            // The list serializer writes each item through SerializeDataContract, so subtype items
            // write their own extra members.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.Standard, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary> 
        /// Creates a ContactListSourcesDataContract from a json string. 
        /// </summary> 
        /// <remarks>If the json string represents a sub-type of ContactListSourcesDataContract, that type will
        /// be created instead</remarks>
        /// <param name="json">The JSON string to parse.</param> 
        /// <returns>An initialized ContactListSourcesDataContract.</returns> 
        public new static ContactListSourcesDataContract CreateFromJson(string json)
        {
            // The top-level JSON must be an object; other shapes fail in ParseObject.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary> 
        /// Creates a ContactListSourcesDataContract from a json object. 
        /// </summary> 
        /// <remarks>If the JSON object represents a sub-type of ContactListSourcesDataContract, that type will
        /// be created instead</remarks>
        /// <param name="json">The json object that has already been parsed from a JSON string.</param> 
        /// <returns>An initialized ContactListSourcesDataContract.</returns> 
        public static ContactListSourcesDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ContactListSourcesDataContract> factory;
            // The null check runs before TryGetValue, because Dictionary throws on a null key.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new ContactListSourcesDataContract(json);
        }

        /// <summary>
        /// Registers a derived type with the base type's factory
        /// </summary>
        /// <param name="typeName">The type name that selects the derived type.</param>
        /// <param name="factory">Creates the derived type from a json object.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ContactListSourcesDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary> 
        /// Returns a string that represents the current object. This is not JSON. 
        /// </summary> 
        /// <returns>String that represents the current object</returns> 
        public override string ToString()
        {
            return string.Format("[ContactListSourcesDataContract: Items='{0}']",
                _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
    }
}
