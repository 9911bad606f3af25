    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// DataContract for PELMEDEX.ICWS.Configuration.System.DirectoriesEntryDataContract.
    /// Added methods to convert this DataContract to JSON (<see cref="DataContractBase.ConvertToJson()"/>),
    /// to return the DataContract from JSON (<see cref="DirectoriesEntryDataContract.CreateFromJson"/>),
    /// and to allow creation of the specific sub-types.
    /// </summary>
    public class DirectoriesEntryDataContract : DataContractBase
    { // DirectoriesEntryDataContract

		#region JSON Property Name Constants

		/// <summary>
		/// 'displayName'
		/// </summary>
		private const string _DisplayNamePropertyName = "displayName";

		/// <summary>
		/// 'emailAddress'
		/// </summary>
		private const string _EmailAddressPropertyName = "emailAddress";

		/// <summary>
		/// 'directoryEntry'
		/// </summary>
		private const string _DirectoryEntryPropertyName = "directoryEntry";

		/// <summary>
		/// 'mailbox'
		/// </summary>
		private const string _MailboxPropertyName = "mailbox";

		/// <summary>
		/// 'mailboxOption'
		/// </summary>
		private const string _MailboxOptionPropertyName = "mailboxOption";

		/// <summary>
		/// 'type'
		/// </summary>
		private const string _TypePropertyName = "type";

		#endregion JSON Property Name Constants

		#region Instance Variables

		/// <summary>
		/// Human readable local archive directory name in case there are more than one matches.
		/// </summary>
		private String _DisplayName;
		/// <summary>
		/// Tracks whether or not the 'DisplayName' was received and parsed from JSON for this data contract.
		/// Will be true even in cases where sub-properties of this class were set to null explicitly.
		/// </summary>
		private bool _DisplayNameHasValue;
		/// <summary>
		/// SMTP email format.
		/// </summary>
		private String _EmailAddress;
		/// <summary>
		/// Tracks whether or not the 'EmailAddress' was received and parsed from JSON for this data contract.
		/// Will be true even in cases where sub-properties of this class were set to null explicitly.
		/// </summary>
		private bool _EmailAddressHasValue;
		/// <summary>
		/// Directory entry.
		/// </summary>
		private String _DirectoryEntry;
		/// <summary>
		/// Tracks whether or not the 'DirectoryEntry' was received and parsed from JSON for this data contract.
		/// Will be true even in cases where sub-properties of this class were set to null explicitly.
		/// </summary>
		private bool _DirectoryEntryHasValue;
		/// <summary>
		/// Mailbox name.
		/// </summary>
		private String _Mailbox;
		/// <summary>
		/// Tracks whether or not the 'Mailbox' was received and parsed from JSON for this data contract.
		/// Will be true even in cases where sub-properties of this class were set to null explicitly.
		/// </summary>
		private bool _MailboxHasValue;
		/// <summary>
		/// Mailbox option.
		/// </summary>
		private String _MailboxOption;
		/// <summary>
		/// Tracks whether or not the 'MailboxOption' was received and parsed from JSON for this data contract.
		/// Will be true even in cases where sub-properties of this class were set to null explicitly.
		/// </summary>
		private bool _MailboxOptionHasValue;
		/// <summary>
		/// Type of matching identity. Value is one of &lt;ul&gt;&lt;li&gt;&lt;strong&gt;ic&lt;/strong&gt; - the identity is a known PELMEDEX user&lt;/li&gt;
		/// &lt;li&gt;&lt;strong&gt;other&lt;/strong&gt; - the identity is a non-PELMEDEX user&lt;/li&gt;&lt;/ul&gt;.
		/// </summary>
		private String _Type;
		/// <summary>
		/// Tracks whether or not the 'Type' was received and parsed from JSON for this data contract.
		/// Will be true even in cases where sub-properties of this class were set to null explicitly.
		/// </summary>
		private bool _TypeHasValue;

		#endregion Instance Variables

		#region Constructors
		/// <summary>
		/// Constructs a new 'DirectoriesEntryDataContract' with all of the properties
		/// set to their default values. Default values are as indicated in the WSDL
		/// documentation. Instances that have all properties set to their default
		/// values generally do not serialize and send requests.
		/// </summary>
		public DirectoriesEntryDataContract()
		{
		}

		/// <summary>
		/// Constructor from built-in JSON-compatible dictionary representation
		/// </summary>
		/// <param name="json">
		/// Built-in JSON-compatible dictionary containing string keys and values.
		/// Values can be of these types: Nullable[bool], String (as NetworkCredential), and IDictionary[String, Object] for child DataContracts
		/// See http://msdn.microsoft.com/en-us/library/system.web.script.serialization.javascriptserializer.deserializeobject.aspx.
		/// </param>
		protected DirectoriesEntryDataContract(IDictionary<String, Object> json)
			: base(json)
		{ // DirectoriesEntryDataContract
			// Each of these six members is read with JsonConverters.ToString and
			// JsonBuilderOptions.None, so a value that cannot convert to a string is not
			// suppressed.
			json.SetValue(_DisplayNamePropertyName, (o0) => { DisplayName = o0; }, JsonConverters.ToString, JsonBuilderOptions.None, "DirectoriesEntryDataContract");
			// A key that is absent from the JSON does not invoke the setter, so its has-value flag
			// stays false and the member is omitted when the contract is serialized again.
			json.SetValue(_EmailAddressPropertyName, (o0) => { EmailAddress = o0; }, JsonConverters.ToString, JsonBuilderOptions.None, "DirectoriesEntryDataContract");
			// The order of these calls does not matter, because each one touches only its own
			// field and flag.
			json.SetValue(_DirectoryEntryPropertyName, (o0) => { DirectoryEntry = o0; }, JsonConverters.ToString, JsonBuilderOptions.None, "DirectoriesEntryDataContract");
			json.SetValue(_MailboxPropertyName, (o0) => { Mailbox = o0; }, JsonConverters.ToString, JsonBuilderOptions.None, "DirectoriesEntryDataContract");
			json.SetValue(_MailboxOptionPropertyName, (o0) => { MailboxOption = o0; }, JsonConverters.ToString, JsonBuilderOptions.None, "DirectoriesEntryDataContract");
			// 'type' is kept as a free string; nothing here checks it against the listed values ic
			// and other.
			json.SetValue(_TypePropertyName, (o0) => { Type = o0; }, JsonConverters.ToString, JsonBuilderOptions.None, "DirectoriesEntryDataContract");
		} // DirectoriesEntryDataContract
		#endregion Constructors

		#region Public Methods and Properties

		/// <summary>
		/// Human readable local archive directory name in case there are more than one matches.
		/// </summary>
		public String DisplayName
		{
			get
			{
				return _DisplayName;
			}
			set
			{
				// An assignment of null still marks DisplayName as set, so it will be serialized.
				_DisplayName = value;
				_DisplayNameHasValue = true;
			}
		}
		/// <summary>
		/// Gets whether or not the "'DisplayName'" was received and parsed from JSON or
		/// has been assined a value from within code.
		/// </summary>
		/// <returns>
		/// True if this DataContract has a(n) "'DisplayName'" or False if it does not.
		/// </returns>
		public bool DisplayNameHasValue
		{
			get
			{
				return _DisplayNameHasValue;
			}
		}
		/// <summary>
		/// SMTP email format.
		/// </summary>
		public String EmailAddress
		{
			get
			{
				return _EmailAddress;
			}
			set
			{
				// EmailAddress is stored exactly as given; nothing here checks the SMTP format.
				_EmailAddress = value;
				_EmailAddressHasValue = true;
			}
		}
		/// <summary>
		/// Gets whether or not the "'EmailAddress'" was received and parsed from JSON or
		/// has been assined a value from within code.
		/// </summary>
		/// <returns>
		/// True if this DataContract has a(n) "'EmailAddress'" or False if it does not.
		/// </returns>
		public bool EmailAddressHasValue
		{
			get
			{
				return _EmailAddressHasValue;
			}
		}
		/// <summary>
		/// Directory entry.
		/// </summary>
		public String DirectoryEntry
		{
			get
			{
				return _DirectoryEntry;
			}
			set
			{
				// Assigning DirectoryEntry marks it as set even when the value is null or empty.
				_DirectoryEntry = value;
				_DirectoryEntryHasValue = true;
			}
		}
		/// <summary>
		/// Gets whether or not the "'DirectoryEntry'" was received and parsed from JSON or
		/// has been assined a value from within code.
		/// </summary>
		/// <returns>
		/// True if this DataContract has a(n) "'DirectoryEntry'" or False if it does not.
		/// </returns>
		public bool DirectoryEntryHasValue
		{
			get
			{
				return _DirectoryEntryHasValue;
			}
		}
		/// <summary>
		/// Mailbox name.
		/// </summary>
		public String Mailbox
		{
			get
			{
				return _Mailbox;
			}
			set
			{
				// Assigning Mailbox marks it as set even when the value is null or empty.
				_Mailbox = value;
				_MailboxHasValue = true;
			}
		}
		/// <summary>
		/// Gets whether or not the "'Mailbox'" was received and parsed from JSON or
		/// has been assined a value from within code.
		/// </summary>
		/// <returns>
		/// True if this DataContract has a(n) "'Mailbox'" or False if it does not.
		/// </returns>
		public bool MailboxHasValue
		{
			get
			{
				return _MailboxHasValue;
			}
		}
		/// <summary>
		/// Mailbox option.
		/// </summary>
		public String MailboxOption
		{
			get
			{
				return _MailboxOption;
			}
			set
			{
				// Assigning MailboxOption marks it as set even when the value is null or empty.
				_MailboxOption = value;
				_MailboxOptionHasValue = true;
			}
		}
		/// <summary>
		/// Gets whether or not the "'MailboxOption'" was received and parsed from JSON or
		/// has been assined a value from within code.
		/// </summary>
		/// <returns>
		/// True if this DataContract has a(n) "'MailboxOption'" or False if it does not.
		/// </returns>
		public bool MailboxOptionHasValue
		{
			get
			{
				return _MailboxOptionHasValue;
			}
		}
		/// <summary>
		/// Type of matching identity. Value is one of &lt;ul&gt;&lt;li&gt;&lt;strong&gt;ic&lt;/strong&gt; - the identity is a known PELMEDEX user&lt;/li&gt;
		/// &lt;li&gt;&lt;strong&gt;other&lt;/strong&gt; - the identity is a non-PELMEDEX user&lt;/li&gt;&lt;/ul&gt;.
		/// </summary>
		public String Type
		{
			get
			{
				return _Type;
			}
			set
			{
				// Any string is accepted for Type, and assigning null still marks it as set.
				_Type = value;
				_TypeHasValue = true;
			}
		}
		/// <summary>
		/// Gets whether or not the "'Type'" was received and parsed from JSON or
		/// has been assined a value from within code.
		/// </summary>
		/// <returns>
		/// True if this DataContract has a(n) "'Type'" or False if it does not.
		/// </returns>
		public bool TypeHasValue
		{
			get
			{
				return _TypeHasValue;
			}
		}

		/// <summary>
		/// Adds the members of this class to the provided JsonBuilder.
		/// </summary>
		/// <param name="builder">The JsonBuilder to add the members to.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			// The base members are written first, then the six strings in declaration order. Each
			// one is written only when its own has-value flag is true.
			base.AddMembers(builder);
			// When a member is set but null, the serializer decides how it is written; the flag
			// alone decides whether the member is present at all.
			builder.AddMember<String>(_DisplayNamePropertyName, _DisplayName, _DisplayNameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember<String>(_EmailAddressPropertyName, _EmailAddress, _EmailAddressHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember<String>(_DirectoryEntryPropertyName, _DirectoryEntry, _DirectoryEntryHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember<String>(_MailboxPropertyName, _Mailbox, _MailboxHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember<String>(_MailboxOptionPropertyName, _MailboxOption, _MailboxOptionHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember<String>(_TypePropertyName, _Type, _TypeHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
		}

		#region From JSON and current sub-type registration
        /// <summary>
        /// Returns a new instance of the DataContract from the JSON representation.
        /// </summary>
        /// <param name="json">JSON encoded 'DirectoriesEntryDataContract'.</param>
        /// <returns>A new instance of the DataContract populated according to the JSON.</returns>
        /// <exception cref="PELMEDEX.WebServices.Core.FormatException">If the JSON encoded string is malformed or is not a DirectoriesEntryDataContract.</exception>
		public static DirectoriesEntryDataContract CreateFromJson(String json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

        /// <summary>
        /// Returns a new instance of the DataContract from the JSON representation.
        /// </summary>
        /// <param name="json">Built-in JSON-compatible dictionary containing string keys and values.
        /// Values can be of these types: Nullable[Boolean], String (for NetworkCredential), and IDictionary[String, Object] for child DataContracts.
        /// See http://msdn.microsoft.com/en-us/library/system.web.script.serialization.javascriptserializer.deserializeobject.aspx</param>.
        /// <returns>A new instance of the DataContract populated according to the JSON.</returns>
        /// <exception cref="PELMEDEX.WebServices.Core.FormatException">If the JSON dictionary does not represent DirectoriesEntryDataContract.</exception>
		public static DirectoriesEntryDataContract ConvertFromJson(IDictionary<String, Object> json)
		{
			// A null or unregistered '__type' falls back to constructing this class directly.
			String typeName = json.GetTypeNameOrNull();
			Func<IDictionary<String, Object>, DirectoriesEntryDataContract> subtypeFactory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
			{
				return subtypeFactory(json);
			}
			return new DirectoriesEntryDataContract(json);
		}

		/// <summary>
		/// Registers DataContracts of declared type DirectoriesEntryDataContract that have JSON representations that contain '__type' 
		/// values equal to the fullName of the DataContract with a factory method. This
		/// method allows the core library to work with ICWS DataContracts that have been extended with sub-typing. This
		/// method is only relevant to applications written with a version of PELMEDEX.WebServices.Core that supports sub-typing.
		/// </summary>
		public static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, DirectoriesEntryDataContract> factory)
		{
			// Registering a name again replaces its factory. This also affects the entries that
			// DirectoriesResultDataContract builds, because it parses its elements through
			// ConvertFromJson.
			_SubtypeFactories[typeName] = factory;
		}

		private static readonly Dictionary<String, Func<IDictionary<String, Object>, DirectoriesEntryDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<String, Object>, DirectoriesEntryDataContract>>();
		#endregion From JSON and current sub-type registration

		/// <summary>
		/// Returns a String that represents the DataContract.
		/// </summary>
		/// <returns>A String that represents the DirectoriesEntryDataContract.</returns>
		public override String ToString()
		{
			// Unlike the list contracts, these members are strings, so the output shows their
			// actual values. A member that was set but is null prints as an empty string, while
			// one never set prints as '<not set>'.
			return String.Format
			( // Format
				"[DirectoriesEntryDataContract: DisplayName='{0}', EmailAddress='{1}', DirectoryEntry='{2}', Mailbox='{3}', MailboxOption='{4}', Type='{5}']", _DisplayNameHasValue?Convert.ToString(_DisplayName):"<not set>", _EmailAddressHasValue?Convert.ToString(_EmailAddress):"<not set>", _DirectoryEntryHasValue?Convert.ToString(_DirectoryEntry):"<not set>", _MailboxHasValue?Convert.ToString(_Mailbox):"<not set>", _MailboxOptionHasValue?Convert.ToString(_MailboxOption):"<not set>", _TypeHasValue?Convert.ToString(_Type):"<not set>"
			); // Format
		} // ToString
		#endregion Public Methods and Properties

	} // DirectoriesEntryDataContract
}
