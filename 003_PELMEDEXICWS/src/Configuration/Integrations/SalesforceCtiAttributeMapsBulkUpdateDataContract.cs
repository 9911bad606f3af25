using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Integrations
{
    /// <summary>
    /// Bulk request holding three independent operations on attribute maps: full map objects to
    /// add, full map objects to modify, and plain strings for removal. Each list has its own
    /// HasValue flag, so an omitted operation can be told apart from one sent as null.
    /// </summary>
    public class SalesforceCtiAttributeMapsBulkUpdateDataContract : global::PELMEDEX.WebServices.Core.DataContractBase
    {
        /// <summary>
        /// Initializes a new instance of the SalesforceCtiAttributeMapsBulkUpdateDataContract class.
        /// </summary>
        public SalesforceCtiAttributeMapsBulkUpdateDataContract()
        {
            // No action needed.
        }

        /// <summary>
        /// Initializes a new instance of the SalesforceCtiAttributeMapsBulkUpdateDataContract class.
        /// </summary>
        /// <param name="json">The JSON object to deserialize into an instance of this class.</param>
        protected SalesforceCtiAttributeMapsBulkUpdateDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            // Add and Modify elements are built through
            // SalesforceCtiAttributeMapDataContract.ConvertFromJson, so registered subtypes of the
            // map contract are honoured inside these lists.
            json.SetValue(
                _AddPropertyName,
                v => Add = v,
                json0 => global::PELMEDEX.WebServices.Core.JsonConverters.ToList(json0, json1 => global::PELMEDEX.WebServices.Core.JsonConverters.ToObject(json1, global::PELMEDEX.ICWS.Configuration.Integrations.SalesforceCtiAttributeMapDataContract.ConvertFromJson)),
                global::PELMEDEX.WebServices.Core.JsonBuilderOptions.SkipSerializeIfNull,
                "SalesforceCtiAttributeMapsBulkUpdateDataContract");

            json.SetValue(
                _ModifyPropertyName,
                v => Modify = v,
                json0 => global::PELMEDEX.WebServices.Core.JsonConverters.ToList(json0, json1 => global::PELMEDEX.WebServices.Core.JsonConverters.ToObject(json1, global::PELMEDEX.ICWS.Configuration.Integrations.SalesforceCtiAttributeMapDataContract.ConvertFromJson)),
                global::PELMEDEX.WebServices.Core.JsonBuilderOptions.SkipSerializeIfNull,
                "SalesforceCtiAttributeMapsBulkUpdateDataContract");

            // Remove carries strings rather than map objects, converted element by element with
            // the string converter.
            json.SetValue(
                _RemovePropertyName,
                v => Remove = v,
                json0 => global::PELMEDEX.WebServices.Core.JsonConverters.ToList(json0, global::PELMEDEX.WebServices.Core.JsonConverters.ToString),
                global::PELMEDEX.WebServices.Core.JsonBuilderOptions.SkipSerializeIfNull,
                "SalesforceCtiAttributeMapsBulkUpdateDataContract");
        }

        /// <summary>
        /// Assigning the list marks it present even when the value is null; the list is kept by
        /// reference.
        /// </summary>
        public global::System.Collections.Generic.List<SalesforceCtiAttributeMapDataContract> Add
        {
            get { return _Add; }
            set { _Add = value; _AddHasValue = true; }
        }

        public bool AddHasValue
        {
            get { return _AddHasValue; }
        }

        public global::System.Collections.Generic.List<SalesforceCtiAttributeMapDataContract> Modify
        {
            get { return _Modify; }
            set { _Modify = value; _ModifyHasValue = true; }
        }

        public bool ModifyHasValue
        {
            get { return _ModifyHasValue; }
        }

        public global::System.Collections.Generic.List<string> Remove
        {
            get { return _Remove; }
            set { _Remove = value; _RemoveHasValue = true; }
        }

        public bool RemoveHasValue
        {
            get { return _RemoveHasValue; }
        }

        /// <summary>
        /// Add the members of this object to the JSON builder.
        /// </summary>
        /// <param name="builder">The JSON builder to add the members to.</param>
        protected override void AddMembers(global::PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            // Base members come first, then add, modify and remove in that fixed order.
            base.AddMembers(builder);

            builder.AddMember(
                _AddPropertyName,
                _Add,
                _AddHasValue,
                global::PELMEDEX.WebServices.Core.JsonBuilderOptions.SkipSerializeIfNull,
                json0 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeList((global::System.Collections.Generic.List<global::PELMEDEX.ICWS.Configuration.Integrations.SalesforceCtiAttributeMapDataContract>)json0, json1 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract((global::PELMEDEX.ICWS.Configuration.Integrations.SalesforceCtiAttributeMapDataContract)json1)));

            builder.AddMember(
                _ModifyPropertyName,
                _Modify,
                _ModifyHasValue,
                global::PELMEDEX.WebServices.Core.JsonBuilderOptions.SkipSerializeIfNull,
                json0 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeList((global::System.Collections.Generic.List<global::PELMEDEX.ICWS.Configuration.Integrations.SalesforceCtiAttributeMapDataContract>)json0, json1 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract((global::PELMEDEX.ICWS.Configuration.Integrations.SalesforceCtiAttributeMapDataContract)json1)));

            // The Remove list is serialized with the string serializer per element, matching the
            // string converter used when reading it.
            builder.AddMember(
                _RemovePropertyName,
                _Remove,
                _RemoveHasValue,
                global::PELMEDEX.WebServices.Core.JsonBuilderOptions.SkipSerializeIfNull,
                json0 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeList((global::System.Collections.Generic.List<global::System.String>)json0, json1 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString((global::System.String)json1)));
        }

        /// <summary>
        /// Creates an instance of the SalesforceCtiAttributeMapsBulkUpdateDataContract class from the specified JSON.
        /// </summary>
        /// <remarks>
        /// If isn't guaranteed that the object returned will be an instance of the
        /// exact class. In cases where the JSON contains an object that inherits from
        /// the SalesforceCtiAttributeMapsBulkUpdateDataContract class, the object returned will be an
        /// instance of the inheriting class.
        /// </remarks>
        /// <param name="json">The JSON to parse into an instance of the SalesforceCtiAttributeMapsBulkUpdateDataContract class.</param>
        /// <returns>An instance of the SalesforceCtiAttributeMapsBulkUpdateDataContract class.</returns>
        public static new global::PELMEDEX.ICWS.Configuration.Integrations.SalesforceCtiAttributeMapsBulkUpdateDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(
                global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        public static new global::PELMEDEX.ICWS.Configuration.Integrations.SalesforceCtiAttributeMapsBulkUpdateDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            // Same dispatch as the map contract: a registered type name selects an inheriting
            // factory, and anything else builds this class.
            var typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Configuration.Integrations.SalesforceCtiAttributeMapsBulkUpdateDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new SalesforceCtiAttributeMapsBulkUpdateDataContract(json);
        }

        /// <summary>
        /// A dictionary of factories to create instances of the inheriting
        /// classes from JSON objects.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Configuration.Integrations.SalesforceCtiAttributeMapsBulkUpdateDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Configuration.Integrations.SalesforceCtiAttributeMapsBulkUpdateDataContract>>();

        /// <summary>
        /// Registers a factory to build instances of an inheriting class.
        /// </summary>
        /// <param name="typeName">The value of the type property for the inheriting class.</param>
        /// <param name="factory">A factory to create instances of the inheriting class given the deserialized JSON.</param>
        public static new void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Configuration.Integrations.SalesforceCtiAttributeMapsBulkUpdateDataContract> factory)
        {
            // A later registration under the same name overwrites the earlier one, and the
            // unlocked dictionary is not meant for registration running alongside lookups.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a string representation of the object.
        /// </summary>
        /// <returns>The initialized instance of the SalesforceCtiAttributeMapsBulkUpdateDataContract class as a string.</returns>
        public override string ToString()
        {
            // Unset lists print "<not set>"; set lists print through Convert.ToString, which shows
            // the list type rather than its contents.
            return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "[SalesforceCtiAttributeMapsBulkUpdateDataContract: Add='{0}', Modify='{1}', Remove='{2}']",
                _AddHasValue ? global::System.Convert.ToString(_Add, global::System.Globalization.CultureInfo.CurrentCulture) : "<not set>",
                _ModifyHasValue ? global::System.Convert.ToString(_Modify, global::System.Globalization.CultureInfo.CurrentCulture) : "<not set>",
                _RemoveHasValue ? global::System.Convert.ToString(_Remove, global::System.Globalization.CultureInfo.CurrentCulture) : "<not set>");
        }

        /// <summary>
        /// The member names "add", "modify" and "remove" are part of the JSON format and are shared
        /// by reading and writing.
        /// </summary>
        private const string _AddPropertyName = "add";

        private global::System.Collections.Generic.List<SalesforceCtiAttributeMapDataContract> _Add;

        private bool _AddHasValue;

        private const string _ModifyPropertyName = "modify";

        private global::System.Collections.Generic.List<SalesforceCtiAttributeMapDataContract> _Modify;

        private bool _ModifyHasValue;

        private const string _RemovePropertyName = "remove";

        private global::System.Collections.Generic.List<string> _Remove;

        private bool _RemoveHasValue;
    }
}
