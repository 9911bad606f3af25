namespace PELMEDEX.ICWS.ResponseManagement
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    #region ResponseManagementLibraryDataContract

    /// <summary>
    /// A library of response managment categories and items.
    /// </summary>
    public class ResponseManagementLibraryDataContract
        : PELMEDEX.WebServices.Core.DataContractBase
    {
        /// <summary>
        /// Id and name are written and read with JsonBuilderOptions.None. Description, categories
        /// and items are treated as optional through SkipIfNull.
        /// </summary>
        private const string _IdPropertyName = "id";
        private Guid _Id;
        private bool _IdHasValue;
        private const string _NamePropertyName = "name";
        private string _Name;
        private bool _NameHasValue;
        private const string _DescriptionPropertyName = "description";
        private string _Description;
        private bool _DescriptionHasValue;
        private const string _CategoriesPropertyName = "categories";
        private List<ResponseManagementCategoryDataContract> _Categories;
        private bool _CategoriesHasValue;
        private const string _ItemsPropertyName = "items";
        private List<ResponseManagementItemDataContract> _Items;
        private bool _ItemsHasValue;
        /// <summary>
        /// Each contract class keeps its own static factory map. A subtype registered here affects
        /// only how libraries are built, not how nested items or categories are built.
        /// </summary>
        private static readonly
            Dictionary<string, Func<IDictionary<string, object>, ResponseManagementLibraryDataContract>>
            _SubtypeFactories
            = new Dictionary<string, Func<IDictionary<string, object>, ResponseManagementLibraryDataContract>>();

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ResponseManagementLibraryDataContract()
        {
        }

        /// <summary>
        /// Constructor that takes a Json Object in the form of an IDictionary.
        /// </summary>
        /// <param name="json">IDictionary object to construct the ResponseManagementLibraryDataContract from.</param>
        protected ResponseManagementLibraryDataContract(IDictionary<string, object> json)
            : base(json)
        {
            DictionaryExtensions.SetValue(json, _IdPropertyName, v => Id = v, v => JsonConverters.ToGuid(v), JsonBuilderOptions.None, "ResponseManagementLibraryDataContract");

            DictionaryExtensions.SetValue(json, _NamePropertyName, v => Name = v, v => JsonConverters.ToString(v), JsonBuilderOptions.None, "ResponseManagementLibraryDataContract");

            DictionaryExtensions.SetValue(json, _DescriptionPropertyName, v => Description = v, v => JsonConverters.ToString(v), JsonBuilderOptions.SkipIfNull, "ResponseManagementLibraryDataContract");

            // Each category is built through
            // ResponseManagementCategoryDataContract.ConvertFromJson, so any category subtypes
            // registered there apply to entries in this list.
            DictionaryExtensions.SetValue(json, _CategoriesPropertyName, v => Categories = v, v => JsonConverters.ToList(v, i0 => JsonConverters.ToObject(i0, ResponseManagementCategoryDataContract.ConvertFromJson)), JsonBuilderOptions.SkipIfNull, "ResponseManagementLibraryDataContract");

            // Each item is built through ResponseManagementItemDataContract.ConvertFromJson, so
            // any item subtypes registered on that class are honoured here.
            DictionaryExtensions.SetValue(json, _ItemsPropertyName, v => Items = v, v => JsonConverters.ToList(v, i0 => JsonConverters.ToObject(i0, ResponseManagementItemDataContract.ConvertFromJson)), JsonBuilderOptions.SkipIfNull, "ResponseManagementLibraryDataContract");
        }

        /// <summary>
        /// The ID of the response library.
        /// </summary>
        public Guid Id
        {
            get
            {
                return _Id;
            }

            set
            {
                _Id = value;
                _IdHasValue = true;
            }
        }

        /// <summary>
        /// Determines if the Id property has been set.
        /// </summary>
        public bool IdHasValue
        {
            get
            {
                return _IdHasValue;
            }
        }

        /// <summary>
        /// The user readable name of the response library.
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
        /// Determines if the Name property has been set.
        /// </summary>
        public bool NameHasValue
        {
            get
            {
                return _NameHasValue;
            }
        }

        /// <summary>
        /// The description of the response library.
        /// </summary>
        public string Description
        {
            get
            {
                return _Description;
            }

            set
            {
                _Description = value;
                _DescriptionHasValue = true;
            }
        }

        /// <summary>
        /// Determines if the Description property has been set.
        /// </summary>
        public bool DescriptionHasValue
        {
            get
            {
                return _DescriptionHasValue;
            }
        }

        /// <summary>
        /// The categories that are used by the library.
        /// </summary>
        public List<ResponseManagementCategoryDataContract> Categories
        {
            get
            {
                return _Categories;
            }

            set
            {
                _Categories = value;
                _CategoriesHasValue = true;
            }
        }

        /// <summary>
        /// Determines if the Categories property has been set.
        /// </summary>
        public bool CategoriesHasValue
        {
            get
            {
                return _CategoriesHasValue;
            }
        }

        /// <summary>
        /// The items that the library has.
        /// </summary>
        public List<ResponseManagementItemDataContract> Items
        {
            get
            {
                return _Items;
            }

            set
            {
                // Assigning the list marks Items as set. Adding to or removing from the returned
                // list does not change the flag.
                _Items = value;
                _ItemsHasValue = true;
            }
        }

        /// <summary>
        /// Determines if the Items property has been set.
        /// </summary>
        public bool ItemsHasValue
        {
            get
            {
                return _ItemsHasValue;
            }
        }

        /// <summary>
        /// Append this DataContract as a JSON string to a JsonBuilder
        /// </summary>
        /// <param name="builder">JsonBuilder that this DataContract will be appended to as a JSON string.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Nested categories and items are written through SerializeDataContract. Each one
            // therefore writes its own members, including those of any subtype.
            base.AddMembers(builder);
            builder.AddMember(_IdPropertyName, _Id, _IdHasValue, JsonBuilderOptions.None, v => JsonBuilder.SerializeGuid(v));
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.None, v => JsonBuilder.SerializeString(v));
            builder.AddMember(_DescriptionPropertyName, _Description, _DescriptionHasValue, JsonBuilderOptions.SkipIfNull, v => JsonBuilder.SerializeString(v));
            // With SkipIfNull, a Categories list that is set but null is left out of the output.
            builder.AddMember(_CategoriesPropertyName, _Categories, _CategoriesHasValue, JsonBuilderOptions.SkipIfNull, list => JsonBuilder.SerializeList(list, v => JsonBuilder.SerializeDataContract(v)));
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.SkipIfNull, list => JsonBuilder.SerializeList(list, v => JsonBuilder.SerializeDataContract(v)));
        }

        /// <summary>
        /// Construct a ResponseManagementLibraryDataContract Object from a JSON Object
        /// </summary>
        /// <param name="json">Json string object.</param>
        /// <returns></returns>
        public static ResponseManagementLibraryDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates a ResponseManagementLibraryDataContract from an IDictionary.
        /// </summary>
        /// <param name="json">IDictionary object to construct the ResponseManagementLibraryDataContract from.</param>
        /// <returns>Returns a ResponseManagementLibraryDataContract.</returns>
        public static ResponseManagementLibraryDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ResponseManagementLibraryDataContract> factory;
            // If the type name is registered, the factory receives the whole dictionary and the
            // returned object is used as is.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new ResponseManagementLibraryDataContract(json);
        }

        /// <summary>
        /// Registers a method that creates subtypes of a ResponseManagementLibraryDataContract, given an IDictionary.
        /// Typically only invoked by the constructor of a subtype of ResponseManagementLibraryDataContract.
        /// </summary>
        /// <param name="typeName">Type name to register for the ResponseManagementLibraryDataContract.</param>
        /// <param name="factory">Factory method that returns a ResponseManagementLibraryDataContract given an IDictionary.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ResponseManagementLibraryDataContract> factory)
        {
            // This may overwrite factories if there are duplicate registrations.  We could throw in the Add.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Used primarily for debugging to get a quick snapshot of what properties are present. Please don't rely on the specific format of the result at the current time.
        /// </summary>
        /// <returns>Returns string representation of the ResponseManagementLibraryDataContract object.</returns>
        public override string ToString()
        {
            // Categories and Items print through Convert.ToString on the list, not item by item.
            // Nested contents are therefore not expanded here.
            return string.Format(
                "[ResponseManagementLibraryDataContract: Id='{0}', Name='{1}', Description='{2}', Categories='{3}', Items='{4}']",
                _IdHasValue ? Convert.ToString(_Id) : "<not set>",
                _NameHasValue ? Convert.ToString(_Name) : "<not set>",
                _DescriptionHasValue ? Convert.ToString(_Description) : "<not set>",
                _CategoriesHasValue ? Convert.ToString(_Categories) : "<not set>",
                _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
    }
    #endregion
}
