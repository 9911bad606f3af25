/*
 * Models a response that carries two optional attachment lists, file attachments and message
 * attachments, and converts it to and from a JSON object held as a string-keyed dictionary.
 * Reading enters through CreateFromJson or ConvertFromJson. These pick a registered subtype
 * factory by the object's type name, or fall back to the protected dictionary constructor, which
 * lets the base read its keys and then converts each list element through the attachment classes'
 * own ConvertFromJson. Writing goes through AddMembers, which hands each list to the builder
 * together with a has-value flag, so a list that was never assigned can be told apart from one set
 * to null.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Interactions.Email
{
	public class RecordedEmailContentsResponseDataContract : EmailContentsResponseBaseDataContract
	{
		public RecordedEmailContentsResponseDataContract()
		{
			// The JSON constructor below does not assign this identifier itself; it only calls the
			// base constructor and reads the two lists.
			__TypeValue = "urn:pelmedex.com:interactions.email:recordedEmailContentsResponse";
		}

		protected RecordedEmailContentsResponseDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Each element goes through RecordedEmailFileAttachmentDataContract.ConvertFromJson,
			// so an element whose type name is registered there becomes that subtype. The setter
			// lambda assigns through the property, which also raises the has-value flag.
			json.SetValue(
				"fileAttachments",
				v => FileAttachments = v,
				o => o.ToList(o2 => o2.ToObject(RecordedEmailFileAttachmentDataContract.ConvertFromJson)),
				JsonBuilderOptions.Member,
				"RecordedEmailContentsResponseDataContract");
			json.SetValue(
				"messageAttachments",
				v => MessageAttachments = v,
				o => o.ToList(o2 => o2.ToObject(RecordedEmailMessageAttachmentDataContract.ConvertFromJson)),
				JsonBuilderOptions.Member,
				"RecordedEmailContentsResponseDataContract");
		}

		private const string _FileAttachmentsPropertyName = "fileAttachments";
		private List<RecordedEmailFileAttachmentDataContract> _FileAttachments;
		/// <summary>
		/// Becomes true once the setter runs, even when the list assigned is null, which separates
		/// "never set" from "set to null".
		/// </summary>
		private bool _FileAttachmentsHasValue;

		public List<RecordedEmailFileAttachmentDataContract> FileAttachments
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

		private const string _MessageAttachmentsPropertyName = "messageAttachments";
		private List<RecordedEmailMessageAttachmentDataContract> _MessageAttachments;
		private bool _MessageAttachmentsHasValue;

		public List<RecordedEmailMessageAttachmentDataContract> MessageAttachments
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
			// The base class adds its members before the two attachment lists are added here.
			base.AddMembers(builder);
			builder.AddMember(
				_FileAttachmentsPropertyName,
				_FileAttachments,
				_FileAttachmentsHasValue,
				JsonBuilderOptions.Member,
				list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeDataContract));
			builder.AddMember(
				_MessageAttachmentsPropertyName,
				_MessageAttachments,
				_MessageAttachmentsHasValue,
				JsonBuilderOptions.Member,
				list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeDataContract));
		}

		public static RecordedEmailContentsResponseDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static new RecordedEmailContentsResponseDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// For example, if the object's type name maps to a factory registered through
			// RegisterSubtype, that factory builds the result. A null or unregistered name yields
			// a plain instance of this class.
			string typeName = json.GetTypeNameOrNull(); Func<IDictionary<string, object>, RecordedEmailContentsResponseDataContract> factory;
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new RecordedEmailContentsResponseDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, RecordedEmailContentsResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, RecordedEmailContentsResponseDataContract>>();

		/// <summary>
		/// Stores the factory here and also with the base class, so both this ConvertFromJson and
		/// the base one can produce the subtype for that name. Registering a name again replaces
		/// the earlier factory.
		/// </summary>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, RecordedEmailContentsResponseDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			EmailContentsResponseBaseDataContract.RegisterSubtype(typeName, factory);
		}



		/// <summary>
		/// A list whose flag is false prints as "&lt;not set&gt;".
		/// </summary>
		public override string ToString()
		{
			return string.Format(
				"[RecordedEmailContentsResponseDataContract: FileAttachments='{0}', MessageAttachments='{1}']",
				_FileAttachmentsHasValue ? Convert.ToString(_FileAttachments) : "<not set>",
				_MessageAttachmentsHasValue ? Convert.ToString(_MessageAttachments) : "<not set>");
		}
	}
}
