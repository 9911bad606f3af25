namespace PELMEDEX.ICWS.Configuration.System {

	using global::System.Collections.Generic;
	using global::System;


	/// <summary>
	/// Message Store Mailbox attributes result data contract
	/// </summary>
	public  class InteractionMessageStoreMailboxAttributesResultDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		#region Fields

		/// <summary>
		/// Factories are keyed by type name and static, so a registration affects every later
		/// conversion of this type in the process.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, InteractionMessageStoreMailboxAttributesResultDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InteractionMessageStoreMailboxAttributesResultDataContract>>();

		/// <summary>
		/// Each field keeps a JSON key, a value and a has-value flag. The flag, not the value,
		/// controls whether the key is serialized.
		/// </summary>
		private const string _DisplayNamePropertyName = "displayName";
		private string _DisplayName;
		private bool _DisplayNameHasValue;

		private const string _EmailAddressPropertyName = "emailAddress";
		private string _EmailAddress;
		private bool _EmailAddressHasValue;

		private const string _DirectoryEntryPropertyName = "directoryEntry";
		private string _DirectoryEntry;
		private bool _DirectoryEntryHasValue;

		private const string _MailboxPropertyName = "mailbox";
		private string _Mailbox;
		private bool _MailboxHasValue;

		private const string _MailboxOptionPropertyName = "mailboxOption";
		private string _MailboxOption;
		private bool _MailboxOptionHasValue;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public InteractionMessageStoreMailboxAttributesResultDataContract()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name = "json">
		/// The JSON values to initialize this model.
		/// </param>
		protected InteractionMessageStoreMailboxAttributesResultDataContract(IDictionary<string, object> json) : base(json)
		{
			// Each of the five fields is optional: an absent key leaves its flag false. A present
			// key goes through the setter, which marks it set even when the value converts to
			// null.
			PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue(json, _DisplayNamePropertyName, v => this.DisplayName = v, value => PELMEDEX.WebServices.Core.JsonConverters.ToString(value), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "InteractionMessageStoreMailboxAttributesResultDataContract");
			PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue(json, _EmailAddressPropertyName, v => this.EmailAddress = v, value => PELMEDEX.WebServices.Core.JsonConverters.ToString(value), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "InteractionMessageStoreMailboxAttributesResultDataContract");
			PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue(json, _DirectoryEntryPropertyName, v => this.DirectoryEntry = v, value => PELMEDEX.WebServices.Core.JsonConverters.ToString(value), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "InteractionMessageStoreMailboxAttributesResultDataContract");
			PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue(json, _MailboxPropertyName, v => this.Mailbox = v, value => PELMEDEX.WebServices.Core.JsonConverters.ToString(value), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "InteractionMessageStoreMailboxAttributesResultDataContract");
			PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue(json, _MailboxOptionPropertyName, v => this.MailboxOption = v, value => PELMEDEX.WebServices.Core.JsonConverters.ToString(value), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "InteractionMessageStoreMailboxAttributesResultDataContract");
		}

		#endregion

		#region Properties

		public string DisplayName
		{
			get
			{
				return _DisplayName;
			}
			// Setting null still counts as a value, so DisplayNameHasValue stays true and the
			// member is serialized.
			set
			{
				_DisplayName = value;
				_DisplayNameHasValue = true;
			}
		}

		/// <summary>
		/// True if DisplayName has been set, or false if DisplayName is null or has not been set.
		/// </summary>
		public bool DisplayNameHasValue
		{
			get
			{
				return _DisplayNameHasValue;
			}
		}

		public string EmailAddress
		{
			get
			{
				return _EmailAddress;
			}
			// As with DisplayName, assigning null marks the field set.
			set
			{
				_EmailAddress = value;
				_EmailAddressHasValue = true;
			}
		}

		/// <summary>
		/// True if EmailAddress has been set, or false if EmailAddress is null or has not been set.
		/// </summary>
		public bool EmailAddressHasValue
		{
			get
			{
				return _EmailAddressHasValue;
			}
		}

		public string DirectoryEntry
		{
			get
			{
				return _DirectoryEntry;
			}
			// As with DisplayName, assigning null marks the field set.
			set
			{
				_DirectoryEntry = value;
				_DirectoryEntryHasValue = true;
			}
		}

		/// <summary>
		/// True if DirectoryEntry has been set, or false if DirectoryEntry is null or has not been set.
		/// </summary>
		public bool DirectoryEntryHasValue
		{
			get
			{
				return _DirectoryEntryHasValue;
			}
		}

		public string Mailbox
		{
			get
			{
				return _Mailbox;
			}
			// As with DisplayName, assigning null marks the field set.
			set
			{
				_Mailbox = value;
				_MailboxHasValue = true;
			}
		}

		/// <summary>
		/// True if Mailbox has been set, or false if Mailbox is null or has not been set.
		/// </summary>
		public bool MailboxHasValue
		{
			get
			{
				return _MailboxHasValue;
			}
		}

		public string MailboxOption
		{
			get
			{
				return _MailboxOption;
			}
			// As with DisplayName, assigning null marks the field set.
			set
			{
				_MailboxOption = value;
				_MailboxOptionHasValue = true;
			}
		}

		/// <summary>
		/// True if MailboxOption has been set, or false if MailboxOption is null or has not been set.
		/// </summary>
		public bool MailboxOptionHasValue
		{
			get
			{
				return _MailboxOptionHasValue;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Adds the members of this instance to the specified builder
		/// </summary>
		/// <param name = "builder">
		/// The object that JSON members are appended to
		/// </param>
		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			// Base members are added first, so they come before this type's fields in the output.
			// The five fields follow in a fixed order, and unset ones are skipped.
			base.AddMembers(builder);
			builder.AddMember(_DisplayNamePropertyName, this._DisplayName, this._DisplayNameHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, value => PELMEDEX.WebServices.Core.JsonBuilder.SerializeString(value));
			builder.AddMember(_EmailAddressPropertyName, this._EmailAddress, this._EmailAddressHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, value => PELMEDEX.WebServices.Core.JsonBuilder.SerializeString(value));
			builder.AddMember(_DirectoryEntryPropertyName, this._DirectoryEntry, this._DirectoryEntryHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, value => PELMEDEX.WebServices.Core.JsonBuilder.SerializeString(value));
			builder.AddMember(_MailboxPropertyName, this._Mailbox, this._MailboxHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, value => PELMEDEX.WebServices.Core.JsonBuilder.SerializeString(value));
			builder.AddMember(_MailboxOptionPropertyName, this._MailboxOption, this._MailboxOptionHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, value => PELMEDEX.WebServices.Core.JsonBuilder.SerializeString(value));
		}

		/// <summary>
		/// Parses a JSON string to create a new instance of this type.
		/// </summary>
		/// <param name = "json">
		/// The JSON to parse.
		/// </param>
		/// <returns>
		/// A new instance of this type.
		/// </returns>
		public static InteractionMessageStoreMailboxAttributesResultDataContract CreateFromJson(string json)
		{
			// The top-level JSON must be an object. Any other value fails in ParseObject.
			return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts a JSON dictionary to a new instance of this type.
		/// </summary>
		/// <param name = "json">
		/// The JSON to convert.
		/// </param>
		/// <returns>
		/// A new instance of this type.
		/// </returns>
		public static InteractionMessageStoreMailboxAttributesResultDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json);
			Func<IDictionary<string, object>, InteractionMessageStoreMailboxAttributesResultDataContract> factory;
			// The base constructor is used when no type name is present or none is registered, so
			// unmatched subtype data loses its extra fields.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new InteractionMessageStoreMailboxAttributesResultDataContract(json);
		}

		/// <summary>
		/// Registers a factory method for creating instances of unknown subtypes.
		/// </summary>
		/// <param name = "typeName">
		/// The name of the unknown subtype or one of its base types.
		/// </param>
		/// <param name = "factory">
		/// The delegate to create an instance of the unknown subtype with.
		/// </param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InteractionMessageStoreMailboxAttributesResultDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Gets the JSON data contracts as a friendly string.
		/// </summary>
		/// <returns>
		/// The JSON data contracts as a friendly string.
		/// </returns>
		public override string ToString()
		{
			// Each unset field prints as "<not set>", which keeps it apart from a field set to
			// null or to an empty string.
			return string.Format("[InteractionMessageStoreMailboxAttributesResultDataContract: DisplayName='{0}', EmailAddress='{1}', DirectoryEntry='{2}', Mailbox='{3}', MailboxOption='{4}']", _DisplayNameHasValue ? global::System.Convert.ToString(_DisplayName) : "<not set>", _EmailAddressHasValue ? global::System.Convert.ToString(_EmailAddress) : "<not set>", _DirectoryEntryHasValue ? global::System.Convert.ToString(_DirectoryEntry) : "<not set>", _MailboxHasValue ? global::System.Convert.ToString(_Mailbox) : "<not set>", _MailboxOptionHasValue ? global::System.Convert.ToString(_MailboxOption) : "<not set>");
		}
		#endregion
	}

}
