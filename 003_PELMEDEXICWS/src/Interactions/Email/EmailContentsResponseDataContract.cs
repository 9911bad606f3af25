/*
 * Carries an email-contents response that adds a list of file attachments and a list of message
 * attachments to what EmailContentsResponseBaseDataContract holds, and converts it to and from
 * JSON. Reading runs CreateFromJson, then JsonParser.ParseObject, then ConvertFromJson, which
 * either picks a factory registered for the JSON type name or falls back to the protected JSON
 * constructor. That constructor converts each array element through the attachment classes' own
 * ConvertFromJson. Writing runs through AddMembers, which hands each list to the builder together
 * with its HasValue flag.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Email
{
	public class EmailContentsResponseDataContract : EmailContentsResponseBaseDataContract
	{
		private const string _FileAttachmentsPropertyName = "fileAttachments";
		private const string _MessageAttachmentsPropertyName = "messageAttachments";

		public EmailContentsResponseDataContract()
		{
			// Only objects built in code get this type identifier here; the JSON constructor does
			// not assign it.
			__TypeValue = "urn:pelmedex.com:interactions.email:emailContentsResponse";
		}

		protected EmailContentsResponseDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Each array element goes through EmailFileAttachmentDataContract.ConvertFromJson, so
			// an element carrying a type name registered there comes back as that subtype rather
			// than the plain class.
			json.SetValue(_FileAttachmentsPropertyName, v => FileAttachments = v, o => JsonConverters.ToList(o, o0 => JsonConverters.ToObject<EmailFileAttachmentDataContract>(o0, EmailFileAttachmentDataContract.ConvertFromJson)), JsonBuilderOptions.Nullable, "EmailContentsResponseDataContract");
			json.SetValue(_MessageAttachmentsPropertyName, v => MessageAttachments = v, o => JsonConverters.ToList(o, o0 => JsonConverters.ToObject<EmailMessageAttachmentDataContract>(o0, EmailMessageAttachmentDataContract.ConvertFromJson)), JsonBuilderOptions.Nullable, "EmailContentsResponseDataContract");
		}

		/// <summary>
		/// Keyed by JSON type name and filled only by RegisterSubtype, so until the first
		/// registration every object decodes as this class; being static, it is shared by all
		/// callers.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailContentsResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EmailContentsResponseDataContract>>();

		private List<EmailFileAttachmentDataContract> _FileAttachments;
		/// <summary>
		/// Becomes true on any assignment through FileAttachments, null included, and is never
		/// reset, so an unset list and one set to null can be told apart.
		/// </summary>
		private bool _FileAttachmentsHasValue;

		private List<EmailMessageAttachmentDataContract> _MessageAttachments;
		private bool _MessageAttachmentsHasValue;

		public List<EmailFileAttachmentDataContract> FileAttachments
		{
			get { return _FileAttachments; }
			set
			{
				_FileAttachments = value;
				_FileAttachmentsHasValue = true;
			}
		}
		public bool FileAttachmentsHasValue
		{
			get { return _FileAttachmentsHasValue; }
		}

		public List<EmailMessageAttachmentDataContract> MessageAttachments
		{
			get { return _MessageAttachments; }
			set
			{
				_MessageAttachments = value;
				_MessageAttachmentsHasValue = true;
			}
		}
		public bool MessageAttachmentsHasValue
		{
			get { return _MessageAttachmentsHasValue; }
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Base members are added before these two; each list goes to the builder with its flag
			// and is serialized element by element with SerializeDataContract.
			builder.AddMember(_FileAttachmentsPropertyName, _FileAttachments, _FileAttachmentsHasValue, JsonBuilderOptions.Nullable, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_MessageAttachmentsPropertyName, _MessageAttachments, _MessageAttachmentsHasValue, JsonBuilderOptions.Nullable, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		public static EmailContentsResponseDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static EmailContentsResponseDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, EmailContentsResponseDataContract> valueFactory;
			// A missing type name and an unregistered one both fall through to this class; only a
			// name added by RegisterSubtype returns that factory's result.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out valueFactory))
			{
				return valueFactory(json);
			}
			return new EmailContentsResponseDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailContentsResponseDataContract> factory)
		{
			// Indexer assignment, so registering the same name twice replaces the earlier factory
			// instead of throwing; forwarding lets
			// EmailContentsResponseBaseDataContract.ConvertFromJson produce the subtype as well.
			_SubtypeFactories[typeName] = factory;
			EmailContentsResponseBaseDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			// Unset lists print <not set>; a set list prints what Convert.ToString gives for a
			// List, its type name rather than its items, and a list set to null prints empty
			// quotes.
			return string.Format("[EmailContentsResponseDataContract: FileAttachments='{0}', MessageAttachments='{1}']", _FileAttachmentsHasValue ? Convert.ToString(_FileAttachments) : "<not set>", _MessageAttachmentsHasValue ? Convert.ToString(_MessageAttachments) : "<not set>");
		}
	}
}
