/*
 * Holds five optional string attributes of an IMAP/SMTP mailbox result and moves them to and from
 * JSON objects. Each value sits in a private field paired with a HasValue flag that only its
 * property setter raises, so a value never assigned can be told apart from one set to null. The
 * protected dictionary constructor feeds each key through SetValue into those setters, AddMembers
 * writes the same keys back with their flags, and ConvertFromJson picks a registered subtype
 * factory by type name or falls back to this class.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
	public class ImapSmtpMailboxAttributesResultDataContract
		: DataContractBase
	{
		/// <summary>
		/// JSON key names shared by the reading constructor and AddMembers, so renaming one changes
		/// both the parsed and the written key.
		/// </summary>
		private const string _DisplayNamePropertyName = "displayName";
		private const string _EmailAddressPropertyName = "emailAddress";
		private const string _DirectoryEntryPropertyName = "directoryEntry";
		private const string _MailboxPropertyName = "mailbox";
		private const string _MailboxOptionPropertyName = "mailboxOption";

		/// <summary>
		/// Leaves every HasValue flag false, so ToString shows each member as &lt;not set&gt; until
		/// a property is assigned.
		/// </summary>
		public ImapSmtpMailboxAttributesResultDataContract()
			: base()
		{ }

		/// <summary>
		/// The base constructor runs first. Each setter lambda goes through the public property
		/// rather than the field, so every value SetValue delivers also raises its HasValue flag.
		/// </summary>
		protected ImapSmtpMailboxAttributesResultDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(
				_DisplayNamePropertyName,
				v => DisplayName = v,
				JsonConverters.ToString,
				JsonBuilderOptions.None,
				"ImapSmtpMailboxAttributesResultDataContract");

			json.SetValue(
				_EmailAddressPropertyName,
				v => EmailAddress = v,
				JsonConverters.ToString,
				JsonBuilderOptions.None,
				"ImapSmtpMailboxAttributesResultDataContract");

			json.SetValue(
				_DirectoryEntryPropertyName,
				v => DirectoryEntry = v,
				JsonConverters.ToString,
				JsonBuilderOptions.None,
				"ImapSmtpMailboxAttributesResultDataContract");

			json.SetValue(
				_MailboxPropertyName,
				v => Mailbox = v,
				JsonConverters.ToString,
				JsonBuilderOptions.None,
				"ImapSmtpMailboxAttributesResultDataContract");

			json.SetValue(
				_MailboxOptionPropertyName,
				v => MailboxOption = v,
				JsonConverters.ToString,
				JsonBuilderOptions.None,
				"ImapSmtpMailboxAttributesResultDataContract");
		}

		/// <summary>
		/// Nothing here ever resets the flag, so once assigned it stays true, even when null was
		/// assigned.
		/// </summary>
		private string _DisplayName;
		private bool _DisplayNameHasValue;

		public string DisplayName
		{
			get { return _DisplayName; }

			set
			{
				_DisplayName = value;
				_DisplayNameHasValue = true;
			}
		}

		public bool DisplayNameHasValue
		{
			get { return _DisplayNameHasValue; }
		}

		private string _EmailAddress;
		private bool _EmailAddressHasValue;

		public string EmailAddress
		{
			get { return _EmailAddress; }

			set
			{
				_EmailAddress = value;
				_EmailAddressHasValue = true;
			}
		}

		public bool EmailAddressHasValue
		{
			get { return _EmailAddressHasValue; }
		}

		private string _DirectoryEntry;
		private bool _DirectoryEntryHasValue;

		public string DirectoryEntry
		{
			get { return _DirectoryEntry; }

			set
			{
				_DirectoryEntry = value;
				_DirectoryEntryHasValue = true;
			}
		}

		public bool DirectoryEntryHasValue
		{
			get { return _DirectoryEntryHasValue; }
		}

		private string _Mailbox;
		private bool _MailboxHasValue;

		public string Mailbox
		{
			get { return _Mailbox; }

			set
			{
				_Mailbox = value;
				_MailboxHasValue = true;
			}
		}

		public bool MailboxHasValue
		{
			get { return _MailboxHasValue; }
		}

		private string _MailboxOption;
		private bool _MailboxOptionHasValue;

		public string MailboxOption
		{
			get { return _MailboxOption; }

			set
			{
				_MailboxOption = value;
				_MailboxOptionHasValue = true;
			}
		}

		public bool MailboxOptionHasValue
		{
			get { return _MailboxOptionHasValue; }
		}

		/// <summary>
		/// Adds the base members first, then the five keys in declaration order, passing each
		/// HasValue flag beside its value. A member set to null still goes in with its flag true.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(
				_DisplayNamePropertyName,
				_DisplayName,
				_DisplayNameHasValue,
				JsonBuilderOptions.None,
				JsonBuilder.SerializeString);

			builder.AddMember(
				_EmailAddressPropertyName,
				_EmailAddress,
				_EmailAddressHasValue,
				JsonBuilderOptions.None,
				JsonBuilder.SerializeString);

			builder.AddMember(
				_DirectoryEntryPropertyName,
				_DirectoryEntry,
				_DirectoryEntryHasValue,
				JsonBuilderOptions.None,
				JsonBuilder.SerializeString);

			builder.AddMember(
				_MailboxPropertyName,
				_Mailbox,
				_MailboxHasValue,
				JsonBuilderOptions.None,
				JsonBuilder.SerializeString);

			builder.AddMember(
				_MailboxOptionPropertyName,
				_MailboxOption,
				_MailboxOptionHasValue,
				JsonBuilderOptions.None,
				JsonBuilder.SerializeString);
		}

		/// <summary>
		/// Routes the parsed dictionary through ConvertFromJson, so registered subtypes apply here
		/// too.
		/// </summary>
		public static ImapSmtpMailboxAttributesResultDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// A subtype factory builds the result only when the object carries a type name and that
		/// name is registered. A missing name or an unregistered one builds this class directly.
		/// </summary>
		public static ImapSmtpMailboxAttributesResultDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, ImapSmtpMailboxAttributesResultDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			
			return new ImapSmtpMailboxAttributesResultDataContract(json);
		}

		/// <summary>
		/// Static, so it is shared across every caller. It starts empty, so until RegisterSubtype
		/// runs, ConvertFromJson always builds this class.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, ImapSmtpMailboxAttributesResultDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ImapSmtpMailboxAttributesResultDataContract>>();

		/// <summary>
		/// The indexer replaces an earlier factory registered under the same name instead of
		/// throwing. A null name throws ArgumentNullException from Dictionary.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ImapSmtpMailboxAttributesResultDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
	
		/// <summary>
		/// Members never assigned print as &lt;not set&gt;. A member set to null prints as empty
		/// quotes, because string.Format renders a null argument as empty.
		/// </summary>
		public override string ToString()
		{
			return string.Format(
				"[ImapSmtpMailboxAttributesResultDataContract: "+
					"DisplayName='{0}', EmailAddress='{1}', DirectoryEntry='{2}', Mailbox='{3}', MailboxOption='{4}']", 				_DisplayNameHasValue ? Convert.ToString(_DisplayName) : "<not set>",
				_EmailAddressHasValue ? Convert.ToString(_EmailAddress) : "<not set>",
				_DirectoryEntryHasValue ? Convert.ToString(_DirectoryEntry) : "<not set>",
				_MailboxHasValue ? Convert.ToString(_Mailbox) : "<not set>",
				_MailboxOptionHasValue ? Convert.ToString(_MailboxOption) : "<not set>"
			);
		}
	}
}
