/*
 * Base for email message attachments, holding a mandatory subject and messageId and converting
 * them to and from JSON. Its registry is pre-seeded with two type names, so ConvertFromJson on an
 * object tagged as a plain or recorded message attachment hands off to that class's own
 * ConvertFromJson. Any other name yields this base class. Derived classes reuse the JSON
 * constructor to read both fields, and EmailMessageAttachmentDataContract.RegisterSubtype also
 * writes into this registry.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Email
{
	public class EmailMessageAttachmentBaseDataContract : DataContractBase
	{
		private const string _SubjectPropertyName = "subject";
		private const string _MessageIdPropertyName = "messageId";

		/// <summary>
		/// Trace: the type name ending emailMessageAttachment leads to
		/// EmailMessageAttachmentDataContract.ConvertFromJson, then to its own registry, which is
		/// empty unless filled, then to new EmailMessageAttachmentDataContract(json), whose
		/// constructor runs this class's JSON constructor to read subject and messageId. The
		/// lambdas put off the derived calls until lookup time.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailMessageAttachmentBaseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EmailMessageAttachmentBaseDataContract>>()
		{
			["urn:pelmedex.com:interactions.email:emailMessageAttachment"] = json => EmailMessageAttachmentDataContract.ConvertFromJson(json),
			["urn:pelmedex.com:interactions.email:recordedEmailMessageAttachment"] = json => RecordedEmailMessageAttachmentDataContract.ConvertFromJson(json),
		};

		public EmailMessageAttachmentBaseDataContract()
		{
		}

		protected EmailMessageAttachmentBaseDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Both keys use Mandatory here and in AddMembers; derived classes get this reading
			// through base(json).
			json.SetValue(_SubjectPropertyName, v => Subject = v, JsonConverters.ToString, JsonBuilderOptions.Mandatory, "EmailMessageAttachmentBaseDataContract");
			json.SetValue(_MessageIdPropertyName, v => MessageId = v, JsonConverters.ToString, JsonBuilderOptions.Mandatory, "EmailMessageAttachmentBaseDataContract");
		}

		private string _Subject;
		private bool _SubjectHasValue;

		private string _MessageId;
		private bool _MessageIdHasValue;

		public string Subject
		{
			get { return _Subject; }
			set
			{
				_Subject = value;
				_SubjectHasValue = true;
			}
		}
		public bool SubjectHasValue
		{
			get { return _SubjectHasValue; }
		}

		public string MessageId
		{
			get { return _MessageId; }
			set
			{
				_MessageId = value;
				_MessageIdHasValue = true;
			}
		}
		public bool MessageIdHasValue
		{
			get { return _MessageIdHasValue; }
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_SubjectPropertyName, _Subject, _SubjectHasValue, JsonBuilderOptions.Mandatory, JsonBuilder.SerializeString);
			builder.AddMember(_MessageIdPropertyName, _MessageId, _MessageIdHasValue, JsonBuilderOptions.Mandatory, JsonBuilder.SerializeString);
		}

		public static EmailMessageAttachmentBaseDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static EmailMessageAttachmentBaseDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, EmailMessageAttachmentBaseDataContract> valueFactory;
			// Lookup needs a non-null name; a name that is neither seeded nor registered gives a
			// plain EmailMessageAttachmentBaseDataContract.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out valueFactory))
			{
				return valueFactory(json);
			}
			return new EmailMessageAttachmentBaseDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailMessageAttachmentBaseDataContract> factory)
		{
			// A call with either of the two seeded names replaces its built-in factory.
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			return string.Format("[EmailMessageAttachmentBaseDataContract: Subject='{0}', MessageId='{1}']", _SubjectHasValue ? Convert.ToString(_Subject) : "<not set>", _MessageIdHasValue ? Convert.ToString(_MessageId) : "<not set>");
		}
	}
}
