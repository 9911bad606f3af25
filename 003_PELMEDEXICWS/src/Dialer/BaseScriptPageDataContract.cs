/*
 * Holds one script page (its name, text, stage, colours and two nested lists) as values each
 * paired with a flag recording whether it was assigned. Reading a parsed JSON map goes through
 * ConvertFromJson, which may hand off to a registered subtype factory; otherwise the protected
 * constructor fills each property from the map. The controls list is converted element by element
 * through BaseScriptPageControlDataContract.ConvertFromJson, so control subtypes registered there
 * are honoured inside a page. AddMembers writes the values back out with their flags, and ToString
 * marks unassigned ones as <not set>.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
 public class BaseScriptPageDataContract: DataContractBase
 {
  /// <summary>
  /// Both reading and writing use these keys, so a change here alters both directions.
  /// </summary>
  private const string _NamePropertyName = "name";
  private const string _ControlsPropertyName = "controls";
  private const string _DispositionsPropertyName = "dispositions";
  private const string _TextPropertyName = "text";
  private const string _StagePropertyName = "stage";
  private const string _ForegroundColorPropertyName = "foregroundColor";
  private const string _BackgroundColorPropertyName = "backgroundColor";
  private string _Name;
  private bool _NameHasValue;
  /// <summary>
  /// The getter returns the stored list itself, so adding items to it does not touch
  /// ControlsHasValue; only the setter raises that flag.
  /// </summary>
  private global::System.Collections.Generic.List<BaseScriptPageControlDataContract> _Controls;
  private bool _ControlsHasValue;
  private global::System.Collections.Generic.List<BaseScriptPageDispositionDataContract> _Dispositions;
  private bool _DispositionsHasValue;
  private string _Text;
  private bool _TextHasValue;
  private int _Stage;
  private bool _StageHasValue;
  private string _ForegroundColor;
  private bool _ForegroundColorHasValue;
  private string _BackgroundColor;
  private bool _BackgroundColorHasValue;
  
  /// <summary>
  /// A static registry separate from the control class's own, keyed by type name and shared by
  /// every page ConvertFromJson call.
  /// </summary>
  private static readonly Dictionary<string, Func<IDictionary<string, object>, BaseScriptPageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, BaseScriptPageDataContract>>();
  
  /// <summary>
  /// All flags start false, so AddMembers passes false for each until properties are set.
  /// </summary>
  public BaseScriptPageDataContract()
  {
  }


  /// <summary>
  /// Base members are read first. Each key is routed through its property so the HasValue flag is
  /// raised for any value assigned. Only Stage uses IncludeDefault here, and AddMembers passes the
  /// same option for it.
  /// </summary>
  protected BaseScriptPageDataContract(IDictionary<string, object> json)
   : base(json)
  {
   json.SetValue<string>(_NamePropertyName, v => Name = v, JsonConverters.ToString, JsonBuilderOptions.None, "BaseScriptPageDataContract");
   // Each list element is converted by the control class's ConvertFromJson. An element carrying a
   // registered control type name becomes that subtype, and other elements become plain controls.
   json.SetValue<List<BaseScriptPageControlDataContract>>(_ControlsPropertyName, v => Controls = v,
    o0 => JsonConverters.ToList<BaseScriptPageControlDataContract>(o0, o1 => JsonConverters.ToObject<BaseScriptPageControlDataContract>(o1, BaseScriptPageControlDataContract.ConvertFromJson)), JsonBuilderOptions.None, "BaseScriptPageDataContract");
   // Dispositions follow the same per-element pattern through
   // BaseScriptPageDispositionDataContract.ConvertFromJson.
   json.SetValue<List<BaseScriptPageDispositionDataContract>>(_DispositionsPropertyName, v => Dispositions = v,
    o0 => JsonConverters.ToList<BaseScriptPageDispositionDataContract>(o0, o1 => JsonConverters.ToObject<BaseScriptPageDispositionDataContract>(o1, BaseScriptPageDispositionDataContract.ConvertFromJson)), JsonBuilderOptions.None, "BaseScriptPageDataContract");
   json.SetValue<string>(_TextPropertyName, v => Text = v, JsonConverters.ToString, JsonBuilderOptions.None, "BaseScriptPageDataContract");
   json.SetValue<int>(_StagePropertyName, v => Stage = v, JsonConverters.ToInt32, JsonBuilderOptions.IncludeDefault, "BaseScriptPageDataContract");
   json.SetValue<string>(_ForegroundColorPropertyName, v => ForegroundColor = v, JsonConverters.ToString, JsonBuilderOptions.None, "BaseScriptPageDataContract");
   json.SetValue<string>(_BackgroundColorPropertyName, v => BackgroundColor = v, JsonConverters.ToString, JsonBuilderOptions.None, "BaseScriptPageDataContract");
  }
  
  /// <summary>
     /// Gets or sets Name.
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
     /// Gets a value that indicates whether Name has a value set.
     /// </summary>
  public bool NameHasValue
  {
   get
   {
    return _NameHasValue;
   }
  }

  /// <summary>
     /// Gets or sets Controls.
     /// </summary>
  public global::System.Collections.Generic.List<BaseScriptPageControlDataContract> Controls
  {
   get
   {
    return _Controls;
   }
   set
   {
    _Controls = value;
    _ControlsHasValue = true;
   }
  }

  /// <summary>
     /// Gets a value that indicates whether Controls has a value set.
     /// </summary>
  public bool ControlsHasValue
  {
   get
   {
    return _ControlsHasValue;
   }
  }

  /// <summary>
     /// Gets or sets Dispositions.
     /// </summary>
  public global::System.Collections.Generic.List<BaseScriptPageDispositionDataContract> Dispositions
  {
   get
   {
    return _Dispositions;
   }
   set
   {
    _Dispositions = value;
    _DispositionsHasValue = true;
   }
  }

  /// <summary>
     /// Gets a value that indicates whether Dispositions has a value set.
     /// </summary>
  public bool DispositionsHasValue
  {
   get
   {
    return _DispositionsHasValue;
   }
  }

  /// <summary>
     /// Gets or sets Text.
     /// </summary>
  public string Text
  {
   get
   {
    return _Text;
   }
   set
   {
    _Text = value;
    _TextHasValue = true;
   }
  }

  /// <summary>
     /// Gets a value that indicates whether Text has a value set.
     /// </summary>
  public bool TextHasValue
  {
   get
   {
    return _TextHasValue;
   }
  }

  /// <summary>
     /// Gets or sets Stage.
     /// </summary>
  public int Stage
  {
   get
   {
    return _Stage;
   }
   set
   {
    _Stage = value;
    _StageHasValue = true;
   }
  }

  /// <summary>
     /// Gets a value that indicates whether Stage has a value set.
     /// </summary>
  public bool StageHasValue
  {
   get
   {
    return _StageHasValue;
   }
  }

  /// <summary>
     /// Gets or sets ForegroundColor.
     /// </summary>
  public string ForegroundColor
  {
   get
   {
    return _ForegroundColor;
   }
   set
   {
    _ForegroundColor = value;
    _ForegroundColorHasValue = true;
   }
  }

  /// <summary>
     /// Gets a value that indicates whether ForegroundColor has a value set.
     /// </summary>
  public bool ForegroundColorHasValue
  {
   get
   {
    return _ForegroundColorHasValue;
   }
  }

  /// <summary>
     /// Gets or sets BackgroundColor.
     /// </summary>
  public string BackgroundColor
  {
   get
   {
    return _BackgroundColor;
   }
   set
   {
    _BackgroundColor = value;
    _BackgroundColorHasValue = true;
   }
  }

  /// <summary>
     /// Gets a value that indicates whether BackgroundColor has a value set.
     /// </summary>
  public bool BackgroundColorHasValue
  {
   get
   {
    return _BackgroundColorHasValue;
   }
  }

  /// <summary>
  /// Base members come first. Each list is then written element by element with
  /// SerializeDataContract, alongside its flag and the option it was read with.
  /// </summary>
  protected override void AddMembers(JsonBuilder builder)
  {
   base.AddMembers(builder);

   builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
   builder.AddMember(_ControlsPropertyName, _Controls, _ControlsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
   builder.AddMember(_DispositionsPropertyName, _Dispositions, _DispositionsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
   builder.AddMember(_TextPropertyName, _Text, _TextHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
   builder.AddMember(_StagePropertyName, _Stage, _StageHasValue, JsonBuilderOptions.IncludeDefault, JsonBuilder.SerializeInt);
   builder.AddMember(_ForegroundColorPropertyName, _ForegroundColor, _ForegroundColorHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
   builder.AddMember(_BackgroundColorPropertyName, _BackgroundColor, _BackgroundColorHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
  }
  

  /// <summary>
  /// Parses the text to an object map, then dispatches through ConvertFromJson.
  /// </summary>
  public static BaseScriptPageDataContract CreateFromJson(string json)
  {
   return ConvertFromJson(JsonParser.ParseObject(json));
  }
     
  /// <summary>
  /// Returns the registered factory's result when the map's type name is non-null and registered. A
  /// null or unregistered name falls back to a plain BaseScriptPageDataContract.
  /// </summary>
  public static BaseScriptPageDataContract ConvertFromJson(IDictionary<string, object> json)
  {
   var typeName = json.GetTypeNameOrNull();
   if (typeName != null)
   {
    Func<IDictionary<string, object>, BaseScriptPageDataContract> factory;

    if (_SubtypeFactories.TryGetValue(typeName, out factory))
    {
     return factory(json);
    }
   }
   return new BaseScriptPageDataContract(json);
  }

  /// <summary>
  /// The indexer assignment replaces any factory already stored under the same name. A subtype must
  /// be registered before its JSON is converted.
  /// </summary>
  public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BaseScriptPageDataContract> factory)
  {
   _SubtypeFactories[typeName] = factory;
  }
  
  /// <summary>
  /// Lists print through Convert.ToString, which for a List gives its type name, not its items.
  /// Stage shows &lt;not set&gt; when unassigned, even though the field then holds 0.
  /// </summary>
  public override string ToString()
  {
   return string.Format("[BaseScriptPageDataContract: "
    + "Name='{0}', "
    + "Controls='{1}', "
    + "Dispositions='{2}', "
    + "Text='{3}', "
    + "Stage='{4}', "
    + "ForegroundColor='{5}', "
    + "BackgroundColor='{6}']",
    _NameHasValue ? Convert.ToString(_Name) : "<not set>",
    _ControlsHasValue ? Convert.ToString(_Controls) : "<not set>",
    _DispositionsHasValue ? Convert.ToString(_Dispositions) : "<not set>", 
    _TextHasValue ? Convert.ToString(_Text) : "<not set>", 
    _StageHasValue ? Convert.ToString(_Stage) : "<not set>", 
    _ForegroundColorHasValue ? Convert.ToString(_ForegroundColor) : "<not set>", 
    _BackgroundColorHasValue ? Convert.ToString(_BackgroundColor) : "<not set>");
  }
 }
}
