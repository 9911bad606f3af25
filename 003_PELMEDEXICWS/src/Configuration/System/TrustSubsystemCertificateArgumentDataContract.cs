using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Represents arguments for trusting a certificate.
    /// </summary>
    public class TrustSubsystemCertificateArgumentDataContract : DataContractBase
    {
        private const string _NamePropertyName = "name";
        private const string _TrustPropertyName = "trust";

        private string _Name;
        private bool _NameHasValue;

        private bool _Trust;
        private bool _TrustHasValue;

        /// <summary>
        /// Initializes a new instance of <see cref="TrustSubsystemCertificateArgumentDataContract"/> with default settings.
        /// </summary>
        public TrustSubsystemCertificateArgumentDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="TrustSubsystemCertificateArgumentDataContract"/> from a JSON representation.
        /// </summary>
        protected TrustSubsystemCertificateArgumentDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Name and Trust use JsonBuilderOptions.None, unlike the NullValue members in the
            // other types. The handling of a JSON null for these members is left to SetValue.
            json.SetValue(_NamePropertyName, v => Name = v, JsonConverters.ToString, JsonBuilderOptions.None, "TrustSubsystemCertificateArgumentDataContract");
            // Trust is a plain bool, so a Trust that was never set reads as false. Check
            // TrustHasValue to tell that apart from an explicit false.
            json.SetValue(_TrustPropertyName, v => Trust = v, JsonConverters.ToBoolean, JsonBuilderOptions.None, "TrustSubsystemCertificateArgumentDataContract");
        }

        /// <summary>
        /// The name of the host for certificate comparison
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set
            {
                // Any assignment, including null, marks Name as set.
                _Name = value;
                _NameHasValue = true;
            }
        }

        /// <summary>
        /// Indicates if the <see cref="Name"/> member has a value.
        /// </summary>
        public bool NameHasValue
        {
            get { return _NameHasValue; }
        }

        /// <summary>
        /// Specifies whether or not to trust the certificate
        /// </summary>
        public bool Trust
        {
            get { return _Trust; }
            set
            {
                // Setting false also counts as set, so an explicit false is still sent.
                _Trust = value;
                _TrustHasValue = true;
            }
        }

        /// <summary>
        /// Indicates if the <see cref="Trust"/> member has a value.
        /// </summary>
        public bool TrustHasValue
        {
            get { return _TrustHasValue; }
        }

        /// <summary>
        /// Adds the members that should be serialized.
        /// </summary>
        /// <param name="builder">The JSON builder to add members to.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Only members whose setter ran are written. An argument built with the default
            // constructor and no assignments serializes no name or trust.
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            // If Trust was never assigned, it is left out even though _Trust holds false.
            builder.AddMember(_TrustPropertyName, _Trust, _TrustHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
        }
        /// <summary>
        /// Attempts to create an instance of  <see cref="TrustSubsystemCertificateArgumentDataContract"/> from a JSON representation. If possible, this method will return an instance of a subtype of <see cref="TrustSubsystemCertificateArgumentDataContract"/>.
        /// </summary>
        /// <param name="json">The JSON representation of the message.</param>
        /// <returns>An instance of <see cref="TrustSubsystemCertificateArgumentDataContract"/> or a subtype of it.</returns>
        public static TrustSubsystemCertificateArgumentDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Attempts to convert a JSON data structure to an instance of  <see cref="TrustSubsystemCertificateArgumentDataContract"/>. If possible, this method will return an instance of a subtype of <see cref="TrustSubsystemCertificateArgumentDataContract"/>.
        /// </summary>
        /// <param name="json">The JSON data structure to convert.</param>
        /// <returns>An instance of <see cref="TrustSubsystemCertificateArgumentDataContract"/> or a subtype of it.</returns>
        public static TrustSubsystemCertificateArgumentDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, TrustSubsystemCertificateArgumentDataContract> factory;
            // A missing type name or one without a registered factory builds this class directly.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new TrustSubsystemCertificateArgumentDataContract(json);
        }

        /// <summary>
        /// The static registry is shared by all instances and has no lock. Concurrent registration
        /// and lookup can overlap.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, TrustSubsystemCertificateArgumentDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, TrustSubsystemCertificateArgumentDataContract>>();

        /// <summary>
        /// Registers the factory function that should be used to create an instance of the subtype given the corresponding type name.
        /// </summary>
        /// <param name="typeName">The type name of the subtype.</param>
        /// <param name="factory">The function to use to create instances of the subtype.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, TrustSubsystemCertificateArgumentDataContract> factory)
        {
            // Registering a name again replaces the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }
        /// <summary>
        /// Returns a string representation of the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // Trust is printed as "True" or "False" only when it was set.
            return String.Format("[TrustSubsystemCertificateArgumentDataContract: Name='{0}', Trust='{1}']", _NameHasValue ? Convert.ToString(_Name) : "<not set>", _TrustHasValue ? Convert.ToString(_Trust) : "<not set>");
        }
    }
}
