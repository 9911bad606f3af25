using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Directories
{
	#region EditableContactEntryDataContract
	/// <summary>
	/// A directory contact that callers can edit. It adds phone, fax, pager and link fields to the
	/// base contact entry. Each field has a HasValue flag, so that "never set" stays distinct from
	/// "set to null".
	/// </summary>
	public class EditableContactEntryDataContract : ContactEntryBaseDataContract
	{
		// Empty constructor
		public EditableContactEntryDataContract()
		{ 
			// The type tag is set only when the object is built in code. The JSON constructor
			// leaves it to the base class, which reads the incoming document.
			__TypeValue = "urn:pelmedex.com:directories:editableContactEntry";
		}

		/// <summary>
		/// Runs after the base constructor has read the shared fields. Each SetValue call goes
		/// through the property setter, so a key found in the JSON also marks that field as set.
		/// </summary>
		protected EditableContactEntryDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue<string>(_AssistantPhonePropertyName, v => AssistantPhone = v, JsonConverters.ToString, JsonBuilderOptions.Default, "EditableContactEntryDataContract");
			json.SetValue<string>(_BusinessPhonePropertyName, v => BusinessPhone = v, JsonConverters.ToString, JsonBuilderOptions.Default, "EditableContactEntryDataContract");
			json.SetValue<string>(_BusinessPhone2PropertyName, v => BusinessPhone2 = v, JsonConverters.ToString, JsonBuilderOptions.Default, "EditableContactEntryDataContract");
			json.SetValue<string>(_FaxPropertyName, v => Fax = v, JsonConverters.ToString, JsonBuilderOptions.Default, "EditableContactEntryDataContract");
			json.SetValue<string>(_HomePhonePropertyName, v => HomePhone = v, JsonConverters.ToString, JsonBuilderOptions.Default, "EditableContactEntryDataContract");
			json.SetValue<string>(_HomePhone2PropertyName, v => HomePhone2 = v, JsonConverters.ToString, JsonBuilderOptions.Default, "EditableContactEntryDataContract");
			json.SetValue<string>(_MobilePhonePropertyName, v => MobilePhone = v, JsonConverters.ToString, JsonBuilderOptions.Default, "EditableContactEntryDataContract");
			json.SetValue<string>(_PagerPropertyName, v => Pager = v, JsonConverters.ToString, JsonBuilderOptions.Default, "EditableContactEntryDataContract");
			// The nested link object is built through its own ConvertFromJson, so a registered
			// subtype of the link contract is created in place of the plain type.
			json.SetValue<ContactLinkInfoDataContract>(_ContactLinkInfoPropertyName, v => ContactLinkInfo = v, o => JsonConverters.ToObject<ContactLinkInfoDataContract>(o, ContactLinkInfoDataContract.ConvertFromJson), JsonBuilderOptions.Default, "EditableContactEntryDataContract");
		}



		// AssistantPhone definition
		private const string _AssistantPhonePropertyName = "assistantPhone";
		/// <summary>
		/// Null is a valid stored value. Use the flag below, not a null check, to tell whether the
		/// field was ever assigned.
		/// </summary>
		private string _AssistantPhone;
		private bool _AssistantPhoneHasValue;

		// BusinessPhone definition
		private const string _BusinessPhonePropertyName = "businessPhone";
		private string _BusinessPhone;
		private bool _BusinessPhoneHasValue;

		// BusinessPhone2 definition
		private const string _BusinessPhone2PropertyName = "businessPhone2";
		private string _BusinessPhone2;
		private bool _BusinessPhone2HasValue;

		// Fax definition
		private const string _FaxPropertyName = "fax";
		private string _Fax;
		private bool _FaxHasValue;

		// HomePhone definition
		private const string _HomePhonePropertyName = "homePhone";
		private string _HomePhone;
		private bool _HomePhoneHasValue;

		// HomePhone2 definition
		private const string _HomePhone2PropertyName = "homePhone2";
		private string _HomePhone2;
		private bool _HomePhone2HasValue;

		// MobilePhone definition
		private const string _MobilePhonePropertyName = "mobilePhone";
		private string _MobilePhone;
		private bool _MobilePhoneHasValue;

		// Pager definition
		private const string _PagerPropertyName = "pager";
		private string _Pager;
		private bool _PagerHasValue;

		// ContactLinkInfo definition
		private const string _ContactLinkInfoPropertyName = "contactLinkInfo";
		private ContactLinkInfoDataContract _ContactLinkInfo;
		private bool _ContactLinkInfoHasValue;


		/// <summary>
		///     Gets or sets the AssistantPhone value for EditableContactEntryDataContract instances.
		/// </summary>
		/// <value>Contains the new AssistantPhone value.</value>
		public string AssistantPhone
		{
			// getter and setter methods
			get { return _AssistantPhone; }
			set
			{
				// Any assignment counts as set, including null. No code here clears the flag once
				// it is set.
				_AssistantPhone = value;
				_AssistantPhoneHasValue = true;
			}
		}

		/// <summary>
		/// Read-only, with no way to reset. Once a field is set, it stays in the JSON output for
		/// the life of the object.
		/// </summary>
		public bool AssistantPhoneHasValue
		{
			get { return _AssistantPhoneHasValue; }
		}

		/// <summary>
		///     Gets or sets the BusinessPhone value for EditableContactEntryDataContract instances.
		/// </summary>
		/// <value>Contains the new BusinessPhone value.</value>
		public string BusinessPhone
		{
			// getter and setter methods
			get { return _BusinessPhone; }
			set
			{
				_BusinessPhone = value;
				_BusinessPhoneHasValue = true;
			}
		}

		public bool BusinessPhoneHasValue
		{
			get { return _BusinessPhoneHasValue; }
		}

		/// <summary>
		///     Gets or sets the BusinessPhone2 value for EditableContactEntryDataContract instances.
		/// </summary>
		/// <value>Contains the new BusinessPhone2 value.</value>
		public string BusinessPhone2
		{
			// getter and setter methods
			get { return _BusinessPhone2; }
			set
			{
				_BusinessPhone2 = value;
				_BusinessPhone2HasValue = true;
			}
		}

		public bool BusinessPhone2HasValue
		{
			get { return _BusinessPhone2HasValue; }
		}

		/// <summary>
		///     Gets or sets the Fax value for EditableContactEntryDataContract instances.
		/// </summary>
		/// <value>Contains the new Fax value.</value>
		public string Fax
		{
			// getter and setter methods
			get { return _Fax; }
			set
			{
				_Fax = value;
				_FaxHasValue = true;
			}
		}

		public bool FaxHasValue
		{
			get { return _FaxHasValue; }
		}

		/// <summary>
		///     Gets or sets the HomePhone value for EditableContactEntryDataContract instances.
		/// </summary>
		/// <value>Contains the new HomePhone value.</value>
		public string HomePhone
		{
			// getter and setter methods
			get { return _HomePhone; }
			set
			{
				_HomePhone = value;
				_HomePhoneHasValue = true;
			}
		}

		public bool HomePhoneHasValue
		{
			get { return _HomePhoneHasValue; }
		}

		/// <summary>
		///     Gets or sets the HomePhone2 value for EditableContactEntryDataContract instances.
		/// </summary>
		/// <value>Contains the new HomePhone2 value.</value>
		public string HomePhone2
		{
			// getter and setter methods
			get { return _HomePhone2; }
			set
			{
				_HomePhone2 = value;
				_HomePhone2HasValue = true;
			}
		}

		public bool HomePhone2HasValue
		{
			get { return _HomePhone2HasValue; }
		}

		/// <summary>
		///     Gets or sets the MobilePhone value for EditableContactEntryDataContract instances.
		/// </summary>
		/// <value>Contains the new MobilePhone value.</value>
		public string MobilePhone
		{
			// getter and setter methods
			get { return _MobilePhone; }
			set
			{
				_MobilePhone = value;
				_MobilePhoneHasValue = true;
			}
		}

		public bool MobilePhoneHasValue
		{
			get { return _MobilePhoneHasValue; }
		}

		/// <summary>
		///     Gets or sets the Pager value for EditableContactEntryDataContract instances.
		/// </summary>
		/// <value>Contains the new Pager value.</value>
		public string Pager
		{
			// getter and setter methods
			get { return _Pager; }
			set
			{
				_Pager = value;
				_PagerHasValue = true;
			}
		}

		public bool PagerHasValue
		{
			get { return _PagerHasValue; }
		}

		/// <summary>
		///     Gets or sets the ContactLinkInfo value for EditableContactEntryDataContract instances.
		/// </summary>
		/// <value>Contains the new ContactLinkInfo value.</value>
		public ContactLinkInfoDataContract ContactLinkInfo
		{
			// getter and setter methods
			get { return _ContactLinkInfo; }
			set
			{
				_ContactLinkInfo = value;
				_ContactLinkInfoHasValue = true;
			}
		}

		public bool ContactLinkInfoHasValue
		{
			get { return _ContactLinkInfoHasValue; }
		}

		/// <summary>
		/// The base members are written first, then this class's fields in a fixed order. A field
		/// goes into the output only when its flag is set, so unset fields are left out rather than
		/// written as null.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_AssistantPhonePropertyName, _AssistantPhone, _AssistantPhoneHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
			builder.AddMember(_BusinessPhonePropertyName, _BusinessPhone, _BusinessPhoneHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
			builder.AddMember(_BusinessPhone2PropertyName, _BusinessPhone2, _BusinessPhone2HasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
			builder.AddMember(_FaxPropertyName, _Fax, _FaxHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
			builder.AddMember(_HomePhonePropertyName, _HomePhone, _HomePhoneHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
			builder.AddMember(_HomePhone2PropertyName, _HomePhone2, _HomePhone2HasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
			builder.AddMember(_MobilePhonePropertyName, _MobilePhone, _MobilePhoneHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
			builder.AddMember(_PagerPropertyName, _Pager, _PagerHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
			// The link info is written as a nested data contract object, not as a string.
			builder.AddMember(_ContactLinkInfoPropertyName, _ContactLinkInfo, _ContactLinkInfoHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
		}

		public static EditableContactEntryDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// A registered subtype factory is used only when the JSON has a type name that matches
		/// one. Otherwise, including when there is no type name, a plain instance is built.
		/// </summary>
		public static EditableContactEntryDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var factory = default(Func<IDictionary<string, object>, EditableContactEntryDataContract>);

			var typeName = json.GetTypeNameOrNull();
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);

			return new EditableContactEntryDataContract(json);
		}

		/// <summary>
		/// This static, shared dictionary has no locking. Registration should finish before any
		/// parsing runs on other threads.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, EditableContactEntryDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EditableContactEntryDataContract>>();

		/// <summary>
		/// The factory is also registered with the base class, so parsing through
		/// ContactEntryBaseDataContract can produce the subtype too. Registering the same name
		/// again replaces the earlier factory in both places.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EditableContactEntryDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			ContactEntryBaseDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Fields that were never set print as "&lt;not set&gt;". A field set to null prints as an
		/// empty string, because Convert.ToString returns an empty string for a null string.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[EditableContactEntryDataContract: AssistantPhone='{0}', BusinessPhone='{1}', BusinessPhone2='{2}', Fax='{3}', HomePhone='{4}', HomePhone2='{5}', MobilePhone='{6}', Pager='{7}', ContactLinkInfo='{8}']",  _AssistantPhoneHasValue ? Convert.ToString(_AssistantPhone) : "<not set>",  _BusinessPhoneHasValue ? Convert.ToString(_BusinessPhone) : "<not set>",  _BusinessPhone2HasValue ? Convert.ToString(_BusinessPhone2) : "<not set>",  _FaxHasValue ? Convert.ToString(_Fax) : "<not set>",  _HomePhoneHasValue ? Convert.ToString(_HomePhone) : "<not set>",  _HomePhone2HasValue ? Convert.ToString(_HomePhone2) : "<not set>",  _MobilePhoneHasValue ? Convert.ToString(_MobilePhone) : "<not set>",  _PagerHasValue ? Convert.ToString(_Pager) : "<not set>",  _ContactLinkInfoHasValue ? Convert.ToString(_ContactLinkInfo) : "<not set>");
		}
	}
	#endregion
}
