/*
 * Maps four record types to and from JSON dictionaries, tracking for every property whether it has
 * ever been assigned. Reading goes from a string through JsonParser.ParseObject into
 * ConvertFromJson, which either hands the dictionary to a factory registered for its type name or
 * calls the protected dictionary constructor. That constructor passes each known key to SetValue
 * with a converter and a setter delegate, and the setter raises the matching HasValue flag.
 * Writing goes through the AddMembers overrides, which give JsonBuilder each value together with
 * its flag. Each class keeps its own static subtype registry, and the message class also forwards
 * registrations to its base message type.
 */
namespace PELMEDEX.ICWS.Statistics
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// Message-level contract: unlike the other three classes it derives from MessageDataContract
    /// and carries a fixed type identifier, holding a list of change entries under one JSON key.
    /// </summary>
    public class ChainedParametersChangeMessageDataContract : PELMEDEX.ICWS.Messaging.MessageDataContract
    {
        /// <summary>
        /// Single source of the JSON key name, used by both the reading constructor and AddMembers;
        /// changing it on one side only would break round-tripping.
        /// </summary>
        private const string _QueryResultChangesPropertyName = "queryResultChanges";
        private List<ChainedParametersChangeDataContract> _QueryResultChanges;
        /// <summary>
        /// False until the property setter runs, which lets a never-assigned list be told apart
        /// from one explicitly set to null.
        /// </summary>
        private bool _QueryResultChangesHasValue;

        /// <summary>
        /// Only this parameterless constructor stamps the type identifier; objects built from JSON
        /// do not set __TypeValue here and take whatever the base dictionary constructor does with
        /// it.
        /// </summary>
        public ChainedParametersChangeMessageDataContract()
        {
            __TypeValue = "urn:pelmedex.com:statistics:chainedParametersChangeMessage";
        }

        /// <summary>
        /// Builds the object from an already-parsed JSON dictionary; the property is assigned only
        /// through the setter delegate, so the HasValue flag reflects whatever SetValue chose to
        /// assign.
        /// </summary>
        protected ChainedParametersChangeMessageDataContract(IDictionary<string, object> json) : base(json)
        {
            {
                Action<List<ChainedParametersChangeDataContract>> setter = null;
                var dictionary = json;
                var key = _QueryResultChangesPropertyName;
                if ((setter == null))
                {
                    setter = delegate(List<ChainedParametersChangeDataContract> value)
                    {
                        QueryResultChanges = value;
                    };
                }
                // The converter is two levels deep: the outer one turns the JSON array into a
                // List, and the inner one turns each element through
                // ChainedParametersChangeDataContract.ConvertFromJson, so elements whose type name
                // has a registered subtype factory are built as that subtype.
                dictionary.SetValue(key, setter, new PELMEDEX.WebServices.Core.Converter<List<ChainedParametersChangeDataContract>>(delegate(object o)
                {
                    return PELMEDEX.WebServices.Core.JsonConverters.ToList(o, new PELMEDEX.WebServices.Core.Converter<ChainedParametersChangeDataContract>(delegate(object o1)
                    {
                        return PELMEDEX.WebServices.Core.JsonConverters.ToObject(o1, new PELMEDEX.WebServices.Core.ObjectConverter<ChainedParametersChangeDataContract>(ChainedParametersChangeDataContract.ConvertFromJson));
                    }));
                }), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "ChainedParametersChangeMessageDataContract");
            }
        }

        /// <summary>
        /// Assigning through this property, including from the JSON constructor, is what marks the
        /// value as present for serialization and ToString.
        /// </summary>
        public List<ChainedParametersChangeDataContract> QueryResultChanges
        {
            get
            {
                return _QueryResultChanges;
            }
            set
            {
                _QueryResultChanges = value;
                // Set even when value is null, and nothing in this class clears it again, so once
                // assigned the member stays "has value".
                _QueryResultChangesHasValue = true;
            }
        }

        /// <summary>
        /// Read-only view of the presence flag; callers use it to tell an absent list from a
        /// present one, since the getter alone returns null in both the unset case and the
        /// explicitly-null case.
        /// </summary>
        public bool QueryResultChangesHasValue
        {
            get
            {
                return _QueryResultChangesHasValue;
            }
        }


        /// <summary>
        /// Calls the base first so inherited members are added before this class's own member, then
        /// passes the flag so the builder can decide whether to write the key.
        /// </summary>
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The lambda serializes the list by applying JsonBuilder.SerializeDataContract to each
            // entry, so entries are written through their own AddMembers logic.
            builder.AddMember(_QueryResultChangesPropertyName, _QueryResultChanges, _QueryResultChangesHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, new Func<List<ChainedParametersChangeDataContract>, string>(delegate(List<ChainedParametersChangeDataContract> list)
            {
                return PELMEDEX.WebServices.Core.JsonBuilder.SerializeList(list, new Func<ChainedParametersChangeDataContract, string>(PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
            }));
        }

        /// <summary>
        /// String entry point; parsing happens first and the result goes through ConvertFromJson,
        /// so registered subtypes are honored here too.
        /// </summary>
        public static ChainedParametersChangeMessageDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Dispatch rule: a type name that is non-null and registered picks its factory; otherwise
        /// the base class is built. For example, a dictionary whose type name was never passed to
        /// RegisterSubtype still yields a plain ChainedParametersChangeMessageDataContract rather
        /// than failing.
        /// </summary>
        public static ChainedParametersChangeMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ChainedParametersChangeMessageDataContract> factory;
            if (((typeName != null) && _SubtypeFactories.TryGetValue(typeName, out factory)))
            {
                return factory(json);
            }
            return new ChainedParametersChangeMessageDataContract(json);
        }

        /// <summary>
        /// Uses the dictionary indexer, so registering the same type name twice silently replaces
        /// the earlier factory.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ChainedParametersChangeMessageDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // Also hands the same name and factory to the base message type's RegisterSubtype, so
            // both this class's registry and the base's receive the registration.
            PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// A set list prints as the result of Convert.ToString on a List, which is its type name
        /// rather than its contents; an explicitly null list prints as an empty string between the
        /// quotes, while an unset one prints "&lt;not set&gt;".
        /// </summary>
        public override string ToString()
        {
            return string.Format("[ChainedParametersChangeMessageDataContract: QueryResultChanges='{0}']", (_QueryResultChangesHasValue ? Convert.ToString(_QueryResultChanges) : "<not set>"));
        }

        /// <summary>
        /// Static, so it is shared by every caller in the process; it is initialized before any
        /// static member of the class is first used, even though it is declared last.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ChainedParametersChangeMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ChainedParametersChangeMessageDataContract>>();
    }
    /// <summary>
    /// Holds a list of query entries under one key; follows the same presence-flag and registry
    /// pattern as the message class but derives directly from DataContractBase.
    /// </summary>
    public class ChainedParametersSubscriptionDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        /// <summary>
        /// JSON key shared by reading and writing; must match the name the other side uses or the
        /// list is neither read nor written under the expected key.
        /// </summary>
        private const string _ChainedParameterValueQueriesPropertyName = "chainedParameterValueQueries";
        private List<ChainedParameterValueQueryDataContract> _ChainedParameterValueQueries;
        private bool _ChainedParameterValueQueriesHasValue;

        public ChainedParametersSubscriptionDataContract()
        {
        }

        /// <summary>
        /// Only the one key is looked up; any other keys in the dictionary are not read by this
        /// constructor.
        /// </summary>
        protected ChainedParametersSubscriptionDataContract(IDictionary<string, object> json) : base(json)
        {
            {
                Action<List<ChainedParameterValueQueryDataContract>> setter = null;
                var dictionary = json;
                var key = _ChainedParameterValueQueriesPropertyName;
                if ((setter == null))
                {
                    setter = delegate(List<ChainedParameterValueQueryDataContract> value)
                    {
                        ChainedParameterValueQueries = value;
                    };
                }
                // Each array element is converted through
                // ChainedParameterValueQueryDataContract.ConvertFromJson, so the list may contain
                // registered subtypes of that query type.
                dictionary.SetValue(key, setter, new PELMEDEX.WebServices.Core.Converter<List<ChainedParameterValueQueryDataContract>>(delegate(object o)
                {
                    return PELMEDEX.WebServices.Core.JsonConverters.ToList(o, new PELMEDEX.WebServices.Core.Converter<ChainedParameterValueQueryDataContract>(delegate(object o1)
                    {
                        return PELMEDEX.WebServices.Core.JsonConverters.ToObject(o1, new PELMEDEX.WebServices.Core.ObjectConverter<ChainedParameterValueQueryDataContract>(ChainedParameterValueQueryDataContract.ConvertFromJson));
                    }));
                }), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "ChainedParametersSubscriptionDataContract");
            }
        }

        public List<ChainedParameterValueQueryDataContract> ChainedParameterValueQueries
        {
            get
            {
                return _ChainedParameterValueQueries;
            }
            set
            {
                _ChainedParameterValueQueries = value;
                // Marks the list as present regardless of its value, so assigning null still
                // counts as set when AddMembers runs.
                _ChainedParameterValueQueriesHasValue = true;
            }
        }

        public bool ChainedParameterValueQueriesHasValue
        {
            get
            {
                return _ChainedParameterValueQueriesHasValue;
            }
        }


        /// <summary>
        /// Writes the inherited members first, then the query list, handing over the presence flag
        /// alongside the value.
        /// </summary>
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_ChainedParameterValueQueriesPropertyName, _ChainedParameterValueQueries, _ChainedParameterValueQueriesHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, new Func<List<ChainedParameterValueQueryDataContract>, string>(delegate(List<ChainedParameterValueQueryDataContract> list)
            {
                return PELMEDEX.WebServices.Core.JsonBuilder.SerializeList(list, new Func<ChainedParameterValueQueryDataContract, string>(PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
            }));
        }

        public static ChainedParametersSubscriptionDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Same dispatch as the other classes: a registered type name selects its factory, anything
        /// else (including a missing type name) falls back to this class's constructor.
        /// </summary>
        public static ChainedParametersSubscriptionDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ChainedParametersSubscriptionDataContract> factory;
            if (((typeName != null) && _SubtypeFactories.TryGetValue(typeName, out factory)))
            {
                return factory(json);
            }
            return new ChainedParametersSubscriptionDataContract(json);
        }

        /// <summary>
        /// Unlike the message class, this only fills the local registry; nothing is forwarded to a
        /// base type.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ChainedParametersSubscriptionDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Unset shows "&lt;not set&gt;"; a set list shows its type name because List does not
        /// override ToString.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[ChainedParametersSubscriptionDataContract: ChainedParameterValueQueries='{0}']", (_ChainedParameterValueQueriesHasValue ? Convert.ToString(_ChainedParameterValueQueries) : "<not set>"));
        }

        /// <summary>
        /// One registry per class; factories registered here are never consulted by the other three
        /// classes.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ChainedParametersSubscriptionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ChainedParametersSubscriptionDataContract>>();
    }
    /// <summary>
    /// Three independent string properties, each with its own presence flag; none is required by
    /// this class to be set.
    /// </summary>
    public class DrillDownDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        /// <summary>
        /// These three constants are the JSON keys for reading and writing; the constructor and
        /// AddMembers both refer to them, keeping the names in one place.
        /// </summary>
        private const string _DrillDownIdPropertyName = "drillDownId";
        private const string _TypeHintPropertyName = "typeHint";
        private const string _HintStringPropertyName = "hintString";
        private string _DrillDownId;
        private bool _DrillDownIdHasValue;
        private string _TypeHint;
        private bool _TypeHintHasValue;
        private string _HintString;
        private bool _HintStringHasValue;

        public DrillDownDataContract()
        {
        }

        /// <summary>
        /// Reads the three keys in separate brace-scoped blocks so each can reuse the local names
        /// setter, dictionary and key; the blocks do not depend on each other, and each assigns
        /// only its own property.
        /// </summary>
        protected DrillDownDataContract(IDictionary<string, object> json) : base(json)
        {
            {
                Action<string> setter = null;
                var dictionary = json;
                var key = _DrillDownIdPropertyName;
                if ((setter == null))
                {
                    setter = delegate(string value)
                    {
                        DrillDownId = value;
                    };
                }
                // Uses JsonConverters.ToString as the converter, so the raw JSON value is turned
                // into a string before DrillDownId is set.
                dictionary.SetValue(key, setter, new PELMEDEX.WebServices.Core.Converter<string>(PELMEDEX.WebServices.Core.JsonConverters.ToString), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "DrillDownDataContract");
            }
            {
                Action<string> setter = null;
                var dictionary = json;
                var key = _TypeHintPropertyName;
                if ((setter == null))
                {
                    setter = delegate(string value)
                    {
                        TypeHint = value;
                    };
                }
                dictionary.SetValue(key, setter, new PELMEDEX.WebServices.Core.Converter<string>(PELMEDEX.WebServices.Core.JsonConverters.ToString), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "DrillDownDataContract");
            }
            {
                Action<string> setter = null;
                var dictionary = json;
                var key = _HintStringPropertyName;
                if ((setter == null))
                {
                    setter = delegate(string value)
                    {
                        HintString = value;
                    };
                }
                dictionary.SetValue(key, setter, new PELMEDEX.WebServices.Core.Converter<string>(PELMEDEX.WebServices.Core.JsonConverters.ToString), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "DrillDownDataContract");
            }
        }

        public string DrillDownId
        {
            get
            {
                return _DrillDownId;
            }
            set
            {
                _DrillDownId = value;
                // Set even for a null or empty string, so an explicit empty value is kept apart
                // from an absent one.
                _DrillDownIdHasValue = true;
            }
        }

        public bool DrillDownIdHasValue
        {
            get
            {
                return _DrillDownIdHasValue;
            }
        }

        public string TypeHint
        {
            get
            {
                return _TypeHint;
            }
            set
            {
                _TypeHint = value;
                _TypeHintHasValue = true;
            }
        }

        public bool TypeHintHasValue
        {
            get
            {
                return _TypeHintHasValue;
            }
        }

        public string HintString
        {
            get
            {
                return _HintString;
            }
            set
            {
                _HintString = value;
                _HintStringHasValue = true;
            }
        }

        public bool HintStringHasValue
        {
            get
            {
                return _HintStringHasValue;
            }
        }


        /// <summary>
        /// Members are added in a fixed order after the base ones: drillDownId, typeHint,
        /// hintString, each with its own flag.
        /// </summary>
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_DrillDownIdPropertyName, _DrillDownId, _DrillDownIdHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, new Func<string, string>(PELMEDEX.WebServices.Core.JsonBuilder.SerializeString));
            builder.AddMember(_TypeHintPropertyName, _TypeHint, _TypeHintHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, new Func<string, string>(PELMEDEX.WebServices.Core.JsonBuilder.SerializeString));
            builder.AddMember(_HintStringPropertyName, _HintString, _HintStringHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, new Func<string, string>(PELMEDEX.WebServices.Core.JsonBuilder.SerializeString));
        }

        public static DrillDownDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Falls back to the base constructor when no factory matches, so an unknown type name
        /// still yields a DrillDownDataContract with whatever of the three keys was assigned.
        /// </summary>
        public static DrillDownDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, DrillDownDataContract> factory;
            if (((typeName != null) && _SubtypeFactories.TryGetValue(typeName, out factory)))
            {
                return factory(json);
            }
            return new DrillDownDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DrillDownDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Each field is formatted on its own; for example, with only DrillDownId set to "a"
            // the result is "[DrillDownDataContract: DrillDownId='a', TypeHint='<not set>',
            // HintString='<not set>']".
            return string.Format("[DrillDownDataContract: DrillDownId='{0}', TypeHint='{1}', HintString='{2}']", (_DrillDownIdHasValue ? Convert.ToString(_DrillDownId) : "<not set>"), (_TypeHintHasValue ? Convert.ToString(_TypeHint) : "<not set>"), (_HintStringHasValue ? Convert.ToString(_HintString) : "<not set>"));
        }

        /// <summary>
        /// Shared static registry for this class only; an entry replaces any earlier one with the
        /// same name.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, DrillDownDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DrillDownDataContract>>();
    }
    /// <summary>
    /// Five properties of mixed kinds (three strings, a list of strings and a bool), each paired
    /// with a presence flag.
    /// </summary>
    public class ParameterTypeDefinitionDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        private const string _ParameterTypeIdPropertyName = "parameterTypeId";
        private const string _DisplayStringPropertyName = "displayString";
        private const string _DescriptionPropertyName = "description";
        /// <summary>
        /// Key for a JSON array of strings; read with a list converter and written with a list
        /// serializer.
        /// </summary>
        private const string _AccessControlListsPropertyName = "accessControlLists";
        private const string _PreserveOrderPropertyName = "preserveOrder";
        private string _ParameterTypeId;
        private bool _ParameterTypeIdHasValue;
        private string _DisplayString;
        private bool _DisplayStringHasValue;
        private string _Description;
        private bool _DescriptionHasValue;
        private List<string> _AccessControlLists;
        private bool _AccessControlListsHasValue;
        /// <summary>
        /// A bool cannot be null, so the separate flag is the only way to tell "never set" from an
        /// explicit false.
        /// </summary>
        private bool _PreserveOrder;
        private bool _PreserveOrderHasValue;

        public ParameterTypeDefinitionDataContract()
        {
        }

        /// <summary>
        /// Five brace-scoped blocks, one per key, each passing its own converter and setter to
        /// SetValue; only the setters raise the presence flags.
        /// </summary>
        protected ParameterTypeDefinitionDataContract(IDictionary<string, object> json) : base(json)
        {
            {
                Action<string> setter = null;
                var dictionary = json;
                var key = _ParameterTypeIdPropertyName;
                if ((setter == null))
                {
                    setter = delegate(string value)
                    {
                        ParameterTypeId = value;
                    };
                }
                dictionary.SetValue(key, setter, new PELMEDEX.WebServices.Core.Converter<string>(PELMEDEX.WebServices.Core.JsonConverters.ToString), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "ParameterTypeDefinitionDataContract");
            }
            {
                Action<string> setter = null;
                var dictionary = json;
                var key = _DisplayStringPropertyName;
                if ((setter == null))
                {
                    setter = delegate(string value)
                    {
                        DisplayString = value;
                    };
                }
                dictionary.SetValue(key, setter, new PELMEDEX.WebServices.Core.Converter<string>(PELMEDEX.WebServices.Core.JsonConverters.ToString), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "ParameterTypeDefinitionDataContract");
            }
            {
                Action<string> setter = null;
                var dictionary = json;
                var key = _DescriptionPropertyName;
                if ((setter == null))
                {
                    setter = delegate(string value)
                    {
                        Description = value;
                    };
                }
                dictionary.SetValue(key, setter, new PELMEDEX.WebServices.Core.Converter<string>(PELMEDEX.WebServices.Core.JsonConverters.ToString), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "ParameterTypeDefinitionDataContract");
            }
            {
                Action<List<string>> setter = null;
                var dictionary = json;
                var key = _AccessControlListsPropertyName;
                if ((setter == null))
                {
                    setter = delegate(List<string> value)
                    {
                        AccessControlLists = value;
                    };
                }
                // Converts the array element by element with JsonConverters.ToString, giving a
                // List of strings.
                dictionary.SetValue(key, setter, new PELMEDEX.WebServices.Core.Converter<List<string>>(delegate(object o0)
                {
                    return PELMEDEX.WebServices.Core.JsonConverters.ToList(o0, new PELMEDEX.WebServices.Core.Converter<string>(PELMEDEX.WebServices.Core.JsonConverters.ToString));
                }), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "ParameterTypeDefinitionDataContract");
            }
            {
                Action<bool> setter = null;
                var dictionary = json;
                var key = _PreserveOrderPropertyName;
                if ((setter == null))
                {
                    setter = delegate(bool value)
                    {
                        PreserveOrder = value;
                    };
                }
                // JsonConverters.ToBoolean turns the JSON value into a bool before the setter
                // runs.
                dictionary.SetValue(key, setter, new PELMEDEX.WebServices.Core.Converter<bool>(PELMEDEX.WebServices.Core.JsonConverters.ToBoolean), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "ParameterTypeDefinitionDataContract");
            }
        }

        public string ParameterTypeId
        {
            get
            {
                return _ParameterTypeId;
            }
            set
            {
                _ParameterTypeId = value;
                _ParameterTypeIdHasValue = true;
            }
        }

        public bool ParameterTypeIdHasValue
        {
            get
            {
                return _ParameterTypeIdHasValue;
            }
        }

        public string DisplayString
        {
            get
            {
                return _DisplayString;
            }
            set
            {
                _DisplayString = value;
                _DisplayStringHasValue = true;
            }
        }

        public bool DisplayStringHasValue
        {
            get
            {
                return _DisplayStringHasValue;
            }
        }

        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
                _DescriptionHasValue = true;
            }
        }

        public bool DescriptionHasValue
        {
            get
            {
                return _DescriptionHasValue;
            }
        }

        public List<string> AccessControlLists
        {
            get
            {
                return _AccessControlLists;
            }
            set
            {
                _AccessControlLists = value;
                // Marks the list present regardless of content, so an empty list counts as set.
                _AccessControlListsHasValue = true;
            }
        }

        public bool AccessControlListsHasValue
        {
            get
            {
                return _AccessControlListsHasValue;
            }
        }

        public bool PreserveOrder
        {
            get
            {
                return _PreserveOrder;
            }
            set
            {
                _PreserveOrder = value;
                // Example: assigning false leaves _PreserveOrder at its default false but turns
                // the flag from false to true, so AddMembers is told the value is present and
                // ToString prints "False" instead of "<not set>".
                _PreserveOrderHasValue = true;
            }
        }

        public bool PreserveOrderHasValue
        {
            get
            {
                return _PreserveOrderHasValue;
            }
        }


        /// <summary>
        /// Members go to the builder after the base ones in declaration order: parameterTypeId,
        /// displayString, description, accessControlLists, preserveOrder.
        /// </summary>
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_ParameterTypeIdPropertyName, _ParameterTypeId, _ParameterTypeIdHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, new Func<string, string>(PELMEDEX.WebServices.Core.JsonBuilder.SerializeString));
            builder.AddMember(_DisplayStringPropertyName, _DisplayString, _DisplayStringHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, new Func<string, string>(PELMEDEX.WebServices.Core.JsonBuilder.SerializeString));
            builder.AddMember(_DescriptionPropertyName, _Description, _DescriptionHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, new Func<string, string>(PELMEDEX.WebServices.Core.JsonBuilder.SerializeString));
            builder.AddMember(_AccessControlListsPropertyName, _AccessControlLists, _AccessControlListsHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, new Func<List<string>, string>(delegate(List<string> list)
            {
                return PELMEDEX.WebServices.Core.JsonBuilder.SerializeList(list, new Func<string, string>(PELMEDEX.WebServices.Core.JsonBuilder.SerializeString));
            }));
            // The bool is written with JsonBuilder.SerializeBoolean; the flag is passed too, so an
            // unset PreserveOrder is not reported as present.
            builder.AddMember(_PreserveOrderPropertyName, _PreserveOrder, _PreserveOrderHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, new Func<bool, string>(PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean));
        }

        public static ParameterTypeDefinitionDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Same registry-then-constructor dispatch; a non-null but unregistered type name still
        /// falls back to this class.
        /// </summary>
        public static ParameterTypeDefinitionDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ParameterTypeDefinitionDataContract> factory;
            if (((typeName != null) && _SubtypeFactories.TryGetValue(typeName, out factory)))
            {
                return factory(json);
            }
            return new ParameterTypeDefinitionDataContract(json);
        }

        /// <summary>
        /// Local registration only; a later call with the same name overwrites the earlier factory.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ParameterTypeDefinitionDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Formats all five fields; the list prints as its type name when set, and
            // PreserveOrder prints as "True" or "False" through Convert.ToString.
            return string.Format("[ParameterTypeDefinitionDataContract: ParameterTypeId='{0}', DisplayString='{1}', Description='{2}', AccessControlLists='{3}', PreserveOrder='{4}']", (_ParameterTypeIdHasValue ? Convert.ToString(_ParameterTypeId) : "<not set>"), (_DisplayStringHasValue ? Convert.ToString(_DisplayString) : "<not set>"), (_DescriptionHasValue ? Convert.ToString(_Description) : "<not set>"), (_AccessControlListsHasValue ? Convert.ToString(_AccessControlLists) : "<not set>"), (_PreserveOrderHasValue ? Convert.ToString(_PreserveOrder) : "<not set>"));
        }

        /// <summary>
        /// Static registry consulted by ConvertFromJson; it is shared by every caller in the
        /// process and has no removal method.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ParameterTypeDefinitionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ParameterTypeDefinitionDataContract>>();
    }
}
