#pragma warning disable 108 // new keyword hiding
#pragma warning disable 162 // unreachable code
#pragma warning disable 219 // assigned but not used
#pragma warning disable 414 // assigned but not used
#pragma warning disable 649 // never assigned
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Represents the list of image resource categories
    /// </summary>
    public class ImageResourceCategoriesDataContract : DataContractBase
    {
        /// <summary>
        /// Wire name of the list member; the constructor and AddMembers both use this constant, so
        /// a change here renames the key in both directions at once.
        /// </summary>
        private const string _ItemsPropertyName = "items";
        
        private List<ImageResourceCategoryDataContract> _Items;
        /// <summary>
        /// Tracks whether Items was ever assigned, separately from whether it is null, so a list
        /// explicitly set to null differs from one never touched.
        /// </summary>
        private bool _ItemsHasValue;
        /// <summary>
        /// Shared by every instance and caller; keyed by the JSON type name, and a later
        /// registration under the same name replaces the earlier one.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ImageResourceCategoriesDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, ImageResourceCategoriesDataContract>>();
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ImageResourceCategoriesDataContract"/> class
        /// </summary>
        public ImageResourceCategoriesDataContract()
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ImageResourceCategoriesDataContract"/> class
        /// </summary>
        /// <exception cref="ArgumentNullException">If <paramref name="json"/> is <c>null</c></exception>
        /// <exception cref="ArgumentException">If a value type is required but not found in <paramref name="json"/></exception>
        /// <exception cref="FormatException">If an enumeration value is required but the value in <paramref name="json"/>
        ///  does not correspond to an enumeration value</exception>
        protected ImageResourceCategoriesDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Reads "items" as a list and turns each element into a category through its own
            // ConvertFromJson, so registered category subtypes are honoured per element.
            json.SetValue(_ItemsPropertyName, v => {Items = v;}, (object o0) =>
                        JsonConverters.ToList<ImageResourceCategoryDataContract>(o0,
                            (object o1) =>
                                JsonConverters.ToObject<ImageResourceCategoryDataContract>(o1,
                                    ImageResourceCategoryDataContract.ConvertFromJson)), JsonBuilderOptions.None, "ImageResourceCategoriesDataContract");
        }
        
        /// <summary>
        /// Gets or sets the Items member
        /// </summary>
        public List<ImageResourceCategoryDataContract> Items
        {
            get
            {
                return _Items;
            }
            
            set
            {
                _Items = value;
                // Any assignment, including null, marks the member present; nothing clears the
                // flag once set.
                _ItemsHasValue = true;
            }
        }
        
        /// <summary>
        /// Gets the <c>Items</c> property presence indicator
        /// </summary>
        public bool ItemsHasValue
        {
            get
            {
                return _ItemsHasValue;
            }
        }
        
        /// <summary>
        /// Add the members of this object to the specified JSON builder
        /// </summary>
        /// <param name="builder">The JSON builder</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The presence flag, not the value, decides whether "items" is written, so an unset
            // list is left out of the output.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None,
                    (List<ImageResourceCategoryDataContract> list0) =>
                        JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ImageResourceCategoriesDataContract"/> class
        /// </summary>
        /// <param name="json">The JSON string</param>
        /// <returns>The object</returns>
        public static ImageResourceCategoriesDataContract CreateFromJson(string json)
        {
            // Parses the text into a dictionary first, then goes through ConvertFromJson so
            // subtype lookup applies to string input too.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Converts the specified JSON representation to its object equivalent
        /// </summary>
        /// <param name="json">The JSON dictionary</param>
        /// <returns>The object</returns>
        /// <exception cref="ArgumentNullException">If <paramref name="json"/> is <c>null</c></exception>
        /// <exception cref="ArgumentException">If a value type is required but not found in <paramref name="json"/></exception>
        /// <exception cref="FormatException">If an enumeration value is required but the value in <paramref name="json"/>
        ///  does not correspond to an enumeration value</exception>
        public static new ImageResourceCategoriesDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // No type name, or a name nobody registered, falls through to the base type instead of
            // failing.
            string jsonTypeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ImageResourceCategoriesDataContract> factory;
            if (jsonTypeName != null && _SubtypeFactories.TryGetValue(jsonTypeName, out factory))
            {
                // The registered factory builds the object on its own; this class's constructor is
                // not run on that path.
                return factory(json);
            }
            
            return new ImageResourceCategoriesDataContract(json);
        }
        
        /// <summary>
        /// Registers a function that returns an instance of a subtype.
        /// </summary>
        /// <param name="typeName">The type name, as found in the <c>@type</c> property of an object,
        /// that the function is able to construct.</param>
        /// <param name="factory">A function that takes a parsed JSON representation of an instance
        /// of this type at input and that returns an instance of this type that is represented by
        /// its input.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ImageResourceCategoriesDataContract> factory)
        {
            // Dictionary indexer: repeat registration of a name overwrites, a null name throws,
            // and the dictionary has no locking.
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// Returns a string representation of the object
        /// </summary>
        /// <returns>The string representation</returns>
        public override string ToString()
        {
            // Fields never assigned print as "<not set>", so an unset list and a list set to null
            // show differently.
            return string.Format("[ImageResourceCategoriesDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
        
    }
}
