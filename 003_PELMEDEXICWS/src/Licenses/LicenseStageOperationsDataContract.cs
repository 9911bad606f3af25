using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Licenses
{
    /// <summary>
    /// Data to pass when staging a license.
    /// </summary>
    public class LicenseStageOperationsDataContract : DataContractBase
    {
        /// <summary>
        /// JSON member name for the operation list; reading and writing must agree on it.
        /// </summary>
        const string _LicenseStageOperationListPropertyName = "licenseStageOperationList";
        
        /// <summary>
        /// Creates an empty <see cref="LicenseStageOperationsDataContract" /> instance.
        /// </summary>
        public LicenseStageOperationsDataContract()
            : base()
        {
        }
        
        /// <summary>
        /// Called by ConvertFromJson when no subtype is registered, and by derived types through
        /// base(json).
        /// </summary>
        protected LicenseStageOperationsDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Assigning through the property sets the HasValue flag, so only members present in
            // the JSON count as set.
            json.SetValue(
                _LicenseStageOperationListPropertyName,
                v => LicenseStageOperationList = v,
                o0 => o0.ToList(o1 => o1.ToObject(LicenseStageOperationDataContract.ConvertFromJson)),
                JsonBuilderOptions.None,
                 "LicenseStageOperationsDataContract");
        }

        /// <summary>
        /// May be null even after being set; presence is tracked by the HasValue flag.
        /// </summary>
        List<LicenseStageOperationDataContract> _LicenseStageOperationList;
        /// <summary>
        /// Represents the licenseStageOperationList instance for this data contract.
        /// </summary>
        public List<LicenseStageOperationDataContract> LicenseStageOperationList
        {
            get { return _LicenseStageOperationList; }
            set
            {
                _LicenseStageOperationList = value;
                // Any assignment, null included, makes the member be written by AddMembers.
                _LicenseStageOperationListHasValue = true;
            }
        }

        /// <summary>
        /// False on a new instance, so an empty contract writes no list member at all.
        /// </summary>
        bool _LicenseStageOperationListHasValue;
        public bool LicenseStageOperationListHasValue { get { return _LicenseStageOperationListHasValue; } }
        
        /// <summary>
        /// Adds all defined members to the specified builder.
        /// </summary>
        /// <param name="builder">The builder that will receive the members. Cannot be <see langword="null" />.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Writes base members before the list.
            base.AddMembers(builder);
            // Skipped when the flag is false; items are written as nested data contract objects.
            builder.AddMember<List<LicenseStageOperationDataContract>>(_LicenseStageOperationListPropertyName, _LicenseStageOperationList, _LicenseStageOperationListHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }
        
        /// <summary>
        /// Creates a new <see cref="LicenseStageOperationsDataContract" /> containing data from the specified JSON.
        /// </summary>
        /// <param name="json">A string containing a valid JSON structure with the same members as this data contract. Cannot be <see langword="null" />.</param>
        /// <returns>A new <see cref="LicenseStageOperationsDataContract" /> containing data from the specified JSON.</returns>
        public static LicenseStageOperationsDataContract CreateFromJson(string json)
        {
            // Throws if the parsed JSON is not an object, because of the cast.
            return ConvertFromJson((IDictionary<string, object>)JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Creates a new <see cref="LicenseStageOperationsDataContract" /> containing data from the specified JSON.
        /// </summary>
        /// <param name="json">A dictionary representing a valid JSON structure with the same properties as this data contract. Cannot be <see langword="null" />.</param>
        /// <returns>A new <see cref="LicenseStageOperationsDataContract" /> containing data from the specified JSON.</returns>
        public static LicenseStageOperationsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, LicenseStageOperationsDataContract> factory;
            // Registered factories take priority over the base type; with no type name the base
            // type is always built.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }
            return new LicenseStageOperationsDataContract(json);
        }
        
        /// <summary>
        /// Shared by every caller in the process and not synchronized.
        /// </summary>
        static readonly Dictionary<string, Func<IDictionary<string, object>, LicenseStageOperationsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LicenseStageOperationsDataContract>>();
        /// <summary>
        /// Registers a more derived type for deserializing a license stage operation list message. This method allows you to customize the creation in cases where you have derived from this data contract and want to use that derived type instead.
        /// </summary>
        /// <param name="typeName">The type name you want to customize deserialization for.</param>
        /// <param name="factory">The method that will create instances of this type.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LicenseStageOperationsDataContract> factory)
        {
            // A later registration under the same name replaces the earlier one.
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
            // Convert.ToString on a List prints its type name, not its contents.
            return string.Format("[LicenseStageOperationsDataContract: LicenseStageOperationList='{0}']", _LicenseStageOperationListHasValue ? Convert.ToString(_LicenseStageOperationList) : "<not set>");
        }
    }
}
