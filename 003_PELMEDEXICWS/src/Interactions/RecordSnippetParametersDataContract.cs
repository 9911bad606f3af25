using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Interactions
{
    /// <summary>
    /// Parameters required to change the current record state of an ongoing snippet
    /// </summary>
    public class RecordSnippetParametersDataContract : DataContractBase
    {
        /// <summary>
        /// The same JSON keys as the record parameters contract, but this class is separate, with
        /// its own subtype registry.
        /// </summary>
        private const string _OnPropertyName = "on";
        private const string _SupervisorPropertyName = "supervisor";

        /// <summary>
        /// Each bool has a HasValue flag so that an explicit false is kept distinct from a value
        /// never supplied.
        /// </summary>
        private bool _On;
        private bool _OnHasValue;
        private bool _Supervisor;
        private bool _SupervisorHasValue;

        /// <summary>
        /// Default constructor
        /// </summary>
        public RecordSnippetParametersDataContract()
        {
        }

        /// <summary>
        /// <para>Initializes the data contract from the properties in the provided dictionary.</para>
        /// NOTE: This constructor may be part of a subtype implementation, in which case this base
        /// constructor should principally be called by the subtype's equivalent JSON constructor.
        /// </summary>
        /// <param name="json">The dictionary of properties to use to set the initial property values</param>
        protected RecordSnippetParametersDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Values go through the setters, so every key present in the JSON also marks its
            // HasValue flag.
            json.SetValue(_OnPropertyName, v => On = v, JsonConverters.ToBoolean, JsonBuilderOptions.None, "RecordSnippetParametersDataContract");
            json.SetValue(_SupervisorPropertyName, v => Supervisor = v, JsonConverters.ToBoolean, JsonBuilderOptions.None, "RecordSnippetParametersDataContract");
        }

        /// <summary>
        /// Get or set the on.
        /// </summary>
        public bool On
        {
            get
            {
                return _On;
            }
            set
            {
                // Any assignment, including false, counts as set; the flag is never reset
                // afterward.
                _On = value;
                _OnHasValue = true;
            }
        }

        /// <summary>
        /// True if On value has been set.
        /// </summary>
        public bool OnHasValue
        {
            get
            {
                return _OnHasValue;
            }
        }

        /// <summary>
        /// Get or set the supervisor.
        /// </summary>
        public bool Supervisor
        {
            get
            {
                return _Supervisor;
            }
            set
            {
                _Supervisor = value;
                _SupervisorHasValue = true;
            }
        }

        /// <summary>
        /// True if Supervisor value has been set.
        /// </summary>
        public bool SupervisorHasValue
        {
            get
            {
                return _SupervisorHasValue;
            }
        }

        /// <summary>
        /// Used during serialization to add all the members of the data contract to the provided builder
        /// </summary>
        /// <param name="builder">The builder to add the data contract members to</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The HasValue flag is handed to the builder, which uses it to tell set values from
            // unset ones.
            builder.AddMember(_OnPropertyName, _On, _OnHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
            builder.AddMember(_SupervisorPropertyName, _Supervisor, _SupervisorHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
        }

        /// <summary>
        /// <para>Initializes a new RecordSnippetParametersDataContract with the property values specified in the provided JSON string.</para>
        /// <para>NOTE: If no type name is indicated in the JSON itself, this method cannot detect the correct subtype to instantiate
        /// and will simply build a type of its own type (never "Derived" any subtype).</para>
        /// </summary>
        /// <param name="json">The JSON string defining the data contract properties</param>
        /// <returns>The deserialized RecordSnippetParametersDataContract</returns>
        public static RecordSnippetParametersDataContract CreateFromJson(string json)
        {
            // This assumes the text parses to a JSON object; an array or scalar fails ParseObject.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        /// <summary>
        /// Converts a dictionary of property values, such as one parsed from a JSON string, into an instance of RecordSnippetParametersDataContract.
        /// </summary>
        /// <param name="json">The dictionary of property values</param>
        /// <returns>A strongly-typed instance of RecordSnippetParametersDataContract</returns>
        public static RecordSnippetParametersDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // With no type name, or a name that has no registered factory, the result falls back
            // to this base type.
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null)
            {
                Func<IDictionary<string, object>, RecordSnippetParametersDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory(json);
                }
            }
            return new RecordSnippetParametersDataContract(json);
        }

        /// <summary>
        /// Registers a subtype factory <see cref="Func{IDictionary{string, object}, RecordSnippetParametersDataContract}"/> delegate
        /// for a given type name.
        /// </summary>
        /// <param name="typeName">The value of the type name annotation associated with the subtype, which will be named by the
        /// "$type" property in its JSON representation</param>
        /// <param name="factory">A static factory method (e.g., "ConvertFromJson"), or equivalent delegate
        /// or lambda expression, which takes a dictionary of property values (such as one parsed from a JSON string)
        /// and converts it to an instance of the subtype (possibly by deferring to the subtype's own JSON constructor).
        /// </param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, RecordSnippetParametersDataContract> factory)
        {
            // A second registration under the same name silently replaces the first. The static
            // Dictionary is unsynchronized, so it is best filled before concurrent use.
            _SubtypeFactories[typeName] = factory;
        }
        private static readonly Dictionary<string, Func<IDictionary<string, object>, RecordSnippetParametersDataContract>> _SubtypeFactories
            = new Dictionary<string, Func<IDictionary<string, object>, RecordSnippetParametersDataContract>>();

        /// <summary>
        /// Generates a user-friendly string representation of the RecordSnippetParametersDataContract object and its properties.
        /// </summary>
        /// <returns>The string representation of the data contract</returns>
        public override string ToString()
        {
            // "<not set>" distinguishes an unset flag from one explicitly set to False.
            return String.Format("[RecordSnippetParametersDataContract: On='{0}', Supervisor='{1}']",
                _OnHasValue ? Convert.ToString(_On) : "<not set>",
                _SupervisorHasValue ? Convert.ToString(_Supervisor) : "<not set>");
        }
    }
}
