/*
 * PageStyleDataContract carries optional styling values for a page element (background, border and
 * foreground brushes, border thickness, font family and size, bold/italic/underline/strikethrough
 * flags, and text alignment) and moves them to and from parsed JSON dictionaries. Each value is
 * paired with a HasValue flag that only its setter turns on, so a value that was never assigned
 * can be told apart from one assigned null. The protected constructor fills the properties from a
 * dictionary, and AddMembers writes them back through a JsonBuilder. The static ConvertFromJson
 * looks up the JSON type name in a registry filled by RegisterSubtype and uses the matching
 * factory, falling back to this class.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;



namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Base-class members come first in both directions: base(json) runs before the property
    /// assignments in the constructor, and base.AddMembers is called before any member of this
    /// class is added.
    /// </summary>
    public class PageStyleDataContract : DataContractBase
    {
        #region ************ Private Fields ************

        /// <summary>
        /// These constants are the JSON keys used both when reading in the constructor and when
        /// writing in AddMembers. Changing one changes the key on both sides at once, so data
        /// written with the old key would no longer be read into the property.
        /// </summary>
        private const string _BackgroundBrushPropertyName = "backgroundBrush";

        private const string _BorderBrushPropertyName = "borderBrush";

        private const string _BorderThicknessPropertyName = "borderThickness";

        private const string _FontFamilyPropertyName = "fontFamily";

        private const string _FontSizePropertyName = "fontSize";

        private const string _ForegroundBrushPropertyName = "foregroundBrush";

        private const string _IsBoldPropertyName = "isBold";

        private const string _IsItalicPropertyName = "isItalic";

        private const string _IsUnderlinePropertyName = "isUnderline";

        private const string _IsStrikethroughPropertyName = "isStrikethrough";

        private const string _TextAlignmentPropertyName = "textAlignment";

        #endregion


        #region ************ Private Static Fields ************

        /// <summary>
        /// One static registry for this class alone, keyed by type name and shared by every caller
        /// in the process. A factory takes effect only for conversions made after it is registered.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, PageStyleDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PageStyleDataContract>>();

        #endregion


        #region ************ Private Members ************

        /// <summary>
        /// The three brush fields hold nested contracts built through
        /// PageBrushDataContract.ConvertFromJson, so any subtypes registered on that class are
        /// honoured here too.
        /// </summary>
        private PageBrushDataContract _BackgroundBrush;

        /// <summary>
        /// Starts false and becomes true only when the BackgroundBrush setter runs, even if it
        /// assigns null. No code here sets it back to false.
        /// </summary>
        private bool _BackgroundBrushHasValue;

        private PageBrushDataContract _BorderBrush;

        private bool _BorderBrushHasValue;

        /// <summary>
        /// Nullable, so with its flag set a null stands for an explicit null rather than an absent
        /// member.
        /// </summary>
        private double? _BorderThickness;

        private bool _BorderThicknessHasValue;

        private string _FontFamily;

        private bool _FontFamilyHasValue;

        private double? _FontSize;

        private bool _FontSizeHasValue;

        private PageBrushDataContract _ForegroundBrush;

        private bool _ForegroundBrushHasValue;

        /// <summary>
        /// Together with its flag, each of the four emphasis values has four states: not set; set
        /// to null; set to true; set to false.
        /// </summary>
        private bool? _IsBold;

        private bool _IsBoldHasValue;

        private bool? _IsItalic;

        private bool _IsItalicHasValue;

        private bool? _IsUnderline;

        private bool _IsUnderlineHasValue;

        private bool? _IsStrikethrough;

        private bool _IsStrikethroughHasValue;

        private string _TextAlignment;

        private bool _TextAlignmentHasValue;

        #endregion


        #region ************ Constructors ************

        /// <summary>
        /// Initializes a new instance of the PageStyleDataContract class
        /// </summary>
        public PageStyleDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PageStyleDataContract class
        /// </summary>
        /// <param name="json">A JSON blob that contains the data</param>
        protected PageStyleDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            (json).SetValue(_BackgroundBrushPropertyName, value => BackgroundBrush = value, o => PELMEDEX.WebServices.Core.JsonConverters.ToObject<PageBrushDataContract>(o, PageBrushDataContract.ConvertFromJson), JsonBuilderOptions.IncludeWhenNull, "PageStyleDataContract");
            (json).SetValue(_BorderBrushPropertyName, value => BorderBrush = value, o => PELMEDEX.WebServices.Core.JsonConverters.ToObject<PageBrushDataContract>(o, PageBrushDataContract.ConvertFromJson), JsonBuilderOptions.IncludeWhenNull, "PageStyleDataContract");
            (json).SetValue(_BorderThicknessPropertyName, value => BorderThickness = value, PELMEDEX.WebServices.Core.JsonConverters.ToNullableDouble, JsonBuilderOptions.IncludeWhenNull, "PageStyleDataContract");
            (json).SetValue(_FontFamilyPropertyName, value => FontFamily = value, PELMEDEX.WebServices.Core.JsonConverters.ToString, JsonBuilderOptions.IncludeWhenNull, "PageStyleDataContract");
            (json).SetValue(_FontSizePropertyName, value => FontSize = value, PELMEDEX.WebServices.Core.JsonConverters.ToNullableDouble, JsonBuilderOptions.IncludeWhenNull, "PageStyleDataContract");
            (json).SetValue(_ForegroundBrushPropertyName, value => ForegroundBrush = value, o => PELMEDEX.WebServices.Core.JsonConverters.ToObject<PageBrushDataContract>(o, PageBrushDataContract.ConvertFromJson), JsonBuilderOptions.IncludeWhenNull, "PageStyleDataContract");
            (json).SetValue(_IsBoldPropertyName, value => IsBold = value, PELMEDEX.WebServices.Core.JsonConverters.ToNullableBoolean, JsonBuilderOptions.IncludeWhenNull, "PageStyleDataContract");
            (json).SetValue(_IsItalicPropertyName, value => IsItalic = value, PELMEDEX.WebServices.Core.JsonConverters.ToNullableBoolean, JsonBuilderOptions.IncludeWhenNull, "PageStyleDataContract");
            (json).SetValue(_IsUnderlinePropertyName, value => IsUnderline = value, PELMEDEX.WebServices.Core.JsonConverters.ToNullableBoolean, JsonBuilderOptions.IncludeWhenNull, "PageStyleDataContract");
            (json).SetValue(_IsStrikethroughPropertyName, value => IsStrikethrough = value, PELMEDEX.WebServices.Core.JsonConverters.ToNullableBoolean, JsonBuilderOptions.IncludeWhenNull, "PageStyleDataContract");
            (json).SetValue(_TextAlignmentPropertyName, value => TextAlignment = value, PELMEDEX.WebServices.Core.JsonConverters.ToString, JsonBuilderOptions.IncludeWhenNull, "PageStyleDataContract");
        }

        #endregion


        #region ************ Public Properties ************

        /// <summary>
        /// Accessors like this one are the only place the HasValue flags are raised. The JSON
        /// constructor also assigns through these setters, which is how parsed members get marked
        /// as present.
        /// </summary>
        public PageBrushDataContract BackgroundBrush
        {
            get { return _BackgroundBrush; }
            // Assigning null still marks the member as present. For example, BackgroundBrush =
            // null leaves the field null but BackgroundBrushHasValue true, and AddMembers then
            // passes that true flag with the null value.
            set
            {
                _BackgroundBrush = value;
                _BackgroundBrushHasValue = true;
            }
        }

        /// <summary>
        /// Read-only, with no matching reset. Once a value has been assigned, the object cannot go
        /// back to reporting it as not set.
        /// </summary>
        public bool BackgroundBrushHasValue
        {
            get { return _BackgroundBrushHasValue; }
        }

        public PageBrushDataContract BorderBrush
        {
            get { return _BorderBrush; }
            set
            {
                _BorderBrush = value;
                _BorderBrushHasValue = true;
            }
        }

        public bool BorderBrushHasValue
        {
            get { return _BorderBrushHasValue; }
        }

        /// <summary>
        /// Holds whatever ToNullableDouble produced or a caller assigned. No range check is made,
        /// so zero or negative values are stored unchanged.
        /// </summary>
        public double? BorderThickness
        {
            get { return _BorderThickness; }
            set
            {
                _BorderThickness = value;
                _BorderThicknessHasValue = true;
            }
        }

        public bool BorderThicknessHasValue
        {
            get { return _BorderThicknessHasValue; }
        }

        /// <summary>
        /// Stored as given, with no check against any list of font names.
        /// </summary>
        public string FontFamily
        {
            get { return _FontFamily; }
            set
            {
                _FontFamily = value;
                _FontFamilyHasValue = true;
            }
        }

        public bool FontFamilyHasValue
        {
            get { return _FontFamilyHasValue; }
        }

        public double? FontSize
        {
            get { return _FontSize; }
            set
            {
                _FontSize = value;
                _FontSizeHasValue = true;
            }
        }

        public bool FontSizeHasValue
        {
            get { return _FontSizeHasValue; }
        }

        public PageBrushDataContract ForegroundBrush
        {
            get { return _ForegroundBrush; }
            set
            {
                _ForegroundBrush = value;
                _ForegroundBrushHasValue = true;
            }
        }

        public bool ForegroundBrushHasValue
        {
            get { return _ForegroundBrushHasValue; }
        }

        public bool? IsBold
        {
            get { return _IsBold; }
            set
            {
                _IsBold = value;
                _IsBoldHasValue = true;
            }
        }

        public bool IsBoldHasValue
        {
            get { return _IsBoldHasValue; }
        }

        public bool? IsItalic
        {
            get { return _IsItalic; }
            set
            {
                _IsItalic = value;
                _IsItalicHasValue = true;
            }
        }

        public bool IsItalicHasValue
        {
            get { return _IsItalicHasValue; }
        }

        public bool? IsUnderline
        {
            get { return _IsUnderline; }
            set
            {
                _IsUnderline = value;
                _IsUnderlineHasValue = true;
            }
        }

        public bool IsUnderlineHasValue
        {
            get { return _IsUnderlineHasValue; }
        }

        public bool? IsStrikethrough
        {
            get { return _IsStrikethrough; }
            set
            {
                _IsStrikethrough = value;
                _IsStrikethroughHasValue = true;
            }
        }

        public bool IsStrikethroughHasValue
        {
            get { return _IsStrikethroughHasValue; }
        }

        /// <summary>
        /// Kept as a free string rather than an enum, so any text passes through unchanged in both
        /// directions.
        /// </summary>
        public string TextAlignment
        {
            get { return _TextAlignment; }
            set
            {
                _TextAlignment = value;
                _TextAlignmentHasValue = true;
            }
        }

        public bool TextAlignmentHasValue
        {
            get { return _TextAlignmentHasValue; }
        }

        #endregion


        #region ************ Protected Methods ************

        /// <summary>
        /// Adds the members in a fixed order after the base members. Each call passes the raw field
        /// together with its HasValue flag, the IncludeWhenNull option, and a serializer that fits
        /// the field type.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The brush members use SerializeDataContract because they are nested contract
            // objects, not scalars.
            builder.AddMember(_BackgroundBrushPropertyName, _BackgroundBrush, _BackgroundBrushHasValue, JsonBuilderOptions.IncludeWhenNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_BorderBrushPropertyName, _BorderBrush, _BorderBrushHasValue, JsonBuilderOptions.IncludeWhenNull, JsonBuilder.SerializeDataContract);
            // Thickness and size are nullable doubles, so they share SerializeDouble. The four
            // emphasis flags use SerializeBoolean and the two strings use SerializeString.
            builder.AddMember(_BorderThicknessPropertyName, _BorderThickness, _BorderThicknessHasValue, JsonBuilderOptions.IncludeWhenNull, JsonBuilder.SerializeDouble);
            builder.AddMember(_FontFamilyPropertyName, _FontFamily, _FontFamilyHasValue, JsonBuilderOptions.IncludeWhenNull, JsonBuilder.SerializeString);
            builder.AddMember(_FontSizePropertyName, _FontSize, _FontSizeHasValue, JsonBuilderOptions.IncludeWhenNull, JsonBuilder.SerializeDouble);
            builder.AddMember(_ForegroundBrushPropertyName, _ForegroundBrush, _ForegroundBrushHasValue, JsonBuilderOptions.IncludeWhenNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_IsBoldPropertyName, _IsBold, _IsBoldHasValue, JsonBuilderOptions.IncludeWhenNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_IsItalicPropertyName, _IsItalic, _IsItalicHasValue, JsonBuilderOptions.IncludeWhenNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_IsUnderlinePropertyName, _IsUnderline, _IsUnderlineHasValue, JsonBuilderOptions.IncludeWhenNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_IsStrikethroughPropertyName, _IsStrikethrough, _IsStrikethroughHasValue, JsonBuilderOptions.IncludeWhenNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_TextAlignmentPropertyName, _TextAlignment, _TextAlignmentHasValue, JsonBuilderOptions.IncludeWhenNull, JsonBuilder.SerializeString);
        }

        #endregion


        #region ************ Public Static Methods ************

        /// <summary>
        /// Creates a PageStyleDataContract object from a JSON blob
        /// </summary>
        /// <param name="json">The JSON blob that represents a JSON object</param>
        /// <returns>The data contract object</returns>
        public static new PageStyleDataContract CreateFromJson(string json)
        {
            // ParseObject assumes the text parses to a JSON object; an array or scalar at the top
            // level makes it throw.
            return PageStyleDataContract.ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a JSON dictionary to a PageStyleDataContract object
        /// </summary>
        /// <param name="json">The JSON dictionary that contains the data</param>
        /// <returns>The data contract object</returns>
        public static new PageStyleDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            Func<IDictionary<string, object>, PageStyleDataContract> factory;
            // A missing type name, or one with no registered factory, falls through to the base
            // constructor below. An unregistered name therefore still yields a plain
            // PageStyleDataContract instead of failing.
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                // The factory receives the same dictionary and is fully responsible for building
                // the object. Whatever subtype it returns is handed back typed as
                // PageStyleDataContract.
                return factory(json);
            }
            // This fallback uses the protected constructor, which reads every known key through
            // SetValue.
            return new PageStyleDataContract(json);
        }

        /// <summary>
        /// Registers a factory for subtypes of PageStyleDataContract.
        /// </summary>
        /// <param name="typeName">The __type of PageStyleDataContract that this factory will return</param>
        /// <param name="factory">
        /// The factory that will create a PageStyleDataContract object given a JSON blob
        /// </param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PageStyleDataContract> factory)
        {
            // Uses the indexer, so registering the same name twice silently replaces the earlier
            // factory. A null typeName makes Dictionary throw ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }

        #endregion


        #region ************ Object.ToString() Override ************

        /// <summary>
        /// Overrides Object.ToString
        /// </summary>
        /// <returns>A string that includes all properties on the object and their values</returns>
        public override string ToString()
        {
            // Unset members print as <not set>, while members set to null print as empty quotes,
            // because Convert.ToString returns an empty string for a null object and string.Format
            // writes a null string as empty. For example, an instance where only FontSize = 12 has
            // been assigned shows FontSize='12' and '<not set>' everywhere else. Numbers are
            // formatted with the current culture.
            return string.Format("[PageStyleDataContract: BackgroundBrush='{0}', BorderBrush='{1}', BorderThickness='{2}', FontFamily='{3}', FontSize='{4}', ForegroundBrush='{5}', IsBold='{6}', IsItalic='{7}', IsUnderline='{8}', IsStrikethrough='{9}', TextAlignment='{10}']", ((_BackgroundBrushHasValue ? Convert.ToString(_BackgroundBrush) : "<not set>")), ((_BorderBrushHasValue ? Convert.ToString(_BorderBrush) : "<not set>")), ((_BorderThicknessHasValue ? Convert.ToString(_BorderThickness) : "<not set>")), ((_FontFamilyHasValue ? Convert.ToString(_FontFamily) : "<not set>")), ((_FontSizeHasValue ? Convert.ToString(_FontSize) : "<not set>")), ((_ForegroundBrushHasValue ? Convert.ToString(_ForegroundBrush) : "<not set>")), ((_IsBoldHasValue ? Convert.ToString(_IsBold) : "<not set>")), ((_IsItalicHasValue ? Convert.ToString(_IsItalic) : "<not set>")), ((_IsUnderlineHasValue ? Convert.ToString(_IsUnderline) : "<not set>")), ((_IsStrikethroughHasValue ? Convert.ToString(_IsStrikethrough) : "<not set>")), ((_TextAlignmentHasValue ? Convert.ToString(_TextAlignment) : "<not set>")));
        }

        #endregion

    }
}
