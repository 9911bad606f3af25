/*
 * Describes a message attachment that extends its base class with a string attachment id, and maps
 * it to and from a JSON dictionary. Reading goes through CreateFromJson or ConvertFromJson. These
 * dispatch on the object's type name to a registered factory, or else call the protected
 * constructor, where the base reads its keys before "attachmentId" is read. AddMembers lets the
 * base write first and then adds the id together with its has-value flag.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Interactions.Email
{
	public class RecordedEmailMessageAttachmentDataContract : EmailMessageAttachmentBaseDataContract
	{
		public RecordedEmailMessageAttachmentDataContract()
		{
			// Set only on the parameterless path; the JSON constructor relies on the base
			// constructor instead.
			__TypeValue = "urn:pelmedex.com:interactions.email:recordedEmailMessageAttachment";
		}

		protected RecordedEmailMessageAttachmentDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// The value is converted with JsonConverters.ToString and stored through the property,
			// so the has-value flag is raised as well.
			json.SetValue(
				"attachmentId",
				v => AttachmentId = v,
				o => JsonConverters.ToString(o),
				JsonBuilderOptions.None,
				"RecordedEmailMessageAttachmentDataContract");
		}

		private const string _AttachmentIdPropertyName = "attachmentId";
		private string _AttachmentId;
		/// <summary>
		/// Records whether AttachmentId was ever assigned, so an explicit null differs from an
		/// absent id in AddMembers and ToString.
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

		public static RecordedEmailMessageAttachmentDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static new RecordedEmailMessageAttachmentDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// A null type name skips the lookup; an unregistered name also falls through to a
			// plain instance of this class.
			string typeName = json.GetTypeNameOrNull(); Func<IDictionary<string, object>, RecordedEmailMessageAttachmentDataContract> factory;
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new RecordedEmailMessageAttachmentDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, RecordedEmailMessageAttachmentDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, RecordedEmailMessageAttachmentDataContract>>();

		/// <summary>
		/// Registering here also reaches EmailMessageAttachmentBaseDataContract, so its
		/// ConvertFromJson can build the subtype too. The last factory registered for a name wins.
		/// </summary>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, RecordedEmailMessageAttachmentDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			EmailMessageAttachmentBaseDataContract.RegisterSubtype(typeName, factory);
		}



		public override string ToString()
		{
			return string.Format(
				"[RecordedEmailMessageAttachmentDataContract: AttachmentId='{0}']",
				_AttachmentIdHasValue ? Convert.ToString(_AttachmentId) : "<not set>");
		}
	}
}
