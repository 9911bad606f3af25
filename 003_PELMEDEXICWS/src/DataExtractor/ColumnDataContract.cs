using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
namespace PELMEDEX.ICWS.DataExtractor
{
    /// <summary>
    /// The ColumnDataContract data contract.
    /// </summary>
    public class ColumnDataContract : DataContractBase
    {
        private const string _NamePropertyName = "name";
        
        private string _Name;
        /// <summary>
        /// The HasValue flag tells an unset Name apart from one explicitly set to null; only set
        /// members are written to JSON.
        /// </summary>
        private bool _NameHasValue;
        
        /// <summary>
        /// Initializes a default instance of the ColumnDataContract class.
        /// </summary>
        public ColumnDataContract()
        {
        }

        /// <summary>
        /// Initializes a ColumnDataContract from JSON data.
        /// </summary>
        /// <param name="json">The JSON data.</param>
        protected ColumnDataContract(IDictionary<string, object> json) : base(json)
        {
            // SetValue is expected to assign Name only when the key is present, so an absent key
            // leaves NameHasValue false.
            json.SetValue(_NamePropertyName, v => Name = v, JsonConverters.ToString, JsonBuilderOptions.None, "ColumnDataContract");
        }

        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                _NameHasValue = true;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the Name has been set.
        /// </summary>
        public bool NameHasValue
        {
            get
            {
                return _NameHasValue;
            }
        }
        
        /// <summary>
        /// Builds the JSON string representing the ColumnDataContract.
        /// </summary>
        /// <param name="builder">The builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The flag decides whether "name" is written, so an explicit null can still be emitted
            // while an unset value is not.
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }
        
        /// <summary>
        /// Creates a new instance of the ColumnDataContract class from JSON data.
        /// </summary>
        /// <param name="json">The JSON data.</param>
        public static ColumnDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates a new instance of the ColumnDataContract class from JSON data.
        /// </summary>
        /// <param name="json">The JSON data.</param>
        public static ColumnDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ColumnDataContract> factory;
            // A registered type name picks the subtype factory; unknown or missing names fall back
            // to the base class, so such JSON never throws here.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new ColumnDataContract(json);
        }

        /// <summary>
        /// This static registry is shared by every caller and is not locked, so registration should
        /// finish before parsing begins.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ColumnDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ColumnDataContract>>();
        /// <summary>
        /// Registers a subtype of ColumnDataContract.
        /// </summary>
        /// <param name="typeName">The subtype type name.</param>
        /// <param name="factory">The subtype factory function.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ColumnDataContract> factory)
        {
            // Registering the same type name again replaces the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a display string.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[ColumnDataContract: Name='{0}']", _NameHasValue ? Convert.ToString(_Name) : "<not set>");
        }
        
    }
}
