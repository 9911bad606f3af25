using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Licenses
{
    /// <summary>
    /// Holds the license list as plain strings, not nested data contracts.
    /// </summary>
    public class LicensesDataContract : DataContractBase
    {
        /// <summary>
        /// JSON member name shared by reading and writing.
        /// </summary>
        const string _LicenseListPropertyName = "licenseList";
        
        /// <summary>
        /// Creates an empty <see cref="LicensesDataContract" /> instance.
        /// </summary>
        public LicensesDataContract()
            : base()
        {
        }
        
        /// <summary>
        /// Entry point for ConvertFromJson and for subtypes through base(json).
        /// </summary>
        protected LicensesDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Items are turned into strings through JsonConverters.ToString; setting through the
            // property marks the member present.
            json.SetValue(
                _LicenseListPropertyName,
                v => LicenseList = v,
                o0 => o0.ToList(JsonConverters.ToString),
                JsonBuilderOptions.None,
                 "LicensesDataContract");
        }

        /// <summary>
        /// Null is allowed; the HasValue flag records whether it was set.
        /// </summary>
        List<string> _LicenseList;
        /// <summary>
        /// Represents the licenseList instance for this data contract.
        /// </summary>
        public List<string> LicenseList
        {
            get { return _LicenseList; }
            set
            {
                _LicenseList = value;
                // Set on any assignment, so a null list is still written.
                _LicenseListHasValue = true;
            }
        }

        /// <summary>
        /// Stays false until the setter runs, which keeps the member out of the output.
        /// </summary>
        bool _LicenseListHasValue;
        public bool LicenseListHasValue { get { return _LicenseListHasValue; } }
        
        /// <summary>
        /// Adds all defined members to the specified builder.
        /// </summary>
        /// <param name="builder">The builder that will receive the members. Cannot be <see langword="null" />.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Written only when the flag is set; each item is written as a JSON string.
            builder.AddMember<List<string>>(_LicenseListPropertyName, _LicenseList, _LicenseListHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
        }
        
        /// <summary>
        /// Creates a new <see cref="LicensesDataContract" /> containing data from the specified JSON.
        /// </summary>
        /// <param name="json">A string containing a valid JSON structure with the same members as this data contract. Cannot be <see langword="null" />.</param>
        /// <returns>A new <see cref="LicensesDataContract" /> containing data from the specified JSON.</returns>
        public static LicensesDataContract CreateFromJson(string json)
        {
            // The cast fails if the JSON is not an object.
            return ConvertFromJson((IDictionary<string, object>)JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Creates a new <see cref="LicensesDataContract" /> containing data from the specified JSON.
        /// </summary>
        /// <param name="json">A dictionary representing a valid JSON structure with the same properties as this data contract. Cannot be <see langword="null" />.</param>
        /// <returns>A new <see cref="LicensesDataContract" /> containing data from the specified JSON.</returns>
        public static LicensesDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, LicensesDataContract> factory;
            // Registered subtype factories win over the base type; a null type name is never
            // looked up.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }
            return new LicensesDataContract(json);
        }
        
        /// <summary>
        /// Process-wide and not locked; register before concurrent use.
        /// </summary>
        static readonly Dictionary<string, Func<IDictionary<string, object>, LicensesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LicensesDataContract>>();
        /// <summary>
        /// Registers a more derived type for deserializing a licenses message. This method allows you to customize the creation in cases where you have derived from this data contract and want to use that derived type instead.
        /// </summary>
        /// <param name="typeName">The type name you want to customize deserialization for.</param>
        /// <param name="factory">The method that will create instances of this type.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LicensesDataContract> factory)
        {
            // Re-registering a name replaces the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            // Convert.ToString on a List gives its type name, not its items.
            return string.Format("[LicensesDataContract: LicenseList='{0}']", _LicenseListHasValue ? Convert.ToString(_LicenseList) : "<not set>");
        }
    }
}
