namespace PELMEDEX.ICWS.ResponseManagement
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    #region ResponseManagementItemDataContract

    /// <summary>
    /// A single response.
    /// </summary>
    public class ResponseManagementItemDataContract
        : PELMEDEX.WebServices.Core.DataContractBase
    {
        /// <summary>
        /// Each field has a name constant, a backing value and a HasValue flag. The flag separates
        /// "never set" from "set to a default", so Guid.Empty or null can still be sent on purpose.
        /// </summary>
        private const string _IdPropertyName = "id";
        private Guid _Id;
        private bool _IdHasValue;
        private const string _NamePropertyName = "name";
        private string _Name;
        private bool _NameHasValue;
        private const string _TypePropertyName = "type";
        private ResponseManagementItemTypeDataContract _Type;
        private bool _TypeHasValue;
        private const string _ShortcutPropertyName = "shortcut";
        private string _Shortcut;
        private bool _ShortcutHasValue;
        private const string _KeywordsPropertyName = "keywords";
        private List<string> _Keywords;
        private bool _KeywordsHasValue;
        private const string _ValuePropertyName = "value";
        private string _Value;
        private bool _ValueHasValue;
        /// <summary>
        /// This map is static and shared by every instance. ConvertFromJson looks up a subtype
        /// factory here by type name, and RegisterSubtype fills it.
        /// </summary>
        private static readonly
            Dictionary<string, Func<IDictionary<string, object>, ResponseManagementItemDataContract>>
            _SubtypeFactories
            = new Dictionary<string, Func<IDictionary<string, object>, ResponseManagementItemDataContract>>();

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ResponseManagementItemDataContract()
        {
        }

        /// <summary>
        /// Constructor that takes a Json Object in the form of an IDictionary.
        /// </summary>
        /// <param name="json">IDictionary object to construct the ResponseManagementItemDataContract from.</param>
        protected ResponseManagementItemDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The id, name, type and value members use JsonBuilderOptions.None, while shortcut and
            // keywords use SkipIfNull. This matches the options AddMembers uses, so the same
            // fields are treated as optional in both directions.
            DictionaryExtensions.SetValue(json, _IdPropertyName, v => Id = v, v => JsonConverters.ToGuid(v), JsonBuilderOptions.None, "ResponseManagementItemDataContract");

            DictionaryExtensions.SetValue(json, _NamePropertyName, v => Name = v, v => JsonConverters.ToString(v), JsonBuilderOptions.None, "ResponseManagementItemDataContract");

            // The type member is read through the serialized enum converter rather than a plain
            // string conversion. Its writer in AddMembers uses the matching Serialize call.
            DictionaryExtensions.SetValue(json, _TypePropertyName, v => Type = v, v => JsonSerializedEnumConverters.ToResponseManagementItemTypeDataContract(v), JsonBuilderOptions.None, "ResponseManagementItemDataContract");

            DictionaryExtensions.SetValue(json, _ShortcutPropertyName, v => Shortcut = v, v => JsonConverters.ToString(v), JsonBuilderOptions.SkipIfNull, "ResponseManagementItemDataContract");

            // Each keyword is converted one at a time with ToString. The resulting list is
            // assigned as a whole, so KeywordsHasValue becomes true together with the list.
            DictionaryExtensions.SetValue(json, _KeywordsPropertyName, v => Keywords = v, v => JsonConverters.ToList(v, i0 => JsonConverters.ToString(i0)), JsonBuilderOptions.SkipIfNull, "ResponseManagementItemDataContract");

            DictionaryExtensions.SetValue(json, _ValuePropertyName, v => Value = v, v => JsonConverters.ToString(v), JsonBuilderOptions.None, "ResponseManagementItemDataContract");
        }

        /// <summary>
        /// The ID of the response item.
        /// </summary>
        public Guid Id
        {
            get
            {
                return _Id;
            }

            set
            {
                // Every setter raises its HasValue flag, even when the value is null or the
                // default. Once a field is assigned, AddMembers will always consider writing it.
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
        /// The name of the response item.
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
        /// The type of response managment item.
        /// </summary>
        public ResponseManagementItemTypeDataContract Type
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
        /// Determines if the Type property has been set.
        /// </summary>
        public bool TypeHasValue
        {
            get
            {
                return _TypeHasValue;
            }
        }

        /// <summary>
        /// The shortcut for the response item.
        ///             
        /// This property is optional and may not exist.
        /// </summary>
        public string Shortcut
        {
            get
            {
                return _Shortcut;
            }

            set
            {
                _Shortcut = value;
                _ShortcutHasValue = true;
            }
        }

        /// <summary>
        /// Determines if the Shortcut property has been set.
        /// </summary>
        public bool ShortcutHasValue
        {
            get
            {
                return _ShortcutHasValue;
            }
        }

        /// <summary>
        /// The list of keywords for this response item.
        /// </summary>
        public List<string> Keywords
        {
            get
            {
                return _Keywords;
            }

            set
            {
                _Keywords = value;
                _KeywordsHasValue = true;
            }
        }

        /// <summary>
        /// Determines if the Keywords property has been set.
        /// </summary>
        public bool KeywordsHasValue
        {
            get
            {
                return _KeywordsHasValue;
            }
        }

        /// <summary>
        /// The body of the response.
        /// </summary>
        public string Value
        {
            get
            {
                return _Value;
            }

            set
            {
                _Value = value;
                _ValueHasValue = true;
            }
        }

        /// <summary>
        /// Determines if the Value property has been set.
        /// </summary>
        public bool ValueHasValue
        {
            get
            {
                return _ValueHasValue;
            }
        }

        /// <summary>
        /// Append this DataContract as a JSON string to a JsonBuilder
        /// </summary>
        /// <param name="builder">JsonBuilder that this DataContract will be appended to as a JSON string.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members are written first, and this type's members follow in declaration
            // order.
            base.AddMembers(builder);
            builder.AddMember(_IdPropertyName, _Id, _IdHasValue, JsonBuilderOptions.None, v => JsonBuilder.SerializeGuid(v));
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.None, v => JsonBuilder.SerializeString(v));
            builder.AddMember(_TypePropertyName, _Type, _TypeHasValue, JsonBuilderOptions.None, v => JsonSerializedEnumConverters.Serialize(v));
            // Shortcut uses SkipIfNull, so a shortcut that is set but null is left out of the
            // output rather than written as null.
            builder.AddMember(_ShortcutPropertyName, _Shortcut, _ShortcutHasValue, JsonBuilderOptions.SkipIfNull, v => JsonBuilder.SerializeString(v));
            // Keywords also uses SkipIfNull, so a null list is omitted. An empty list that has
            // been set is still written.
            builder.AddMember(_KeywordsPropertyName, _Keywords, _KeywordsHasValue, JsonBuilderOptions.SkipIfNull, list => JsonBuilder.SerializeList(list, v => JsonBuilder.SerializeString(v)));
            builder.AddMember(_ValuePropertyName, _Value, _ValueHasValue, JsonBuilderOptions.None, v => JsonBuilder.SerializeString(v));
        }

        /// <summary>
        /// Construct a ResponseManagementItemDataContract Object from a JSON Object
        /// </summary>
        /// <param name="json">Json string object.</param>
        /// <returns></returns>
        public static ResponseManagementItemDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates a ResponseManagementItemDataContract from an IDictionary.
        /// </summary>
        /// <param name="json">IDictionary object to construct the ResponseManagementItemDataContract from.</param>
        /// <returns>Returns a ResponseManagementItemDataContract.</returns>
        public static ResponseManagementItemDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // The type name is checked first so that a registered subtype can build the object
            // instead of this class. When there is no type name, or no factory for it, the base
            // type is built from the same dictionary.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ResponseManagementItemDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new ResponseManagementItemDataContract(json);
        }

        /// <summary>
        /// Registers a method that creates subtypes of a ResponseManagementItemDataContract, given an IDictionary.
        /// Typically only invoked by the constructor of a subtype of ResponseManagementItemDataContract.
        /// </summary>
        /// <param name="typeName">Type name to register for the ResponseManagementItemDataContract.</param>
        /// <param name="factory">Factory method that returns a ResponseManagementItemDataContract given an IDictionary.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ResponseManagementItemDataContract> factory)
        {
            // This may overwrite factories if there are duplicate registrations.  We could throw in the Add.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Used primarily for debugging to get a quick snapshot of what properties are present. Please don't rely on the specific format of the result at the current time.
        /// </summary>
        /// <returns>Returns string representation of the ResponseManagementItemDataContract object.</returns>
        public override string ToString()
        {
            // Fields that were never assigned print as "<not set>". Keywords prints through
            // Convert.ToString on the list object itself, not through its individual elements.
            return string.Format(
                "[ResponseManagementItemDataContract: Id='{0}', Name='{1}', Type='{2}', Shortcut='{3}', Keywords='{4}', Value='{5}']",
                _IdHasValue ? Convert.ToString(_Id) : "<not set>",
                _NameHasValue ? Convert.ToString(_Name) : "<not set>",
                _TypeHasValue ? Convert.ToString(_Type) : "<not set>",
                _ShortcutHasValue ? Convert.ToString(_Shortcut) : "<not set>",
                _KeywordsHasValue ? Convert.ToString(_Keywords) : "<not set>",
                _ValueHasValue ? Convert.ToString(_Value) : "<not set>");
        }
    }
    #endregion
}
