/*
 * Holds one script page control read from or written to a parsed JSON object map, and pairs every
 * field with a flag that records whether it was ever assigned. The protected constructor reads
 * each known key through a property setter, so any value it assigns also raises the matching flag.
 * AddMembers later hands each value, together with that flag, to the JsonBuilder. ConvertFromJson
 * is the entry point for parsed maps: it checks a static registry filled by RegisterSubtype and
 * falls back to this class when no factory matches. ToString reports unassigned fields as <not
 * set>.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
 public class BaseScriptPageControlDataContract: DataContractBase
 {
  /// <summary>
  /// The reading constructor and AddMembers share these key strings, so renaming one changes both
  /// the key that is read and the key that is written.
  /// </summary>
  private const string _ColumnPropertyName = "column";
  private const string _LabelPropertyName = "label";
  private const string _ReadOnlyPropertyName = "readOnly";
  private const string _TypePropertyName = "type";
  private const string _MaxLinesPropertyName = "maxLines";
  private const string _MaxCharsPropertyName = "maxChars";
  private const string _DateFormatPropertyName = "dateFormat";
  private const string _DataItemsPropertyName = "dataItems";
  private string _Column;
  /// <summary>
  /// Each HasValue flag starts false and only the matching property setter turns it on; nothing in
  /// this class clears it again. The flag therefore separates an unassigned field from one holding
  /// its type's default, such as MaxLines set to 0.
  /// </summary>
  private bool _ColumnHasValue;
  private string _Label;
  private bool _LabelHasValue;
  private bool _ReadOnly;
  private bool _ReadOnlyHasValue;
  private BaseScriptPageControlTypeDataContract _Type;
  private bool _TypeHasValue;
  private int _MaxLines;
  private bool _MaxLinesHasValue;
  private int _MaxChars;
  private bool _MaxCharsHasValue;
  private BaseScriptDateTimeControlFormatDataContract _DateFormat;
  private bool _DateFormatHasValue;
  private Dictionary<string, string> _DataItems;
  private bool _DataItemsHasValue;
  
  /// <summary>
  /// Maps a type name to a factory for a derived contract. Because it is static, one registration
  /// applies to every later ConvertFromJson call, including the per-element conversions
  /// BaseScriptPageDataContract performs for its controls.
  /// </summary>
  private static readonly Dictionary<string, Func<IDictionary<string, object>, BaseScriptPageControlDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, BaseScriptPageControlDataContract>>();
  
  /// <summary>
  /// Leaves every field unassigned, so AddMembers passes false for every flag until properties are
  /// set.
  /// </summary>
  public BaseScriptPageControlDataContract()
  {
  }


  /// <summary>
  /// The base constructor reads the same map first. Every result here is routed through the public
  /// property rather than the field, which is what raises the HasValue flag. The option passed for
  /// each key (None or IncludeDefault) matches the one AddMembers passes for that key when writing.
  /// </summary>
  protected BaseScriptPageControlDataContract(IDictionary<string, object> json)
   : base(json)
  {
   json.SetValue<string>(_ColumnPropertyName, v => Column = v, JsonConverters.ToString, JsonBuilderOptions.None, "BaseScriptPageControlDataContract");
   json.SetValue<string>(_LabelPropertyName, v => Label = v, JsonConverters.ToString, JsonBuilderOptions.None, "BaseScriptPageControlDataContract");
   json.SetValue<bool>(_ReadOnlyPropertyName, v => ReadOnly = v, JsonConverters.ToBoolean, JsonBuilderOptions.None, "BaseScriptPageControlDataContract");
   json.SetValue<BaseScriptPageControlTypeDataContract>(_TypePropertyName, v => Type = v, JsonSerializedEnumConverters.ToBaseScriptPageControlTypeDataContract, JsonBuilderOptions.None, "BaseScriptPageControlDataContract");
   json.SetValue<int>(_MaxLinesPropertyName, v => MaxLines = v, JsonConverters.ToInt32, JsonBuilderOptions.IncludeDefault, "BaseScriptPageControlDataContract");
   json.SetValue<int>(_MaxCharsPropertyName, v => MaxChars = v, JsonConverters.ToInt32, JsonBuilderOptions.IncludeDefault, "BaseScriptPageControlDataContract");
   json.SetValue<BaseScriptDateTimeControlFormatDataContract>(_DateFormatPropertyName, v => DateFormat = v, JsonSerializedEnumConverters.ToBaseScriptDateTimeControlFormatDataContract, JsonBuilderOptions.IncludeDefault, "BaseScriptPageControlDataContract");
   // DataItems is converted entry by entry with the string converter, giving a string-to-string
   // dictionary.
   json.SetValue<Dictionary<string, string>>(_DataItemsPropertyName, v => DataItems = v, o0 => JsonConverters.ToDictionary<string>(o0, JsonConverters.ToString), JsonBuilderOptions.IncludeDefault, "BaseScriptPageControlDataContract");
  }
  
  /// <summary>
     /// Gets or sets Column.
     /// </summary>
  public string Column
  {
   get
   {
    return _Column;
   }
   set
   {
    // Assigning null still counts as a value: Column = null makes ColumnHasValue true.
    _Column = value;
    _ColumnHasValue = true;
   }
  }

  /// <summary>
     /// Gets a value that indicates whether Column has a value set.
     /// </summary>
  public bool ColumnHasValue
  {
   get
   {
    return _ColumnHasValue;
   }
  }

  /// <summary>
     /// Gets or sets Label.
     /// </summary>
  public string Label
  {
   get
   {
    return _Label;
   }
   set
   {
    _Label = value;
    _LabelHasValue = true;
   }
  }

  /// <summary>
     /// Gets a value that indicates whether Label has a value set.
     /// </summary>
  public bool LabelHasValue
  {
   get
   {
    return _LabelHasValue;
   }
  }

  /// <summary>
     /// Gets or sets ReadOnly.
     /// </summary>
  public bool ReadOnly
  {
   get
   {
    return _ReadOnly;
   }
   set
   {
    _ReadOnly = value;
    _ReadOnlyHasValue = true;
   }
  }

  /// <summary>
     /// Gets a value that indicates whether ReadOnly has a value set.
     /// </summary>
  public bool ReadOnlyHasValue
  {
   get
   {
    return _ReadOnlyHasValue;
   }
  }

  /// <summary>
     /// Gets or sets Type.
     /// </summary>
  public BaseScriptPageControlTypeDataContract Type
  {
   get
   {
    return _Type;
   }
   set
   {
    _Type = value;
    _TypeHasValue = true;
   }
  }

  /// <summary>
     /// Gets a value that indicates whether Type has a value set.
     /// </summary>
  public bool TypeHasValue
  {
   get
   {
    return _TypeHasValue;
   }
  }

  /// <summary>
     /// Gets or sets MaxLines.
     /// </summary>
  public int MaxLines
  {
   get
   {
    return _MaxLines;
   }
   set
   {
    _MaxLines = value;
    _MaxLinesHasValue = true;
   }
  }

  /// <summary>
     /// Gets a value that indicates whether MaxLines has a value set.
     /// </summary>
  public bool MaxLinesHasValue
  {
   get
   {
    return _MaxLinesHasValue;
   }
  }

  /// <summary>
     /// Gets or sets MaxChars.
     /// </summary>
  public int MaxChars
  {
   get
   {
    return _MaxChars;
   }
   set
   {
    _MaxChars = value;
    _MaxCharsHasValue = true;
   }
  }

  /// <summary>
     /// Gets a value that indicates whether MaxChars has a value set.
     /// </summary>
  public bool MaxCharsHasValue
  {
   get
   {
    return _MaxCharsHasValue;
   }
  }

  /// <summary>
     /// Gets or sets DateFormat.
     /// </summary>
  public BaseScriptDateTimeControlFormatDataContract DateFormat
  {
   get
   {
    return _DateFormat;
   }
   set
   {
    _DateFormat = value;
    _DateFormatHasValue = true;
   }
  }

  /// <summary>
     /// Gets a value that indicates whether DateFormat has a value set.
     /// </summary>
  public bool DateFormatHasValue
  {
   get
   {
    return _DateFormatHasValue;
   }
  }

  /// <summary>
     /// Gets or sets DataItems.
     /// </summary>
  public Dictionary<string, string> DataItems
  {
   get
   {
    return _DataItems;
   }
   set
   {
    _DataItems = value;
    _DataItemsHasValue = true;
   }
  }

  /// <summary>
     /// Gets a value that indicates whether DataItems has a value set.
     /// </summary>
  public bool DataItemsHasValue
  {
   get
   {
    return _DataItemsHasValue;
   }
  }

  /// <summary>
  /// Calls the base first so inherited members are added before this class's own. Each field is
  /// then passed with its flag, the same option used when reading, and a serializer matched to its
  /// type: enums go through JsonSerializedEnumConverters.Serialize, and DataItems goes through a
  /// dictionary serializer with string values.
  /// </summary>
  protected override void AddMembers(JsonBuilder builder)
  {
   base.AddMembers(builder);

   builder.AddMember(_ColumnPropertyName, _Column, _ColumnHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
   builder.AddMember(_LabelPropertyName, _Label, _LabelHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
   builder.AddMember(_ReadOnlyPropertyName, _ReadOnly, _ReadOnlyHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
   builder.AddMember(_TypePropertyName, _Type, _TypeHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
   builder.AddMember(_MaxLinesPropertyName, _MaxLines, _MaxLinesHasValue, JsonBuilderOptions.IncludeDefault, JsonBuilder.SerializeInt);
   builder.AddMember(_MaxCharsPropertyName, _MaxChars, _MaxCharsHasValue, JsonBuilderOptions.IncludeDefault, JsonBuilder.SerializeInt);
   builder.AddMember(_DateFormatPropertyName, _DateFormat, _DateFormatHasValue, JsonBuilderOptions.IncludeDefault, JsonSerializedEnumConverters.Serialize);
   builder.AddMember(_DataItemsPropertyName, _DataItems, _DataItemsHasValue, JsonBuilderOptions.IncludeDefault, dict0 => JsonBuilder.SerializeDictionary(dict0, JsonBuilder.SerializeString));
  }
  

  /// <summary>
  /// Parses the text into an object map and hands it to ConvertFromJson, so subtype dispatch
  /// applies here too.
  /// </summary>
  public static BaseScriptPageControlDataContract CreateFromJson(string json)
  {
   return ConvertFromJson(JsonParser.ParseObject(json));
  }
     
  /// <summary>
  /// If the map carries a type name that was registered, the registered factory builds the result.
  /// If the name is null or was never registered, a plain BaseScriptPageControlDataContract is
  /// built from the map instead.
  /// </summary>
  public static BaseScriptPageControlDataContract ConvertFromJson(IDictionary<string, object> json)
  {
   var typeName = json.GetTypeNameOrNull();
   if (typeName != null)
   {
    Func<IDictionary<string, object>, BaseScriptPageControlDataContract> factory;

    if (_SubtypeFactories.TryGetValue(typeName, out factory))
    {
     return factory(json);
    }
   }
   return new BaseScriptPageControlDataContract(json);
  }

  /// <summary>
  /// Stores the factory through the indexer, so registering the same name twice replaces the
  /// earlier factory instead of throwing. The factory is used only for JSON converted after it is
  /// registered.
  /// </summary>
  public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BaseScriptPageControlDataContract> factory)
  {
   _SubtypeFactories[typeName] = factory;
  }
  
  /// <summary>
  /// Each field prints as its value when its flag is set and as &lt;not set&gt; otherwise.
  /// DataItems goes through Convert.ToString, which for a Dictionary yields its type name rather
  /// than its entries.
  /// </summary>
  public override string ToString()
  {
   return string.Format("[BaseScriptPageControlDataContract: "
    + "Column='{0}', "
    + "Label='{1}', "
    + "ReadOnly='{2}', "
    + "Type='{3}', "
    + "MaxLines='{4}', "
    + "MaxChars='{5}', "
    + "DateFormat='{6}', "
    + "DataItems='{7}']",
    _ColumnHasValue ? Convert.ToString(_Column) : "<not set>",
    _LabelHasValue ? Convert.ToString(_Label) : "<not set>",
    _ReadOnlyHasValue ? Convert.ToString(_ReadOnly) : "<not set>", 
    _TypeHasValue ? Convert.ToString(_Type) : "<not set>",
    _MaxLinesHasValue ? Convert.ToString(_MaxLines) : "<not set>",
    _MaxCharsHasValue ? Convert.ToString(_MaxChars) : "<not set>", 
    _DateFormatHasValue ? Convert.ToString(_DateFormat) : "<not set>", 
    _DataItemsHasValue ? Convert.ToString(_DataItems) : "<not set>");
  }
 }
}
