/*
 * Describes a file attachment that adds a string attachment id to its base class, and converts it
 * to and from a JSON dictionary. ConvertFromJson chooses a registered subtype factory by type
 * name, or builds this class through the protected constructor, which lets the base read its keys
 * before "attachmentId" is read. AddMembers writes the id after the base members and passes the
 * builder a flag that records whether the id was ever assigned.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Interactions.Email
{
	public class RecordedEmailFileAttachmentDataContract : BaseEmailFileAttachmentDataContract
	{
		public RecordedEmailFileAttachmentDataContract()
		{
			__TypeValue = "urn:pelmedex.com:interactions.email:recordedEmailFileAttachment";
		}

		protected RecordedEmailFileAttachmentDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// JsonConverters.ToString turns the raw value into the string, and assigning through
			// the property marks the id as set.
			json.SetValue(
				"attachmentId",
				v => AttachmentId = v,
				o => JsonConverters.ToString(o),
				JsonBuilderOptions.None,
				"RecordedEmailFileAttachmentDataContract");
		}

		private const string _AttachmentIdPropertyName = "attachmentId";
		private string _AttachmentId;
		/// <summary>
		/// Stays false until the setter runs; a null id assigned through the setter still counts as
		/// set.
		/// </summary>
		private bool _AttachmentIdHasValue;

		public string AttachmentId
		{
			get { return _AttachmentId; }
			set
			{
				_AttachmentId = value;
				_AttachmentIdHasValue = true;
			}
		}

		public bool AttachmentIdHasValue
		{
			get { return _AttachmentIdHasValue; }
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(
				_AttachmentIdPropertyName,
				_AttachmentId,
				_AttachmentIdHasValue,
				JsonBuilderOptions.None,
				JsonBuilder.SerializeString);
		}

		public static RecordedEmailFileAttachmentDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static new RecordedEmailFileAttachmentDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// The factory lookup happens only when a type name is present. With no name or no
			// matching factory, a plain instance of this class is built from the dictionary.
			string typeName = json.GetTypeNameOrNull(); Func<IDictionary<string, object>, RecordedEmailFileAttachmentDataContract> factory;
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new RecordedEmailFileAttachmentDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, RecordedEmailFileAttachmentDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, RecordedEmailFileAttachmentDataContract>>();

		/// <summary>
		/// Also registers with the base class, so a base-level conversion of an object with this
		/// type name returns the subtype. The dictionary indexer overwrites any earlier factory for
		/// the same name.
		/// </summary>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, RecordedEmailFileAttachmentDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			BaseEmailFileAttachmentDataContract.RegisterSubtype(typeName, factory);
		}



		public override string ToString()
		{
			return string.Format(
				"[RecordedEmailFileAttachmentDataContract: AttachmentId='{0}']",
				_AttachmentIdHasValue ? Convert.ToString(_AttachmentId) : "<not set>");
		}
	}
}
