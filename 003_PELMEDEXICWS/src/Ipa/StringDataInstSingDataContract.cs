using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Serialization;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Data contract representing a single string value.
    ///
    /// See <see href="urn:pelmedex.com:ipa:stringDataInstSing"/> for more information.
    /// </summary>
    /// <remarks>
    /// This data is passed from the client to the server.
    /// </remarks>
    
    
    [DataContract]
    public class StringDataInstSingDataContract
        : BaseDataInstSingDataContract // {urn:pelmedex.com:ipa:baseDataInstSing}
        , ISpgValForStringSing // {urn:pelmedex.com:ipa:baseDataInstSingSubParts} {urn:pelmedex.com:ipa:stringDataInstSingSubParts}
    {
        /// <summary>
        /// Constructs the "stringDataInstSing" data contract with default values.
        /// </summary>
        
        public StringDataInstSingDataContract()
        {
            // The type name is fixed here so serialized output identifies this contract; the JSON
            // constructor leaves it to the base, which reads it from the input.
            __TypeValue = "urn:pelmedex.com:ipa:stringDataInstSing";
        }
        
        
        /// <summary>
        /// Constructs the "stringDataInstSing" data contract from a JSON dictionary.
        /// </summary>
        /// <param name="json">Used for an internal implementation detail.</param>
        
        protected StringDataInstSingDataContract(IDictionary<string, object> json)
             : base(json)
        {
            // IfSet means the setter runs only when "val" is present, so an absent key leaves
            // ValHasValue false while an explicit value, even null, marks it set.
            json.SetValue(_ValPropertyName, v => Val = v, JsonConverters.ToString, JsonBuilderOptions.IfSet, "StringDataInstSingDataContract");
        }
    
        /// <summary>
        /// Gets or sets the "val" value.
        /// </summary>
        /// <remarks>
        /// Object value.
        /// </remarks>
        
        public string Val
        {
            get { return _Val; }
            set
            {
                // Assigning null still counts as set, so a null Val is written back while an
                // untouched Val is omitted.
                _Val = value;
                _ValHasValue = true;
            }
        }
    
        /// <summary>
        /// Gets whether the "val" value is set.
        /// </summary>
        /// <remarks>
        /// Object value.
        /// </remarks>
        
        public bool ValHasValue { get { return _ValHasValue; } }
    
        /// <summary>
        /// Internal implementation detail.
        /// </summary>
        /// <param name="builder">Used for an internal implementation detail.</param>
        
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written first so inherited keys precede "val" in the output.
            base.AddMembers(builder); // "urn:pelmedex.com:ipa:baseDataInstSing"
            
            // Written only when ValHasValue is true, which keeps "not set" distinct from a null
            // value across a round trip.
            builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.IfSet, JsonBuilder.SerializeString);
        }
    
        /// <summary>
        /// Internal implementation detail.
        /// </summary>
        /// <param name="json">Used for an internal implementation detail.</param>
        /// <returns>An object of type "StringDataInstSingDataContract" represented by the provided JSON.</returns>
        
        public static StringDataInstSingDataContract CreateFromJson(string json) { return ConvertFromJson(JsonParser.ParseObject(json)); }
        
        /// <summary>
        /// Internal implementation detail.
        /// </summary>
        /// <param name="json">Used for an internal implementation detail.</param>
        /// <returns>An object of type "StringDataInstSingDataContract" represented by the provided JSON.</returns>
        
        public static StringDataInstSingDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, StringDataInstSingDataContract> factory;
        
            // A registered subtype wins over this class, so a JSON object carrying a subtype's
            // name is built as that subtype; an unknown or missing name falls back to this class.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
        
            return new StringDataInstSingDataContract(json);
        }
        
        
        /// <summary>
        /// Shared by all callers and filled by RegisterSubtype; a plain Dictionary, so registration
        /// and lookup on different threads at once are not guarded here.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, StringDataInstSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StringDataInstSingDataContract>>();
    
        /// <summary>
        /// Registers a subtype factory for the type name.
        /// </summary>
        /// <param name="typeName">Used for an internal implementation detail.</param>
        /// <param name="factory">Used for an internal implementation detail.</param>
        
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StringDataInstSingDataContract> factory)
        {
            // A repeat registration for the same name replaces the earlier factory rather than
            // failing.
            _SubtypeFactories[typeName] = factory;
        
            // Also registering with the base lets a parse that starts from the base type reach
            // this subtype.
            BaseDataInstSingDataContract.RegisterSubtype(typeName, factory);
        }
        
        private const string _ValPropertyName = "val"; // string (StringDataInstSingDataContract) #2
        private string _Val;
        private bool _ValHasValue;
        
        /// <summary>
        /// Internal implementation detail.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        
        public override string ToString()
        {
            // Unset values print as "<not set>" so they can be told apart from an empty or null
            // value.
            return string.Format("[StringDataInstSingDataContract: " +
                                 "Val='{0}']",
                                 _ValHasValue ? Convert.ToString(_Val) : "<not set>");
        }
    }
}
