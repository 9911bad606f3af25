using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Represents a server configured update service. Using an update service allows the server to automatically check for available upates from the vendor.
    /// </summary>
    public class UpdateServiceDataContract : DataContractBase
    {
        private const string _UpdateProviderIsAvailablePropertyName = "updateProviderIsAvailable";
        private const string _UpdateProviderOverrideURIPropertyName = "updateProviderOverrideURI";

        /// <summary>
        /// This field is nullable and is paired with a HasValue flag, so it can be in three states.
        /// Never set is left out, set to null is written as JSON null, and true or false is written
        /// as a boolean.
        /// </summary>
        private bool? _UpdateProviderIsAvailable;
        private bool _UpdateProviderIsAvailableHasValue;

        private string _UpdateProviderOverrideURI;
        private bool _UpdateProviderOverrideURIHasValue;

        /// <summary>
        /// Initializes a new instance of <see cref="UpdateServiceDataContract"/> with default settings.
        /// </summary>
        public UpdateServiceDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="UpdateServiceDataContract"/> from a JSON representation.
        /// </summary>
        protected UpdateServiceDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // NullValue lets a JSON null set the member to null and still mark it as set, so it
            // can round-trip back out as null.
            json.SetValue(_UpdateProviderIsAvailablePropertyName, v => UpdateProviderIsAvailable = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.NullValue, "UpdateServiceDataContract");
            // The override URI is kept as a plain string. The shown code does not parse or check
            // it as a URI.
            json.SetValue(_UpdateProviderOverrideURIPropertyName, v => UpdateProviderOverrideURI = v, JsonConverters.ToString, JsonBuilderOptions.NullValue, "UpdateServiceDataContract");
        }

        /// <summary>
        /// Status of the update service
        /// </summary>
        public bool? UpdateProviderIsAvailable
        {
            get { return _UpdateProviderIsAvailable; }
            set
            {
                // Assigning null still sets the HasValue flag, which is not the same as a member
                // that was never assigned.
                _UpdateProviderIsAvailable = value;
                _UpdateProviderIsAvailableHasValue = true;
            }
        }

        /// <summary>
        /// Indicates if the <see cref="UpdateProviderIsAvailable"/> member has a value.
        /// </summary>
        public bool UpdateProviderIsAvailableHasValue
        {
            get { return _UpdateProviderIsAvailableHasValue; }
        }

        /// <summary>
        /// Overrides the standard update service.
        /// </summary>
        public string UpdateProviderOverrideURI
        {
            get { return _UpdateProviderOverrideURI; }
            set
            {
                _UpdateProviderOverrideURI = value;
                _UpdateProviderOverrideURIHasValue = true;
            }
        }

        /// <summary>
        /// Indicates if the <see cref="UpdateProviderOverrideURI"/> member has a value.
        /// </summary>
        public bool UpdateProviderOverrideURIHasValue
        {
            get { return _UpdateProviderOverrideURIHasValue; }
        }

        /// <summary>
        /// Adds the members that should be serialized.
        /// </summary>
        /// <param name="builder">The JSON builder to add members to.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The nullable value is passed along with NullValue, so a null that was set produces a
            // JSON null instead of dropping the member.
            builder.AddMember(_UpdateProviderIsAvailablePropertyName, _UpdateProviderIsAvailable, _UpdateProviderIsAvailableHasValue, JsonBuilderOptions.NullValue, JsonBuilder.SerializeBoolean);
            // Members that were never assigned are left out, so partial updates send only the
            // fields the caller touched.
            builder.AddMember(_UpdateProviderOverrideURIPropertyName, _UpdateProviderOverrideURI, _UpdateProviderOverrideURIHasValue, JsonBuilderOptions.NullValue, JsonBuilder.SerializeString);
        }
        /// <summary>
        /// Attempts to create an instance of  <see cref="UpdateServiceDataContract"/> from a JSON representation. If possible, this method will return an instance of a subtype of <see cref="UpdateServiceDataContract"/>.
        /// </summary>
        /// <param name="json">The JSON representation of the message.</param>
        /// <returns>An instance of <see cref="UpdateServiceDataContract"/> or a subtype of it.</returns>
        public static UpdateServiceDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Attempts to convert a JSON data structure to an instance of  <see cref="UpdateServiceDataContract"/>. If possible, this method will return an instance of a subtype of <see cref="UpdateServiceDataContract"/>.
        /// </summary>
        /// <param name="json">The JSON data structure to convert.</param>
        /// <returns>An instance of <see cref="UpdateServiceDataContract"/> or a subtype of it.</returns>
        public static UpdateServiceDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, UpdateServiceDataContract> factory;
            // Falls back to this class when no subtype is registered for the type name.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new UpdateServiceDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, UpdateServiceDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, UpdateServiceDataContract>>();

        /// <summary>
        /// Registers the factory function that should be used to create an instance of the subtype given the corresponding type name.
        /// </summary>
        /// <param name="typeName">The type name of the subtype.</param>
        /// <param name="factory">The function to use to create instances of the subtype.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UpdateServiceDataContract> factory)
        {
            // Registering a name again replaces the earlier factory without warning.
            _SubtypeFactories[typeName] = factory;
        }
        /// <summary>
        /// Returns a string representation of the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // A nullable value that was set to null is formatted as an empty string, which is not
            // the same as "<not set>".
            return String.Format("[UpdateServiceDataContract: UpdateProviderIsAvailable='{0}', UpdateProviderOverrideURI='{1}']", _UpdateProviderIsAvailableHasValue ? Convert.ToString(_UpdateProviderIsAvailable) : "<not set>", _UpdateProviderOverrideURIHasValue ? Convert.ToString(_UpdateProviderOverrideURI) : "<not set>");
        }
    }
}
