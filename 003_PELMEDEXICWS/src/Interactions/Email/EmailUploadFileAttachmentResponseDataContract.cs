using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

using AsyncOperationAcceptedResponseDataContract = PELMEDEX.ICWS.Common.AsyncOperationAcceptedResponseDataContract;

namespace PELMEDEX.ICWS.Interactions.Email
{
    /// <summary>
    /// The Response returned after starting a file attachment upload for the <c>Email</c> interaction type.
    /// </summary>

    public class EmailUploadFileAttachmentResponseDataContract
        : AsyncOperationAcceptedResponseDataContract
    {
        /// <summary>
        /// Response to starting an attachment upload; it identifies the interaction and file and
        /// gives the address the file is sent to.
        /// </summary>
        private const string _InteractionIdPropertyName = @"interactionId";

        private const string _FileNamePropertyName = @"fileName";

        private const string _ContentIdPropertyName = @"contentId";

        private const string _UploadUriPropertyName = @"uploadUri";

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
        /// Gets or sets ContentId.
        /// </summary>

        public string ContentId
        {
            get
            {
                return _ContentId;
            }

            set
            {
                _ContentId = value;
                // Set even when null; ContentId is the one member here allowed to be null on both
                // read and write.
                _ContentIdHasValue = true;
            }
        }

        private string _ContentId;

        private bool _ContentIdHasValue;

        /// <summary>
        /// Gets a value indicating whether the <see cref="ContentId"/> has been set.
        /// </summary>

        public bool ContentIdHasValue
        {
            get
            {
                return _ContentIdHasValue;
            }
        }

        /// <summary>
        /// Gets or sets UploadUri.
        /// </summary>

        public Uri UploadUri
        {
            get
            {
                return _UploadUri;
            }

            set
            {
                _UploadUri = value;
                // Marks the address as present; the Uri itself is written through the Uri
                // serializer.
                _UploadUriHasValue = true;
            }
        }

        private Uri _UploadUri;

        private bool _UploadUriHasValue;

        /// <summary>
        /// Gets a value indicating whether the <see cref="UploadUri"/> has been set.
        /// </summary>

        public bool UploadUriHasValue
        {
            get
            {
                return _UploadUriHasValue;
            }
        }

        #region DataContractBase Implementation

        /// <summary>
        /// Initializes a new instance of the <see cref="EmailUploadFileAttachmentResponseDataContract" /> class.
        /// </summary>

        public EmailUploadFileAttachmentResponseDataContract()
        {
            // The public constructor stamps this type name so that serialized output can be routed
            // back to this class by name.
            __TypeValue = @"urn:pelmedex.com:interactions.email:emailUploadFileAttachmentResponse";
        }

        #endregion

        #region Subtype Support

        /// <summary>
        /// Factories for derived responses, keyed by JSON type name; a later registration under the
        /// same name wins.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailUploadFileAttachmentResponseDataContract>> _SubtypeFactories
                    = new Dictionary<string, Func<IDictionary<string, object>, EmailUploadFileAttachmentResponseDataContract>>();

        #endregion


        protected EmailUploadFileAttachmentResponseDataContract(IDictionary<string, object> json)
        : base(json)
        {
            // Keys that are absent leave their fields unset; keys present are converted and mark
            // HasValue.
            json.SetValue(_InteractionIdPropertyName, v => InteractionId = v, JsonConverters.ToString, JsonBuilderOptions.Required, nameof(EmailUploadFileAttachmentResponseDataContract));
            json.SetValue(_FileNamePropertyName, v => FileName = v, JsonConverters.ToString, JsonBuilderOptions.Required, nameof(EmailUploadFileAttachmentResponseDataContract));
            // AllowNull lets a JSON null content id be read as a set field holding null, which the
            // other members do not permit.
            json.SetValue(_ContentIdPropertyName, v => ContentId = v, JsonConverters.ToString, JsonBuilderOptions.AllowNull, nameof(EmailUploadFileAttachmentResponseDataContract));
            // Converted to a Uri, so the string must parse as a Uri for the conversion to succeed.
            json.SetValue(_UploadUriPropertyName, v => UploadUri = v, JsonConverters.ToUri, JsonBuilderOptions.Required, nameof(EmailUploadFileAttachmentResponseDataContract));
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members, including the type name, go first, then this type's fields in
            // declaration order.
            base.AddMembers(builder);
            builder.AddMember(_InteractionIdPropertyName, _InteractionId, _InteractionIdHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
            builder.AddMember(_FileNamePropertyName, _FileName, _FileNameHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
            // The AllowNull flag must match the read side so a null content id round-trips as null
            // instead of being dropped.
            builder.AddMember(_ContentIdPropertyName, _ContentId, _ContentIdHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeString);
            builder.AddMember(_UploadUriPropertyName, _UploadUri, _UploadUriHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeUri);
        }

        /// <summary>
        /// Parses the specified JSON Text into an instance of the <see cref="EmailUploadFileAttachmentResponseDataContract" />.
        /// </summary>
        /// <param name="json">The JSON Text to parse into an instance of the <see cref="EmailUploadFileAttachmentResponseDataContract" />.</param>
        /// <returns>
        /// The <see cref="EmailUploadFileAttachmentResponseDataContract"/> instance.
        /// </returns>

        public static EmailUploadFileAttachmentResponseDataContract CreateFromJson(string json)
        {
            // A non-object JSON root throws ArgumentException here.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts the specified JSON Dictionary into an instance of the <see cref="EmailUploadFileAttachmentResponseDataContract" />.
        /// </summary>
        /// <param name="json">The JSON Dictionary to convert into an instance of the <see cref="EmailUploadFileAttachmentResponseDataContract" />.</param>
        /// <returns>
        /// The <see cref="EmailUploadFileAttachmentResponseDataContract" /> instance.
        /// </returns>

        public static EmailUploadFileAttachmentResponseDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, EmailUploadFileAttachmentResponseDataContract> factory;
            // Unregistered or missing type names produce this base response.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new EmailUploadFileAttachmentResponseDataContract(json);
        }

        /// <summary>
        /// Registers the subtype.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="factory">The factory.</param>

        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailUploadFileAttachmentResponseDataContract> factory)
        {
            // Also registers with the async operation base, so parsing through either class
            // reaches the subtype factory.
            _SubtypeFactories[typeName] = factory;
            // The parent registry takes the same name; registering again overwrites the factory in
            // both places.
            AsyncOperationAcceptedResponseDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>

        public override string ToString()
        {
            // Each field prints "<not set>" when unassigned, so a null ContentId that was set
            // shows as empty quotes instead.
            return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, @"[EmailUploadFileAttachmentResponseDataContract: InteractionId='{0}', FileName='{1}', ContentId='{2}', UploadUri='{3}']", (_InteractionIdHasValue ? Convert.ToString(_InteractionId) : @"<not set>"), (_FileNameHasValue ? Convert.ToString(_FileName) : @"<not set>"), (_ContentIdHasValue ? Convert.ToString(_ContentId) : @"<not set>"), (_UploadUriHasValue ? Convert.ToString(_UploadUri) : @"<not set>"));
        }
    }
}
