/*
 * Holds one directory contact's fields as a JSON data contract and converts it to and from the
 * dictionary form that JsonParser produces and JsonBuilder writes. Each member is a private
 * backing field paired with a HasValue flag. Only the property setter raises that flag, so a
 * member that was never set can be told apart from one set to null, false or zero. Reading goes
 * through ConvertFromJson, which uses a registered subtype factory when the JSON's type name
 * matches one, or else the protected JSON constructor. Writing goes through AddMembers, which
 * emits the base class's members before this class's own. Both directions take their keys from the
 * same string constants.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Directories {
	/// <summary>Represents an individual contact.</summary>
	public class ContactEntryDataContract : ContactEntryBaseDataContract {
		#region Constructors

		/// <summary>Initializes a new instance of this class.</summary>
		public ContactEntryDataContract()
		{
			// Puts this class's URN into the inherited __TypeValue field. Within this class only
			// the parameterless constructor assigns it; the JSON constructor leaves it untouched.
			__TypeValue = "urn:pelmedex.com:directories:contactEntry";
		}

		/// <summary>Initializes a new instance of this class from the specified JSON object.</summary>
		protected ContactEntryDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// These calls run after base(json) has read the base members. Each SetValue call looks
			// up one key, converts the raw value with the given converter and passes the result to
			// a lambda that assigns the property. Because the property setter does the assignment,
			// the matching HasValue flag is raised too. The class name in the last argument goes
			// along with every call.
			json.SetValue(_AliasPropertyName, v => Alias = v, JsonConverters.ToString, JsonBuilderOptions.None, "ContactEntryDataContract");
			// A nested phone object is converted by PhoneNumberDataContract.ConvertFromJson
			// through JsonConverters.ToObject. AssistantPhone therefore receives a
			// PhoneNumberDataContract rather than a raw dictionary; every phone-typed member below
			// follows the same pattern.
			json.SetValue(_AssistantPhonePropertyName, v => AssistantPhone = v, o0 => JsonConverters.ToObject<PELMEDEX.ICWS.Common.PhoneNumberDataContract>(o0, PELMEDEX.ICWS.Common.PhoneNumberDataContract.ConvertFromJson), JsonBuilderOptions.None, "ContactEntryDataContract");
			json.SetValue(_BusinessPhonePropertyName, v => BusinessPhone = v, o0 => JsonConverters.ToObject<PELMEDEX.ICWS.Common.PhoneNumberDataContract>(o0, PELMEDEX.ICWS.Common.PhoneNumberDataContract.ConvertFromJson), JsonBuilderOptions.None, "ContactEntryDataContract");
			json.SetValue(_BusinessPhone2PropertyName, v => BusinessPhone2 = v, o0 => JsonConverters.ToObject<PELMEDEX.ICWS.Common.PhoneNumberDataContract>(o0, PELMEDEX.ICWS.Common.PhoneNumberDataContract.ConvertFromJson), JsonBuilderOptions.None, "ContactEntryDataContract");
			// EntryID and Index are the only keys read with IsRequired. Every other member uses
			// None, and AddMembers marks the same two members as required when writing.
			json.SetValue(_EntryIDPropertyName, v => EntryID = v, JsonConverters.ToString, JsonBuilderOptions.IsRequired, "ContactEntryDataContract");
			json.SetValue(_ExtensionPropertyName, v => Extension = v, JsonConverters.ToString, JsonBuilderOptions.None, "ContactEntryDataContract");
			json.SetValue(_FaxPropertyName, v => Fax = v, o0 => JsonConverters.ToObject<PELMEDEX.ICWS.Common.PhoneNumberDataContract>(o0, PELMEDEX.ICWS.Common.PhoneNumberDataContract.ConvertFromJson), JsonBuilderOptions.None, "ContactEntryDataContract");
			json.SetValue(_HomePhonePropertyName, v => HomePhone = v, o0 => JsonConverters.ToObject<PELMEDEX.ICWS.Common.PhoneNumberDataContract>(o0, PELMEDEX.ICWS.Common.PhoneNumberDataContract.ConvertFromJson), JsonBuilderOptions.None, "ContactEntryDataContract");
			json.SetValue(_HomePhone2PropertyName, v => HomePhone2 = v, o0 => JsonConverters.ToObject<PELMEDEX.ICWS.Common.PhoneNumberDataContract>(o0, PELMEDEX.ICWS.Common.PhoneNumberDataContract.ConvertFromJson), JsonBuilderOptions.None, "ContactEntryDataContract");
			// ToInt32 feeds a non-nullable int. A zero Index on its own therefore does not show
			// whether the key was read; IndexHasValue does.
			json.SetValue(_IndexPropertyName, v => Index = v, JsonConverters.ToInt32, JsonBuilderOptions.IsRequired, "ContactEntryDataContract");
			json.SetValue(_MobilePhonePropertyName, v => MobilePhone = v, o0 => JsonConverters.ToObject<PELMEDEX.ICWS.Common.PhoneNumberDataContract>(o0, PELMEDEX.ICWS.Common.PhoneNumberDataContract.ConvertFromJson), JsonBuilderOptions.None, "ContactEntryDataContract");
			json.SetValue(_OwnerIDPropertyName, v => OwnerID = v, JsonConverters.ToString, JsonBuilderOptions.None, "ContactEntryDataContract");
			json.SetValue(_PagerPropertyName, v => Pager = v, o0 => JsonConverters.ToObject<PELMEDEX.ICWS.Common.PhoneNumberDataContract>(o0, PELMEDEX.ICWS.Common.PhoneNumberDataContract.ConvertFromJson), JsonBuilderOptions.None, "ContactEntryDataContract");
			// ToList applies JsonConverters.ToString to each element, so Skills becomes a
			// List<string>. Workgroups, Stations and IcServers are read the same way.
			json.SetValue(_SkillsPropertyName, v => Skills = v, o0 => JsonConverters.ToList(o0, JsonConverters.ToString), JsonBuilderOptions.None, "ContactEntryDataContract");
			json.SetValue(_TrackerDataPropertyName, v => TrackerData = v, JsonConverters.ToString, JsonBuilderOptions.None, "ContactEntryDataContract");
			json.SetValue(_UserIDPropertyName, v => UserID = v, JsonConverters.ToString, JsonBuilderOptions.None, "ContactEntryDataContract");
			json.SetValue(_VoicemailLocationPropertyName, v => VoicemailLocation = v, JsonConverters.ToString, JsonBuilderOptions.None, "ContactEntryDataContract");
			json.SetValue(_WorkgroupsPropertyName, v => Workgroups = v, o0 => JsonConverters.ToList(o0, JsonConverters.ToString), JsonBuilderOptions.None, "ContactEntryDataContract");
			// Activated is read as a plain bool, while OnPhone and LoggedIn use ToNullableBoolean.
			// Of the three, only OnPhone and LoggedIn can hold null.
			json.SetValue(_ActivatedPropertyName, v => Activated = v, JsonConverters.ToBoolean, JsonBuilderOptions.None, "ContactEntryDataContract");
			json.SetValue(_StatusIDPropertyName, v => StatusID = v, JsonConverters.ToString, JsonBuilderOptions.None, "ContactEntryDataContract");
			// StatusSummary is the only nested contract taken from this namespace. Its own
			// ConvertFromJson does the conversion.
			json.SetValue(_StatusSummaryPropertyName, v => StatusSummary = v, o0 => JsonConverters.ToObject<StatusSummaryDataContract>(o0, StatusSummaryDataContract.ConvertFromJson), JsonBuilderOptions.None, "ContactEntryDataContract");
			json.SetValue(_StatusNotesPropertyName, v => StatusNotes = v, JsonConverters.ToString, JsonBuilderOptions.None, "ContactEntryDataContract");
			json.SetValue(_ForwardNumberPropertyName, v => ForwardNumber = v, o0 => JsonConverters.ToObject<PELMEDEX.ICWS.Common.PhoneNumberDataContract>(o0, PELMEDEX.ICWS.Common.PhoneNumberDataContract.ConvertFromJson), JsonBuilderOptions.None, "ContactEntryDataContract");
			// Until is built by UserStatusUntilDataContract.ConvertFromJson, a type from the
			// Status namespace. It is the only member typed as a status contract.
			json.SetValue(_UntilPropertyName, v => Until = v, o0 => JsonConverters.ToObject<PELMEDEX.ICWS.Status.UserStatusUntilDataContract>(o0, PELMEDEX.ICWS.Status.UserStatusUntilDataContract.ConvertFromJson), JsonBuilderOptions.None, "ContactEntryDataContract");
			json.SetValue(_OnPhonePropertyName, v => OnPhone = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.None, "ContactEntryDataContract");
			// OnPhoneChanged and StatusChanged both go through ToNullableDateTime into DateTime?
			// members, so either one can carry null.
			json.SetValue(_OnPhoneChangedPropertyName, v => OnPhoneChanged = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.None, "ContactEntryDataContract");
			json.SetValue(_StatusChangedPropertyName, v => StatusChanged = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.None, "ContactEntryDataContract");
			json.SetValue(_LoggedInPropertyName, v => LoggedIn = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.None, "ContactEntryDataContract");
			json.SetValue(_StationsPropertyName, v => Stations = v, o0 => JsonConverters.ToList(o0, JsonConverters.ToString), JsonBuilderOptions.None, "ContactEntryDataContract");
			// IcServers is read last. The member order here matches the write order in AddMembers.
			json.SetValue(_IcServersPropertyName, v => IcServers = v, o0 => JsonConverters.ToList(o0, JsonConverters.ToString), JsonBuilderOptions.None, "ContactEntryDataContract");
		}

		#endregion


		#region Property Members

		/// <summary>Gets or sets the Alias.</summary>
		public string Alias
		{
			get { return _Alias; }
			// Every setter below follows this pattern: it stores the value and raises the flag,
			// even when the value is null. Nothing in the class ever lowers a flag again, so once
			// set, a member counts as present for AddMembers and ToString.
			set { _Alias = value; _AliasHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool AliasHasValue
		{
			// This is false on a new instance. It becomes true once the Alias setter runs, whether
			// it is called directly or by the JSON constructor.
			get { return _AliasHasValue; }
		}

		/// <summary>Gets or sets the AssistantPhone.</summary>
		public PELMEDEX.ICWS.Common.PhoneNumberDataContract AssistantPhone
		{
			get { return _AssistantPhone; }
			set { _AssistantPhone = value; _AssistantPhoneHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool AssistantPhoneHasValue
		{
			get { return _AssistantPhoneHasValue; }
		}

		/// <summary>Gets or sets the BusinessPhone.</summary>
		public PELMEDEX.ICWS.Common.PhoneNumberDataContract BusinessPhone
		{
			get { return _BusinessPhone; }
			set { _BusinessPhone = value; _BusinessPhoneHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool BusinessPhoneHasValue
		{
			get { return _BusinessPhoneHasValue; }
		}

		/// <summary>Gets or sets the BusinessPhone2.</summary>
		public PELMEDEX.ICWS.Common.PhoneNumberDataContract BusinessPhone2
		{
			get { return _BusinessPhone2; }
			set { _BusinessPhone2 = value; _BusinessPhone2HasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool BusinessPhone2HasValue
		{
			get { return _BusinessPhone2HasValue; }
		}

		/// <summary>Gets or sets the EntryID.</summary>
		public string EntryID
		{
			get { return _EntryID; }
			// EntryID is one of the two required members. Its flag is the only indication of
			// whether it was ever supplied.
			set { _EntryID = value; _EntryIDHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool EntryIDHasValue
		{
			get { return _EntryIDHasValue; }
		}

		/// <summary>Gets or sets the Extension.</summary>
		public string Extension
		{
			get { return _Extension; }
			set { _Extension = value; _ExtensionHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool ExtensionHasValue
		{
			get { return _ExtensionHasValue; }
		}

		/// <summary>Gets or sets the Fax.</summary>
		public PELMEDEX.ICWS.Common.PhoneNumberDataContract Fax
		{
			get { return _Fax; }
			set { _Fax = value; _FaxHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool FaxHasValue
		{
			get { return _FaxHasValue; }
		}

		/// <summary>Gets or sets the HomePhone.</summary>
		public PELMEDEX.ICWS.Common.PhoneNumberDataContract HomePhone
		{
			get { return _HomePhone; }
			set { _HomePhone = value; _HomePhoneHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool HomePhoneHasValue
		{
			get { return _HomePhoneHasValue; }
		}

		/// <summary>Gets or sets the HomePhone2.</summary>
		public PELMEDEX.ICWS.Common.PhoneNumberDataContract HomePhone2
		{
			get { return _HomePhone2; }
			set { _HomePhone2 = value; _HomePhone2HasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool HomePhone2HasValue
		{
			get { return _HomePhone2HasValue; }
		}
	
		/// <summary>Gets or sets the Index.</summary>
		public int Index
		{
			get { return _Index; }
			// Setting Index to 0 still raises IndexHasValue. An explicit zero and a never-set
			// Index read back the same value but have different flags.
			set { _Index = value; _IndexHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool IndexHasValue
		{
			get { return _IndexHasValue; }
		}
	
		/// <summary>Gets or sets the MobilePhone.</summary>
		public PELMEDEX.ICWS.Common.PhoneNumberDataContract MobilePhone
		{
			get { return _MobilePhone; }
			set { _MobilePhone = value; _MobilePhoneHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool MobilePhoneHasValue
		{
			get { return _MobilePhoneHasValue; }
		}

		/// <summary>Gets or sets the OwnerID.</summary>
		public string OwnerID
		{
			get { return _OwnerID; }
			set { _OwnerID = value; _OwnerIDHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool OwnerIDHasValue
		{
			get { return _OwnerIDHasValue; }
		}

		/// <summary>Gets or sets the Pager.</summary>
		public PELMEDEX.ICWS.Common.PhoneNumberDataContract Pager
		{
			get { return _Pager; }
			set { _Pager = value; _PagerHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool PagerHasValue
		{
			get { return _PagerHasValue; }
		}

		/// <summary>Gets or sets the Skills.</summary>
		public List<string> Skills
		{
			get { return _Skills; }
			// The setter stores the list reference it is given. Later changes made through that
			// reference are seen by AddMembers and ToString without calling the setter again.
			set { _Skills = value; _SkillsHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool SkillsHasValue
		{
			get { return _SkillsHasValue; }
		}

		/// <summary>Gets or sets the TrackerData.</summary>
		public string TrackerData
		{
			get { return _TrackerData; }
			set { _TrackerData = value; _TrackerDataHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool TrackerDataHasValue
		{
			get { return _TrackerDataHasValue; }
		}

		/// <summary>Gets or sets the UserID.</summary>
		public string UserID
		{
			get { return _UserID; }
			set { _UserID = value; _UserIDHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool UserIDHasValue
		{
			get { return _UserIDHasValue; }
		}

		/// <summary>Gets or sets the VoicemailLocation.</summary>
		public string VoicemailLocation
		{
			get { return _VoicemailLocation; }
			set { _VoicemailLocation = value; _VoicemailLocationHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool VoicemailLocationHasValue
		{
			get { return _VoicemailLocationHasValue; }
		}

		/// <summary>Gets or sets the Workgroups.</summary>
		public List<string> Workgroups
		{
			get { return _Workgroups; }
			set { _Workgroups = value; _WorkgroupsHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool WorkgroupsHasValue
		{
			get { return _WorkgroupsHasValue; }
		}

		/// <summary>Gets or sets the Activated.</summary>
		public bool Activated
		{
			get { return _Activated; }
			// An explicit false and the default false look the same from this getter. Only
			// ActivatedHasValue separates them.
			set { _Activated = value; _ActivatedHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool ActivatedHasValue
		{
			get { return _ActivatedHasValue; }
		}

		/// <summary>Gets or sets the StatusID.</summary>
		public string StatusID
		{
			get { return _StatusID; }
			set { _StatusID = value; _StatusIDHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool StatusIDHasValue
		{
			get { return _StatusIDHasValue; }
		}

		/// <summary>Gets or sets the StatusSummary.</summary>
		public StatusSummaryDataContract StatusSummary
		{
			get { return _StatusSummary; }
			// The flag is raised even when null is assigned. A null StatusSummary with
			// StatusSummaryHasValue true is therefore a distinct state from one that was never
			// set.
			set { _StatusSummary = value; _StatusSummaryHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool StatusSummaryHasValue
		{
			get { return _StatusSummaryHasValue; }
		}

		/// <summary>Gets or sets the StatusNotes.</summary>
		public string StatusNotes
		{
			get { return _StatusNotes; }
			set { _StatusNotes = value; _StatusNotesHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool StatusNotesHasValue
		{
			get { return _StatusNotesHasValue; }
		}

		/// <summary>Gets or sets the ForwardNumber.</summary>
		public PELMEDEX.ICWS.Common.PhoneNumberDataContract ForwardNumber
		{
			get { return _ForwardNumber; }
			set { _ForwardNumber = value; _ForwardNumberHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool ForwardNumberHasValue
		{
			get { return _ForwardNumberHasValue; }
		}

		/// <summary>Gets or sets the Until.</summary>
		public PELMEDEX.ICWS.Status.UserStatusUntilDataContract Until
		{
			get { return _Until; }
			set { _Until = value; _UntilHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool UntilHasValue
		{
			get { return _UntilHasValue; }
		}
	
		/// <summary>Gets or sets the OnPhone.</summary>
		public bool? OnPhone
		{
			get { return _OnPhone; }
			// OnPhone has three values plus an unset state: true, false, null and never assigned.
			// The last case is detected only through OnPhoneHasValue.
			set { _OnPhone = value; _OnPhoneHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool OnPhoneHasValue
		{
			get { return _OnPhoneHasValue; }
		}

		/// <summary>Gets or sets the OnPhoneChanged.</summary>
		public DateTime? OnPhoneChanged
		{
			get { return _OnPhoneChanged; }
			// Assigning null here still raises OnPhoneChangedHasValue, just as for the other
			// nullable members.
			set { _OnPhoneChanged = value; _OnPhoneChangedHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool OnPhoneChangedHasValue
		{
			get { return _OnPhoneChangedHasValue; }
		}

		/// <summary>Gets or sets the StatusChanged.</summary>
		public DateTime? StatusChanged
		{
			get { return _StatusChanged; }
			set { _StatusChanged = value; _StatusChangedHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool StatusChangedHasValue
		{
			get { return _StatusChangedHasValue; }
		}

		/// <summary>Gets or sets the LoggedIn.</summary>
		public bool? LoggedIn
		{
			get { return _LoggedIn; }
			set { _LoggedIn = value; _LoggedInHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool LoggedInHasValue
		{
			get { return _LoggedInHasValue; }
		}

		/// <summary>Gets or sets the Stations.</summary>
		public List<string> Stations
		{
			get { return _Stations; }
			// Stations stores the caller's list reference as given, the same way the other list
			// setters do.
			set { _Stations = value; _StationsHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool StationsHasValue
		{
			get { return _StationsHasValue; }
		}

		/// <summary>Gets or sets the IcServers.</summary>
		public List<string> IcServers
		{
			get { return _IcServers; }
			set { _IcServers = value; _IcServersHasValue = true; }
		}

		/// <summary>Gets <see langword="true" /> if there's a value.</summary>
		public bool IcServersHasValue
		{
			get { return _IcServersHasValue; }
		}
	
		#endregion

		#region JSON Serialization

		/// <summary>Adds all of the members of this object to a JsonBuilder.</summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			// The base members go to the builder first, so they come before this class's members
			// in the builder's input.
			base.AddMembers(builder);

			// Each call hands the builder the key constant, the backing field, its HasValue flag,
			// the options and a serializer delegate. The fields are read directly, so no property
			// getter runs during serialization.
			builder.AddMember(_AliasPropertyName, _Alias, _AliasHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_AssistantPhonePropertyName, _AssistantPhone, _AssistantPhoneHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
			builder.AddMember(_BusinessPhonePropertyName, _BusinessPhone, _BusinessPhoneHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
			builder.AddMember(_BusinessPhone2PropertyName, _BusinessPhone2, _BusinessPhone2HasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
			// EntryID and Index are the only members passed IsRequired, matching the options used
			// when reading them.
			builder.AddMember(_EntryIDPropertyName, _EntryID, _EntryIDHasValue, JsonBuilderOptions.IsRequired, JsonBuilder.SerializeString);
			builder.AddMember(_ExtensionPropertyName, _Extension, _ExtensionHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_FaxPropertyName, _Fax, _FaxHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
			builder.AddMember(_HomePhonePropertyName, _HomePhone, _HomePhoneHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
			builder.AddMember(_HomePhone2PropertyName, _HomePhone2, _HomePhone2HasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
			// Index is serialized with SerializeInt, the writing counterpart of the ToInt32
			// converter used in the JSON constructor.
			builder.AddMember(_IndexPropertyName, _Index, _IndexHasValue, JsonBuilderOptions.IsRequired, JsonBuilder.SerializeInt);
			builder.AddMember(_MobilePhonePropertyName, _MobilePhone, _MobilePhoneHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
			builder.AddMember(_OwnerIDPropertyName, _OwnerID, _OwnerIDHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_PagerPropertyName, _Pager, _PagerHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
			// Each list member is wrapped in a lambda that calls SerializeList with
			// SerializeString for the elements. This mirrors ToList with ToString on the reading
			// side.
			builder.AddMember(_SkillsPropertyName, _Skills, _SkillsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
			builder.AddMember(_TrackerDataPropertyName, _TrackerData, _TrackerDataHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_UserIDPropertyName, _UserID, _UserIDHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_VoicemailLocationPropertyName, _VoicemailLocation, _VoicemailLocationHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_WorkgroupsPropertyName, _Workgroups, _WorkgroupsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
			// Activated is a plain bool. It is written with the same SerializeBoolean that the
			// nullable OnPhone and LoggedIn use below.
			builder.AddMember(_ActivatedPropertyName, _Activated, _ActivatedHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
			builder.AddMember(_StatusIDPropertyName, _StatusID, _StatusIDHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			// StatusSummary, ForwardNumber and Until are nested contracts. Like the phone members,
			// they go through SerializeDataContract.
			builder.AddMember(_StatusSummaryPropertyName, _StatusSummary, _StatusSummaryHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
			builder.AddMember(_StatusNotesPropertyName, _StatusNotes, _StatusNotesHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_ForwardNumberPropertyName, _ForwardNumber, _ForwardNumberHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
			builder.AddMember(_UntilPropertyName, _Until, _UntilHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
			builder.AddMember(_OnPhonePropertyName, _OnPhone, _OnPhoneHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
			// OnPhoneChanged and StatusChanged are DateTime? fields, and both are written with
			// SerializeDateTime.
			builder.AddMember(_OnPhoneChangedPropertyName, _OnPhoneChanged, _OnPhoneChangedHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDateTime);
			builder.AddMember(_StatusChangedPropertyName, _StatusChanged, _StatusChangedHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDateTime);
			builder.AddMember(_LoggedInPropertyName, _LoggedIn, _LoggedInHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
			builder.AddMember(_StationsPropertyName, _Stations, _StationsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
			// IcServers is written last, in the same order it was read.
			builder.AddMember(_IcServersPropertyName, _IcServers, _IcServersHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
		}

		/// <summary>Creates a new instance of this class from the specified JSON string.</summary>
		public static ContactEntryDataContract CreateFromJson(string json)
		{
			// Parses the whole string into a dictionary with JsonParser.ParseObject, then passes
			// it to ConvertFromJson. A subtype registered for the JSON's type name is therefore
			// used here as well.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>Converts the specified JSON object to a new instance of this class.</summary>
		public static new ContactEntryDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// This method is declared new, so it hides the base class's ConvertFromJson. A call
			// made through the base type runs the base version with that class's registry.
			// GetTypeNameOrNull returns the JSON's type name, or null; a null result skips the
			// lookup.
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ContactEntryDataContract> factory;
			// Example: after RegisterSubtype("t", f), a JSON object whose type name is "t" is
			// built by f. A null name, or a name with no entry in _SubtypeFactories, falls through
			// to the else branch.
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				// The registered factory receives the whole dictionary and alone decides how it is
				// read.
				return factory(json);
			}
			else
			{
				// The fallback uses the protected constructor, which reads the base members and
				// then this class's members.
				return new ContactEntryDataContract(json);
			}
		}

		/// <summary>Registers a new subtype with the serialization system.</summary>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ContactEntryDataContract> factory)
		{
			// Indexer assignment replaces any factory already stored under the same name, so the
			// last registration for a name wins in this class's table.
			_SubtypeFactories[typeName] = factory;
			// The same factory is also passed to ContactEntryBaseDataContract.RegisterSubtype.
			// Conversion through the base class can then reach the subtype as well.
			ContactEntryBaseDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>Returns a string that describes the values of this instance.</summary>
		public override string ToString()
		{
			// Each member prints either its value or the literal <not set> when its flag is false.
			// An explicitly set null Alias goes through Convert.ToString to null, which
			// string.Format renders as empty, so it prints Alias=''; a never-set Alias prints
			// Alias='<not set>'. List members print the List type name, not their items. Base
			// class members do not appear.
			return string.Format("[ContactEntryDataContract: Alias='{0}', AssistantPhone='{1}', BusinessPhone='{2}', BusinessPhone2='{3}', EntryID='{4}', Extension='{5}', Fax='{6}', HomePhone='{7}', HomePhone2='{8}', Index='{9}', MobilePhone='{10}', OwnerID='{11}', Pager='{12}', Skills='{13}', TrackerData='{14}', UserID='{15}', VoicemailLocation='{16}', Workgroups='{17}', Activated='{18}', StatusID='{19}', StatusSummary='{20}', StatusNotes='{21}', ForwardNumber='{22}', Until='{23}', OnPhone='{24}', OnPhoneChanged='{25}', StatusChanged='{26}', LoggedIn='{27}', Stations='{28}', IcServers='{29}']", _AliasHasValue ? Convert.ToString(_Alias) : "<not set>", _AssistantPhoneHasValue ? Convert.ToString(_AssistantPhone) : "<not set>", _BusinessPhoneHasValue ? Convert.ToString(_BusinessPhone) : "<not set>", _BusinessPhone2HasValue ? Convert.ToString(_BusinessPhone2) : "<not set>", _EntryIDHasValue ? Convert.ToString(_EntryID) : "<not set>", _ExtensionHasValue ? Convert.ToString(_Extension) : "<not set>", _FaxHasValue ? Convert.ToString(_Fax) : "<not set>", _HomePhoneHasValue ? Convert.ToString(_HomePhone) : "<not set>", _HomePhone2HasValue ? Convert.ToString(_HomePhone2) : "<not set>", _IndexHasValue ? Convert.ToString(_Index) : "<not set>", _MobilePhoneHasValue ? Convert.ToString(_MobilePhone) : "<not set>", _OwnerIDHasValue ? Convert.ToString(_OwnerID) : "<not set>", _PagerHasValue ? Convert.ToString(_Pager) : "<not set>", _SkillsHasValue ? Convert.ToString(_Skills) : "<not set>", _TrackerDataHasValue ? Convert.ToString(_TrackerData) : "<not set>", _UserIDHasValue ? Convert.ToString(_UserID) : "<not set>", _VoicemailLocationHasValue ? Convert.ToString(_VoicemailLocation) : "<not set>", _WorkgroupsHasValue ? Convert.ToString(_Workgroups) : "<not set>", _ActivatedHasValue ? Convert.ToString(_Activated) : "<not set>", _StatusIDHasValue ? Convert.ToString(_StatusID) : "<not set>", _StatusSummaryHasValue ? Convert.ToString(_StatusSummary) : "<not set>", _StatusNotesHasValue ? Convert.ToString(_StatusNotes) : "<not set>", _ForwardNumberHasValue ? Convert.ToString(_ForwardNumber) : "<not set>", _UntilHasValue ? Convert.ToString(_Until) : "<not set>", _OnPhoneHasValue ? Convert.ToString(_OnPhone) : "<not set>", _OnPhoneChangedHasValue ? Convert.ToString(_OnPhoneChanged) : "<not set>", _StatusChangedHasValue ? Convert.ToString(_StatusChanged) : "<not set>", _LoggedInHasValue ? Convert.ToString(_LoggedIn) : "<not set>", _StationsHasValue ? Convert.ToString(_Stations) : "<not set>", _IcServersHasValue ? Convert.ToString(_IcServers) : "<not set>");
		}

		#endregion

		#region Private Fields

		/// <summary>
		/// These constants are the JSON keys, shared by the JSON constructor and AddMembers.
		/// Changing one changes both the key that is read and the key that is written.
		/// </summary>
		private const string _AliasPropertyName = "alias";
		private const string _AssistantPhonePropertyName = "assistantPhone";
		private const string _BusinessPhonePropertyName = "businessPhone";
		private const string _BusinessPhone2PropertyName = "businessPhone2";
		private const string _EntryIDPropertyName = "entryID";
		private const string _ExtensionPropertyName = "extension";
		private const string _FaxPropertyName = "fax";
		private const string _HomePhonePropertyName = "homePhone";
		private const string _HomePhone2PropertyName = "homePhone2";
		private const string _IndexPropertyName = "index";
		private const string _MobilePhonePropertyName = "mobilePhone";
		private const string _OwnerIDPropertyName = "ownerID";
		private const string _PagerPropertyName = "pager";
		private const string _SkillsPropertyName = "skills";
		private const string _TrackerDataPropertyName = "trackerData";
		private const string _UserIDPropertyName = "userID";
		private const string _VoicemailLocationPropertyName = "voicemailLocation";
		private const string _WorkgroupsPropertyName = "workgroups";
		private const string _ActivatedPropertyName = "activated";
		private const string _StatusIDPropertyName = "statusID";
		private const string _StatusSummaryPropertyName = "statusSummary";
		private const string _StatusNotesPropertyName = "statusNotes";
		private const string _ForwardNumberPropertyName = "forwardNumber";
		private const string _UntilPropertyName = "until";
		private const string _OnPhonePropertyName = "onPhone";
		private const string _OnPhoneChangedPropertyName = "onPhoneChanged";
		private const string _StatusChangedPropertyName = "statusChanged";
		private const string _LoggedInPropertyName = "loggedIn";
		private const string _StationsPropertyName = "stations";
		private const string _IcServersPropertyName = "icServers";
		/// <summary>
		/// These are the backing fields and their flags, in pairs. On a new instance each value
		/// starts at its default (null, false or 0) and each flag starts false.
		/// </summary>
		private string _Alias;
		private bool _AliasHasValue;
		private PELMEDEX.ICWS.Common.PhoneNumberDataContract _AssistantPhone;
		private bool _AssistantPhoneHasValue;
		private PELMEDEX.ICWS.Common.PhoneNumberDataContract _BusinessPhone;
		private bool _BusinessPhoneHasValue;
		private PELMEDEX.ICWS.Common.PhoneNumberDataContract _BusinessPhone2;
		private bool _BusinessPhone2HasValue;
		private string _EntryID;
		private bool _EntryIDHasValue;
		private string _Extension;
		private bool _ExtensionHasValue;
		private PELMEDEX.ICWS.Common.PhoneNumberDataContract _Fax;
		private bool _FaxHasValue;
		private PELMEDEX.ICWS.Common.PhoneNumberDataContract _HomePhone;
		private bool _HomePhoneHasValue;
		private PELMEDEX.ICWS.Common.PhoneNumberDataContract _HomePhone2;
		private bool _HomePhone2HasValue;
		/// <summary>
		/// Index defaults to 0, so _IndexHasValue is what separates an unset Index from an explicit
		/// zero.
		/// </summary>
		private int _Index;
		private bool _IndexHasValue;
		private PELMEDEX.ICWS.Common.PhoneNumberDataContract _MobilePhone;
		private bool _MobilePhoneHasValue;
		private string _OwnerID;
		private bool _OwnerIDHasValue;
		private PELMEDEX.ICWS.Common.PhoneNumberDataContract _Pager;
		private bool _PagerHasValue;
		private List<string> _Skills;
		private bool _SkillsHasValue;
		private string _TrackerData;
		private bool _TrackerDataHasValue;
		private string _UserID;
		private bool _UserIDHasValue;
		private string _VoicemailLocation;
		private bool _VoicemailLocationHasValue;
		private List<string> _Workgroups;
		private bool _WorkgroupsHasValue;
		private bool _Activated;
		private bool _ActivatedHasValue;
		private string _StatusID;
		private bool _StatusIDHasValue;
		/// <summary>
		/// This field is declared with its full namespace, but it is the same
		/// StatusSummaryDataContract type the property exposes.
		/// </summary>
		private PELMEDEX.ICWS.Directories.StatusSummaryDataContract _StatusSummary;
		private bool _StatusSummaryHasValue;
		private string _StatusNotes;
		private bool _StatusNotesHasValue;
		private PELMEDEX.ICWS.Common.PhoneNumberDataContract _ForwardNumber;
		private bool _ForwardNumberHasValue;
		private PELMEDEX.ICWS.Status.UserStatusUntilDataContract _Until;
		private bool _UntilHasValue;
		/// <summary>
		/// _OnPhone and _LoggedIn are bool?, so a null stored here with its flag true means the
		/// setter was given null.
		/// </summary>
		private bool? _OnPhone;
		private bool _OnPhoneHasValue;
		private DateTime? _OnPhoneChanged;
		private bool _OnPhoneChangedHasValue;
		private DateTime? _StatusChanged;
		private bool _StatusChangedHasValue;
		private bool? _LoggedIn;
		private bool _LoggedInHasValue;
		/// <summary>
		/// _Stations and _IcServers hold whatever list reference was last assigned through their
		/// setters.
		/// </summary>
		private List<string> _Stations;
		private bool _StationsHasValue;
		private List<string> _IcServers;
		private bool _IcServersHasValue;
		/// <summary>
		/// This static table is shared by every instance of this class. RegisterSubtype is the only
		/// code that writes to it, and ConvertFromJson reads it, keyed by the JSON type name.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, ContactEntryDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ContactEntryDataContract>>();

		#endregion
	}
}
