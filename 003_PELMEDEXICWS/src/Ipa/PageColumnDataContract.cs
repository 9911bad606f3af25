/*
 * Holds the metadata of one page column and converts it to and from a JSON dictionary. The
 * metadata is a data ID, header text and tooltip, two nullable flags for automatic header text and
 * tooltip, a nullable width and a default sort order. Reading runs from CreateFromJson's parse
 * into ConvertFromJson, which picks a registered subtype factory by type name. Failing that, it
 * uses the protected constructor, which feeds each key through a typed converter into its setter.
 * Writing runs through AddMembers, which adds the base members and then these seven with their
 * HasValue flags. Each flag is raised only by its own setter, so it tells a member never touched
 * from one set to null.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>A PageColumnDataContract defines the static metadata of a column on a page.</summary>
    public class PageColumnDataContract : DataContractBase
    {
        /// <summary>
        /// All seven flags start false, and a caller building a column must use the setters for a
        /// member to count as assigned.
        /// </summary>
        public PageColumnDataContract()
        {
        }
        /// <summary>
        /// Each key's converter matches its property's type: ToNullableBoolean for the two auto
        /// flags, ToNullableDouble for the width and ToString for the rest. Every key except dataId
        /// and headerText passes IsRequired, and AddMembers uses the same option for each key.
        /// </summary>
        protected PageColumnDataContract( IDictionary<string, object> json )
            : base( json )
        {
            json.SetValue( _DataIdPropertyName, v => DataId = v, ( e ) => JsonConverters.ToString( e ), JsonBuilderOptions.None, typeof( PageColumnDataContract ).Name );
            json.SetValue( _HeaderTextPropertyName, v => HeaderText = v, ( e ) => JsonConverters.ToString( e ), JsonBuilderOptions.None, typeof( PageColumnDataContract ).Name );
            json.SetValue( _IsAutoHeaderTextPropertyName, v => IsAutoHeaderText = v, ( e ) => JsonConverters.ToNullableBoolean( e ), JsonBuilderOptions.IsRequired, typeof( PageColumnDataContract ).Name );
            json.SetValue( _HeaderTooltipPropertyName, v => HeaderTooltip = v, ( e ) => JsonConverters.ToString( e ), JsonBuilderOptions.IsRequired, typeof( PageColumnDataContract ).Name );
            json.SetValue( _IsAutoHeaderTooltipPropertyName, v => IsAutoHeaderTooltip = v, ( e ) => JsonConverters.ToNullableBoolean( e ), JsonBuilderOptions.IsRequired, typeof( PageColumnDataContract ).Name );
            // ColumnWidth is read as double?, so a width can be held as null as well as a number.
            json.SetValue( _ColumnWidthPropertyName, v => ColumnWidth = v, ( e ) => JsonConverters.ToNullableDouble( e ), JsonBuilderOptions.IsRequired, typeof( PageColumnDataContract ).Name );
            json.SetValue( _DefaultSortOrderPropertyName, v => DefaultSortOrder = v, ( e ) => JsonConverters.ToString( e ), JsonBuilderOptions.IsRequired, typeof( PageColumnDataContract ).Name );
        }

        private const string _DataIdPropertyName = "dataId";
        private string _DataId;
        private bool _DataIdHasValue = false;
        /// <summary>Gets or sets the data ID.</summary>
        public string DataId
        {
            get { return _DataId; }
            set
            {
                _DataId = value;
                _DataIdHasValue = true;
            }
        }
        /// <summary>Indicates if DataId has an explicitly assigned value.</summary>
        public bool DataIdHasValue
        {
            get { return _DataIdHasValue; }
        }

        private const string _HeaderTextPropertyName = "headerText";
        private string _HeaderText;
        private bool _HeaderTextHasValue = false;
        /// <summary>Gets or sets the column header text.</summary>
        public string HeaderText
        {
            get { return _HeaderText; }
            set
            {
                _HeaderText = value;
                _HeaderTextHasValue = true;
            }
        }
        /// <summary>Indicates if HeaderText has an explicitly assigned value.</summary>
        public bool HeaderTextHasValue
        {
            get { return _HeaderTextHasValue; }
        }

        private const string _IsAutoHeaderTextPropertyName = "isAutoHeaderText";
        /// <summary>
        /// This value has three states (null, true or false), and with the flag an unassigned value
        /// is still told apart from an assigned null.
        /// </summary>
        private bool? _IsAutoHeaderText;
        private bool _IsAutoHeaderTextHasValue = false;
        /// <summary>Gets or sets the is auto column header text flag.</summary>
        public bool? IsAutoHeaderText
        {
            get { return _IsAutoHeaderText; }
            set
            {
                _IsAutoHeaderText = value;
                _IsAutoHeaderTextHasValue = true;
            }
        }
        /// <summary>Indicates if IsAutoHeaderText has an explicitly assigned value.</summary>
        public bool IsAutoHeaderTextHasValue
        {
            get { return _IsAutoHeaderTextHasValue; }
        }

        private const string _HeaderTooltipPropertyName = "headerTooltip";
        private string _HeaderTooltip;
        private bool _HeaderTooltipHasValue = false;
        /// <summary>Gets or sets the column header tooltip.</summary>
        public string HeaderTooltip
        {
            get { return _HeaderTooltip; }
            set
            {
                _HeaderTooltip = value;
                _HeaderTooltipHasValue = true;
            }
        }
        /// <summary>Indicates if HeaderTooltip has an explicitly assigned value.</summary>
        public bool HeaderTooltipHasValue
        {
            get { return _HeaderTooltipHasValue; }
        }

        private const string _IsAutoHeaderTooltipPropertyName = "isAutoHeaderTooltip";
        private bool? _IsAutoHeaderTooltip;
        private bool _IsAutoHeaderTooltipHasValue = false;
        /// <summary>Gets or sets the is auto column header tooltip flag.</summary>
        public bool? IsAutoHeaderTooltip
        {
            get { return _IsAutoHeaderTooltip; }
            set
            {
                _IsAutoHeaderTooltip = value;
                _IsAutoHeaderTooltipHasValue = true;
            }
        }
        /// <summary>Indicates if IsAutoHeaderTooltip has an explicitly assigned value.</summary>
        public bool IsAutoHeaderTooltipHasValue
        {
            get { return _IsAutoHeaderTooltipHasValue; }
        }

        private const string _ColumnWidthPropertyName = "columnWidth";
        /// <summary>
        /// The setter enforces no range, so any double, including zero or a negative width, is
        /// stored as given.
        /// </summary>
        private double? _ColumnWidth;
        /// <summary>
        /// Set only by the ColumnWidth setter; a width assigned null still raises it, so it is
        /// written by AddMembers with the null value.
        /// </summary>
        private bool _ColumnWidthHasValue = false;
        /// <summary>Gets or sets the column width.</summary>
        public double? ColumnWidth
        {
            get { return _ColumnWidth; }
            set
            {
                _ColumnWidth = value;
                _ColumnWidthHasValue = true;
            }
        }
        /// <summary>Indicates if ColumnWidth has an explicitly assigned value.</summary>
        public bool ColumnWidthHasValue
        {
            get { return _ColumnWidthHasValue; }
        }

        private const string _DefaultSortOrderPropertyName = "defaultSortOrder";
        private string _DefaultSortOrder;
        private bool _DefaultSortOrderHasValue = false;
        /// <summary>Gets or sets the default sort order of the column.</summary>
        public string DefaultSortOrder
        {
            get { return _DefaultSortOrder; }
            set
            {
                _DefaultSortOrder = value;
                _DefaultSortOrderHasValue = true;
            }
        }
        /// <summary>Indicates if DefaultSortOrder has an explicitly assigned value.</summary>
        public bool DefaultSortOrderHasValue
        {
            get { return _DefaultSortOrderHasValue; }
        }

        /// <summary>
        /// Base members go first, then the seven keys in declaration order. Each key's serializer
        /// matches its type: SerializeBoolean for the auto flags, SerializeDouble for the width and
        /// SerializeString for the text members.
        /// </summary>
        protected override void AddMembers( JsonBuilder builder )
        {
            base.AddMembers( builder );

            builder.AddMember( _DataIdPropertyName, _DataId, _DataIdHasValue, JsonBuilderOptions.None, ( v ) => JsonBuilder.SerializeString( v ) );
            builder.AddMember( _HeaderTextPropertyName, _HeaderText, _HeaderTextHasValue, JsonBuilderOptions.None, ( v ) => JsonBuilder.SerializeString( v ) );
            builder.AddMember( _IsAutoHeaderTextPropertyName, _IsAutoHeaderText, _IsAutoHeaderTextHasValue, JsonBuilderOptions.IsRequired, ( v ) => JsonBuilder.SerializeBoolean( v ) );
            builder.AddMember( _HeaderTooltipPropertyName, _HeaderTooltip, _HeaderTooltipHasValue, JsonBuilderOptions.IsRequired, ( v ) => JsonBuilder.SerializeString( v ) );
            builder.AddMember( _IsAutoHeaderTooltipPropertyName, _IsAutoHeaderTooltip, _IsAutoHeaderTooltipHasValue, JsonBuilderOptions.IsRequired, ( v ) => JsonBuilder.SerializeBoolean( v ) );
            builder.AddMember( _ColumnWidthPropertyName, _ColumnWidth, _ColumnWidthHasValue, JsonBuilderOptions.IsRequired, ( v ) => JsonBuilder.SerializeDouble( v ) );
            builder.AddMember( _DefaultSortOrderPropertyName, _DefaultSortOrder, _DefaultSortOrderHasValue, JsonBuilderOptions.IsRequired, ( v ) => JsonBuilder.SerializeString( v ) );
        }

        /// <summary>
        /// ParseObject throws ArgumentException if the parsed JSON is not a dictionary.
        /// </summary>
        public static PageColumnDataContract CreateFromJson( string json )
        {
            // Parsing and conversion are split, so a caller already holding a parsed dictionary
            // can call ConvertFromJson directly and still get subtype dispatch.
            return ConvertFromJson( JsonParser.ParseObject( json ) );
        }

        /// <summary>
        /// Subtype dispatch rests on GetTypeNameOrNull. A null result, or a name never registered,
        /// gives a plain PageColumnDataContract built only from the keys this class reads.
        /// </summary>
        public static PageColumnDataContract ConvertFromJson( IDictionary<string, object> json )
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, PageColumnDataContract> factory;
            if( typeName != null && _SubtypeFactories.TryGetValue( typeName, out factory ) )
            {
                return factory( json );
            }

            return new PageColumnDataContract( json );
        }

        /// <summary>
        /// Registering under an existing name overwrites that factory, so later ConvertFromJson
        /// calls use the new one.
        /// </summary>
        public static void RegisterSubtype( string typeName, Func<IDictionary<string, object>, PageColumnDataContract> factory )
        {
            _SubtypeFactories[ typeName ] = factory;
        }

        public override string ToString()
        {
            // ColumnWidth is boxed into Convert.ToString(object), which formats with the current
            // culture. A width of 12.5 prints as 12.5 under a culture using a decimal point and as
            // 12,5 under one using a decimal comma. The auto flags print True or False, and an
            // assigned null prints as empty quotes.
            return string.Format( "[PageColumnDataContract: DataId='{0}', HeaderText='{1}', IsAutoHeaderText='{2}', HeaderTooltip='{3}', IsAutoHeaderTooltip='{4}', ColumnWidth='{5}', DefaultSortOrder='{6}']", _DataIdHasValue ? Convert.ToString( _DataId ) : "<not set>", _HeaderTextHasValue ? Convert.ToString( _HeaderText ) : "<not set>", _IsAutoHeaderTextHasValue ? Convert.ToString( _IsAutoHeaderText ) : "<not set>", _HeaderTooltipHasValue ? Convert.ToString( _HeaderTooltip ) : "<not set>", _IsAutoHeaderTooltipHasValue ? Convert.ToString( _IsAutoHeaderTooltip ) : "<not set>", _ColumnWidthHasValue ? Convert.ToString( _ColumnWidth ) : "<not set>", _DefaultSortOrderHasValue ? Convert.ToString( _DefaultSortOrder ) : "<not set>" );
        }

        /// <summary>
        /// One static table for this class, keyed case-sensitively by type name and shared by every
        /// caller of ConvertFromJson.
        /// </summary>
        private static readonly Dictionary<string, Func< IDictionary<string, object>, PageColumnDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PageColumnDataContract>>();
    }
}
