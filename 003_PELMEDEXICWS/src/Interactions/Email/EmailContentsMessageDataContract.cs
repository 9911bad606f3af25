/*
 * Holds an email-contents message as a JSON-backed contract with thirteen properties, each paired
 * with a "has value" flag that its setter raises, so the class can tell an assigned value from one
 * never set. The protected JSON constructor reads each key through SetValue and routes the
 * converted value into the public setter, which raises the flag. AddMembers writes the same keys
 * back in the same order, using the same option per key. CreateFromJson parses text and hands the
 * dictionary to ConvertFromJson, which uses a registered subtype factory when the JSON type name
 * matches one and otherwise builds this class; ToString shows "<not set>" for unflagged members.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Messaging;

namespace PELMEDEX.ICWS.Interactions.Email
{
	public class EmailContentsMessageDataContract : MessageDataContract
	{
		/// <summary>
		/// JSON key names shared by the reading constructor and by AddMembers, so renaming one
		/// changes both the key that is read and the key that is written.
		/// </summary>
		private const string _InteractionIdPropertyName = "interactionId";
		private const string _ParentInteractionIdPropertyName = "parentInteractionId";
		private const string _ConversationIdPropertyName = "conversationId";
		private const string _IsEditablePropertyName = "isEditable";
		private const string _EmailTypePropertyName = "emailType";
		private const string _SupportedResponseTypesPropertyName = "supportedResponseTypes";
		private const string _EmailContentPropertyName = "emailContent";
		private const string _HasResponsePropertyName = "hasResponse";
		private const string _EditedPropertyName = "edited";
		private const string _MailboxPropertyName = "mailbox";
		private const string _MailboxDisplayNamePropertyName = "mailboxDisplayName";
		private const string _HasLoadedExternalContentPropertyName = "hasLoadedExternalContent";
		private const string _UnusedEmailAttachmentsPropertyName = "unusedEmailAttachments";
		
		private string _InteractionId;
		/// <summary>
		/// Each flag is raised only by its property's setter and nothing here lowers it again, so
		/// once a member is assigned, even with null or false, it stays flagged for the life of the
		/// object.
		/// </summary>
		private bool _InteractionIdHasValue;
		private string _ParentInteractionId;
		private bool _ParentInteractionIdHasValue;
		private string _ConversationId;
		private bool _ConversationIdHasValue;
		private bool _IsEditable;
		private bool _IsEditableHasValue;
		private EmailTypeDataContract _EmailType;
		private bool _EmailTypeHasValue;
		private List<EmailResponseTypeDataContract> _SupportedResponseTypes;
		private bool _SupportedResponseTypesHasValue;
		private EmailContentsResponseDataContract _EmailContent;
		private bool _EmailContentHasValue;
		private bool _HasResponse;
		private bool _HasResponseHasValue;
		private bool _Edited;
		private bool _EditedHasValue;
		private string _Mailbox;
		private bool _MailboxHasValue;
		private string _MailboxDisplayName;
		private bool _MailboxDisplayNameHasValue;
		private bool _HasLoadedExternalContent;
		private bool _HasLoadedExternalContentHasValue;
		private List<string> _UnusedEmailAttachments;
		private bool _UnusedEmailAttachmentsHasValue;

		#region Constructors

		public EmailContentsMessageDataContract()
		{
			// The type URN is set only on this parameterless path; the JSON constructor does not
			// assign it here and leaves it to whatever the base constructor does with the
			// dictionary.
			__TypeValue = "urn:pelmedex.com:interactions.email:emailContentsMessage";
		}

		protected EmailContentsMessageDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Each key is assigned through its public setter rather than its field, so every value
			// the reader delivers also raises that member's flag. InteractionId, IsEditable and
			// SupportedResponseTypes use JsonBuilderOptions.Default and every other key uses
			// IgnoreDefault; AddMembers repeats the same choice per key, so the two methods must
			// be edited together.
			json.SetValue<string>(_InteractionIdPropertyName, value => InteractionId = value, JsonConverters.ToString, JsonBuilderOptions.Default, "EmailContentsMessageDataContract");
			json.SetValue<string>(_ParentInteractionIdPropertyName, value => ParentInteractionId = value, JsonConverters.ToString, JsonBuilderOptions.IgnoreDefault, "EmailContentsMessageDataContract");
			json.SetValue<string>(_ConversationIdPropertyName, value => ConversationId = value, JsonConverters.ToString, JsonBuilderOptions.IgnoreDefault, "EmailContentsMessageDataContract");
			json.SetValue<bool>(_IsEditablePropertyName, value => IsEditable = value, JsonConverters.ToBoolean, JsonBuilderOptions.Default, "EmailContentsMessageDataContract");
			json.SetValue<EmailTypeDataContract>(_EmailTypePropertyName, value => EmailType = value, JsonSerializedEnumConverters.ToEmailTypeDataContract, JsonBuilderOptions.IgnoreDefault, "EmailContentsMessageDataContract");
			// The list converter is given the enum converter to apply to each element, so one bad
			// element affects the whole list conversion for this key.
			json.SetValue<List<EmailResponseTypeDataContract>>(_SupportedResponseTypesPropertyName, value => SupportedResponseTypes = value, o0 => JsonConverters.ToList<EmailResponseTypeDataContract>(o0, JsonSerializedEnumConverters.ToEmailResponseTypeDataContract), JsonBuilderOptions.Default, "EmailContentsMessageDataContract");
			// The nested email content is built by
			// EmailContentsResponseDataContract.ConvertFromJson, the same factory pattern this
			// class exposes.
			json.SetValue<EmailContentsResponseDataContract>(_EmailContentPropertyName, value => EmailContent = value, o0 => JsonConverters.ToObject<EmailContentsResponseDataContract>(o0, EmailContentsResponseDataContract.ConvertFromJson), JsonBuilderOptions.IgnoreDefault, "EmailContentsMessageDataContract");
			json.SetValue<bool>(_HasResponsePropertyName, value => HasResponse = value, JsonConverters.ToBoolean, JsonBuilderOptions.IgnoreDefault, "EmailContentsMessageDataContract");
			json.SetValue<bool>(_EditedPropertyName, value => Edited = value, JsonConverters.ToBoolean, JsonBuilderOptions.IgnoreDefault, "EmailContentsMessageDataContract");
			json.SetValue<string>(_MailboxPropertyName, value => Mailbox = value, JsonConverters.ToString, JsonBuilderOptions.IgnoreDefault, "EmailContentsMessageDataContract");
			json.SetValue<string>(_MailboxDisplayNamePropertyName, value => MailboxDisplayName = value, JsonConverters.ToString, JsonBuilderOptions.IgnoreDefault, "EmailContentsMessageDataContract");
			json.SetValue<bool>(_HasLoadedExternalContentPropertyName, value => HasLoadedExternalContent = value, JsonConverters.ToBoolean, JsonBuilderOptions.IgnoreDefault, "EmailContentsMessageDataContract");
			// Attachment names arrive as a list of strings, with each element passed through
			// JsonConverters.ToString.
			json.SetValue<List<string>>(_UnusedEmailAttachmentsPropertyName, value => UnusedEmailAttachments = value, o0 => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.IgnoreDefault, "EmailContentsMessageDataContract");
			
		}

		#endregion
		#region Public Members

		/// <summary>
		/// Every property below follows one pattern: the getter returns the field, and the setter
		/// stores the value and raises the matching flag.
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

		/// <summary>
		/// Read-only view of the flag, letting callers tell an unassigned InteractionId from one
		/// explicitly set to null.
		/// </summary>
		public bool InteractionIdHasValue
		{
			get
			{
				return _InteractionIdHasValue;
			}
		}

		public string ParentInteractionId
		{
			get
			{
				return _ParentInteractionId;
			}

			set
			{
				_ParentInteractionId = value;
				_ParentInteractionIdHasValue = true;
			}
		}

		public bool ParentInteractionIdHasValue
		{
			get
			{
				return _ParentInteractionIdHasValue;
			}
		}

		public string ConversationId
		{
			get
			{
				return _ConversationId;
			}

			set
			{
				_ConversationId = value;
				_ConversationIdHasValue = true;
			}
		}

		public bool ConversationIdHasValue
		{
			get
			{
				return _ConversationIdHasValue;
			}
		}

		/// <summary>
		/// For bool members the flag is the only way to tell an explicit false from a
		/// never-assigned one, because both read back as false.
		/// </summary>
		public bool IsEditable
		{
			get
			{
				return _IsEditable;
			}

			set
			{
				_IsEditable = value;
				_IsEditableHasValue = true;
			}
		}

		public bool IsEditableHasValue
		{
			get
			{
				return _IsEditableHasValue;
			}
		}

		public EmailTypeDataContract EmailType
		{
			get
			{
				return _EmailType;
			}

			set
			{
				_EmailType = value;
				_EmailTypeHasValue = true;
			}
		}

		public bool EmailTypeHasValue
		{
			get
			{
				return _EmailTypeHasValue;
			}
		}

		/// <summary>
		/// The getter hands out the stored list itself, so a caller that adds or removes items
		/// changes this contract without going through the setter.
		/// </summary>
		public List<EmailResponseTypeDataContract> SupportedResponseTypes
		{
			get
			{
				return _SupportedResponseTypes;
			}

			set
			{
				_SupportedResponseTypes = value;
				_SupportedResponseTypesHasValue = true;
			}
		}

		public bool SupportedResponseTypesHasValue
		{
			get
			{
				return _SupportedResponseTypesHasValue;
			}
		}

		public EmailContentsResponseDataContract EmailContent
		{
			get
			{
				return _EmailContent;
			}

			set
			{
				_EmailContent = value;
				_EmailContentHasValue = true;
			}
		}

		public bool EmailContentHasValue
		{
			get
			{
				return _EmailContentHasValue;
			}
		}

		public bool HasResponse
		{
			get
			{
				return _HasResponse;
			}

			set
			{
				_HasResponse = value;
				_HasResponseHasValue = true;
			}
		}

		public bool HasResponseHasValue
		{
			get
			{
				return _HasResponseHasValue;
			}
		}

		public bool Edited
		{
			get
			{
				return _Edited;
			}

			set
			{
				_Edited = value;
				_EditedHasValue = true;
			}
		}

		public bool EditedHasValue
		{
			get
			{
				return _EditedHasValue;
			}
		}

		public string Mailbox
		{
			get
			{
				return _Mailbox;
			}

			set
			{
				_Mailbox = value;
				_MailboxHasValue = true;
			}
		}

		public bool MailboxHasValue
		{
			get
			{
				return _MailboxHasValue;
			}
		}

		public string MailboxDisplayName
		{
			get
			{
				return _MailboxDisplayName;
			}

			set
			{
				_MailboxDisplayName = value;
				_MailboxDisplayNameHasValue = true;
			}
		}

		public bool MailboxDisplayNameHasValue
		{
			get
			{
				return _MailboxDisplayNameHasValue;
			}
		}

		public bool HasLoadedExternalContent
		{
			get
			{
				return _HasLoadedExternalContent;
			}

			set
			{
				_HasLoadedExternalContent = value;
				_HasLoadedExternalContentHasValue = true;
			}
		}

		public bool HasLoadedExternalContentHasValue
		{
			get
			{
				return _HasLoadedExternalContentHasValue;
			}
		}

		/// <summary>
		/// Same sharing applies here: edits to the returned list change the contract's stored
		/// attachment names directly.
		/// </summary>
		public List<string> UnusedEmailAttachments
		{
			get
			{
				return _UnusedEmailAttachments;
			}

			set
			{
				_UnusedEmailAttachments = value;
				_UnusedEmailAttachmentsHasValue = true;
			}
		}

		public bool UnusedEmailAttachmentsHasValue
		{
			get
			{
				return _UnusedEmailAttachmentsHasValue;
			}
		}
		#endregion
		#region Protected Members

		/// <summary>
		/// The base members are added first so inherited keys are written before this class's own.
		/// Each call passes the field, its flag and the same option the constructor used for that
		/// key, keeping reading and writing symmetric.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<string>(_InteractionIdPropertyName, _InteractionId, _InteractionIdHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
			builder.AddMember<string>(_ParentInteractionIdPropertyName, _ParentInteractionId, _ParentInteractionIdHasValue, JsonBuilderOptions.IgnoreDefault, JsonBuilder.SerializeString);
			builder.AddMember<string>(_ConversationIdPropertyName, _ConversationId, _ConversationIdHasValue, JsonBuilderOptions.IgnoreDefault, JsonBuilder.SerializeString);
			builder.AddMember<bool>(_IsEditablePropertyName, _IsEditable, _IsEditableHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeBoolean);
			// Enum members are written with JsonSerializedEnumConverters.Serialize, the
			// counterpart of the converter the constructor uses to read them.
			builder.AddMember<EmailTypeDataContract>(_EmailTypePropertyName, _EmailType, _EmailTypeHasValue, JsonBuilderOptions.IgnoreDefault, JsonSerializedEnumConverters.Serialize);
			// Lists are written element by element, with the enum serializer applied to each
			// response type.
			builder.AddMember<List<EmailResponseTypeDataContract>>(_SupportedResponseTypesPropertyName, _SupportedResponseTypes, _SupportedResponseTypesHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList<EmailResponseTypeDataContract>(list0,  JsonSerializedEnumConverters.Serialize));
			// The nested content is written through JsonBuilder.SerializeDataContract, so its own
			// members are produced by that contract.
			builder.AddMember<EmailContentsResponseDataContract>(_EmailContentPropertyName, _EmailContent, _EmailContentHasValue, JsonBuilderOptions.IgnoreDefault, JsonBuilder.SerializeDataContract);
			builder.AddMember<bool>(_HasResponsePropertyName, _HasResponse, _HasResponseHasValue, JsonBuilderOptions.IgnoreDefault, JsonBuilder.SerializeBoolean);
			builder.AddMember<bool>(_EditedPropertyName, _Edited, _EditedHasValue, JsonBuilderOptions.IgnoreDefault, JsonBuilder.SerializeBoolean);
			builder.AddMember<string>(_MailboxPropertyName, _Mailbox, _MailboxHasValue, JsonBuilderOptions.IgnoreDefault, JsonBuilder.SerializeString);
			builder.AddMember<string>(_MailboxDisplayNamePropertyName, _MailboxDisplayName, _MailboxDisplayNameHasValue, JsonBuilderOptions.IgnoreDefault, JsonBuilder.SerializeString);
			builder.AddMember<bool>(_HasLoadedExternalContentPropertyName, _HasLoadedExternalContent, _HasLoadedExternalContentHasValue, JsonBuilderOptions.IgnoreDefault, JsonBuilder.SerializeBoolean);
			builder.AddMember<List<string>>(_UnusedEmailAttachmentsPropertyName, _UnusedEmailAttachments, _UnusedEmailAttachmentsHasValue, JsonBuilderOptions.IgnoreDefault, list0 => JsonBuilder.SerializeList<string>(list0,  JsonBuilder.SerializeString));
			
		}
		#endregion
		#region Public Static Utility Members

		/// <summary>
		/// Parses the text into a dictionary first, then defers to ConvertFromJson, so both entry
		/// points share the same subtype dispatch.
		/// </summary>
		public static EmailContentsMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static EmailContentsMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// A missing type name (null) skips the lookup entirely; a name with no registered
			// factory also falls through, so an unknown type is still built as this class instead
			// of failing.
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, EmailContentsMessageDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new EmailContentsMessageDataContract(json);
		}

		/// <summary>
		/// Stores the factory in this class's table and also registers it with MessageDataContract,
		/// so the type name resolves whether the JSON is read through this class or through the
		/// base. Registering a name again overwrites the earlier factory in this table because the
		/// indexer replaces the entry.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailContentsMessageDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			MessageDataContract.RegisterSubtype(typeName, factory);
		}
		#endregion
		#region Public Override Members
		
		/// <summary>
		/// Each member is shown only when its flag is raised; an assigned null string shows as
		/// empty quotes, while an unassigned one shows "&lt;not set&gt;". Lists go through
		/// Convert.ToString, which for List&lt;T&gt; yields the type name and not the elements.
		/// </summary>
		public override string ToString()
		{
			return string.Format(
				"[EmailContentsMessageDataContract: InteractionId='{0}', ParentInteractionId='{1}', ConversationId='{2}', IsEditable='{3}', EmailType='{4}', SupportedResponseTypes='{5}', EmailContent='{6}', HasResponse='{7}', Edited='{8}', Mailbox='{9}', MailboxDisplayName='{10}', HasLoadedExternalContent='{11}', UnusedEmailAttachments='{12}']",
				_InteractionIdHasValue ? Convert.ToString(_InteractionId) : "<not set>",
				_ParentInteractionIdHasValue ? Convert.ToString(_ParentInteractionId) : "<not set>",
				_ConversationIdHasValue ? Convert.ToString(_ConversationId) : "<not set>",
				_IsEditableHasValue ? Convert.ToString(_IsEditable) : "<not set>",
				_EmailTypeHasValue ? Convert.ToString(_EmailType) : "<not set>",
				_SupportedResponseTypesHasValue ? Convert.ToString(_SupportedResponseTypes) : "<not set>",
				_EmailContentHasValue ? Convert.ToString(_EmailContent) : "<not set>",
				_HasResponseHasValue ? Convert.ToString(_HasResponse) : "<not set>",
				_EditedHasValue ? Convert.ToString(_Edited) : "<not set>",
				_MailboxHasValue ? Convert.ToString(_Mailbox) : "<not set>",
				_MailboxDisplayNameHasValue ? Convert.ToString(_MailboxDisplayName) : "<not set>",
				_HasLoadedExternalContentHasValue ? Convert.ToString(_HasLoadedExternalContent) : "<not set>",
				_UnusedEmailAttachmentsHasValue ? Convert.ToString(_UnusedEmailAttachments) : "<not set>");
		}
		#endregion

		/// <summary>
		/// A single static table shared by all instances, keyed by JSON type name and filled only
		/// through RegisterSubtype; ConvertFromJson reads it on every call.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailContentsMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EmailContentsMessageDataContract>>();
	}
}
