/*
 * Models a message-contents response that holds optional lists of file attachments and message
 * attachments, and converts it to and from a JSON dictionary. Deserialization starts at
 * CreateFromJson, which parses the string, or at ConvertFromJson. That method looks up a subtype
 * factory by the type name, or runs the protected constructor, which lets the base read its keys
 * and then builds each list element through the matching attachment class's ConvertFromJson.
 * Serialization runs through AddMembers, which passes the builder each list with a flag telling
 * whether it was ever assigned. ToString reports unassigned lists as "<not set>".
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Interactions.Email
{
	public class RecordedEmailMessageContentsResponseDataContract : EmailMessageContentsResponseBaseDataContract
	{
		public RecordedEmailMessageContentsResponseDataContract()
		{
			// The JSON constructor does not repeat this assignment; it only calls the base
			// constructor and reads the lists.
			__TypeValue = "urn:pelmedex.com:interactions.email:recordedEmailMessageContentsResponse";
		}

		protected RecordedEmailMessageContentsResponseDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Each element is converted by
			// RecordedEmailFileAttachmentDataContract.ConvertFromJson, so registered subtypes of
			// that attachment class are produced per element. The lambda assigns through the
			// property, which marks the list as set.
			json.SetValue(
				"fileAttachments",
				v => FileAttachments = v,
				o => o.ToList(o2 => o2.ToObject(RecordedEmailFileAttachmentDataContract.ConvertFromJson)),
				JsonBuilderOptions.Member,
				"RecordedEmailMessageContentsResponseDataContract");
			// Message attachments follow the same path, using
			// RecordedEmailMessageAttachmentDataContract.ConvertFromJson for each element.
			json.SetValue(
				"messageAttachments",
				v => MessageAttachments = v,
				o => o.ToList(o2 => o2.ToObject(RecordedEmailMessageAttachmentDataContract.ConvertFromJson)),
				JsonBuilderOptions.Member,
				"RecordedEmailMessageContentsResponseDataContract");
		}

		private const string _FileAttachmentsPropertyName = "fileAttachments";
		private List<RecordedEmailFileAttachmentDataContract> _FileAttachments;
		/// <summary>
		/// True once FileAttachments has been assigned, including with null; AddMembers and
		/// ToString read this flag rather than testing the list for null.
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
			// The base class adds its members before these lists; each list is serialized element
			// by element with SerializeDataContract.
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

		public static RecordedEmailMessageContentsResponseDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static new RecordedEmailMessageContentsResponseDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// Example: a dictionary whose type name has a registered factory is handed to that
			// factory; one with no type name, or an unknown one, becomes a plain instance of this
			// class.
			string typeName = json.GetTypeNameOrNull(); Func<IDictionary<string, object>, RecordedEmailMessageContentsResponseDataContract> factory;
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new RecordedEmailMessageContentsResponseDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, RecordedEmailMessageContentsResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, RecordedEmailMessageContentsResponseDataContract>>();

		/// <summary>
		/// The factory is kept here and forwarded to EmailMessageContentsResponseBaseDataContract,
		/// so a conversion at either level returns the subtype for that name. A repeated name
		/// replaces the earlier factory.
		/// </summary>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, RecordedEmailMessageContentsResponseDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			EmailMessageContentsResponseBaseDataContract.RegisterSubtype(typeName, factory);
		}



		public override string ToString()
		{
			return string.Format(
				"[RecordedEmailMessageContentsResponseDataContract: FileAttachments='{0}', MessageAttachments='{1}']",
				_FileAttachmentsHasValue ? Convert.ToString(_FileAttachments) : "<not set>",
				_MessageAttachmentsHasValue ? Convert.ToString(_MessageAttachments) : "<not set>");
		}
	}
}
