/*
 * Holds one data-dictionary table description and converts it to and from a JSON object held as a
 * string-keyed dictionary. Each of the sixteen members has its own backing field and a matching
 * HasValue flag, which only the property setter turns on. The flag lets "never assigned" be told
 * apart from "assigned null". Reading goes from CreateFromJson or ConvertFromJson into the
 * protected constructor, which hands each JSON key to a setter. Writing goes through AddMembers,
 * which passes every field, its flag and its option back to the JsonBuilder. Nested tables,
 * columns, keys, features and indexes are built through their own ConvertFromJson methods, so the
 * same subtype lookup applies at every level.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.DataDictionary
{
    /** Generated from PELMEDEX.ICWS.DataDictionary.TableDataContract. */
    public class TableDataContract : DataContractBase, ITableBase
    {
        /// <summary>
        /// Leaves every backing field at its default and every HasValue flag false, so ToString
        /// shows all sixteen members as "&lt;not set&gt;" until the properties are assigned.
        /// </summary>
        public TableDataContract()
        {
        }

        /// <summary>
        /// Runs the base constructor first, so the inherited members are read before this class
        /// reads its own. Each SetValue call gets a key constant, a setter lambda that goes through
        /// the public property (which turns the matching HasValue flag on), a converter, and an
        /// option. The options are Default or Optional and match the ones used for the same key in
        /// AddMembers.
        /// </summary>
        protected TableDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Name, Schema, ShortDescription, LongDescription, CicProductCode, LastChangeVersion,
            // LastChangeReason and Column are read with Default. The other eight members are read
            // with Optional. Changing one option here without the matching AddMember call lets
            // reading and writing treat the key differently.
            json.SetValue<string>(
                _NamePropertyName,
                v => Name = v,
                JsonConverters.ToString,
                JsonBuilderOptions.Default,
                "TableDataContract");

            // The property is assigned only through the setter lambda. If SetValue never calls the
            // lambda, DateTimeFilterColumnHasValue stays false.
            json.SetValue<string>(
                _DateTimeFilterColumnPropertyName,
                v => DateTimeFilterColumn = v,
                JsonConverters.ToString,
                JsonBuilderOptions.Optional,
                "TableDataContract");

            json.SetValue<string>(
                _SiteIdFilterColumnPropertyName,
                v => SiteIdFilterColumn = v,
                JsonConverters.ToString,
                JsonBuilderOptions.Optional,
                "TableDataContract");

            json.SetValue<string>(
                _SchemaPropertyName,
                v => Schema = v,
                JsonConverters.ToString,
                JsonBuilderOptions.Default,
                "TableDataContract");

            json.SetValue<string>(
                _ShortDescriptionPropertyName,
                v => ShortDescription = v,
                JsonConverters.ToString,
                JsonBuilderOptions.Default,
                "TableDataContract");

            json.SetValue<string>(
                _LongDescriptionPropertyName,
                v => LongDescription = v,
                JsonConverters.ToString,
                JsonBuilderOptions.Default,
                "TableDataContract");

            json.SetValue<string>(
                _CicProductCodePropertyName,
                v => CicProductCode = v,
                JsonConverters.ToString,
                JsonBuilderOptions.Default,
                "TableDataContract");

            json.SetValue<string>(
                _LoggingTypePropertyName,
                v => LoggingType = v,
                JsonConverters.ToString,
                JsonBuilderOptions.Optional,
                "TableDataContract");

            json.SetValue<string>(
                _LastChangeVersionPropertyName,
                v => LastChangeVersion = v,
                JsonConverters.ToString,
                JsonBuilderOptions.Default,
                "TableDataContract");

            json.SetValue<string>(
                _LastChangeReasonPropertyName,
                v => LastChangeReason = v,
                JsonConverters.ToString,
                JsonBuilderOptions.Default,
                "TableDataContract");

            // Nests two converters. ToList walks the JSON array, and each element goes through
            // ColumnDataContract.ConvertFromJson, so a registered column subtype can be built for
            // individual elements.
            json.SetValue<List<ColumnDataContract>>(
                _ColumnPropertyName,
                v => Column = v,
                o0 => JsonConverters.ToList(
                    o0,
                    o1 => JsonConverters.ToObject<ColumnDataContract>(
                        o1,
                        ColumnDataContract.ConvertFromJson)),
                JsonBuilderOptions.Default,
                "TableDataContract");

            // A single nested object, not a list. It is converted through
            // PrimaryKeyDataContract.ConvertFromJson, so the nested type's own subtype factories
            // decide the concrete class.
            json.SetValue<PrimaryKeyDataContract>(
                _PrimaryKeyPropertyName,
                v => PrimaryKey = v,
                o0 => JsonConverters.ToObject<PrimaryKeyDataContract>(
                    o0,
                    PrimaryKeyDataContract.ConvertFromJson),
                JsonBuilderOptions.Optional,
                "TableDataContract");

            json.SetValue<ForeignKeyDataContract>(
                _ForeignKeyPropertyName,
                v => ForeignKey = v,
                o0 => JsonConverters.ToObject<ForeignKeyDataContract>(
                    o0,
                    ForeignKeyDataContract.ConvertFromJson),
                JsonBuilderOptions.Optional,
                "TableDataContract");

            // Same list pattern as Column, but Optional. If the setter is never called, Feature
            // stays null and FeatureHasValue stays false.
            json.SetValue<List<FeatureDataContract>>(
                _FeaturePropertyName,
                v => Feature = v,
                o0 => JsonConverters.ToList(
                    o0,
                    o1 => JsonConverters.ToObject<FeatureDataContract>(
                        o1,
                        FeatureDataContract.ConvertFromJson)),
                JsonBuilderOptions.Optional,
                "TableDataContract");

            json.SetValue<DataSetNameDataContract>(
                _DataSetNamePropertyName,
                v => DataSetName = v,
                o0 => JsonConverters.ToObject<DataSetNameDataContract>(
                    o0,
                    DataSetNameDataContract.ConvertFromJson),
                JsonBuilderOptions.Optional,
                "TableDataContract");

            json.SetValue<IndexDataContract>(
                _IndexPropertyName,
                v => Index = v,
                o0 => JsonConverters.ToObject<IndexDataContract>(
                    o0,
                    IndexDataContract.ConvertFromJson),
                JsonBuilderOptions.Optional,
                "TableDataContract");
        }

        /**
         * Collection of Column metadata that describes the columns that are associated with
         * the data table. These columns reflect the columns that are available when querying
         * or configuring reports from this data table.
         */
        public List<ColumnDataContract> Column
        {
            get { return _Column; }
            // Setting the value always turns the flag on, even when the value is null. Once the
            // flag is on, no code here turns it off again.
            set
            {
                _Column = value;
                _ColumnHasValue = true;
            }
        }

        /// <summary>
        /// Read-only. Serialization and ToString check this flag rather than testing the list for
        /// null.
        /// </summary>
        public bool ColumnHasValue
        {
            get { return _ColumnHasValue; }
        }

        /// <summary>
        /// The field and flag are written together only in the setter. Assigning _Column directly
        /// would leave the flag out of step, and AddMembers would then pass the stale flag.
        /// </summary>
        private List<ColumnDataContract> _Column;
        private bool _ColumnHasValue;

        /// <summary>
        /// Carries no doc comment. It is read with Optional, and its JSON key is "foreignKey".
        /// </summary>
        public ForeignKeyDataContract ForeignKey
        {
            get { return _ForeignKey; }
            set
            {
                _ForeignKey = value;
                _ForeignKeyHasValue = true;
            }
        }

        public bool ForeignKeyHasValue
        {
            get { return _ForeignKeyHasValue; }
        }

        private ForeignKeyDataContract _ForeignKey;
        private bool _ForeignKeyHasValue;

        /// <summary>
        /// Optional nested object read through DataSetNameDataContract.ConvertFromJson, with JSON
        /// key "dataSetName".
        /// </summary>
        public DataSetNameDataContract DataSetName
        {
            get { return _DataSetName; }
            set
            {
                _DataSetName = value;
                _DataSetNameHasValue = true;
            }
        }

        public bool DataSetNameHasValue
        {
            get { return _DataSetNameHasValue; }
        }

        private DataSetNameDataContract _DataSetName;
        private bool _DataSetNameHasValue;

        /** Name of the table used to load the data. */
        public string Name
        {
            get { return _Name; }
            // For example, `Name = null` leaves _Name null but sets NameHasValue true. ToString
            // then shows Name='' rather than Name='<not set>'.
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

        private string _Name;
        private bool _NameHasValue;

        /** Name of the column used for date and time filters. */
        public string DateTimeFilterColumn
        {
            get { return _DateTimeFilterColumn; }
            set
            {
                _DateTimeFilterColumn = value;
                _DateTimeFilterColumnHasValue = true;
            }
        }

        public bool DateTimeFilterColumnHasValue
        {
            get { return _DateTimeFilterColumnHasValue; }
        }

        private string _DateTimeFilterColumn;
        private bool _DateTimeFilterColumnHasValue;

        /** Name of the column used for site ID filters. */
        public string SiteIdFilterColumn
        {
            get { return _SiteIdFilterColumn; }
            set
            {
                _SiteIdFilterColumn = value;
                _SiteIdFilterColumnHasValue = true;
            }
        }

        public bool SiteIdFilterColumnHasValue
        {
            get { return _SiteIdFilterColumnHasValue; }
        }

        private string _SiteIdFilterColumn;
        private bool _SiteIdFilterColumnHasValue;

        /** Database schema name used to load the data. */
        public string Schema
        {
            get { return _Schema; }
            set
            {
                _Schema = value;
                _SchemaHasValue = true;
            }
        }

        public bool SchemaHasValue
        {
            get { return _SchemaHasValue; }
        }

        private string _Schema;
        private bool _SchemaHasValue;

        /** Short description about the data table. */
        public string ShortDescription
        {
            get { return _ShortDescription; }
            set
            {
                _ShortDescription = value;
                _ShortDescriptionHasValue = true;
            }
        }

        public bool ShortDescriptionHasValue
        {
            get { return _ShortDescriptionHasValue; }
        }

        private string _ShortDescription;
        private bool _ShortDescriptionHasValue;

        /** Long description about the data table. */
        public string LongDescription
        {
            get { return _LongDescription; }
            set
            {
                _LongDescription = value;
                _LongDescriptionHasValue = true;
            }
        }

        public bool LongDescriptionHasValue
        {
            get { return _LongDescriptionHasValue; }
        }

        private string _LongDescription;
        private bool _LongDescriptionHasValue;

        /// <summary>
        /// Read and written with Default under the key "cicProductCode", like Name and Schema.
        /// </summary>
        public string CicProductCode
        {
            get { return _CicProductCode; }
            set
            {
                _CicProductCode = value;
                _CicProductCodeHasValue = true;
            }
        }

        public bool CicProductCodeHasValue
        {
            get { return _CicProductCodeHasValue; }
        }

        private string _CicProductCode;
        private bool _CicProductCodeHasValue;

        /** Frequency of data set logging based on LoggingType definitions. */
        public string LoggingType
        {
            get { return _LoggingType; }
            set
            {
                _LoggingType = value;
                _LoggingTypeHasValue = true;
            }
        }

        public bool LoggingTypeHasValue
        {
            get { return _LoggingTypeHasValue; }
        }

        private string _LoggingType;
        private bool _LoggingTypeHasValue;

        /** The Data Dictionary version associated with the last change. */
        public string LastChangeVersion
        {
            get { return _LastChangeVersion; }
            set
            {
                _LastChangeVersion = value;
                _LastChangeVersionHasValue = true;
            }
        }

        public bool LastChangeVersionHasValue
        {
            get { return _LastChangeVersionHasValue; }
        }

        private string _LastChangeVersion;
        private bool _LastChangeVersionHasValue;

        /** The reason associated with the last change to the data table. */
        public string LastChangeReason
        {
            get { return _LastChangeReason; }
            set
            {
                _LastChangeReason = value;
                _LastChangeReasonHasValue = true;
            }
        }

        public bool LastChangeReasonHasValue
        {
            get { return _LastChangeReasonHasValue; }
        }

        private string _LastChangeReason;
        private bool _LastChangeReasonHasValue;

        /**
         * Column metadata that describes the columns that comprise the data table's Primary
         * Key.
         */
        public PrimaryKeyDataContract PrimaryKey
        {
            get { return _PrimaryKey; }
            set
            {
                _PrimaryKey = value;
                _PrimaryKeyHasValue = true;
            }
        }

        public bool PrimaryKeyHasValue
        {
            get { return _PrimaryKeyHasValue; }
        }

        private PrimaryKeyDataContract _PrimaryKey;
        private bool _PrimaryKeyHasValue;

        /**
         * Collection of Feature metadata that describes the hierarchies, attributes, and
         * measures that are available when designing or using reports from this data table.
         */
        public List<FeatureDataContract> Feature
        {
            get { return _Feature; }
            set
            {
                _Feature = value;
                _FeatureHasValue = true;
            }
        }

        public bool FeatureHasValue
        {
            get { return _FeatureHasValue; }
        }

        private List<FeatureDataContract> _Feature;
        private bool _FeatureHasValue;

        /// <summary>
        /// Optional nested object with JSON key "index". It is the last member passed to the
        /// builder and the last one shown in ToString.
        /// </summary>
        public IndexDataContract Index
        {
            get { return _Index; }
            set
            {
                _Index = value;
                _IndexHasValue = true;
            }
        }

        public bool IndexHasValue
        {
            get { return _IndexHasValue; }
        }

        private IndexDataContract _Index;
        private bool _IndexHasValue;

        /// <summary>
        /// Mirrors the constructor. Each AddMember call gets the same key constant, the raw backing
        /// field, its HasValue flag and the same option the constructor uses. Because the raw
        /// fields are passed, a member whose flag is false is handed over with its flag false, not
        /// dropped here.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Calls the base first so the inherited members go to the builder before this class's
            // members. The members are then passed in declaration order of the calls below.
            base.AddMembers(builder);

            // Every string member uses JsonBuilder.SerializeString. Only the key, field, flag and
            // option change from one call to the next.
            builder.AddMember(
                _NamePropertyName,
                _Name,
                _NameHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeString);

            builder.AddMember(
                _DateTimeFilterColumnPropertyName,
                _DateTimeFilterColumn,
                _DateTimeFilterColumnHasValue,
                JsonBuilderOptions.Optional,
                JsonBuilder.SerializeString);

            builder.AddMember(
                _SiteIdFilterColumnPropertyName,
                _SiteIdFilterColumn,
                _SiteIdFilterColumnHasValue,
                JsonBuilderOptions.Optional,
                JsonBuilder.SerializeString);

            builder.AddMember(
                _SchemaPropertyName,
                _Schema,
                _SchemaHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeString);

            builder.AddMember(
                _ShortDescriptionPropertyName,
                _ShortDescription,
                _ShortDescriptionHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeString);

            builder.AddMember(
                _LongDescriptionPropertyName,
                _LongDescription,
                _LongDescriptionHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeString);

            builder.AddMember(
                _CicProductCodePropertyName,
                _CicProductCode,
                _CicProductCodeHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeString);

            builder.AddMember(
                _LoggingTypePropertyName,
                _LoggingType,
                _LoggingTypeHasValue,
                JsonBuilderOptions.Optional,
                JsonBuilder.SerializeString);

            builder.AddMember(
                _LastChangeVersionPropertyName,
                _LastChangeVersion,
                _LastChangeVersionHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeString);

            builder.AddMember(
                _LastChangeReasonPropertyName,
                _LastChangeReason,
                _LastChangeReasonHasValue,
                JsonBuilderOptions.Default,
                JsonBuilder.SerializeString);

            // The list serializer calls SerializeDataContract on each element. That lets each
            // ColumnDataContract write itself, including any members a subtype adds.
            builder.AddMember(
                _ColumnPropertyName,
                _Column,
                _ColumnHasValue,
                JsonBuilderOptions.Default,
                list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));

            // Single nested contracts use SerializeDataContract directly, with no list wrapper.
            // Keep this in step with the ToObject converter used for the same key in the
            // constructor.
            builder.AddMember(
                _PrimaryKeyPropertyName,
                _PrimaryKey,
                _PrimaryKeyHasValue,
                JsonBuilderOptions.Optional,
                JsonBuilder.SerializeDataContract);

            builder.AddMember(
                _ForeignKeyPropertyName,
                _ForeignKey,
                _ForeignKeyHasValue,
                JsonBuilderOptions.Optional,
                JsonBuilder.SerializeDataContract);

            builder.AddMember(
                _FeaturePropertyName,
                _Feature,
                _FeatureHasValue,
                JsonBuilderOptions.Optional,
                list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));

            builder.AddMember(
                _DataSetNamePropertyName,
                _DataSetName,
                _DataSetNameHasValue,
                JsonBuilderOptions.Optional,
                JsonBuilder.SerializeDataContract);

            builder.AddMember(
                _IndexPropertyName,
                _Index,
                _IndexHasValue,
                JsonBuilderOptions.Optional,
                JsonBuilder.SerializeDataContract);
        }

        /// <summary>
        /// Parses the text into a dictionary with JsonParser.ParseObject, then builds the object
        /// through ConvertFromJson. Subtype dispatch therefore applies to top-level text as well as
        /// to nested objects.
        /// </summary>
        public static TableDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Chooses the concrete class to build. Subtypes registered with RegisterSubtype take
        /// precedence. Otherwise a plain TableDataContract is built from the same dictionary.
        /// </summary>
        public static TableDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A null type name skips the lookup completely and falls through to the plain
            // constructor.
            var typeName = json.GetTypeNameOrNull();
            if (typeName != null)
            {
                Func<IDictionary<string, object>, TableDataContract> factory;
                // A type name that is present but was never registered also falls through, so an
                // unknown name still produces a plain TableDataContract rather than an error.
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                    return factory(json);
            }

            // Reached when there is no type name or no factory for it. The protected constructor
            // then reads every member.
            return new TableDataContract(json);
        }

        /// <summary>
        /// Stores the factory in a static dictionary, so a registration holds for every later
        /// ConvertFromJson call in the process. It must happen before the JSON carrying that type
        /// name is converted.
        /// </summary>
        public static void RegisterSubtype(
            string typeName,
            Func<IDictionary<string, object>, TableDataContract> factory)
        {
            // The indexer assignment replaces any factory already stored under the same name, so
            // the last registration wins. A null typeName throws ArgumentNullException from
            // Dictionary.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Builds a one-line debug view of all sixteen members, using the HasValue flags to tell
        /// unset members apart from empty ones.
        /// </summary>
        public override string ToString()
        {
            // Each argument is the field's text when its flag is true, or "<not set>" when it is
            // false. Lists and nested contracts go through Convert.ToString, so they show whatever
            // their own ToString returns; for a List that is its type name.
            return string.Format(
                "[TableDataContract: Name='{0}', DateTimeFilterColumn='{1}', SiteIdFilterColumn='{2}', Schema='{3}', ShortDescription='{4}', LongDescription='{5}', CicProductCode='{6}', LoggingType='{7}', LastChangeVersion='{8}', LastChangeReason='{9}', Column='{10}', PrimaryKey='{11}', ForeignKey='{12}', Feature='{13}', DataSetName='{14}', Index='{15}']",
                _NameHasValue ? Convert.ToString(_Name) : "<not set>",
                _DateTimeFilterColumnHasValue ? Convert.ToString(_DateTimeFilterColumn) : "<not set>",
                _SiteIdFilterColumnHasValue ? Convert.ToString(_SiteIdFilterColumn) : "<not set>",
                _SchemaHasValue ? Convert.ToString(_Schema) : "<not set>",
                _ShortDescriptionHasValue ? Convert.ToString(_ShortDescription) : "<not set>",
                _LongDescriptionHasValue ? Convert.ToString(_LongDescription) : "<not set>",
                _CicProductCodeHasValue ? Convert.ToString(_CicProductCode) : "<not set>",
                _LoggingTypeHasValue ? Convert.ToString(_LoggingType) : "<not set>",
                _LastChangeVersionHasValue ? Convert.ToString(_LastChangeVersion) : "<not set>",
                _LastChangeReasonHasValue ? Convert.ToString(_LastChangeReason) : "<not set>",
                _ColumnHasValue ? Convert.ToString(_Column) : "<not set>",
                _PrimaryKeyHasValue ? Convert.ToString(_PrimaryKey) : "<not set>",
                _ForeignKeyHasValue ? Convert.ToString(_ForeignKey) : "<not set>",
                _FeatureHasValue ? Convert.ToString(_Feature) : "<not set>",
                _DataSetNameHasValue ? Convert.ToString(_DataSetName) : "<not set>",
                _IndexHasValue ? Convert.ToString(_Index) : "<not set>");
        }

        /// <summary>
        /// Each key constant is used both when reading in the constructor and when writing in
        /// AddMembers. Changing one value therefore renames the JSON key in both directions.
        /// </summary>
        private const string _NamePropertyName = "name";
        private const string _DateTimeFilterColumnPropertyName = "dateTimeFilterColumn";
        private const string _SiteIdFilterColumnPropertyName = "siteIdFilterColumn";
        private const string _SchemaPropertyName = "schema";
        private const string _ShortDescriptionPropertyName = "shortDescription";
        private const string _LongDescriptionPropertyName = "longDescription";
        private const string _CicProductCodePropertyName = "cicProductCode";
        private const string _LoggingTypePropertyName = "loggingType";
        private const string _LastChangeVersionPropertyName = "lastChangeVersion";
        private const string _LastChangeReasonPropertyName = "lastChangeReason";
        private const string _ColumnPropertyName = "column";
        private const string _PrimaryKeyPropertyName = "primaryKey";
        private const string _ForeignKeyPropertyName = "foreignKey";
        private const string _FeaturePropertyName = "feature";
        private const string _DataSetNamePropertyName = "dataSetName";
        private const string _IndexPropertyName = "index";

        /// <summary>
        /// Static and shared by all instances. It starts empty, so until RegisterSubtype is called
        /// ConvertFromJson always builds the plain TableDataContract.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, TableDataContract>> _SubtypeFactories
                                                        = new Dictionary<string, Func<IDictionary<string, object>, TableDataContract>>();
    }
}
