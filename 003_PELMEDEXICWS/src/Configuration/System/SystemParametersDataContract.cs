using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Represents an array of system parameters
    /// </summary>
    public class SystemParametersDataContract : DataContractBase
    {
        private const string _ItemsPropertyName = "items";

        private List<SystemParameterDataContract> _Items;
        private bool _ItemsHasValue;

        /// <summary>
        /// Initializes a new instance of <see cref="SystemParametersDataContract"/> with default settings.
        /// </summary>
        public SystemParametersDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="SystemParametersDataContract"/> from a JSON representation.
        /// </summary>
        protected SystemParametersDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Reading the "items" member goes through Items' setter, so ItemsHasValue turns true
            // only when the key is read. Each element goes through
            // SystemParameterDataContract.ConvertFromJson, so a registered element subtype can be
            // produced.
            json.SetValue(_ItemsPropertyName, v => Items = v, o => o.ToList(p => p.ToObject(SystemParameterDataContract.ConvertFromJson)), JsonBuilderOptions.None, "SystemParametersDataContract");
        }

        /// <summary>
        /// The system parameters.
        /// </summary>
        public List<SystemParameterDataContract> Items
        {
            get { return _Items; }
            set
            {
                // Assigning null still counts as set. The HasValue flag tracks that the setter
                // ran, not that the value is non-null.
                _Items = value;
                _ItemsHasValue = true;
            }
        }

        /// <summary>
        /// Indicates if the <see cref="Items"/> member has a value.
        /// </summary>
        public bool ItemsHasValue
        {
            get { return _ItemsHasValue; }
        }

        /// <summary>
        /// Adds the members that should be serialized.
        /// </summary>
        /// <param name="builder">The JSON builder to add members to.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The member is emitted only when _ItemsHasValue is true, so a list that was never
            // assigned is left out of the JSON.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }
        /// <summary>
        /// Attempts to create an instance of  <see cref="SystemParametersDataContract"/> from a JSON representation. If possible, this method will return an instance of a subtype of <see cref="SystemParametersDataContract"/>.
        /// </summary>
        /// <param name="json">The JSON representation of the message.</param>
        /// <returns>An instance of <see cref="SystemParametersDataContract"/> or a subtype of it.</returns>
        public static SystemParametersDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Attempts to convert a JSON data structure to an instance of  <see cref="SystemParametersDataContract"/>. If possible, this method will return an instance of a subtype of <see cref="SystemParametersDataContract"/>.
        /// </summary>
        /// <param name="json">The JSON data structure to convert.</param>
        /// <returns>An instance of <see cref="SystemParametersDataContract"/> or a subtype of it.</returns>
        public static SystemParametersDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // When the object has no type name, or the name has no registered factory, the base
            // class is built directly. So unknown type names never fail here.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, SystemParametersDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new SystemParametersDataContract(json);
        }

        /// <summary>
        /// Keys are matched exactly, by the dictionary's default string comparison. The dictionary
        /// is static and shared by every caller, and it has no lock.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, SystemParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SystemParametersDataContract>>();

        /// <summary>
        /// Registers the factory function that should be used to create an instance of the subtype given the corresponding type name.
        /// </summary>
        /// <param name="typeName">The type name of the subtype.</param>
        /// <param name="factory">The function to use to create instances of the subtype.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SystemParametersDataContract> factory)
        {
            // Registering a name that already exists replaces the earlier factory without an
            // error.
            _SubtypeFactories[typeName] = factory;
        }
        /// <summary>
        /// Returns a string representation of the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // "<not set>" separates a member that was never assigned from one set to null. A null
            // that was set is formatted as an empty string by Convert.ToString.
            return String.Format("[SystemParametersDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
    }
}
