using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Licenses
{
    /// <summary>
    /// Data returned from <see cref="LicensesProxy.StageLicense" />.
    /// </summary>
    public class LicenseStageOperationResultsDataContract : DataContractBase
    {
        /// <summary>
        /// JSON member name used both when reading and when writing; changing it breaks the round
        /// trip with the server.
        /// </summary>
        const string _LicenseStageOperationResultListPropertyName = "licenseStageOperationResultList";
        
        /// <summary>
        /// Creates an empty <see cref="LicenseStageOperationResultsDataContract" /> instance.
        /// </summary>
        public LicenseStageOperationResultsDataContract()
            : base()
        {
        }
        
        /// <summary>
        /// Used by ConvertFromJson and by registered subtype factories; derived classes chain here
        /// so the base members are read before their own.
        /// </summary>
        protected LicenseStageOperationResultsDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Goes through the property setter, so the HasValue flag is set only when this member
            // is read from the JSON; otherwise it stays false.
            json.SetValue(
                _LicenseStageOperationResultListPropertyName,
                v => LicenseStageOperationResultList = v,
                o0 => o0.ToList(o1 => o1.ToObject(LicenseStageOperationResultDataContract.ConvertFromJson)),
                JsonBuilderOptions.None,
                 "LicenseStageOperationResultsDataContract");
        }

        /// <summary>
        /// Null is a legal value here; whether the member was supplied is tracked separately by the
        /// HasValue flag.
        /// </summary>
        List<LicenseStageOperationResultDataContract> _LicenseStageOperationResultList;
        /// <summary>
        /// Represents the licenseStageOperationResultList instance for this data contract.
        /// </summary>
        public List<LicenseStageOperationResultDataContract> LicenseStageOperationResultList
        {
            get { return _LicenseStageOperationResultList; }
            // Setting even null marks the member as present, so null is written out rather than
            // omitted.
            set
            {
                _LicenseStageOperationResultList = value;
                _LicenseStageOperationResultListHasValue = true;
            }
        }

        /// <summary>
        /// Stays false until the setter runs; this is what lets an unset list be told apart from
        /// one set to null.
        /// </summary>
        bool _LicenseStageOperationResultListHasValue;
        public bool LicenseStageOperationResultListHasValue { get { return _LicenseStageOperationResultListHasValue; } }
        
        /// <summary>
        /// Adds all defined members to the specified builder.
        /// </summary>
        /// <param name="builder">The builder that will receive the members. Cannot be <see langword="null" />.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written first so the output holds them ahead of this class's own
            // member.
            base.AddMembers(builder);
            // The HasValue flag decides whether the member is written at all; each element is
            // written through its own data contract.
            builder.AddMember<List<LicenseStageOperationResultDataContract>>(_LicenseStageOperationResultListPropertyName, _LicenseStageOperationResultList, _LicenseStageOperationResultListHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }
        
        /// <summary>
        /// Creates a new <see cref="LicenseStageOperationResultsDataContract" /> containing data from the specified JSON.
        /// </summary>
        /// <param name="json">A string containing a valid JSON structure with the same members as this data contract. Cannot be <see langword="null" />.</param>
        /// <returns>A new <see cref="LicenseStageOperationResultsDataContract" /> containing data from the specified JSON.</returns>
        public static LicenseStageOperationResultsDataContract CreateFromJson(string json)
        {
            // The cast throws InvalidCastException if the parsed JSON is not an object.
            return ConvertFromJson((IDictionary<string, object>)JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Creates a new <see cref="LicenseStageOperationResultsDataContract" /> containing data from the specified JSON.
        /// </summary>
        /// <param name="json">A dictionary representing a valid JSON structure with the same properties as this data contract. Cannot be <see langword="null" />.</param>
        /// <returns>A new <see cref="LicenseStageOperationResultsDataContract" /> containing data from the specified JSON.</returns>
        public static LicenseStageOperationResultsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, LicenseStageOperationResultsDataContract> factory;
            // A null type name skips the lookup, since Dictionary keys cannot be null; unknown
            // names fall through to the base type.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }
            return new LicenseStageOperationResultsDataContract(json);
        }
        
        /// <summary>
        /// Static and shared across all instances and threads; a plain Dictionary has no locking,
        /// so register before deserializing concurrently.
        /// </summary>
        static readonly Dictionary<string, Func<IDictionary<string, object>, LicenseStageOperationResultsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LicenseStageOperationResultsDataContract>>();
        /// <summary>
        /// Registers a more derived type for deserializing a license stage operation results message. This method allows you to customize the creation in cases where you have derived from this data contract and want to use that derived type instead.
        /// </summary>
        /// <param name="typeName">The type name you want to customize deserialization for.</param>
        /// <param name="factory">The method that will create instances of this type.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LicenseStageOperationResultsDataContract> factory)
        {
            // Indexer assignment, so registering the same name again replaces the earlier factory
            // instead of throwing. A null name throws ArgumentNullException.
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
            // Shows "<not set>" only when the setter never ran; a list that was set prints through
            // Convert.ToString, which gives its type name, not its items.
            return string.Format("[LicenseStageOperationResultsDataContract: LicenseStageOperationResultList='{0}']", _LicenseStageOperationResultListHasValue ? Convert.ToString(_LicenseStageOperationResultList) : "<not set>");
        }
    }
}
