using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
	/// <summary>
	/// Each property has a HasValue flag beside it, so "never set" and "set to null" stay distinct.
	/// Only members whose flag is true are passed on as present when serialized.
	/// </summary>
	public class NoMailboxAttributesResultDataContract : DataContractBase
	{
		protected NoMailboxAttributesResultDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// SetValue calls the setter only for keys present in the dictionary, so absent members
			// leave their HasValue flag false. These members use JsonBuilderOptions.None, unlike
			// the case-sensitive members of PositionDataContract.
			json.SetValue(_DisplayNamePropertyName, v => DisplayName = v, JsonConverters.ToString, contractName: "NoMailboxAttributesResultDataContract");
			json.SetValue(_EmailAddressPropertyName, v => EmailAddress = v, JsonConverters.ToString, contractName: "NoMailboxAttributesResultDataContract");
			json.SetValue(_DirectoryEntryPropertyName, v => DirectoryEntry = v, JsonConverters.ToString, contractName: "NoMailboxAttributesResultDataContract");
			json.SetValue(_MailboxPropertyName, v => Mailbox = v, JsonConverters.ToString, contractName: "NoMailboxAttributesResultDataContract");
			json.SetValue(_MailboxOptionPropertyName, v => MailboxOption = v, JsonConverters.ToString, contractName: "NoMailboxAttributesResultDataContract");
		}
		
		/// <summary>
		/// A parameterless instance starts with every HasValue flag false, so serializing it before
		/// any setter runs adds no members of this class.
		/// </summary>
		public NoMailboxAttributesResultDataContract()  { }

		const string _DisplayNamePropertyName = "displayName";
		private string _DisplayName;
		private bool _DisplayNameHasValue;
		public string DisplayName
		{ 
			get { return _DisplayName; }
			// Any assignment marks the field as set, even an assignment of null. No member clears
			// the flag again.
			set { _DisplayName = value; _DisplayNameHasValue = true; }
		}

		/// <summary>
		/// Check if DisplayName <see cref="DisplayName"/> has been set to a new value.
		/// </summary>
		public bool DisplayNameHasValue
		{
			get { return _DisplayNameHasValue; }
		}
		const string _EmailAddressPropertyName = "emailAddress";
		private string _EmailAddress;
		private bool _EmailAddressHasValue;
		public string EmailAddress
		{ 
			get { return _EmailAddress; }
			set { _EmailAddress = value; _EmailAddressHasValue = true; }
		}

		/// <summary>
		/// Check if EmailAddress <see cref="EmailAddress"/> has been set to a new value.
		/// </summary>
		public bool EmailAddressHasValue
		{
			get { return _EmailAddressHasValue; }
		}
		const string _DirectoryEntryPropertyName = "directoryEntry";
		private string _DirectoryEntry;
		private bool _DirectoryEntryHasValue;
		public string DirectoryEntry
		{ 
			get { return _DirectoryEntry; }
			set { _DirectoryEntry = value; _DirectoryEntryHasValue = true; }
		}

		/// <summary>
		/// Check if DirectoryEntry <see cref="DirectoryEntry"/> has been set to a new value.
		/// </summary>
		public bool DirectoryEntryHasValue
		{
			get { return _DirectoryEntryHasValue; }
		}
		const string _MailboxPropertyName = "mailbox";
		private string _Mailbox;
		private bool _MailboxHasValue;
		public string Mailbox
		{ 
			get { return _Mailbox; }
			set { _Mailbox = value; _MailboxHasValue = true; }
		}

		/// <summary>
		/// Check if Mailbox <see cref="Mailbox"/> has been set to a new value.
		/// </summary>
		public bool MailboxHasValue
		{
			get { return _MailboxHasValue; }
		}
		const string _MailboxOptionPropertyName = "mailboxOption";
		private string _MailboxOption;
		private bool _MailboxOptionHasValue;
		public string MailboxOption
		{ 
			get { return _MailboxOption; }
			set { _MailboxOption = value; _MailboxOptionHasValue = true; }
		}

		/// <summary>
		/// Check if MailboxOption <see cref="MailboxOption"/> has been set to a new value.
		/// </summary>
		public bool MailboxOptionHasValue
		{
			get { return _MailboxOptionHasValue; }
		}
		/// <summary>
		/// Adds properties from the current object into <paramref name="builder"/>.
		/// Adds all parent class properties and additionally, DisplayName, EmailAddress, DirectoryEntry, Mailbox, MailboxOption.
		/// </summary>
		/// <param name="builder"></param>
		/// <seealso cref="PELMEDEX.WebServices.Core.DataContractBase.AddMembers"/>
		protected override void AddMembers(JsonBuilder builder)
		{
			// Parent members are written first, so the output keeps the base properties ahead of
			// this class's own.
			base.AddMembers(builder);
			// The HasValue flag is passed along so that unset fields can be left out. Null that
			// was assigned explicitly still counts as set.
			builder.AddMember(_DisplayNamePropertyName, _DisplayName, _DisplayNameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_EmailAddressPropertyName, _EmailAddress, _EmailAddressHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_DirectoryEntryPropertyName, _DirectoryEntry, _DirectoryEntryHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_MailboxPropertyName, _Mailbox, _MailboxHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_MailboxOptionPropertyName, _MailboxOption, _MailboxOptionHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
		}

		/// <summary>
		/// Creates a new instance based on the provided JSON.
		/// </summary>
		/// <param name="json"></param>
		[ExcludeFromCodeCoverage]
		public static NoMailboxAttributesResultDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Converts an IDictionary object into an instance of the NoMailboxAttributesResultDataContract class.
		/// </summary>
		/// <param name="json"></param>
		public static NoMailboxAttributesResultDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// A type name found in the JSON selects a registered subtype factory. An unknown name
			// or no name falls back to building this base class, so unregistered subtypes are read
			// as the base type.
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, NoMailboxAttributesResultDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory)) return factory(json);
			}
			return new NoMailboxAttributesResultDataContract(json);
		}
		
		/// <summary>
		/// Registers a factory method for subtypes of NoMailboxAttributesResultDataContract.
		/// </summary>
		/// <param name="typeName"></param>
		/// <param name="factory"></param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, NoMailboxAttributesResultDataContract> factory)
		{
			// The indexer replaces any factory already registered under the same name instead of
			// throwing. The dictionary has no lock, so registration should finish before
			// conversions start on other threads.
			_SubtypeFactories[typeName] = factory;
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, NoMailboxAttributesResultDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, NoMailboxAttributesResultDataContract>>();

		/// <summary>
		/// For debugging purposes only.
		/// </summary>
		public override string ToString()
		{
			// Unset fields print as "<not set>". A field set to null prints as empty quotes,
			// because Convert.ToString gives an empty string for null.
			return String.Format("[NoMailboxAttributesResultDataContract: DisplayName='{0}', EmailAddress='{1}', DirectoryEntry='{2}', Mailbox='{3}', MailboxOption='{4}']", _DisplayNameHasValue ? Convert.ToString(_DisplayName) : "<not set>", _EmailAddressHasValue ? Convert.ToString(_EmailAddress) : "<not set>", _DirectoryEntryHasValue ? Convert.ToString(_DirectoryEntry) : "<not set>", _MailboxHasValue ? Convert.ToString(_Mailbox) : "<not set>", _MailboxOptionHasValue ? Convert.ToString(_MailboxOption) : "<not set>");
		}		
	}
}
