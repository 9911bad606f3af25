using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;



namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Holds one named text field of a form page, its name and its value, each with a flag for
    /// whether it was set.
    /// </summary>
    public class PageTextDataContract : DataContractBase
    {
        #region ************ Private Fields ************

        private const string _TextFieldNamePropertyName = "textFieldName";

        private const string _TextFieldValuePropertyName = "textFieldValue";

        #endregion


        #region ************ Private Static Fields ************

        /// <summary>
        /// Factories for derived text records, looked up by the JSON type name in ConvertFromJson.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, PageTextDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PageTextDataContract>>();

        #endregion


        #region ************ Private Members ************

        private string _TextFieldName;

        private bool _TextFieldNameHasValue;

        private string _TextFieldValue;

        private bool _TextFieldValueHasValue;

        #endregion


        #region ************ Constructors ************

        /// <summary>
        /// Initializes a new instance of the PageTextDataContract class
        /// </summary>
        public PageTextDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PageTextDataContract class
        /// </summary>
        /// <param name="json">A JSON blob that contains the data</param>
        protected PageTextDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            (json).SetValue(_TextFieldNamePropertyName, value => TextFieldName = value, PELMEDEX.WebServices.Core.JsonConverters.ToString, JsonBuilderOptions.IncludeAlways, "PageTextDataContract");
            (json).SetValue(_TextFieldValuePropertyName, value => TextFieldValue = value, PELMEDEX.WebServices.Core.JsonConverters.ToString, JsonBuilderOptions.IncludeAlways, "PageTextDataContract");
        }

        #endregion


        #region ************ Public Properties ************

        /// <summary>
        /// Setting the name, even to null, marks it as set.
        /// </summary>
        public string TextFieldName
        {
            get { return _TextFieldName; }
            set
            {
                _TextFieldName = value;
                _TextFieldNameHasValue = true;
            }
        }

        public bool TextFieldNameHasValue
        {
            get { return _TextFieldNameHasValue; }
        }

        public string TextFieldValue
        {
            get { return _TextFieldValue; }
            set
            {
                _TextFieldValue = value;
                _TextFieldValueHasValue = true;
            }
        }

        public bool TextFieldValueHasValue
        {
            get { return _TextFieldValueHasValue; }
        }

        #endregion


        #region ************ Protected Methods ************

        /// <summary>
        /// Both members use IncludeAlways, unlike the style record's IncludeWhenNull, so the keys
        /// are passed for writing with that option whether or not a value was assigned.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_TextFieldNamePropertyName, _TextFieldName, _TextFieldNameHasValue, JsonBuilderOptions.IncludeAlways, JsonBuilder.SerializeString);
            builder.AddMember(_TextFieldValuePropertyName, _TextFieldValue, _TextFieldValueHasValue, JsonBuilderOptions.IncludeAlways, JsonBuilder.SerializeString);
        }

        #endregion


        #region ************ Public Static Methods ************

        /// <summary>
        /// Creates a PageTextDataContract object from a JSON blob
        /// </summary>
        /// <param name="json">The JSON blob that represents a JSON object</param>
        /// <returns>The data contract object</returns>
        public static new PageTextDataContract CreateFromJson(string json)
        {
            // Assumes the top-level JSON is an object; anything else fails in ParseObject.
            return PageTextDataContract.ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a JSON dictionary to a PageTextDataContract object
        /// </summary>
        /// <param name="json">The JSON dictionary that contains the data</param>
        /// <returns>The data contract object</returns>
        public static new PageTextDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // Falls back to the base record when the type name is missing or has no registered
            // factory.
            Func<IDictionary<string, object>, PageTextDataContract> factory;
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new PageTextDataContract(json);
        }

        /// <summary>
        /// Registers a factory for subtypes of PageTextDataContract.
        /// </summary>
        /// <param name="typeName">The __type of PageTextDataContract that this factory will return</param>
        /// <param name="factory">
        /// The factory that will create a PageTextDataContract object given a JSON blob
        /// </param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PageTextDataContract> factory)
        {
            // A later registration under the same name overwrites the earlier one.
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
            // Unset fields show as "<not set>"; fields set to null show as empty quotes.
            return string.Format("[PageTextDataContract: TextFieldName='{0}', TextFieldValue='{1}']", ((_TextFieldNameHasValue ? Convert.ToString(_TextFieldName) : "<not set>")), ((_TextFieldValueHasValue ? Convert.ToString(_TextFieldValue) : "<not set>")));
        }

        #endregion

    }
}
