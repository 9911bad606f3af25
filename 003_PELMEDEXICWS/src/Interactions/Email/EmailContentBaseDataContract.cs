/*
 * Holds an email's subject, sender, four recipient lists and bodies as a JSON data contract, and
 * records for each member whether it was ever assigned. Incoming JSON is parsed into a dictionary,
 * ConvertFromJson picks a factory by the object's type name, and the protected constructor feeds
 * each key through the property setters, which raise the matching HasValue flag. On output,
 * AddMembers passes each value and its flag to the builder with the same emit option used when
 * reading. A static table maps type names to subtype factories, and the static constructor seeds
 * it before first use.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Email
{
	/// <summary>
	/// Concrete base for email content contracts: it is built directly when the JSON names no
	/// registered subtype, and derived contracts reuse its constructor and AddMembers.
	/// </summary>
	public class EmailContentBaseDataContract: PELMEDEX.WebServices.Core.DataContractBase
	{
		/// <summary>
		/// Each member is a value field paired with a HasValue flag, so an explicit null can be
		/// told apart from a member never assigned; the flags start false and nothing here resets
		/// them.
		/// </summary>
		private string _Subject;
		private bool _SubjectHasValue;
		private EmailAddressDataContract _Sender;
		private bool _SenderHasValue;
		private global::System.Collections.Generic.List<EmailAddressDataContract> _ToRecipients;
		private bool _ToRecipientsHasValue;
		private global::System.Collections.Generic.List<EmailAddressDataContract> _CcRecipients;
		private bool _CcRecipientsHasValue;
		private global::System.Collections.Generic.List<EmailAddressDataContract> _BccRecipients;
		private bool _BccRecipientsHasValue;
		private global::System.Collections.Generic.List<EmailAddressDataContract> _ReplyToRecipients;
		private bool _ReplyToRecipientsHasValue;
		private global::System.Collections.Generic.List<EmailBodyDataContract> _Bodies;
		private bool _BodiesHasValue;
		
		/// <summary>
		/// JSON keys shared by the reading constructor and AddMembers, so changing one changes both
		/// the key read and the key written.
		/// </summary>
		private const string _SubjectPropertyName = "subject";
        private const string _SenderPropertyName = "sender";
        private const string _ToRecipientsPropertyName = "toRecipients";
        private const string _CcRecipientsPropertyName = "ccRecipients";
        private const string _BccRecipientsPropertyName = "bccRecipients";
        private const string _ReplyToRecipientsPropertyName = "replyToRecipients";
        private const string _BodiesPropertyName = "bodies";
        
		#region Construction
		/// <summary>
		/// Leaves every HasValue flag false, so a new instance reports all members as not set.
		/// </summary>
		public EmailContentBaseDataContract()
		{
		}
		
		/// <summary>
		/// Reached through ConvertFromJson or a derived constructor. The base constructor runs
		/// first on the same dictionary; each member is then handed to SetValue with a setter
		/// delegate, so a member counts as set only if SetValue invokes that delegate.
		/// </summary>
		protected EmailContentBaseDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json
				.SetValue<string>(
					_SubjectPropertyName,
					v => Subject = v,
					JsonConverters.ToString,
					JsonBuilderOptions.NeverEmit,
					"EmailContentBaseDataContract");
			// Sender is the only member read with AlwaysEmit while the rest use NeverEmit;
			// AddMembers repeats the same choice per member, and the two must stay matched.
			json
				.SetValue<EmailAddressDataContract>(
					_SenderPropertyName,
					v => Sender = v,
					o => JsonConverters.ToObject<EmailAddressDataContract>(o, EmailAddressDataContract.ConvertFromJson),
					JsonBuilderOptions.AlwaysEmit,
					"EmailContentBaseDataContract");
			// Recipient lists are converted element by element, each through
			// EmailAddressDataContract.ConvertFromJson; Bodies below follow the same pattern with
			// EmailBodyDataContract.
			json
				.SetValue<List<EmailAddressDataContract>>(
					_ToRecipientsPropertyName,
					v => ToRecipients = v,
					o => JsonConverters.ToList<EmailAddressDataContract>(o, o1 => JsonConverters.ToObject<EmailAddressDataContract>(o1, EmailAddressDataContract.ConvertFromJson)),
					JsonBuilderOptions.NeverEmit,
					"EmailContentBaseDataContract");
			json
				.SetValue<List<EmailAddressDataContract>>(
					_CcRecipientsPropertyName,
					v => CcRecipients = v,
					o => JsonConverters.ToList<EmailAddressDataContract>(o, o1 => JsonConverters.ToObject<EmailAddressDataContract>(o1, EmailAddressDataContract.ConvertFromJson)),
					JsonBuilderOptions.NeverEmit,
					"EmailContentBaseDataContract");
			json
				.SetValue<List<EmailAddressDataContract>>(
					_BccRecipientsPropertyName,
					v => BccRecipients = v,
					o => JsonConverters.ToList<EmailAddressDataContract>(o, o1 => JsonConverters.ToObject<EmailAddressDataContract>(o1, EmailAddressDataContract.ConvertFromJson)),
					JsonBuilderOptions.NeverEmit,
					"EmailContentBaseDataContract");
			json
				.SetValue<List<EmailAddressDataContract>>(
					_ReplyToRecipientsPropertyName,
					v => ReplyToRecipients = v,
					o => JsonConverters.ToList<EmailAddressDataContract>(o, o1 => JsonConverters.ToObject<EmailAddressDataContract>(o1, EmailAddressDataContract.ConvertFromJson)),
					JsonBuilderOptions.NeverEmit,
					"EmailContentBaseDataContract");
			json
				.SetValue<List<EmailBodyDataContract>>(
					_BodiesPropertyName,
					v => Bodies = v,
					o => JsonConverters.ToList<EmailBodyDataContract>(o, o1 => JsonConverters.ToObject<EmailBodyDataContract>(o1, EmailBodyDataContract.ConvertFromJson)),
					JsonBuilderOptions.NeverEmit,
					"EmailContentBaseDataContract");
		}
		#endregion
		
		#region Public Properties

		public string Subject
		{
			get
			{
				return _Subject;
			}
			// Any assignment, null included, marks the member as set; every setter below follows
			// the same rule.
			set
			{
				_Subject = value;
				_SubjectHasValue = true;
			}
		}
		
		public bool SubjectHasValue
		{
			get
			{
				return _SubjectHasValue;
			}
		}

		public EmailAddressDataContract Sender
		{
			get
			{
				return _Sender;
			}
			set
			{
				_Sender = value;
				_SenderHasValue = true;
			}
		}
		
		public bool SenderHasValue
		{
			get
			{
				return _SenderHasValue;
			}
		}

		public List<EmailAddressDataContract> ToRecipients
		{
			get
			{
				return _ToRecipients;
			}
			set
			{
				_ToRecipients = value;
				_ToRecipientsHasValue = true;
			}
		}
		
		public bool ToRecipientsHasValue
		{
			get
			{
				return _ToRecipientsHasValue;
			}
		}

		public List<EmailAddressDataContract> CcRecipients
		{
			get
			{
				return _CcRecipients;
			}
			set
			{
				_CcRecipients = value;
				_CcRecipientsHasValue = true;
			}
		}
		
		public bool CcRecipientsHasValue
		{
			get
			{
				return _CcRecipientsHasValue;
			}
		}

		public List<EmailAddressDataContract> BccRecipients
		{
			get
			{
				return _BccRecipients;
			}
			set
			{
				_BccRecipients = value;
				_BccRecipientsHasValue = true;
			}
		}
		
		public bool BccRecipientsHasValue
		{
			get
			{
				return _BccRecipientsHasValue;
			}
		}

		public List<EmailAddressDataContract> ReplyToRecipients
		{
			get
			{
				return _ReplyToRecipients;
			}
			set
			{
				_ReplyToRecipients = value;
				_ReplyToRecipientsHasValue = true;
			}
		}
		
		public bool ReplyToRecipientsHasValue
		{
			get
			{
				return _ReplyToRecipientsHasValue;
			}
		}

		public List<EmailBodyDataContract> Bodies
		{
			get
			{
				return _Bodies;
			}
			set
			{
				_Bodies = value;
				_BodiesHasValue = true;
			}
		}
		
		public bool BodiesHasValue
		{
			get
			{
				return _BodiesHasValue;
			}
		}
		#endregion
		
		#region Protected Methods
		/// <summary>
		/// Base members are added before this class's, and each AddMember call receives the stored
		/// flag along with the value; list members use SerializeList with SerializeDataContract
		/// applied per element.
		/// </summary>
		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder) {
			base.AddMembers(builder);
			builder
				.AddMember<string>(
					_SubjectPropertyName,
					_Subject,
					_SubjectHasValue,
					JsonBuilderOptions.NeverEmit,
					JsonBuilder.SerializeString);
			builder
				.AddMember<EmailAddressDataContract>(
					_SenderPropertyName,
					_Sender,
					_SenderHasValue,
					JsonBuilderOptions.AlwaysEmit,
					JsonBuilder.SerializeDataContract);
			builder
				.AddMember<List<EmailAddressDataContract>>(
					_ToRecipientsPropertyName,
					_ToRecipients,
					_ToRecipientsHasValue,
					JsonBuilderOptions.NeverEmit,
					list0 => JsonBuilder.SerializeList<EmailAddressDataContract>(list0, JsonBuilder.SerializeDataContract));
			builder
				.AddMember<List<EmailAddressDataContract>>(
					_CcRecipientsPropertyName,
					_CcRecipients,
					_CcRecipientsHasValue,
					JsonBuilderOptions.NeverEmit,
					list0 => JsonBuilder.SerializeList<EmailAddressDataContract>(list0, JsonBuilder.SerializeDataContract));
			builder
				.AddMember<List<EmailAddressDataContract>>(
					_BccRecipientsPropertyName,
					_BccRecipients,
					_BccRecipientsHasValue,
					JsonBuilderOptions.NeverEmit,
					list0 => JsonBuilder.SerializeList<EmailAddressDataContract>(list0, JsonBuilder.SerializeDataContract));
			builder
				.AddMember<List<EmailAddressDataContract>>(
					_ReplyToRecipientsPropertyName,
					_ReplyToRecipients,
					_ReplyToRecipientsHasValue,
					JsonBuilderOptions.NeverEmit,
					list0 => JsonBuilder.SerializeList<EmailAddressDataContract>(list0, JsonBuilder.SerializeDataContract));
			builder
				.AddMember<List<EmailBodyDataContract>>(
					_BodiesPropertyName,
					_Bodies,
					_BodiesHasValue,
					JsonBuilderOptions.NeverEmit,
					list0 => JsonBuilder.SerializeList<EmailBodyDataContract>(list0, JsonBuilder.SerializeDataContract));
		}
		#endregion
		
		#region Static Deserialization Methods
		public static EmailContentBaseDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// A null or unregistered type name falls back to a plain EmailContentBaseDataContract.
		/// Example: the type name urn:pelmedex.com:interactions.email:emailContent selects the
		/// factory calling EmailContentDataContract.ConvertFromJson, whose own table lacks that
		/// name, so it builds an EmailContentDataContract without looping back here.
		/// </summary>
		public static EmailContentBaseDataContract ConvertFromJson(IDictionary<string, object> json) {
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, EmailContentBaseDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				return factory(json);
			}
			return new EmailContentBaseDataContract(json);
		}
		#endregion
		
		#region Subtype Registration
		/// <summary>
		/// Type-name-to-factory table read by ConvertFromJson; it uses the default string comparer,
		/// so names match case-sensitively.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailContentBaseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EmailContentBaseDataContract>>();
		
		/// <summary>
		/// Seeds the table with the two known content types before any static member of this class
		/// is used.
		/// </summary>
		static EmailContentBaseDataContract() {
			_SubtypeFactories["urn:pelmedex.com:interactions.email:emailContent"] =
				(json) => { return EmailContentDataContract.ConvertFromJson(json); };
			_SubtypeFactories["urn:pelmedex.com:interactions.email:emailResponseContent"] =
				(json) => { return EmailResponseContentDataContract.ConvertFromJson(json); };
		}
		
		/// <summary>
		/// Adds or replaces the factory for a name: registering a name twice keeps the last
		/// factory, and re-registering a seeded name overrides it.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailContentBaseDataContract> factory) {
			_SubtypeFactories[typeName] = factory;
		}
		#endregion
		
		#region ToString
		/// <summary>
		/// Unassigned members print as &lt;not set&gt;; lists go through Convert.ToString, which
		/// shows the list type's name rather than its elements. Example: with only Subject set to
		/// Hi, the output begins [EmailContentBaseDataContract: Subject='Hi', Sender='&lt;not
		/// set&gt;'.
		/// </summary>
		public override string ToString()
		{
			return string.Format(
				"[EmailContentBaseDataContract: Subject='{0}', Sender='{1}', ToRecipients='{2}', CcRecipients='{3}', BccRecipients='{4}', ReplyToRecipients='{5}', Bodies='{6}']",
				_SubjectHasValue ? Convert.ToString(_Subject) : "<not set>",
				_SenderHasValue ? Convert.ToString(_Sender) : "<not set>",
				_ToRecipientsHasValue ? Convert.ToString(_ToRecipients) : "<not set>",
				_CcRecipientsHasValue ? Convert.ToString(_CcRecipients) : "<not set>",
				_BccRecipientsHasValue ? Convert.ToString(_BccRecipients) : "<not set>",
				_ReplyToRecipientsHasValue ? Convert.ToString(_ReplyToRecipients) : "<not set>",
				_BodiesHasValue ? Convert.ToString(_Bodies) : "<not set>");
		}
		#endregion
	}
}
