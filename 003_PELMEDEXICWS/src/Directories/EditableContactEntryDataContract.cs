using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Directories
{
	/// <summary>
	/// Provides the ability to get or edit the personal directory information of the current session.
	/// </summary>
	public class EditableContactEntryDataContract : PELMEDEX.ICWS.Directories.ContactEntryBaseDataContract
	{
		private const string _AssistantPhonePropertyName = "assistantPhone";
		private const string _BusinessPhonePropertyName = "businessPhone";
		private const string _BusinessPhone2PropertyName = "businessPhone2";
		private const string _FaxPropertyName = "fax";
		private const string _HomePhonePropertyName = "homePhone";
		private const string _HomePhone2PropertyName = "homePhone2";
		private const string _MobilePhonePropertyName = "mobilePhone";
		private const string _PagerPropertyName = "pager";
		private const string _ContactLinkInfoPropertyName = "contactLinkInfo";
		
		/// <summary>
		/// Maps a JSON '__type' name to a factory for a more specific subtype. It is static and
		/// shared by every caller, and RegisterSubtype writes to it while ConvertFromJson reads
		/// from it without any lock, so all registration should finish before any JSON is
		/// converted.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, EditableContactEntryDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, EditableContactEntryDataContract>>();
		
		private PELMEDEX.ICWS.Common.EditablePhoneNumberDataContract _AssistantPhone;
		private bool _AssistantPhoneHasValue;
		private PELMEDEX.ICWS.Common.EditablePhoneNumberDataContract _BusinessPhone;
		private bool _BusinessPhoneHasValue;
		private PELMEDEX.ICWS.Common.EditablePhoneNumberDataContract _BusinessPhone2;
		private bool _BusinessPhone2HasValue;
		private PELMEDEX.ICWS.Common.EditablePhoneNumberDataContract _Fax;
		private bool _FaxHasValue;
		private PELMEDEX.ICWS.Common.EditablePhoneNumberDataContract _HomePhone;
		private bool _HomePhoneHasValue;
		private PELMEDEX.ICWS.Common.EditablePhoneNumberDataContract _HomePhone2;
		private bool _HomePhone2HasValue;
		private PELMEDEX.ICWS.Common.EditablePhoneNumberDataContract _MobilePhone;
		private bool _MobilePhoneHasValue;
		private PELMEDEX.ICWS.Common.EditablePhoneNumberDataContract _Pager;
		private bool _PagerHasValue;
		private PELMEDEX.ICWS.Directories.ContactLinkInfoDataContract _ContactLinkInfo;
		private bool _ContactLinkInfoHasValue;
		
		public EditableContactEntryDataContract() : 
				base()
		{
			// This type name is set only on the public constructor. The JSON constructor takes
			// whatever the base class read from the source instead.
			this.__TypeValue = "urn:pelmedex.com:directories:editableContactEntry";
		}
		
		/// <summary>
		/// Protected so that subtype factories can chain to it. The base class reads its own
		/// members first, then the members below are read in addition.
		/// </summary>
		protected EditableContactEntryDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : 
				base(json)
		{
			// Each member is read only if the JSON holds its key. Absent keys leave the field
			// unset, so its HasValue flag stays false and the member is not written back out. The
			// last argument names this type for SetValue.
			json.SetValue(_AssistantPhonePropertyName, v => this.AssistantPhone = v, o => PELMEDEX.WebServices.Core.JsonConverters.ToObject(o, PELMEDEX.ICWS.Common.EditablePhoneNumberDataContract.ConvertFromJson), PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeType, "EditableContactEntryDataContract");
			json.SetValue(_BusinessPhonePropertyName, v => this.BusinessPhone = v, o => PELMEDEX.WebServices.Core.JsonConverters.ToObject(o, PELMEDEX.ICWS.Common.EditablePhoneNumberDataContract.ConvertFromJson), PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeType, "EditableContactEntryDataContract");
			json.SetValue(_BusinessPhone2PropertyName, v => this.BusinessPhone2 = v, o => PELMEDEX.WebServices.Core.JsonConverters.ToObject(o, PELMEDEX.ICWS.Common.EditablePhoneNumberDataContract.ConvertFromJson), PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeType, "EditableContactEntryDataContract");
			json.SetValue(_FaxPropertyName, v => this.Fax = v, o => PELMEDEX.WebServices.Core.JsonConverters.ToObject(o, PELMEDEX.ICWS.Common.EditablePhoneNumberDataContract.ConvertFromJson), PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeType, "EditableContactEntryDataContract");
			json.SetValue(_HomePhonePropertyName, v => this.HomePhone = v, o => PELMEDEX.WebServices.Core.JsonConverters.ToObject(o, PELMEDEX.ICWS.Common.EditablePhoneNumberDataContract.ConvertFromJson), PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeType, "EditableContactEntryDataContract");
			json.SetValue(_HomePhone2PropertyName, v => this.HomePhone2 = v, o => PELMEDEX.WebServices.Core.JsonConverters.ToObject(o, PELMEDEX.ICWS.Common.EditablePhoneNumberDataContract.ConvertFromJson), PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeType, "EditableContactEntryDataContract");
			json.SetValue(_MobilePhonePropertyName, v => this.MobilePhone = v, o => PELMEDEX.WebServices.Core.JsonConverters.ToObject(o, PELMEDEX.ICWS.Common.EditablePhoneNumberDataContract.ConvertFromJson), PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeType, "EditableContactEntryDataContract");
			json.SetValue(_PagerPropertyName, v => this.Pager = v, o => PELMEDEX.WebServices.Core.JsonConverters.ToObject(o, PELMEDEX.ICWS.Common.EditablePhoneNumberDataContract.ConvertFromJson), PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeType, "EditableContactEntryDataContract");
			// The link info uses its own converter, because it is a different contract from the
			// phone numbers above.
			json.SetValue(_ContactLinkInfoPropertyName, v => this.ContactLinkInfo = v, o => PELMEDEX.WebServices.Core.JsonConverters.ToObject(o, PELMEDEX.ICWS.Directories.ContactLinkInfoDataContract.ConvertFromJson), PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeType, "EditableContactEntryDataContract");
		}
		
		/// <summary>
		/// The contact's assistant phone number.
		/// </summary>
		public PELMEDEX.ICWS.Common.EditablePhoneNumberDataContract AssistantPhone
		{
			get
			{
				return this._AssistantPhone;
			}
			set
			{
				// Assigning null still counts as set. The flag then stays true, and the member is
				// written as an explicit null rather than left out, which tells "clear this value"
				// apart from "leave unchanged". Once set, the flag cannot be reset.
				this._AssistantPhone = value;
				this._AssistantPhoneHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets whether the <c>AssistantPhone</c> property has been set.
		/// </summary>
		public bool AssistantPhoneHasValue
		{
			get
			{
				return this._AssistantPhoneHasValue;
			}
		}
		
		/// <summary>
		/// The contact's primary business phone number.
		/// </summary>
		public PELMEDEX.ICWS.Common.EditablePhoneNumberDataContract BusinessPhone
		{
			get
			{
				return this._BusinessPhone;
			}
			set
			{
				this._BusinessPhone = value;
				this._BusinessPhoneHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets whether the <c>BusinessPhone</c> property has been set.
		/// </summary>
		public bool BusinessPhoneHasValue
		{
			get
			{
				return this._BusinessPhoneHasValue;
			}
		}
		
		/// <summary>
		/// The contact's secondary business phone number.
		/// </summary>
		public PELMEDEX.ICWS.Common.EditablePhoneNumberDataContract BusinessPhone2
		{
			get
			{
				return this._BusinessPhone2;
			}
			set
			{
				this._BusinessPhone2 = value;
				this._BusinessPhone2HasValue = true;
			}
		}
		
		/// <summary>
		/// Gets whether the <c>BusinessPhone2</c> property has been set.
		/// </summary>
		public bool BusinessPhone2HasValue
		{
			get
			{
				return this._BusinessPhone2HasValue;
			}
		}
		
		/// <summary>
		/// The contact's fax phone number.
		/// </summary>
		public PELMEDEX.ICWS.Common.EditablePhoneNumberDataContract Fax
		{
			get
			{
				return this._Fax;
			}
			set
			{
				this._Fax = value;
				this._FaxHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets whether the <c>Fax</c> property has been set.
		/// </summary>
		public bool FaxHasValue
		{
			get
			{
				return this._FaxHasValue;
			}
		}
		
		/// <summary>
		/// The contact's primary home phone number.
		/// </summary>
		public PELMEDEX.ICWS.Common.EditablePhoneNumberDataContract HomePhone
		{
			get
			{
				return this._HomePhone;
			}
			set
			{
				this._HomePhone = value;
				this._HomePhoneHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets whether the <c>HomePhone</c> property has been set.
		/// </summary>
		public bool HomePhoneHasValue
		{
			get
			{
				return this._HomePhoneHasValue;
			}
		}
		
		/// <summary>
		/// The contact's secondary home phone number.
		/// </summary>
		public PELMEDEX.ICWS.Common.EditablePhoneNumberDataContract HomePhone2
		{
			get
			{
				return this._HomePhone2;
			}
			set
			{
				this._HomePhone2 = value;
				this._HomePhone2HasValue = true;
			}
		}
		
		/// <summary>
		/// Gets whether the <c>HomePhone2</c> property has been set.
		/// </summary>
		public bool HomePhone2HasValue
		{
			get
			{
				return this._HomePhone2HasValue;
			}
		}
		
		/// <summary>
		/// The contact's mobile phone number.
		/// </summary>
		public PELMEDEX.ICWS.Common.EditablePhoneNumberDataContract MobilePhone
		{
			get
			{
				return this._MobilePhone;
			}
			set
			{
				this._MobilePhone = value;
				this._MobilePhoneHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets whether the <c>MobilePhone</c> property has been set.
		/// </summary>
		public bool MobilePhoneHasValue
		{
			get
			{
				return this._MobilePhoneHasValue;
			}
		}
		
		/// <summary>
		/// The contact's pager number.
		/// </summary>
		public PELMEDEX.ICWS.Common.EditablePhoneNumberDataContract Pager
		{
			get
			{
				return this._Pager;
			}
			set
			{
				this._Pager = value;
				this._PagerHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets whether the <c>Pager</c> property has been set.
		/// </summary>
		public bool PagerHasValue
		{
			get
			{
				return this._PagerHasValue;
			}
		}
		
		/// <summary>
		/// Additional contact directory link information. If the contact has a link to an external directory, this field will be populated with additional information about the external directory.
		/// </summary>
		public PELMEDEX.ICWS.Directories.ContactLinkInfoDataContract ContactLinkInfo
		{
			get
			{
				return this._ContactLinkInfo;
			}
			set
			{
				this._ContactLinkInfo = value;
				this._ContactLinkInfoHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets whether the <c>ContactLinkInfo</c> property has been set.
		/// </summary>
		public bool ContactLinkInfoHasValue
		{
			get
			{
				return this._ContactLinkInfoHasValue;
			}
		}
		
		/// <summary>
		/// Adds the instances properties on to the <paramref name="builder" />.
		/// </summary>
		/// <param name="builder">Builder that will contain the instances properties.</param>
		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			// The base members are written first, so the base class's output comes before these
			// fields in the JSON.
			base.AddMembers(builder);
			// The HasValue flag, not a null check, decides whether the member is emitted.
			// IncludeType asks the builder to include the nested contract's type name.
			builder.AddMember(_AssistantPhonePropertyName, this._AssistantPhone, this._AssistantPhoneHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeType, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract);
			builder.AddMember(_BusinessPhonePropertyName, this._BusinessPhone, this._BusinessPhoneHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeType, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract);
			builder.AddMember(_BusinessPhone2PropertyName, this._BusinessPhone2, this._BusinessPhone2HasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeType, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract);
			builder.AddMember(_FaxPropertyName, this._Fax, this._FaxHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeType, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract);
			builder.AddMember(_HomePhonePropertyName, this._HomePhone, this._HomePhoneHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeType, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract);
			builder.AddMember(_HomePhone2PropertyName, this._HomePhone2, this._HomePhone2HasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeType, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract);
			builder.AddMember(_MobilePhonePropertyName, this._MobilePhone, this._MobilePhoneHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeType, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract);
			builder.AddMember(_PagerPropertyName, this._Pager, this._PagerHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeType, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract);
			builder.AddMember(_ContactLinkInfoPropertyName, this._ContactLinkInfo, this._ContactLinkInfoHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.IncludeType, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract);
		}
		
		/// <summary>
		/// Creates a new instance from a JSON string.
		/// </summary>
		/// <param name="json">JSON string to use as the source data for the new instance.</param>
		/// <returns>A new instance populated from the given <paramref name="json" />.</returns>
		public static EditableContactEntryDataContract CreateFromJson(string json)
		{
			// ParseObject assumes the text is a JSON object. A top-level array or scalar fails here
			// with ArgumentException instead of reaching ConvertFromJson.
			return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Converts a deserialized JSON dictionary object into a new
		/// instance of the type.
		/// </summary>
		/// <param name="json">
		/// Deserialized JSON dictionary to use as the source data
		/// for the new instance.
		/// </param>
		/// <returns>
		/// A new instance populated from the
		/// given <paramref name="json" />.
		/// </returns>
		public static EditableContactEntryDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			// A missing '__type', or a type name with no registered factory, falls back to
			// building this class. An unknown subtype therefore still deserializes, but any
			// members specific to that subtype are not read.
			string typeName = json.GetTypeNameOrNull();
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, EditableContactEntryDataContract> factory;
			if ((typeName != null))
			{
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					// The registered factory receives the whole dictionary, and only that factory
					// decides how the entry is built. A factory that calls back into
					// ConvertFromJson with the same type name would recurse without end.
					return factory.Invoke(json);
				}
			}
			return new EditableContactEntryDataContract(json);
		}
		
		/// <summary>
		/// Registers a factory delegate for a particular subtype.
		/// </summary>
		/// <param name="typeName">Name of the JSON '__type' attribute to match.</param>
		/// <param name="factory">
		/// Factory delegate to use to for building data contracts
		/// that match the type specified in <paramref name="typeName" />.
		/// </param>
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, EditableContactEntryDataContract> factory)
		{
			// Registering the same type name again replaces the earlier factory instead of
			// throwing. A null typeName makes the indexer throw before the base class is touched.
			_SubtypeFactories[typeName] = factory;
			// The name is also registered with the base class, so content with this '__type' that
			// is read as a ContactEntryBaseDataContract builds the same subtype. If this call is
			// removed, conversion from the base class would fall back to the base type.
			ContactEntryBaseDataContract.RegisterSubtype(typeName, factory);
		}
		
		public override string ToString()
		{
			// Members that were never set show as "<not set>", while members set to null show as
			// empty. This keeps the two states apart when the entry is logged.
			return string.Format("[EditableContactEntryDataContract: AssistantPhone='{0}', BusinessPhone='{1}', BusinessPhone2='{2}', Fax='{3}', HomePhone='{4}', HomePhone2='{5}', MobilePhone='{6}', Pager='{7}', ContactLinkInfo='{8}']", (_AssistantPhoneHasValue ? global::System.Convert.ToString(_AssistantPhone) : "<not set>"), (_BusinessPhoneHasValue ? global::System.Convert.ToString(_BusinessPhone) : "<not set>"), (_BusinessPhone2HasValue ? global::System.Convert.ToString(_BusinessPhone2) : "<not set>"), (_FaxHasValue ? global::System.Convert.ToString(_Fax) : "<not set>"), (_HomePhoneHasValue ? global::System.Convert.ToString(_HomePhone) : "<not set>"), (_HomePhone2HasValue ? global::System.Convert.ToString(_HomePhone2) : "<not set>"), (_MobilePhoneHasValue ? global::System.Convert.ToString(_MobilePhone) : "<not set>"), (_PagerHasValue ? global::System.Convert.ToString(_Pager) : "<not set>"), (_ContactLinkInfoHasValue ? global::System.Convert.ToString(_ContactLinkInfo) : "<not set>"));
		}
	}
}
