namespace PELMEDEX.ICWS.Ipa
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// Provides the information necessary to identify an IPA Process Definition.
    /// </summary>
    public class ProcessDefinitionDescriptionDataContract : DataContractBase
    {
        /// <summary>
        /// The table is static and shared by every caller, and Dictionary is not safe for
        /// concurrent writes, so registration is best done before any decoding starts.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ProcessDefinitionDescriptionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ProcessDefinitionDescriptionDataContract>>();

        private const string _ProcessDefinitionIdPropertyName = "processDefinitionId";
        private const string _RevisionPropertyName = "revision";
        private const string _NamePropertyName = "name";
        private const string _DescriptionPropertyName = "description";

        /// <summary>
        /// Each value has a paired HasValue flag so that "never set" can be told apart from "set to
        /// null". Only the flagged values are written out or shown as set.
        /// </summary>
        private string _ProcessDefinitionId;
        private bool _ProcessDefinitionIdHasValue;
        private string _Revision;
        private bool _RevisionHasValue;
        private string _Name;
        private bool _NameHasValue;
        private string _Description;
        private bool _DescriptionHasValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessDefinitionDescriptionDataContract"/> class.
        /// </summary>
        public ProcessDefinitionDescriptionDataContract()
        {
        }

        /// <summary>
        /// Recreates an instance based on a JSON-derived dictionary.
        /// </summary>
        /// <param name="json">Target JSON dictionary.</param>
        protected ProcessDefinitionDescriptionDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Every member is read through its property setter, so the HasValue flag is raised
            // only for keys that the converter accepts and passes on.
            json.SetValue(_ProcessDefinitionIdPropertyName, v => ProcessDefinitionId = v, JsonConverters.ToString, JsonBuilderOptions.None, "ProcessDefinitionDescriptionDataContract");
            json.SetValue(_RevisionPropertyName, v => Revision = v, JsonConverters.ToString, JsonBuilderOptions.None, "ProcessDefinitionDescriptionDataContract");
            json.SetValue(_NamePropertyName, v => Name = v, JsonConverters.ToString, JsonBuilderOptions.None, "ProcessDefinitionDescriptionDataContract");
            json.SetValue(_DescriptionPropertyName, v => Description = v, JsonConverters.ToString, JsonBuilderOptions.None, "ProcessDefinitionDescriptionDataContract");
        }

        /// <summary>
        /// Gets or sets the process definition unique identifier.
        /// </summary>
        public string ProcessDefinitionId
        {
            get
            {
                return _ProcessDefinitionId;
            }
            set
            {
                // Assigning null still counts as set. Serialization will then emit the member with
                // a null value rather than leave it out.
                _ProcessDefinitionId = value;
                _ProcessDefinitionIdHasValue = true;
            }
        }

        /// <summary>
        /// Gets the presence of the ProcessDefinitionId value.
        /// </summary>
        public bool ProcessDefinitionIdHasValue
        {
            get
            {
                return _ProcessDefinitionIdHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the process definition revision.
        /// </summary>
        public string Revision
        {
            get
            {
                return _Revision;
            }
            set
            {
                _Revision = value;
                _RevisionHasValue = true;
            }
        }

        /// <summary>
        /// Gets the presence of the Revision value.
        /// </summary>
        public bool RevisionHasValue
        {
            get
            {
                return _RevisionHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the process definition name.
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
        /// Gets the presence of the Name value.
        /// </summary>
        public bool NameHasValue
        {
            get
            {
                return _NameHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the process definition description.
        /// </summary>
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

        /// <summary>
        /// Gets the presence of the Description value.
        /// </summary>
        public bool DescriptionHasValue
        {
            get
            {
                return _DescriptionHasValue;
            }
        }

        /// <summary>
        /// Implement to add members to the JSON output.
        /// </summary>
        /// <param name="builder">The target JSON builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members are written first so they lead the object, ahead of the four
            // members of this type.
            base.AddMembers(builder);
            // Each member is gated by its HasValue flag. A fresh instance with nothing assigned
            // writes only what the base class adds.
            builder.AddMember(_ProcessDefinitionIdPropertyName, _ProcessDefinitionId, _ProcessDefinitionIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_RevisionPropertyName, _Revision, _RevisionHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_DescriptionPropertyName, _Description, _DescriptionHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Recreates an instance based on JSON data.
        /// </summary>
        /// <param name="json">Target JSON string.</param>
        /// <returns>An initialized <see cref="ProcessDefinitionDescriptionDataContract"/> object.</returns>
        public static ProcessDefinitionDescriptionDataContract CreateFromJson(string json)
        {
            var parsed = JsonParser.ParseObject(json);
            return ConvertFromJson(parsed);
        }
        /// <summary>
        /// Recreates an instance based on a JSON-derived dictionary.
        /// </summary>
        /// <param name="json">Target JSON dictionary.</param>
        /// <returns>An initialized <see cref="ProcessDefinitionDescriptionDataContract"/> object.</returns>
        public static ProcessDefinitionDescriptionDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A type name that has no registered factory, or no type name at all, falls back to
            // this base class and is never rejected.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ProcessDefinitionDescriptionDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                // The registered factory builds the whole object, so it must call a constructor
                // that chains down to the protected constructor here. Otherwise these four members
                // are left unread.
                return factory(json);
            }
            return new ProcessDefinitionDescriptionDataContract(json);
        }

        /// <summary>
        /// Registers a function to convert from the base type when JSON specifies a particular type.
        /// </summary>
        /// <param name="typeName">Target type name.</param>
        /// <param name="factory">A function to convert the base type to the derived type.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ProcessDefinitionDescriptionDataContract> factory)
        {
            // The indexer replaces an existing entry, so registering the same type name again
            // means the later factory wins and no error is raised.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Gets a string representation of this data contract.
        /// </summary>
        /// <returns>A string representation.</returns>
        public override string ToString()
        {
            // A member that was set to null prints as empty quotes, because Convert.ToString turns
            // null into an empty string. An unset member prints "<not set>", which keeps the two
            // cases apart in logs.
            return string.Format("[ProcessDefinitionDescriptionDataContract: ProcessDefinitionId='{0}', Revision='{1}', Name='{2}', Description='{3}']", _ProcessDefinitionIdHasValue ? Convert.ToString(_ProcessDefinitionId) : "<not set>", _RevisionHasValue ? Convert.ToString(_Revision) : "<not set>", _NameHasValue ? Convert.ToString(_Name) : "<not set>", _DescriptionHasValue ? Convert.ToString(_Description) : "<not set>");
        }
    }
}
