using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Email
{
    /// <summary>
    /// Data contract pairing a signature status with a certificate; each field tracks whether it
    /// was set so unset fields are left out of the JSON.
    /// </summary>
    public class EmailSignatureDataContract
        : DataContractBase
    {
        private const string _StatusPropertyName = @"status";

        private const string _CertificatePropertyName = @"certificate";

        /// <summary>
        /// Gets or sets Status.
        /// </summary>

        public EmailSignatureStatusDataContract Status
        {
            get
            {
                return _Status;
            }

            set
            {
                // Assigning null still counts as set, so the member is written even when the value
                // is null.
                _Status = value;
                _StatusHasValue = true;
            }
        }

        private EmailSignatureStatusDataContract _Status;

        private bool _StatusHasValue;

        /// <summary>
        /// Gets a value indicating whether the <see cref="Status"/> has been set.
        /// </summary>

        public bool StatusHasValue
        {
            get
            {
                return _StatusHasValue;
            }
        }

        /// <summary>
        /// Gets or sets Certificate.
        /// </summary>

        public EmailCertificateDataContract Certificate
        {
            get
            {
                return _Certificate;
            }

            set
            {
                _Certificate = value;
                _CertificateHasValue = true;
            }
        }

        private EmailCertificateDataContract _Certificate;

        private bool _CertificateHasValue;

        /// <summary>
        /// Gets a value indicating whether the <see cref="Certificate"/> has been set.
        /// </summary>

        public bool CertificateHasValue
        {
            get
            {
                return _CertificateHasValue;
            }
        }

        #region DataContractBase Implementation

        /// <summary>
        /// Initializes a new instance of the <see cref="EmailSignatureDataContract"/> class.
        /// </summary>

        public EmailSignatureDataContract()
        {
        }

        #endregion

        #region Subtype Support

        /// <summary>
        /// Maps a JSON type name to a factory for a derived contract. Registering the same name
        /// twice replaces the earlier factory.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailSignatureDataContract>> _SubtypeFactories
                    = new Dictionary<string, Func<IDictionary<string, object>, EmailSignatureDataContract>>();

        #endregion


        protected EmailSignatureDataContract(IDictionary<string, object> json)
        : base(json)
        {
            // Reads only keys that are present; a missing key leaves the field unset rather than
            // defaulted.
            json.SetValue(_StatusPropertyName, v => Status = v, JsonSerializedEnumConverters.ToEmailSignatureStatusDataContract, JsonBuilderOptions.Required, nameof(EmailSignatureDataContract));
            json.SetValue(_CertificatePropertyName, v => Certificate = v, o => JsonConverters.ToObject(o, EmailCertificateDataContract.ConvertFromJson), JsonBuilderOptions.Required, nameof(EmailSignatureDataContract));
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written before this type's own members, so they come first in the
            // JSON output.
            base.AddMembers(builder);
            // Passing the HasValue flag lets the builder skip fields that were never assigned.
            builder.AddMember(_StatusPropertyName, _Status, _StatusHasValue, JsonBuilderOptions.Required, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_CertificatePropertyName, _Certificate, _CertificateHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeDataContract);
        }

        /// <summary>
        /// Parses the specified JSON Text into an instance of the <see cref="EmailSignatureDataContract" />.
        /// </summary>
        /// <param name="json">The JSON Text to parse into an instance of the <see cref="EmailSignatureDataContract" />.</param>
        /// <returns>
        /// The <see cref="EmailSignatureDataContract"/> instance.
        /// </returns>

        public static EmailSignatureDataContract CreateFromJson(string json)
        {
            // ParseObject returns the parsed value as a dictionary, so JSON text whose root is not
            // an object fails here with ArgumentException.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts the specified JSON Dictionary into an instance of the <see cref="EmailSignatureDataContract" />.
        /// </summary>
        /// <param name="json">The JSON Dictionary to convert into an instance of the <see cref="EmailSignatureDataContract" />.</param>
        /// <returns>
        /// The <see cref="EmailSignatureDataContract" /> instance.
        /// </returns>

        public static EmailSignatureDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, EmailSignatureDataContract> factory;
            // A missing type name or an unregistered one falls back to this class itself, never to
            // an error.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new EmailSignatureDataContract(json);
        }

        /// <summary>
        /// Registers the subtype.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="factory">The factory.</param>

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailSignatureDataContract> factory)
        {
            // Affects only this class's lookup; unlike the subclasses of a base contract, nothing
            // is forwarded to a parent registry.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>

        public override string ToString()
        {
            // Unset fields print as "<not set>" so they can be told apart from fields explicitly
            // set to null.
            return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, @"[EmailSignatureDataContract: Status='{0}', Certificate='{1}']", (_StatusHasValue ? Convert.ToString(_Status) : @"<not set>"), (_CertificateHasValue ? Convert.ToString(_Certificate) : @"<not set>"));
        }
    }
}
