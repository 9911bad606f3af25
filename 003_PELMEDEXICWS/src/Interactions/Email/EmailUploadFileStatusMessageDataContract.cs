using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

using AsyncOperationCompletedMessageDataContract = PELMEDEX.ICWS.Messaging.AsyncOperationCompletedMessageDataContract;

namespace PELMEDEX.ICWS.Interactions.Email
{
    /// <summary>
    /// The contract/schema for the message published by the server when an <c>Email</c> interaction has completed
    /// uploading a file.
    /// </summary>

    public class EmailUploadFileStatusMessageDataContract
        : AsyncOperationCompletedMessageDataContract
    {
        /// <summary>
        /// Completion notice for an attachment upload; the file name and interaction id tie it back
        /// to the earlier upload response.
        /// </summary>
        private const string _InteractionIdPropertyName = @"interactionId";

        private const string _FileNamePropertyName = @"fileName";

        private const string _UploadSuccessPropertyName = @"uploadSuccess";

        /// <summary>
        /// Gets or sets InteractionId.
        /// </summary>

        public string InteractionId
        {
            get
            {
                return _InteractionId;
            }

            set
            {
                _InteractionId = value;
                _InteractionIdHasValue = true;
            }
        }

        private string _InteractionId;

        private bool _InteractionIdHasValue;

        /// <summary>
        /// Gets a value indicating whether the <see cref="InteractionId"/> has been set.
        /// </summary>

        public bool InteractionIdHasValue
        {
            get
            {
                return _InteractionIdHasValue;
            }
        }

        /// <summary>
        /// Gets or sets FileName.
        /// </summary>

        public string FileName
        {
            get
            {
                return _FileName;
            }

            set
            {
                _FileName = value;
                _FileNameHasValue = true;
            }
        }

        private string _FileName;

        private bool _FileNameHasValue;

        /// <summary>
        /// Gets a value indicating whether the <see cref="FileName"/> has been set.
        /// </summary>

        public bool FileNameHasValue
        {
            get
            {
                return _FileNameHasValue;
            }
        }

        /// <summary>
        /// Gets or sets UploadSuccess.
        /// </summary>

        public bool UploadSuccess
        {
            get
            {
                return _UploadSuccess;
            }

            set
            {
                _UploadSuccess = value;
                // The flag lets a consumer tell a reported failure (false) from a message that
                // never carried the field.
                _UploadSuccessHasValue = true;
            }
        }

        private bool _UploadSuccess;

        /// <summary>
        /// A bool field defaults to false, so this flag is the only way to detect that the value is
        /// absent.
        /// </summary>
        private bool _UploadSuccessHasValue;

        /// <summary>
        /// Gets a value indicating whether the <see cref="UploadSuccess"/> has been set.
        /// </summary>

        public bool UploadSuccessHasValue
        {
            get
            {
                return _UploadSuccessHasValue;
            }
        }

        #region DataContractBase Implementation

        /// <summary>
        /// Initializes a new instance of the <see cref="EmailUploadFileStatusMessageDataContract" /> class.
        /// </summary>

        public EmailUploadFileStatusMessageDataContract()
        {
            // Type name stamped only by the public constructor; parsed instances keep whatever the
            // base read from the input.
            __TypeValue = @"urn:pelmedex.com:interactions.email:emailUploadFileStatusMessage";
        }

        #endregion

        #region Subtype Support

        /// <summary>
        /// Factories for derived status messages, keyed by JSON type name; duplicate names replace.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailUploadFileStatusMessageDataContract>> _SubtypeFactories
                    = new Dictionary<string, Func<IDictionary<string, object>, EmailUploadFileStatusMessageDataContract>>();

        #endregion


        protected EmailUploadFileStatusMessageDataContract(IDictionary<string, object> json)
        : base(json)
        {
            // Absent keys leave fields unset; the base has already read its own members before
            // these run.
            json.SetValue(_InteractionIdPropertyName, v => InteractionId = v, JsonConverters.ToString, JsonBuilderOptions.Required, nameof(EmailUploadFileStatusMessageDataContract));
            json.SetValue(_FileNamePropertyName, v => FileName = v, JsonConverters.ToString, JsonBuilderOptions.Required, nameof(EmailUploadFileStatusMessageDataContract));
            // A missing uploadSuccess key leaves UploadSuccess false with its flag unset, which
            // must not be read as a failure.
            json.SetValue(_UploadSuccessPropertyName, v => UploadSuccess = v, JsonConverters.ToBoolean, JsonBuilderOptions.Required, nameof(EmailUploadFileStatusMessageDataContract));
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_InteractionIdPropertyName, _InteractionId, _InteractionIdHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
            builder.AddMember(_FileNamePropertyName, _FileName, _FileNameHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
            // An unset success flag is omitted from the output instead of being written as false.
            builder.AddMember(_UploadSuccessPropertyName, _UploadSuccess, _UploadSuccessHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeBoolean);
        }

        /// <summary>
        /// Parses the specified JSON Text into an instance of the <see cref="EmailUploadFileStatusMessageDataContract" />.
        /// </summary>
        /// <param name="json">The JSON Text to parse into an instance of the <see cref="EmailUploadFileStatusMessageDataContract" />.</param>
        /// <returns>
        /// The <see cref="EmailUploadFileStatusMessageDataContract"/> instance.
        /// </returns>

        public static EmailUploadFileStatusMessageDataContract CreateFromJson(string json)
        {
            // Throws if the JSON root is not an object, because ParseObject only returns a
            // dictionary.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts the specified JSON Dictionary into an instance of the <see cref="EmailUploadFileStatusMessageDataContract" />.
        /// </summary>
        /// <param name="json">The JSON Dictionary to convert into an instance of the <see cref="EmailUploadFileStatusMessageDataContract" />.</param>
        /// <returns>
        /// The <see cref="EmailUploadFileStatusMessageDataContract" /> instance.
        /// </returns>

        public static EmailUploadFileStatusMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, EmailUploadFileStatusMessageDataContract> factory;
            // A missing or unregistered type name builds this class, never a subtype.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new EmailUploadFileStatusMessageDataContract(json);
        }

        /// <summary>
        /// Registers the subtype.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="factory">The factory.</param>

        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailUploadFileStatusMessageDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // Forwarding to the completed message base lets generic async completion parsing
            // produce this subtype.
            AsyncOperationCompletedMessageDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>

        public override string ToString()
        {
            // Unset fields show "<not set>", so an absent success flag is not mistaken for False.
            return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, @"[EmailUploadFileStatusMessageDataContract: InteractionId='{0}', FileName='{1}', UploadSuccess='{2}']", (_InteractionIdHasValue ? Convert.ToString(_InteractionId) : @"<not set>"), (_FileNameHasValue ? Convert.ToString(_FileName) : @"<not set>"), (_UploadSuccessHasValue ? Convert.ToString(_UploadSuccess) : @"<not set>"));
        }
    }
}
