/*
 * Holds one view description: a name, optional date-time and site-id filter column names, and a
 * list of column contracts. It converts that description to and from JSON dictionaries. Reading
 * enters through CreateFromJson or ConvertFromJson, which pick a registered subtype factory by the
 * JSON type name or fall back to the protected constructor. Writing goes through AddMembers. Each
 * property pairs a value field with a HasValue flag that only its setter raises; AddMembers hands
 * each flag to the builder, and ToString uses it to print <not set>.
 */
namespace PELMEDEX.ICWS.DataExtractor
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    public class ViewDataContract : DataContractBase, PELMEDEX.ICWS.DataDictionary.IViewBase
    {
        /// <summary>
        /// These are the JSON keys; the constructor and AddMembers both use them, so renaming one
        /// changes the key for both reading and writing.
        /// </summary>
        private const string _NamePropertyName = "name";
        private const string _DateTimeFilterColumnPropertyName = "dateTimeFilterColumn";
        private const string _SiteIdFilterColumnPropertyName = "siteIdFilterColumn";
        private const string _ColumnPropertyName = "column";

        public ViewDataContract()
        {
        }

        /// <summary>
        /// Runs the base constructor on the same dictionary first, then fills the four properties
        /// through their setters, so each assignment made also raises its HasValue flag.
        /// ConvertFromJson calls this when no subtype factory matches.
        /// </summary>
        protected ViewDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue<string>(_NamePropertyName, value => Name = value, JsonConverters.ToString, contractName: "ViewDataContract");
            // The two filter columns pass UseDefaultBehaviorIfNotInJson here and in AddMembers,
            // while name and column pass no such option.
            json.SetValue<string>(_DateTimeFilterColumnPropertyName, value => DateTimeFilterColumn = value, JsonConverters.ToString, JsonBuilderOptions.UseDefaultBehaviorIfNotInJson, contractName: "ViewDataContract");
            json.SetValue<string>(_SiteIdFilterColumnPropertyName, value => SiteIdFilterColumn = value, JsonConverters.ToString, JsonBuilderOptions.UseDefaultBehaviorIfNotInJson, contractName: "ViewDataContract");
            // Each list element is built by ColumnDataContract.ConvertFromJson, so a registered
            // column subtype is chosen element by element.
            json.SetValue<List<ColumnDataContract>>(_ColumnPropertyName, value => Column = value, o1 => JsonConverters.ToList<ColumnDataContract>(o1, o2 => JsonConverters.ToObject<ColumnDataContract>(o2, ColumnDataContract.ConvertFromJson)), contractName: "ViewDataContract");
        }

        /// <summary>
        /// Each value field pairs with a HasValue flag that starts false. Only the matching setter
        /// sets the flag to true, and it does so even when the assigned value is null.
        /// </summary>
        private string _Name;
        private bool _NameHasValue;
        private string _DateTimeFilterColumn;
        private bool _DateTimeFilterColumnHasValue;
        private string _SiteIdFilterColumn;
        private bool _SiteIdFilterColumnHasValue;
        private List<ColumnDataContract> _Column;
        private bool _ColumnHasValue;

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

        public bool NameHasValue
        {
            get
            {
                return _NameHasValue;
            }
        }

        public string DateTimeFilterColumn
        {
            get
            {
                return _DateTimeFilterColumn;
            }
            set
            {
                _DateTimeFilterColumn = value;
                _DateTimeFilterColumnHasValue = true;
            }
        }

        public bool DateTimeFilterColumnHasValue
        {
            get
            {
                return _DateTimeFilterColumnHasValue;
            }
        }

        public string SiteIdFilterColumn
        {
            get
            {
                return _SiteIdFilterColumn;
            }
            set
            {
                _SiteIdFilterColumn = value;
                _SiteIdFilterColumnHasValue = true;
            }
        }

        public bool SiteIdFilterColumnHasValue
        {
            get
            {
                return _SiteIdFilterColumnHasValue;
            }
        }

        public List<ColumnDataContract> Column
        {
            get
            {
                return _Column;
            }
            set
            {
                _Column = value;
                _ColumnHasValue = true;
            }
        }

        public bool ColumnHasValue
        {
            get
            {
                return _ColumnHasValue;
            }
        }

        /// <summary>
        /// Writes the base members first, then these four in a fixed order, handing each its
        /// HasValue flag; column entries are serialized one by one as data contracts.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            builder.AddMember<string>(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember<string>(_DateTimeFilterColumnPropertyName, _DateTimeFilterColumn, _DateTimeFilterColumnHasValue, JsonBuilderOptions.UseDefaultBehaviorIfNotInJson, JsonBuilder.SerializeString);
            builder.AddMember<string>(_SiteIdFilterColumnPropertyName, _SiteIdFilterColumn, _SiteIdFilterColumnHasValue, JsonBuilderOptions.UseDefaultBehaviorIfNotInJson, JsonBuilder.SerializeString);
            builder.AddMember<List<ColumnDataContract>>(_ColumnPropertyName, _Column, _ColumnHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Parses the text into a dictionary and dispatches it through ConvertFromJson.
        /// </summary>
        public static ViewDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// If the JSON carries a type name found in the registry, that subtype factory builds the
        /// object. With no type name, or an unregistered one, a plain ViewDataContract is built.
        /// </summary>
        public static ViewDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ViewDataContract> subclassFactory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out subclassFactory))
            {
                return subclassFactory(json);
            }

            return new ViewDataContract(json);
        }

        /// <summary>
        /// One registry is shared by all callers in the process, keyed by JSON type name.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ViewDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ViewDataContract>>();

        /// <summary>
        /// Registering the same name again replaces the earlier factory, and a null name makes the
        /// dictionary throw ArgumentNullException. A subtype is only used for JSON parsed after its
        /// registration.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ViewDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// A member never set prints as &lt;not set&gt;, while one set to null prints as empty
        /// quotes, for example Name='&lt;not set&gt;' versus Name=''.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[ViewDataContract: Name='{0}', DateTimeFilterColumn='{1}', SiteIdFilterColumn='{2}', Column='{3}']", (_NameHasValue ? Convert.ToString(_Name) : "<not set>"), (_DateTimeFilterColumnHasValue ? Convert.ToString(_DateTimeFilterColumn) : "<not set>"), (_SiteIdFilterColumnHasValue ? Convert.ToString(_SiteIdFilterColumn) : "<not set>"), (_ColumnHasValue ? Convert.ToString(_Column) : "<not set>"));
        }
    }
}
