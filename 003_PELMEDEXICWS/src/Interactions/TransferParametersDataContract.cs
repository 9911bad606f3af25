using PELMEDEX.ICWS.Queues;
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Interactions
{
    /// <summary>
    /// The properties required to transfer an interaction.
    /// </summary>
    public class TransferParametersDataContract : DataContractBase
    {
        /// <summary>
        /// These names are the JSON keys shared by the constructor and AddMembers.
        /// </summary>
        private const string _TargetPropertyName = "target";
        private const string _QueueIDPropertyName = "queueID";

        private string _Target;
        private bool _TargetHasValue;
        /// <summary>
        /// QueueID is a nested contract; its HasValue flag is set even when null is assigned.
        /// </summary>
        private QueueIdDataContract _QueueID;
        private bool _QueueIDHasValue;

        /// <summary>
        /// Default constructor
        /// </summary>
        public TransferParametersDataContract()
        {
        }

        /// <summary>
        /// <para>Initializes the data contract from the properties in the provided dictionary.</para>
        /// NOTE: This constructor may be part of a subtype implementation, in which case this base
        /// constructor should principally be called by the subtype's equivalent JSON constructor.
        /// </summary>
        /// <param name="json">The dictionary of properties to use to set the initial property values</param>
        protected TransferParametersDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Both fields use EmptyStringWhenNotSet. QueueID is built through
            // QueueIdDataContract.ConvertFromJson, so registered subtypes of that type apply here
            // too.
            json.SetValue(_TargetPropertyName, v => Target = v, JsonConverters.ToString, JsonBuilderOptions.EmptyStringWhenNotSet, "TransferParametersDataContract");
            json.SetValue(_QueueIDPropertyName, v => QueueID = v, o => JsonConverters.ToObject(o, QueueIdDataContract.ConvertFromJson), JsonBuilderOptions.EmptyStringWhenNotSet, "TransferParametersDataContract");
        }

        /// <summary>
        /// <para>Get or set the target to transfer the interaction to.</para>
        /// </summary>
        public string Target
        {
            get
            {
                return _Target;
            }
            set
            {
                _Target = value;
                _TargetHasValue = true;
            }
        }

        /// <summary>
        /// True if Target value has been set.
        /// </summary>
        public bool TargetHasValue
        {
            get
            {
                return _TargetHasValue;
            }
        }

        /// <summary>
        /// Get or set (optional) a target queue. If specified, the target will be ignored.
        /// </summary>
        public QueueIdDataContract QueueID
        {
            get
            {
                return _QueueID;
            }
            set
            {
                // Assigning null still marks QueueID as set; HasValue follows the assignment, not
                // the value.
                _QueueID = value;
                _QueueIDHasValue = true;
            }
        }

        /// <summary>
        /// True if QueueID value has been set.
        /// </summary>
        public bool QueueIDHasValue
        {
            get
            {
                return _QueueIDHasValue;
            }
        }

        /// <summary>
        /// Used during serialization to add all the members of the data contract to the provided builder
        /// </summary>
        /// <param name="builder">The builder to add the data contract members to</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Target and QueueID are written independently, and both may be present; this class
            // does not enforce that only one is set.
            builder.AddMember(_TargetPropertyName, _Target, _TargetHasValue, JsonBuilderOptions.EmptyStringWhenNotSet, JsonBuilder.SerializeString);
            builder.AddMember(_QueueIDPropertyName, _QueueID, _QueueIDHasValue, JsonBuilderOptions.EmptyStringWhenNotSet, JsonBuilder.SerializeDataContract);
        }

        /// <summary>
        /// <para>Initializes a new TransferParametersDataContract with the property values specified in the provided JSON string.</para>
        /// <para>NOTE: If no type name is indicated in the JSON itself, this method cannot detect the correct subtype to instantiate
        /// and will simply build a type of its own type (never "Derived" any subtype).</para>
        /// </summary>
        /// <param name="json">The JSON string defining the data contract properties</param>
        /// <returns>The deserialized TransferParametersDataContract</returns>
        public static TransferParametersDataContract CreateFromJson(string json)
        {
            // The JSON must be an object; other top-level values fail in ParseObject.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        /// <summary>
        /// Converts a dictionary of property values, such as one parsed from a JSON string, into an instance of TransferParametersDataContract.
        /// </summary>
        /// <param name="json">The dictionary of property values</param>
        /// <returns>A strongly-typed instance of TransferParametersDataContract</returns>
        public static TransferParametersDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A missing type name, or one with no registered factory, falls back to a plain
            // TransferParametersDataContract.
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null)
            {
                Func<IDictionary<string, object>, TransferParametersDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory(json);
                }
            }
            return new TransferParametersDataContract(json);
        }

        /// <summary>
        /// Registers a subtype factory <see cref="Func{IDictionary{string, object}, TransferParametersDataContract}"/> delegate
        /// for a given type name.
        /// </summary>
        /// <param name="typeName">The value of the type name annotation associated with the subtype, which will be named by the
        /// "$type" property in its JSON representation</param>
        /// <param name="factory">A static factory method (e.g., "ConvertFromJson"), or equivalent delegate
        /// or lambda expression, which takes a dictionary of property values (such as one parsed from a JSON string)
        /// and converts it to an instance of the subtype (possibly by deferring to the subtype's own JSON constructor).
        /// </param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, TransferParametersDataContract> factory)
        {
            // Re-registering a name replaces its factory; the static Dictionary is not
            // synchronized.
            _SubtypeFactories[typeName] = factory;
        }
        private static readonly Dictionary<string, Func<IDictionary<string, object>, TransferParametersDataContract>> _SubtypeFactories
            = new Dictionary<string, Func<IDictionary<string, object>, TransferParametersDataContract>>();

        /// <summary>
        /// Generates a user-friendly string representation of the TransferParametersDataContract object and its properties.
        /// </summary>
        /// <returns>The string representation of the data contract</returns>
        public override string ToString()
        {
            // QueueID is printed through its own ToString; a null that was set on purpose prints
            // as empty, not "<not set>".
            return String.Format("[TransferParametersDataContract: Target='{0}', QueueID='{1}']",
                _TargetHasValue ? Convert.ToString(_Target) : "<not set>",
                _QueueIDHasValue ? Convert.ToString(_QueueID) : "<not set>");
        }
    }
}
