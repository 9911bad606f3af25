/*
 * Defines JSON data contracts for generating a file URL and for a tree of response-management
 * categories, plus integer conversion for the response-management item type enum. Each contract
 * builds itself from a parsed JSON dictionary in its protected constructor and writes itself back
 * out in AddMembers. Every property is paired with a HasValue flag that records whether it was
 * ever assigned. ConvertFromJson first checks the JSON's type name against a static per-class
 * registry filled by RegisterSubtype, and falls back to the class itself. Child categories are
 * parsed through the same ConvertFromJson, so registered subtypes apply at every level of the
 * tree.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.ResponseManagement
{
    /// <summary>
    /// The item-type enum is written as its underlying integer rather than its name, and read back
    /// the same way.
    /// </summary>
    public static class JsonSerializedEnumConverters
    {
        public static string Serialize(ResponseManagementItemTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        /// <summary>
        /// A null value is written as JSON null; otherwise this uses the same integer form as the
        /// non-nullable overload.
        /// </summary>
        public static string Serialize(ResponseManagementItemTypeDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }

            return JsonBuilder.SerializeInt((int)value.Value);
        }

        public static ResponseManagementItemTypeDataContract ToResponseManagementItemTypeDataContract(object input)
        {
            // Convert.ToInt32 accepts numbers and numeric strings and turns null into 0. The cast
            // does not check that the result is a defined member, so an input of 99 yields an enum
            // value of 99.
            var value = Convert.ToInt32(input);
            return (ResponseManagementItemTypeDataContract) value;
        }
    }

	/// <summary>
	/// The HasValue flag lets a name that was never set be told apart from one that was set to
	/// null.
	/// </summary>
	public class GenerateFileUrlRequestDataContract: DataContractBase
	{
	    // PRIVATE/PROTECTED/INTERNAL VARIABLES (for dynamic types, use this to persist values)
	    private const string _NamePropertyName = "name";
		private string _Name;
		private bool _NameHasValue;

		private static readonly Dictionary<string, Func<IDictionary<string, object>, GenerateFileUrlRequestDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, GenerateFileUrlRequestDataContract>>();

		// CONSTRUCTORS
		public GenerateFileUrlRequestDataContract()
		{
		}

	    protected GenerateFileUrlRequestDataContract(IDictionary<string, object> json) : base(json)
		{
			// Assigns through the Name setter, so a value placed here also marks NameHasValue.
			json.SetValue(_NamePropertyName, v => Name = v, JsonConverters.ToString, default(JsonBuilderOptions), "GenerateFileUrlRequestDataContract");
		}

		// PUBLIC PROPERTIES
		public string Name
		{
			get { return _Name; }
			// Any assignment, even null, sets the flag, and nothing here clears it afterwards.
			set
			{
				_Name = value;
				_NameHasValue = true;
			}
		}

		public bool NameHasValue
		{
			get { return _NameHasValue; }
		}

		// OVERRIDES
	    protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The builder receives the flag alongside the value, so it knows whether the name was
            // ever assigned.
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString);
        }

	    public static GenerateFileUrlRequestDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Looks for a registered factory under the JSON's type name. With no type name, or one
		/// that was never registered, the class itself is built.
		/// </summary>
		public static GenerateFileUrlRequestDataContract ConvertFromJson(IDictionary<string, object> json)
		{
		    // CHECK FOR SUB TYPE
		    var jsonTypeName = json.GetTypeNameOrNull();
		    Func<IDictionary<string, object>, GenerateFileUrlRequestDataContract> factory;

		    // Dynamic type conversion
		    if (jsonTypeName != null && _SubtypeFactories.TryGetValue(jsonTypeName, out factory))
		    {
		        return factory(json);
		    }
		        
		    // DEFAULT
		    return new GenerateFileUrlRequestDataContract(json);
		}

		/// <summary>
		/// Registrations go into a static dictionary shared by every user of this class.
		/// Registering the same name again replaces the earlier factory.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, GenerateFileUrlRequestDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Unset values print as &lt;not set&gt;, while an explicit null name prints as empty
		/// quotes.
		/// </summary>
		public override string ToString()
		{
		    return
		        string.Format(
		            "[GenerateFileUrlRequestDataContract: Name='{0}']",
		            (_NameHasValue ? Convert.ToString(_Name) : "<not set>"));
		}
	}

	/// <summary>
	/// The URL is read with JsonConverters.ToUri and written with SerializeUri, so it is held as a
	/// Uri rather than a plain string.
	/// </summary>
	public class GenerateFileUrlResponseDataContract: DataContractBase
	{
	    // PRIVATE/PROTECTED/INTERNAL VARIABLES (for dynamic types, use this to persist values)
	    private const string _UrlPropertyName = "url";
		private Uri _Url;
		private bool _UrlHasValue;

		private static readonly Dictionary<string, Func<IDictionary<string, object>, GenerateFileUrlResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, GenerateFileUrlResponseDataContract>>();

		// CONSTRUCTORS
		public GenerateFileUrlResponseDataContract()
		{
		}

	    protected GenerateFileUrlResponseDataContract(IDictionary<string, object> json) : base(json)
		{
			// Assigning through the Url setter marks UrlHasValue whenever a value is assigned.
			json.SetValue(_UrlPropertyName, v => Url = v, JsonConverters.ToUri, default(JsonBuilderOptions), "GenerateFileUrlResponseDataContract");
		}

		// PUBLIC PROPERTIES
		public Uri Url
		{
			get { return _Url; }
			set
			{
				_Url = value;
				_UrlHasValue = true;
			}
		}

		public bool UrlHasValue
		{
			get { return _UrlHasValue; }
		}

		// OVERRIDES
	    protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_UrlPropertyName, _Url, _UrlHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeUri);
        }

	    public static GenerateFileUrlResponseDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static GenerateFileUrlResponseDataContract ConvertFromJson(IDictionary<string, object> json)
		{
		    // CHECK FOR SUB TYPE
		    var jsonTypeName = json.GetTypeNameOrNull();
		    Func<IDictionary<string, object>, GenerateFileUrlResponseDataContract> factory;

		    // Dynamic type conversion
		    if (jsonTypeName != null && _SubtypeFactories.TryGetValue(jsonTypeName, out factory))
		    {
		        return factory(json);
		    }
		        
		    // DEFAULT
		    return new GenerateFileUrlResponseDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, GenerateFileUrlResponseDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
		    return
		        string.Format(
		            "[GenerateFileUrlResponseDataContract: Url='{0}']",
		            (_UrlHasValue ? Convert.ToString(_Url) : "<not set>"));
		}
	}


	/// <summary>
	/// One node of a category tree. Each category can hold child categories of the same type and a
	/// list of items, and either list may be unset.
	/// </summary>
	public class ResponseManagementCategoryDataContract: DataContractBase
	{
	    // PRIVATE/PROTECTED/INTERNAL VARIABLES (for dynamic types, use this to persist values)
	    private const string _IdPropertyName = "id";
		private const string _NamePropertyName = "name";
		private const string _CategoriesPropertyName = "categories";
		private const string _ItemsPropertyName = "items";
		/// <summary>
		/// Id is a value type and cannot be null, so IdHasValue is the only way to tell an unset id
		/// from an assigned default.
		/// </summary>
		private Guid _Id;
		private bool _IdHasValue;
		private string _Name;
		private bool _NameHasValue;
		private List<ResponseManagementCategoryDataContract> _Categories;
		private bool _CategoriesHasValue;
		private List<ResponseManagementItemDataContract> _Items;
		private bool _ItemsHasValue;

		private static readonly Dictionary<string, Func<IDictionary<string, object>, ResponseManagementCategoryDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ResponseManagementCategoryDataContract>>();

		// CONSTRUCTORS
		public ResponseManagementCategoryDataContract()
		{
		}

	    protected ResponseManagementCategoryDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue(_IdPropertyName, v => Id = v, JsonConverters.ToGuid, default(JsonBuilderOptions), "ResponseManagementCategoryDataContract");
			json.SetValue(_NamePropertyName, v => Name = v, JsonConverters.ToString, default(JsonBuilderOptions), "ResponseManagementCategoryDataContract");
			// Each element of categories goes back through this class's ConvertFromJson, so nested
			// categories are parsed recursively and the subtype lookup applies to every child.
			json.SetValue(_CategoriesPropertyName, v => Categories = v,
                o => JsonConverters.ToList(o, o0 => JsonConverters.ToObject(o0, ConvertFromJson)),
                JsonBuilderOptions.IsCollection, "ResponseManagementCategoryDataContract"
            );
			// Items are converted by ResponseManagementItemDataContract's own ConvertFromJson and
			// follow that class's registry, not this one.
			json.SetValue(_ItemsPropertyName, v => Items = v,
                o => JsonConverters.ToList(o, o0 => JsonConverters.ToObject(o0, ResponseManagementItemDataContract.ConvertFromJson)),
                JsonBuilderOptions.IsCollection, "ResponseManagementCategoryDataContract"
            );
		}

		// PUBLIC PROPERTIES
		public Guid Id
		{
			get { return _Id; }
			set
			{
				_Id = value;
				_IdHasValue = true;
			}
		}

		public bool IdHasValue
		{
			get { return _IdHasValue; }
		}

		public string Name
		{
			get { return _Name; }
			set
			{
				_Name = value;
				_NameHasValue = true;
			}
		}

		public bool NameHasValue
		{
			get { return _NameHasValue; }
		}

		public List<ResponseManagementCategoryDataContract> Categories
		{
			get { return _Categories; }
			set
			{
				_Categories = value;
				_CategoriesHasValue = true;
			}
		}

		public bool CategoriesHasValue
		{
			get { return _CategoriesHasValue; }
		}

		public List<ResponseManagementItemDataContract> Items
		{
			get { return _Items; }
			set
			{
				_Items = value;
				_ItemsHasValue = true;
			}
		}

		public bool ItemsHasValue
		{
			get { return _ItemsHasValue; }
		}

		// OVERRIDES
	    protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_IdPropertyName, _Id, _IdHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeGuid);
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString);
            // Both lists are marked IsCollection, and each element is written with
            // SerializeDataContract. This mirrors the element-by-element reading in the
            // constructor.
            builder.AddMember(_CategoriesPropertyName, _Categories, _CategoriesHasValue, JsonBuilderOptions.IsCollection,
				list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract)
			);
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.IsCollection,
				list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract)
			);
        }

	    public static ResponseManagementCategoryDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static ResponseManagementCategoryDataContract ConvertFromJson(IDictionary<string, object> json)
		{
		    // CHECK FOR SUB TYPE
		    var jsonTypeName = json.GetTypeNameOrNull();
		    Func<IDictionary<string, object>, ResponseManagementCategoryDataContract> factory;

		    // Dynamic type conversion
		    if (jsonTypeName != null && _SubtypeFactories.TryGetValue(jsonTypeName, out factory))
		    {
		        return factory(json);
		    }
		        
		    // DEFAULT
		    return new ResponseManagementCategoryDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ResponseManagementCategoryDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Lists are formatted through Convert.ToString, so the output shows each list's own
		/// ToString result rather than its elements.
		/// </summary>
		public override string ToString()
		{
		    return
		        string.Format("[ResponseManagementCategoryDataContract: Id='{0}', Name='{1}', Categories='{2}', Items='{3}']", 
		            (_IdHasValue ? Convert.ToString(_Id) : "<not set>"), 
		            (_NameHasValue ? Convert.ToString(_Name) : "<not set>"), 
		            (_CategoriesHasValue ? Convert.ToString(_Categories) : "<not set>"), 
		            (_ItemsHasValue ? Convert.ToString(_Items) : "<not set>")
            );
		}
	}
}
