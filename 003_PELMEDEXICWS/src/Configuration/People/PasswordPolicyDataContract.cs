/*
 * Holds one password policy's settings as nullable fields, each paired with a flag that records
 * whether it was ever assigned, and converts the object to and from JSON dictionaries. Reading
 * starts at CreateFromJson, which parses a string, or at ConvertFromJson, which takes a parsed
 * dictionary. ConvertFromJson either hands the dictionary to a subtype factory registered under
 * the JSON's type name or calls the protected constructor. That constructor routes each property
 * found in the JSON through its public setter, so the matching flag becomes true. Writing goes
 * through AddMembers, which gives the builder each field together with its flag, and ToString
 * prints "<not set>" for every field whose flag is false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
	/// <summary>
	/// Each value is kept in a private field next to a HasValue flag, so callers can tell a field
	/// that was never touched from one that was set to null. An instance made with the public
	/// constructor starts with every flag false.
	/// </summary>
	public class PasswordPolicyDataContract : DataContractBase, IStandardProperties
	{
		/// <summary>
		/// These camelCase keys are used both by the JSON-reading constructor and by AddMembers, so
		/// renaming a constant changes the member name in both directions at once.
		/// </summary>
		private const string _ConfigurationIdPropertyName = "configurationId";
		private const string _CreatedDatePropertyName = "createdDate";
		private const string _CustomAttributesPropertyName = "customAttributes";
		private const string _LastModifiedDatePropertyName = "lastModifiedDate";
		private const string _NotesPropertyName = "notes";
		private const string _AccessControlGroupAssignmentPropertyName = "accessControlGroupAssignment";
		private const string _AccountLockoutDurationPropertyName = "accountLockoutDuration";
		private const string _AllSequentialDigitsAllowedPropertyName = "allSequentialDigitsAllowed";
		private const string _DescriptionPropertyName = "description";
		private const string _FailedLoginCountResetTimePropertyName = "failedLoginCountResetTime";
		private const string _MaximumFailedLoginAttemptsPropertyName = "maximumFailedLoginAttempts";
		private const string _MaximumPasswordAgePropertyName = "maximumPasswordAge";
		private const string _MaximumPasswordAgeWarningPeriodPropertyName = "maximumPasswordAgeWarningPeriod";
		private const string _MinimumLowercaseCharactersPropertyName = "minimumLowercaseCharacters";
		private const string _MinimumNumericCharactersPropertyName = "minimumNumericCharacters";
		private const string _MinimumPasswordAgePropertyName = "minimumPasswordAge";
		private const string _MinimumPasswordHistoryPropertyName = "minimumPasswordHistory";
		private const string _MinimumPasswordLengthPropertyName = "minimumPasswordLength";
		private const string _MinimumSpecialCharactersPropertyName = "minimumSpecialCharacters";
		private const string _MinimumUniqueDtmfDigitsPropertyName = "minimumUniqueDtmfDigits";
		private const string _MinimumUppercaseCharactersPropertyName = "minimumUppercaseCharacters";
		private const string _RoleAssignmentsPropertyName = "roleAssignments";
		private const string _SpecialCharactersPropertyName = "specialCharacters";
		private const string _UserAssignmentsPropertyName = "userAssignments";
		private const string _UserMustChangePasswordPropertyName = "userMustChangePassword";
		/// <summary>
		/// The value and flag fields come in pairs, and only the property setters write them. For
		/// example, assigning ConfigurationId = null leaves this field null but sets
		/// _ConfigurationIdHasValue to true, and ToString then prints empty quotes instead of
		/// "&lt;not set&gt;".
		/// </summary>
		private ConfigurationIdDataContract _ConfigurationId;
		/// <summary>
		/// Nothing in the class ever writes false to any of these flags, so once a property is
		/// assigned, its flag stays true for the life of the instance.
		/// </summary>
		private bool _ConfigurationIdHasValue;
		private DateTime? _CreatedDate;
		private bool _CreatedDateHasValue;
		private List<CustomAttributeDataContract> _CustomAttributes;
		private bool _CustomAttributesHasValue;
		private DateTime? _LastModifiedDate;
		private bool _LastModifiedDateHasValue;
		private string _Notes;
		private bool _NotesHasValue;
		private ConfigurationIdDataContract _AccessControlGroupAssignment;
		private bool _AccessControlGroupAssignmentHasValue;
		private int? _AccountLockoutDuration;
		private bool _AccountLockoutDurationHasValue;
		private bool? _AllSequentialDigitsAllowed;
		private bool _AllSequentialDigitsAllowedHasValue;
		private string _Description;
		private bool _DescriptionHasValue;
		private int? _FailedLoginCountResetTime;
		private bool _FailedLoginCountResetTimeHasValue;
		private int? _MaximumFailedLoginAttempts;
		private bool _MaximumFailedLoginAttemptsHasValue;
		private int? _MaximumPasswordAge;
		private bool _MaximumPasswordAgeHasValue;
		private int? _MaximumPasswordAgeWarningPeriod;
		private bool _MaximumPasswordAgeWarningPeriodHasValue;
		private int? _MinimumLowercaseCharacters;
		private bool _MinimumLowercaseCharactersHasValue;
		private int? _MinimumNumericCharacters;
		private bool _MinimumNumericCharactersHasValue;
		private int? _MinimumPasswordAge;
		private bool _MinimumPasswordAgeHasValue;
		private int? _MinimumPasswordHistory;
		private bool _MinimumPasswordHistoryHasValue;
		private int? _MinimumPasswordLength;
		private bool _MinimumPasswordLengthHasValue;
		private int? _MinimumSpecialCharacters;
		private bool _MinimumSpecialCharactersHasValue;
		private int? _MinimumUniqueDtmfDigits;
		private bool _MinimumUniqueDtmfDigitsHasValue;
		private int? _MinimumUppercaseCharacters;
		private bool _MinimumUppercaseCharactersHasValue;
		private List<ConfigurationIdDataContract> _RoleAssignments;
		private bool _RoleAssignmentsHasValue;
		private string _SpecialCharacters;
		private bool _SpecialCharactersHasValue;
		private List<ConfigurationIdDataContract> _UserAssignments;
		private bool _UserAssignmentsHasValue;
		private bool? _UserMustChangePassword;
		private bool _UserMustChangePasswordHasValue;
		/// <summary>
		/// One table serves the whole process. It maps a JSON type name to a factory that builds a
		/// more specific instance. RegisterSubtype writes to it and ConvertFromJson reads from it,
		/// so a subtype is honoured only if it was registered before the JSON is converted.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, PasswordPolicyDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PasswordPolicyDataContract>>();

		/// <summary>
		/// Leaves every value at its default and every HasValue flag false, so a later AddMembers
		/// or ToString treats all fields as unset until assigned.
		/// </summary>
		public PasswordPolicyDataContract()
		{
		}

		/// <summary>
		/// The base constructor reads its own members first, and then each SetValue call looks up
		/// one key. SetValue receives the key, a lambda that assigns through the public property, a
		/// converter for the raw JSON value, the Optional option and the class name. Assigning
		/// through the property instead of the field is what sets each HasValue flag for values
		/// taken from JSON. The constructor is protected, so outside code reaches it only through
		/// ConvertFromJson.
		/// </summary>
		protected PasswordPolicyDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// A nested object is converted by handing its dictionary to
			// ConfigurationIdDataContract.ConvertFromJson through JsonConverters.ToObject, so the
			// nested contract's own conversion rules apply.
			json.SetValue<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, p => ConfigurationId = p, p => JsonConverters.ToObject<ConfigurationIdDataContract>(p, m => ConfigurationIdDataContract.ConvertFromJson(m)), JsonBuilderOptions.Optional, "PasswordPolicyDataContract");
			json.SetValue<DateTime?>(_CreatedDatePropertyName, p => CreatedDate = p, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Optional, "PasswordPolicyDataContract");
			// JsonConverters.ToList is given an element converter that turns each array element
			// into a CustomAttributeDataContract through its ConvertFromJson, building a new list
			// that is then assigned to CustomAttributes.
			json.SetValue<List<CustomAttributeDataContract>>(_CustomAttributesPropertyName, p => CustomAttributes = p, p => JsonConverters.ToList<CustomAttributeDataContract>(p, e => JsonConverters.ToObject<CustomAttributeDataContract>(e, m => CustomAttributeDataContract.ConvertFromJson(m))), JsonBuilderOptions.Optional, "PasswordPolicyDataContract");
			json.SetValue<DateTime?>(_LastModifiedDatePropertyName, p => LastModifiedDate = p, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Optional, "PasswordPolicyDataContract");
			json.SetValue<string>(_NotesPropertyName, p => Notes = p, JsonConverters.ToString, JsonBuilderOptions.Optional, "PasswordPolicyDataContract");
			json.SetValue<ConfigurationIdDataContract>(_AccessControlGroupAssignmentPropertyName, p => AccessControlGroupAssignment = p, p => JsonConverters.ToObject<ConfigurationIdDataContract>(p, m => ConfigurationIdDataContract.ConvertFromJson(m)), JsonBuilderOptions.Optional, "PasswordPolicyDataContract");
			// Integer settings go through JsonConverters.ToNullableInt32. The value is stored as
			// converted, with no range check here, so zero or negative numbers arrive unchanged.
			json.SetValue<int?>(_AccountLockoutDurationPropertyName, p => AccountLockoutDuration = p, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "PasswordPolicyDataContract");
			// Boolean settings use ToNullableBoolean into a bool?, so after reading, this field
			// can be null, true or false, with the flag telling set apart from absent.
			json.SetValue<bool?>(_AllSequentialDigitsAllowedPropertyName, p => AllSequentialDigitsAllowed = p, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "PasswordPolicyDataContract");
			json.SetValue<string>(_DescriptionPropertyName, p => Description = p, JsonConverters.ToString, JsonBuilderOptions.Optional, "PasswordPolicyDataContract");
			json.SetValue<int?>(_FailedLoginCountResetTimePropertyName, p => FailedLoginCountResetTime = p, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "PasswordPolicyDataContract");
			json.SetValue<int?>(_MaximumFailedLoginAttemptsPropertyName, p => MaximumFailedLoginAttempts = p, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "PasswordPolicyDataContract");
			json.SetValue<int?>(_MaximumPasswordAgePropertyName, p => MaximumPasswordAge = p, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "PasswordPolicyDataContract");
			json.SetValue<int?>(_MaximumPasswordAgeWarningPeriodPropertyName, p => MaximumPasswordAgeWarningPeriod = p, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "PasswordPolicyDataContract");
			json.SetValue<int?>(_MinimumLowercaseCharactersPropertyName, p => MinimumLowercaseCharacters = p, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "PasswordPolicyDataContract");
			json.SetValue<int?>(_MinimumNumericCharactersPropertyName, p => MinimumNumericCharacters = p, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "PasswordPolicyDataContract");
			json.SetValue<int?>(_MinimumPasswordAgePropertyName, p => MinimumPasswordAge = p, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "PasswordPolicyDataContract");
			json.SetValue<int?>(_MinimumPasswordHistoryPropertyName, p => MinimumPasswordHistory = p, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "PasswordPolicyDataContract");
			json.SetValue<int?>(_MinimumPasswordLengthPropertyName, p => MinimumPasswordLength = p, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "PasswordPolicyDataContract");
			json.SetValue<int?>(_MinimumSpecialCharactersPropertyName, p => MinimumSpecialCharacters = p, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "PasswordPolicyDataContract");
			json.SetValue<int?>(_MinimumUniqueDtmfDigitsPropertyName, p => MinimumUniqueDtmfDigits = p, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "PasswordPolicyDataContract");
			json.SetValue<int?>(_MinimumUppercaseCharactersPropertyName, p => MinimumUppercaseCharacters = p, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "PasswordPolicyDataContract");
			// Role and user assignments use the same list pattern as custom attributes, with each
			// element converted by ConfigurationIdDataContract.ConvertFromJson.
			json.SetValue<List<ConfigurationIdDataContract>>(_RoleAssignmentsPropertyName, p => RoleAssignments = p, p => JsonConverters.ToList<ConfigurationIdDataContract>(p, e => JsonConverters.ToObject<ConfigurationIdDataContract>(e, m => ConfigurationIdDataContract.ConvertFromJson(m))), JsonBuilderOptions.Optional, "PasswordPolicyDataContract");
			json.SetValue<string>(_SpecialCharactersPropertyName, p => SpecialCharacters = p, JsonConverters.ToString, JsonBuilderOptions.Optional, "PasswordPolicyDataContract");
			json.SetValue<List<ConfigurationIdDataContract>>(_UserAssignmentsPropertyName, p => UserAssignments = p, p => JsonConverters.ToList<ConfigurationIdDataContract>(p, e => JsonConverters.ToObject<ConfigurationIdDataContract>(e, m => ConfigurationIdDataContract.ConvertFromJson(m))), JsonBuilderOptions.Optional, "PasswordPolicyDataContract");
			json.SetValue<bool?>(_UserMustChangePasswordPropertyName, p => UserMustChangePassword = p, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "PasswordPolicyDataContract");
		}

		/// <summary>
		/// Every value property follows this shape: the getter returns the stored field, and the
		/// setter stores the value and marks it present. The setter does no validation and never
		/// clears the flag.
		/// </summary>
		public ConfigurationIdDataContract ConfigurationId
		{
			get { return _ConfigurationId; }
			set
			{
				_ConfigurationId = value;
				_ConfigurationIdHasValue = true;
			}
		}

		/// <summary>
		/// Read-only, so the only way to make this true is to assign ConfigurationId, either
		/// directly or during JSON reading.
		/// </summary>
		public bool ConfigurationIdHasValue
		{
			get { return _ConfigurationIdHasValue; }
		}

		public DateTime? CreatedDate
		{
			get { return _CreatedDate; }
			set
			{
				_CreatedDate = value;
				_CreatedDateHasValue = true;
			}
		}

		public bool CreatedDateHasValue
		{
			get { return _CreatedDateHasValue; }
		}

		/// <summary>
		/// The getter returns the stored list reference itself, so adding to or removing from the
		/// returned list changes this object without going through the setter. The flag reflects
		/// only whether a list was assigned.
		/// </summary>
		public List<CustomAttributeDataContract> CustomAttributes
		{
			get { return _CustomAttributes; }
			set
			{
				_CustomAttributes = value;
				_CustomAttributesHasValue = true;
			}
		}

		/// <summary>
		/// Stays false even when the JSON held no customAttributes key, which lets serialization
		/// tell an absent list apart from one explicitly set to null.
		/// </summary>
		public bool CustomAttributesHasValue
		{
			get { return _CustomAttributesHasValue; }
		}

		public DateTime? LastModifiedDate
		{
			get { return _LastModifiedDate; }
			set
			{
				_LastModifiedDate = value;
				_LastModifiedDateHasValue = true;
			}
		}

		public bool LastModifiedDateHasValue
		{
			get { return _LastModifiedDateHasValue; }
		}

		public string Notes
		{
			get { return _Notes; }
			set
			{
				_Notes = value;
				_NotesHasValue = true;
			}
		}

		public bool NotesHasValue
		{
			get { return _NotesHasValue; }
		}

		public ConfigurationIdDataContract AccessControlGroupAssignment
		{
			get { return _AccessControlGroupAssignment; }
			set
			{
				_AccessControlGroupAssignment = value;
				_AccessControlGroupAssignmentHasValue = true;
			}
		}

		public bool AccessControlGroupAssignmentHasValue
		{
			get { return _AccessControlGroupAssignmentHasValue; }
		}

		/// <summary>
		/// Stored exactly as given. The class applies no unit, range or relation checks to this or
		/// any other integer setting, so consistency between values such as minimum and maximum
		/// password age is left to whatever consumes the contract.
		/// </summary>
		public int? AccountLockoutDuration
		{
			get { return _AccountLockoutDuration; }
			set
			{
				_AccountLockoutDuration = value;
				_AccountLockoutDurationHasValue = true;
			}
		}

		public bool AccountLockoutDurationHasValue
		{
			get { return _AccountLockoutDurationHasValue; }
		}

		/// <summary>
		/// Together with its flag, this property has four observable states: unset, set to null,
		/// true and false. ToString shows these as "&lt;not set&gt;", empty quotes, True and False.
		/// </summary>
		public bool? AllSequentialDigitsAllowed
		{
			get { return _AllSequentialDigitsAllowed; }
			set
			{
				_AllSequentialDigitsAllowed = value;
				_AllSequentialDigitsAllowedHasValue = true;
			}
		}

		public bool AllSequentialDigitsAllowedHasValue
		{
			get { return _AllSequentialDigitsAllowedHasValue; }
		}

		public string Description
		{
			get { return _Description; }
			set
			{
				_Description = value;
				_DescriptionHasValue = true;
			}
		}

		public bool DescriptionHasValue
		{
			get { return _DescriptionHasValue; }
		}

		public int? FailedLoginCountResetTime
		{
			get { return _FailedLoginCountResetTime; }
			set
			{
				_FailedLoginCountResetTime = value;
				_FailedLoginCountResetTimeHasValue = true;
			}
		}

		public bool FailedLoginCountResetTimeHasValue
		{
			get { return _FailedLoginCountResetTimeHasValue; }
		}

		public int? MaximumFailedLoginAttempts
		{
			get { return _MaximumFailedLoginAttempts; }
			set
			{
				_MaximumFailedLoginAttempts = value;
				_MaximumFailedLoginAttemptsHasValue = true;
			}
		}

		public bool MaximumFailedLoginAttemptsHasValue
		{
			get { return _MaximumFailedLoginAttemptsHasValue; }
		}

		public int? MaximumPasswordAge
		{
			get { return _MaximumPasswordAge; }
			set
			{
				_MaximumPasswordAge = value;
				_MaximumPasswordAgeHasValue = true;
			}
		}

		public bool MaximumPasswordAgeHasValue
		{
			get { return _MaximumPasswordAgeHasValue; }
		}

		public int? MaximumPasswordAgeWarningPeriod
		{
			get { return _MaximumPasswordAgeWarningPeriod; }
			set
			{
				_MaximumPasswordAgeWarningPeriod = value;
				_MaximumPasswordAgeWarningPeriodHasValue = true;
			}
		}

		public bool MaximumPasswordAgeWarningPeriodHasValue
		{
			get { return _MaximumPasswordAgeWarningPeriodHasValue; }
		}

		public int? MinimumLowercaseCharacters
		{
			get { return _MinimumLowercaseCharacters; }
			set
			{
				_MinimumLowercaseCharacters = value;
				_MinimumLowercaseCharactersHasValue = true;
			}
		}

		public bool MinimumLowercaseCharactersHasValue
		{
			get { return _MinimumLowercaseCharactersHasValue; }
		}

		public int? MinimumNumericCharacters
		{
			get { return _MinimumNumericCharacters; }
			set
			{
				_MinimumNumericCharacters = value;
				_MinimumNumericCharactersHasValue = true;
			}
		}

		public bool MinimumNumericCharactersHasValue
		{
			get { return _MinimumNumericCharactersHasValue; }
		}

		public int? MinimumPasswordAge
		{
			get { return _MinimumPasswordAge; }
			set
			{
				_MinimumPasswordAge = value;
				_MinimumPasswordAgeHasValue = true;
			}
		}

		public bool MinimumPasswordAgeHasValue
		{
			get { return _MinimumPasswordAgeHasValue; }
		}

		public int? MinimumPasswordHistory
		{
			get { return _MinimumPasswordHistory; }
			set
			{
				_MinimumPasswordHistory = value;
				_MinimumPasswordHistoryHasValue = true;
			}
		}

		public bool MinimumPasswordHistoryHasValue
		{
			get { return _MinimumPasswordHistoryHasValue; }
		}

		/// <summary>
		/// MinimumPasswordLength is not compared here with the sum of the per-class minimums, such
		/// as lowercase, uppercase, numeric and special, so any combination is accepted and kept.
		/// </summary>
		public int? MinimumPasswordLength
		{
			get { return _MinimumPasswordLength; }
			set
			{
				_MinimumPasswordLength = value;
				_MinimumPasswordLengthHasValue = true;
			}
		}

		public bool MinimumPasswordLengthHasValue
		{
			get { return _MinimumPasswordLengthHasValue; }
		}

		public int? MinimumSpecialCharacters
		{
			get { return _MinimumSpecialCharacters; }
			set
			{
				_MinimumSpecialCharacters = value;
				_MinimumSpecialCharactersHasValue = true;
			}
		}

		public bool MinimumSpecialCharactersHasValue
		{
			get { return _MinimumSpecialCharactersHasValue; }
		}

		public int? MinimumUniqueDtmfDigits
		{
			get { return _MinimumUniqueDtmfDigits; }
			set
			{
				_MinimumUniqueDtmfDigits = value;
				_MinimumUniqueDtmfDigitsHasValue = true;
			}
		}

		public bool MinimumUniqueDtmfDigitsHasValue
		{
			get { return _MinimumUniqueDtmfDigitsHasValue; }
		}

		public int? MinimumUppercaseCharacters
		{
			get { return _MinimumUppercaseCharacters; }
			set
			{
				_MinimumUppercaseCharacters = value;
				_MinimumUppercaseCharactersHasValue = true;
			}
		}

		public bool MinimumUppercaseCharactersHasValue
		{
			get { return _MinimumUppercaseCharactersHasValue; }
		}

		public List<ConfigurationIdDataContract> RoleAssignments
		{
			get { return _RoleAssignments; }
			set
			{
				_RoleAssignments = value;
				_RoleAssignmentsHasValue = true;
			}
		}

		public bool RoleAssignmentsHasValue
		{
			get { return _RoleAssignmentsHasValue; }
		}

		/// <summary>
		/// Kept as the raw string, with no check on which characters it contains or whether it is
		/// empty.
		/// </summary>
		public string SpecialCharacters
		{
			get { return _SpecialCharacters; }
			set
			{
				_SpecialCharacters = value;
				_SpecialCharactersHasValue = true;
			}
		}

		public bool SpecialCharactersHasValue
		{
			get { return _SpecialCharactersHasValue; }
		}

		/// <summary>
		/// Like RoleAssignments, this exposes the live list reference, so changes made by callers
		/// to its contents are not tracked by UserAssignmentsHasValue.
		/// </summary>
		public List<ConfigurationIdDataContract> UserAssignments
		{
			get { return _UserAssignments; }
			set
			{
				_UserAssignments = value;
				_UserAssignmentsHasValue = true;
			}
		}

		public bool UserAssignmentsHasValue
		{
			get { return _UserAssignmentsHasValue; }
		}

		public bool? UserMustChangePassword
		{
			get { return _UserMustChangePassword; }
			set
			{
				_UserMustChangePassword = value;
				_UserMustChangePasswordHasValue = true;
			}
		}

		public bool UserMustChangePasswordHasValue
		{
			get { return _UserMustChangePasswordHasValue; }
		}

		/// <summary>
		/// The base members are added first, and then this class's members in the same order the
		/// constructor reads them. Each call passes the key, the current field, its HasValue flag,
		/// the Optional option and a serializer, so the builder has what it needs to tell unset
		/// fields from fields set to null.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Nested contracts are written with JsonBuilder.SerializeDataContract, which mirrors
			// the ToObject conversion used when reading.
			builder.AddMember<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract);
			builder.AddMember<DateTime?>(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDateTime);
			// Lists are written element by element through SerializeList with
			// SerializeDataContract as the element serializer, matching the ToList and ToObject
			// pair used by the constructor.
			builder.AddMember<List<CustomAttributeDataContract>>(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember<DateTime?>(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDateTime);
			builder.AddMember<string>(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember<ConfigurationIdDataContract>(_AccessControlGroupAssignmentPropertyName, _AccessControlGroupAssignment, _AccessControlGroupAssignmentHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract);
			// Integer settings use SerializeInt on the int? field, so a null value that was
			// explicitly set is still passed along with a true flag.
			builder.AddMember<int?>(_AccountLockoutDurationPropertyName, _AccountLockoutDuration, _AccountLockoutDurationHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
			builder.AddMember<bool?>(_AllSequentialDigitsAllowedPropertyName, _AllSequentialDigitsAllowed, _AllSequentialDigitsAllowedHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
			builder.AddMember<string>(_DescriptionPropertyName, _Description, _DescriptionHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember<int?>(_FailedLoginCountResetTimePropertyName, _FailedLoginCountResetTime, _FailedLoginCountResetTimeHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
			builder.AddMember<int?>(_MaximumFailedLoginAttemptsPropertyName, _MaximumFailedLoginAttempts, _MaximumFailedLoginAttemptsHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
			builder.AddMember<int?>(_MaximumPasswordAgePropertyName, _MaximumPasswordAge, _MaximumPasswordAgeHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
			builder.AddMember<int?>(_MaximumPasswordAgeWarningPeriodPropertyName, _MaximumPasswordAgeWarningPeriod, _MaximumPasswordAgeWarningPeriodHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
			builder.AddMember<int?>(_MinimumLowercaseCharactersPropertyName, _MinimumLowercaseCharacters, _MinimumLowercaseCharactersHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
			builder.AddMember<int?>(_MinimumNumericCharactersPropertyName, _MinimumNumericCharacters, _MinimumNumericCharactersHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
			builder.AddMember<int?>(_MinimumPasswordAgePropertyName, _MinimumPasswordAge, _MinimumPasswordAgeHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
			builder.AddMember<int?>(_MinimumPasswordHistoryPropertyName, _MinimumPasswordHistory, _MinimumPasswordHistoryHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
			builder.AddMember<int?>(_MinimumPasswordLengthPropertyName, _MinimumPasswordLength, _MinimumPasswordLengthHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
			builder.AddMember<int?>(_MinimumSpecialCharactersPropertyName, _MinimumSpecialCharacters, _MinimumSpecialCharactersHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
			builder.AddMember<int?>(_MinimumUniqueDtmfDigitsPropertyName, _MinimumUniqueDtmfDigits, _MinimumUniqueDtmfDigitsHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
			builder.AddMember<int?>(_MinimumUppercaseCharactersPropertyName, _MinimumUppercaseCharacters, _MinimumUppercaseCharactersHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
			// Role and user assignment lists are serialized the same way as CustomAttributes.
			builder.AddMember<List<ConfigurationIdDataContract>>(_RoleAssignmentsPropertyName, _RoleAssignments, _RoleAssignmentsHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember<string>(_SpecialCharactersPropertyName, _SpecialCharacters, _SpecialCharactersHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember<List<ConfigurationIdDataContract>>(_UserAssignmentsPropertyName, _UserAssignments, _UserAssignmentsHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember<bool?>(_UserMustChangePasswordPropertyName, _UserMustChangePassword, _UserMustChangePasswordHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
		}

		/// <summary>
		/// Parses the text into a dictionary with JsonParser.ParseObject and then applies the same
		/// subtype dispatch as ConvertFromJson, so both entry points return the same kind of
		/// instance for the same JSON.
		/// </summary>
		public static PasswordPolicyDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Reads the type name from the dictionary and looks it up in the shared factory table. For
		/// example, after RegisterSubtype("X", f), JSON whose type name is "X" returns f(json),
		/// while JSON with no type name or an unregistered one returns a plain
		/// PasswordPolicyDataContract built by the protected constructor.
		/// </summary>
		public static PasswordPolicyDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, PasswordPolicyDataContract> factory;
			// The null check comes first because Dictionary.TryGetValue throws
			// ArgumentNullException for a null key. Without it, JSON with no type name would raise
			// an exception instead of falling back to the base type.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				// Returns whatever the registered factory builds, and the factory then decides how
				// the dictionary is read.
				return factory(json);
			}
			return new PasswordPolicyDataContract(json);
		}

		/// <summary>
		/// Uses indexer assignment, so registering the same type name twice replaces the earlier
		/// factory instead of throwing. A null typeName throws ArgumentNullException from the
		/// dictionary. Registrations are never removed.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PasswordPolicyDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Each field is printed with Convert.ToString only when its flag is true, and "&lt;not
		/// set&gt;" otherwise. A field set to null prints as empty quotes. Lists print through
		/// List.ToString, which gives the list's type name rather than its elements. Nested
		/// contracts print through their own ToString.
		/// </summary>
		public override string ToString()
		{
			return string.Format(@"[PasswordPolicyDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', AccessControlGroupAssignment='{5}', AccountLockoutDuration='{6}', AllSequentialDigitsAllowed='{7}', Description='{8}', FailedLoginCountResetTime='{9}', MaximumFailedLoginAttempts='{10}', MaximumPasswordAge='{11}', MaximumPasswordAgeWarningPeriod='{12}', MinimumLowercaseCharacters='{13}', MinimumNumericCharacters='{14}', MinimumPasswordAge='{15}', MinimumPasswordHistory='{16}', MinimumPasswordLength='{17}', MinimumSpecialCharacters='{18}', MinimumUniqueDtmfDigits='{19}', MinimumUppercaseCharacters='{20}', RoleAssignments='{21}', SpecialCharacters='{22}', UserAssignments='{23}', UserMustChangePassword='{24}']", _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>", _CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>", _CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>", _LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>", _NotesHasValue ? Convert.ToString(_Notes) : "<not set>", _AccessControlGroupAssignmentHasValue ? Convert.ToString(_AccessControlGroupAssignment) : "<not set>", _AccountLockoutDurationHasValue ? Convert.ToString(_AccountLockoutDuration) : "<not set>", _AllSequentialDigitsAllowedHasValue ? Convert.ToString(_AllSequentialDigitsAllowed) : "<not set>", _DescriptionHasValue ? Convert.ToString(_Description) : "<not set>", _FailedLoginCountResetTimeHasValue ? Convert.ToString(_FailedLoginCountResetTime) : "<not set>", _MaximumFailedLoginAttemptsHasValue ? Convert.ToString(_MaximumFailedLoginAttempts) : "<not set>", _MaximumPasswordAgeHasValue ? Convert.ToString(_MaximumPasswordAge) : "<not set>", _MaximumPasswordAgeWarningPeriodHasValue ? Convert.ToString(_MaximumPasswordAgeWarningPeriod) : "<not set>", _MinimumLowercaseCharactersHasValue ? Convert.ToString(_MinimumLowercaseCharacters) : "<not set>", _MinimumNumericCharactersHasValue ? Convert.ToString(_MinimumNumericCharacters) : "<not set>", _MinimumPasswordAgeHasValue ? Convert.ToString(_MinimumPasswordAge) : "<not set>", _MinimumPasswordHistoryHasValue ? Convert.ToString(_MinimumPasswordHistory) : "<not set>", _MinimumPasswordLengthHasValue ? Convert.ToString(_MinimumPasswordLength) : "<not set>", _MinimumSpecialCharactersHasValue ? Convert.ToString(_MinimumSpecialCharacters) : "<not set>", _MinimumUniqueDtmfDigitsHasValue ? Convert.ToString(_MinimumUniqueDtmfDigits) : "<not set>", _MinimumUppercaseCharactersHasValue ? Convert.ToString(_MinimumUppercaseCharacters) : "<not set>", _RoleAssignmentsHasValue ? Convert.ToString(_RoleAssignments) : "<not set>", _SpecialCharactersHasValue ? Convert.ToString(_SpecialCharacters) : "<not set>", _UserAssignmentsHasValue ? Convert.ToString(_UserAssignments) : "<not set>", _UserMustChangePasswordHasValue ? Convert.ToString(_UserMustChangePassword) : "<not set>");
		}
	}
}
