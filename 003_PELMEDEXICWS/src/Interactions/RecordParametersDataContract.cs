using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Interactions
{
    /// <summary>
    /// Parameters required to change the current record state of an interaction
    /// </summary>
    public class RecordParametersDataContract : DataContractBase
    {
        /// <summary>
        /// These names are the JSON keys on the wire; renaming one breaks both reading and writing,
        /// since the constructor and AddMembers share them.
        /// </summary>
        private const string _OnPropertyName = "on";
        private const string _SupervisorPropertyName = "supervisor";

        /// <summary>
        /// Each value has a paired HasValue flag so that false set on purpose can be told apart
        /// from never set.
        /// </summary>
        private bool _On;
        private bool _OnHasValue;
        private bool _Supervisor;
        private bool _SupervisorHasValue;

        /// <summary>
        /// Default constructor
        /// </summary>
        public RecordParametersDataContract()
        {
        }

        /// <summary>
        /// <para>Initializes the data contract from the properties in the provided dictionary.</para>
        /// NOTE: This constructor may be part of a subtype implementation, in which case this base
        /// constructor should principally be called by the subtype's equivalent JSON constructor.
        /// </summary>
        /// <param name="json">The dictionary of properties to use to set the initial property values</param>
        protected RecordParametersDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // SetValue assigns through the property setter, so a key read from the JSON also
            // raises the matching HasValue flag.
            json.SetValue(_OnPropertyName, v => On = v, JsonConverters.ToBoolean, JsonBuilderOptions.None, "RecordParametersDataContract");
            json.SetValue(_SupervisorPropertyName, v => Supervisor = v, JsonConverters.ToBoolean, JsonBuilderOptions.None, "RecordParametersDataContract");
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
                // Setting any value, even false, marks the field as set; nothing here clears the
                // flag again.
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
            // The base members are written first, then the fields in declaration order; the
            // HasValue flag is passed so the builder can tell a set value from an unset one.
            base.AddMembers(builder);
            builder.AddMember(_OnPropertyName, _On, _OnHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
            builder.AddMember(_SupervisorPropertyName, _Supervisor, _SupervisorHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
        }

        /// <summary>
        /// <para>Initializes a new RecordParametersDataContract with the property values specified in the provided JSON string.</para>
        /// <para>NOTE: If no type name is indicated in the JSON itself, this method cannot detect the correct subtype to instantiate
        /// and will simply build a type of its own type (never "Derived" any subtype).</para>
        /// </summary>
        /// <param name="json">The JSON string defining the data contract properties</param>
        /// <returns>The deserialized RecordParametersDataContract</returns>
        public static RecordParametersDataContract CreateFromJson(string json)
        {
            // ParseObject assumes the parsed JSON is an object; any other JSON top-level value
            // makes it throw ArgumentException.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        /// <summary>
        /// Converts a dictionary of property values, such as one parsed from a JSON string, into an instance of RecordParametersDataContract.
        /// </summary>
        /// <param name="json">The dictionary of property values</param>
        /// <returns>A strongly-typed instance of RecordParametersDataContract</returns>
        public static RecordParametersDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A subtype factory is used only when a type name is present and registered;
            // otherwise, including for an unknown name, a plain instance of this class is built.
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null)
            {
                Func<IDictionary<string, object>, RecordParametersDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory(json);
                }
            }
            return new RecordParametersDataContract(json);
        }

        /// <summary>
        /// Registers a subtype factory <see cref="Func{IDictionary{string, object}, RecordParametersDataContract}"/> delegate
        /// for a given type name.
        /// </summary>
        /// <param name="typeName">The value of the type name annotation associated with the subtype, which will be named by the
        /// "$type" property in its JSON representation</param>
        /// <param name="factory">A static factory method (e.g., "ConvertFromJson"), or equivalent delegate
        /// or lambda expression, which takes a dictionary of property values (such as one parsed from a JSON string)
        /// and converts it to an instance of the subtype (possibly by deferring to the subtype's own JSON constructor).
        /// </param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, RecordParametersDataContract> factory)
        {
            // The indexer replaces any factory already registered under the same name instead of
            // throwing. The map is a plain static Dictionary with no locking, so registration is
            // best done before concurrent conversions start.
            _SubtypeFactories[typeName] = factory;
        }
        private static readonly Dictionary<string, Func<IDictionary<string, object>, RecordParametersDataContract>> _SubtypeFactories
            = new Dictionary<string, Func<IDictionary<string, object>, RecordParametersDataContract>>();

        /// <summary>
        /// Generates a user-friendly string representation of the RecordParametersDataContract object and its properties.
        /// </summary>
        /// <returns>The string representation of the data contract</returns>
        public override string ToString()
        {
            // Unset fields print as "<not set>" rather than their default, so an unset flag is not
            // shown as False.
            return String.Format("[RecordParametersDataContract: On='{0}', Supervisor='{1}']",
                _OnHasValue ? Convert.ToString(_On) : "<not set>",
                _SupervisorHasValue ? Convert.ToString(_Supervisor) : "<not set>");
        }
    }
}
