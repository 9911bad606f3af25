using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Interactions
{
    /// <summary>
    /// Parameters required to place an interaction into secure pause
    /// </summary>
    public class SecurePauseParametersDataContract : DataContractBase
    {
        /// <summary>
        /// These names are the JSON keys; the constructor and AddMembers must use the same strings.
        /// </summary>
        private const string _SecurePauseTypePropertyName = "securePauseType";
        private const string _DurationPropertyName = "duration";

        private SecurePauseTypeDataContract _SecurePauseType;
        private bool _SecurePauseTypeHasValue;
        /// <summary>
        /// Duration defaults to 0; DurationHasValue is the only way to tell a real 0 from an absent
        /// value.
        /// </summary>
        private int _Duration;
        private bool _DurationHasValue;

        /// <summary>
        /// Default constructor
        /// </summary>
        public SecurePauseParametersDataContract()
        {
        }

        /// <summary>
        /// <para>Initializes the data contract from the properties in the provided dictionary.</para>
        /// NOTE: This constructor may be part of a subtype implementation, in which case this base
        /// constructor should principally be called by the subtype's equivalent JSON constructor.
        /// </summary>
        /// <param name="json">The dictionary of properties to use to set the initial property values</param>
        protected SecurePauseParametersDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The pause type is parsed through the enum converter for this contract, and the
            // duration with EmptyStringWhenNotSet. The two fields are therefore handled under
            // different options.
            json.SetValue(_SecurePauseTypePropertyName, v => SecurePauseType = v, JsonSerializedEnumConverters.ToSecurePauseTypeDataContract, JsonBuilderOptions.None, "SecurePauseParametersDataContract");
            json.SetValue(_DurationPropertyName, v => Duration = v, JsonConverters.ToInt32, JsonBuilderOptions.EmptyStringWhenNotSet, "SecurePauseParametersDataContract");
        }

        /// <summary>
        /// Get or set the securePauseType.
        /// </summary>
        public SecurePauseTypeDataContract SecurePauseType
        {
            get
            {
                return _SecurePauseType;
            }
            set
            {
                _SecurePauseType = value;
                _SecurePauseTypeHasValue = true;
            }
        }

        /// <summary>
        /// True if SecurePauseType value has been set.
        /// </summary>
        public bool SecurePauseTypeHasValue
        {
            get
            {
                return _SecurePauseTypeHasValue;
            }
        }

        /// <summary>
        /// Get or set the duration.
        /// </summary>
        public int Duration
        {
            get
            {
                return _Duration;
            }
            set
            {
                // Assigning any value, including 0, raises the flag permanently.
                _Duration = value;
                _DurationHasValue = true;
            }
        }

        /// <summary>
        /// True if Duration value has been set.
        /// </summary>
        public bool DurationHasValue
        {
            get
            {
                return _DurationHasValue;
            }
        }

        /// <summary>
        /// Used during serialization to add all the members of the data contract to the provided builder
        /// </summary>
        /// <param name="builder">The builder to add the data contract members to</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Both serialize calls keep the same options as the matching reads in the constructor,
            // so that writing and reading stay in step.
            builder.AddMember(_SecurePauseTypePropertyName, _SecurePauseType, _SecurePauseTypeHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_DurationPropertyName, _Duration, _DurationHasValue, JsonBuilderOptions.EmptyStringWhenNotSet, JsonBuilder.SerializeInt);
        }

        /// <summary>
        /// <para>Initializes a new SecurePauseParametersDataContract with the property values specified in the provided JSON string.</para>
        /// <para>NOTE: If no type name is indicated in the JSON itself, this method cannot detect the correct subtype to instantiate
        /// and will simply build a type of its own type (never "Derived" any subtype).</para>
        /// </summary>
        /// <param name="json">The JSON string defining the data contract properties</param>
        /// <returns>The deserialized SecurePauseParametersDataContract</returns>
        public static SecurePauseParametersDataContract CreateFromJson(string json)
        {
            // Non-object JSON fails in ParseObject before any conversion is tried.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        /// <summary>
        /// Converts a dictionary of property values, such as one parsed from a JSON string, into an instance of SecurePauseParametersDataContract.
        /// </summary>
        /// <param name="json">The dictionary of property values</param>
        /// <returns>A strongly-typed instance of SecurePauseParametersDataContract</returns>
        public static SecurePauseParametersDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // An unregistered or absent type name always yields a plain
            // SecurePauseParametersDataContract.
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null)
            {
                Func<IDictionary<string, object>, SecurePauseParametersDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory(json);
                }
            }
            return new SecurePauseParametersDataContract(json);
        }

        /// <summary>
        /// Registers a subtype factory <see cref="Func{IDictionary{string, object}, SecurePauseParametersDataContract}"/> delegate
        /// for a given type name.
        /// </summary>
        /// <param name="typeName">The value of the type name annotation associated with the subtype, which will be named by the
        /// "$type" property in its JSON representation</param>
        /// <param name="factory">A static factory method (e.g., "ConvertFromJson"), or equivalent delegate
        /// or lambda expression, which takes a dictionary of property values (such as one parsed from a JSON string)
        /// and converts it to an instance of the subtype (possibly by deferring to the subtype's own JSON constructor).
        /// </param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SecurePauseParametersDataContract> factory)
        {
            // The indexer overwrites an existing factory for the same name; this static map has no
            // locking.
            _SubtypeFactories[typeName] = factory;
        }
        private static readonly Dictionary<string, Func<IDictionary<string, object>, SecurePauseParametersDataContract>> _SubtypeFactories
            = new Dictionary<string, Func<IDictionary<string, object>, SecurePauseParametersDataContract>>();

        /// <summary>
        /// Generates a user-friendly string representation of the SecurePauseParametersDataContract object and its properties.
        /// </summary>
        /// <returns>The string representation of the data contract</returns>
        public override string ToString()
        {
            // Each field prints "<not set>" when its flag is false, so a default 0 duration is not
            // shown as a real value.
            return String.Format("[SecurePauseParametersDataContract: SecurePauseType='{0}', Duration='{1}']",
                _SecurePauseTypeHasValue ? Convert.ToString(_SecurePauseType) : "<not set>",
                _DurationHasValue ? Convert.ToString(_Duration) : "<not set>");
        }
    }
}
