/*
 * Holds optional license settings and moves them to and from JSON dictionaries. Each of the nine
 * values has a backing field paired with a flag that only the property setter raises, so a value
 * never assigned can be told apart from one assigned null. The protected constructor reads each
 * key through the property setters. AddMembers writes the same keys back from the fields and
 * flags. ConvertFromJson picks either a registered subtype factory or this class, based on the
 * type name found in the JSON.
 */
namespace PELMEDEX.ICWS.Configuration
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;

	public class LicensePropertiesDataContract : DataContractBase
	{
		// Property keys

		private const string _AcdSocialMediaPropertyName = "acdSocialMedia";

		private const string _AcdWhatsAppPropertyName = "acdWhatsApp";

		private const string _AdditionalLicensesPropertyName = "additionalLicenses";

		private const string _AllocationTypePropertyName = "allocationType";

		private const string _HasClientAccessPropertyName = "hasClientAccess";

		private const string _InteractionProcessAutomationTypePropertyName = "interactionProcessAutomationType";

		private const string _LicenseActivePropertyName = "licenseActive";

		private const string _MediaLevelPropertyName = "mediaLevel";

		private const string _MediaTypesPropertyName = "mediaTypes";

		// Subtype map

		private static readonly Dictionary<string, Func<IDictionary<string, object>, LicensePropertiesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LicensePropertiesDataContract>>();

		// Backing fields

		private bool? _AcdSocialMedia;
		/// <summary>
		/// Each HasValue flag starts false and is raised only by its property's setter; AddMembers
		/// and ToString read the flag instead of testing the value for null.
		/// </summary>
		private bool _AcdSocialMediaHasValue;

		private bool? _AcdWhatsApp;
		private bool _AcdWhatsAppHasValue;

		private List<ConfigurationIdDataContract> _AdditionalLicenses;
		private bool _AdditionalLicensesHasValue;

		private LicenseAllocationTypeDataContract? _AllocationType;
		private bool _AllocationTypeHasValue;

		private bool? _HasClientAccess;
		private bool _HasClientAccessHasValue;

		private InteractionProcessAutomationLicenseTypeDataContract? _InteractionProcessAutomationType;
		private bool _InteractionProcessAutomationTypeHasValue;

		private bool? _LicenseActive;
		private bool _LicenseActiveHasValue;

		private MediaLevelDataContract? _MediaLevel;
		private bool _MediaLevelHasValue;

		private List<MediaTypeDataContract> _MediaTypes;
		private bool _MediaTypesHasValue;

		// Constructors

		public LicensePropertiesDataContract()
		{
		}

		/// <summary>
		/// Runs the base constructor on the same dictionary first, then maps each key in turn.
		/// Every setter lambda assigns through the public property rather than the field, and that
		/// is what raises the matching HasValue flag; assigning the field directly would leave the
		/// member reported as unset. Being protected, this constructor is reached through
		/// ConvertFromJson or from subclass constructors.
		/// </summary>
		protected LicensePropertiesDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue(_AcdSocialMediaPropertyName, v => AcdSocialMedia = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "LicensePropertiesDataContract");
			json.SetValue(_AcdWhatsAppPropertyName, v => AcdWhatsApp = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "LicensePropertiesDataContract");
			// Converts the array item by item, handing each item to
			// ConfigurationIdDataContract.ConvertFromJson, so a subtype registered for that
			// contract can be produced per item.
			json.SetValue(_AdditionalLicensesPropertyName, v => AdditionalLicenses = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject<ConfigurationIdDataContract>(o1, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "LicensePropertiesDataContract");
			// ToNullable wraps the enum converter so its result fits the nullable AllocationType
			// property; InteractionProcessAutomationType and MediaLevel follow the same pattern.
			json.SetValue(_AllocationTypePropertyName, v => AllocationType = v, o0 => JsonConverters.ToNullable(o0, JsonSerializedEnumConverters.ToLicenseAllocationTypeDataContract), JsonBuilderOptions.Optional, "LicensePropertiesDataContract");
			json.SetValue(_HasClientAccessPropertyName, v => HasClientAccess = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "LicensePropertiesDataContract");
			json.SetValue(_InteractionProcessAutomationTypePropertyName, v => InteractionProcessAutomationType = v, o0 => JsonConverters.ToNullable(o0, JsonSerializedEnumConverters.ToInteractionProcessAutomationLicenseTypeDataContract), JsonBuilderOptions.Optional, "LicensePropertiesDataContract");
			json.SetValue(_LicenseActivePropertyName, v => LicenseActive = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "LicensePropertiesDataContract");
			json.SetValue(_MediaLevelPropertyName, v => MediaLevel = v, o0 => JsonConverters.ToNullable(o0, JsonSerializedEnumConverters.ToMediaLevelDataContract), JsonBuilderOptions.Optional, "LicensePropertiesDataContract");
			// Unlike the nested contracts above, each item here goes straight through the enum
			// converter, with no nullable wrapper.
			json.SetValue(_MediaTypesPropertyName, v => MediaTypes = v, o0 => JsonConverters.ToList(o0, JsonSerializedEnumConverters.ToMediaTypeDataContract), JsonBuilderOptions.Optional, "LicensePropertiesDataContract");
		}

		// Properties

		public bool? AcdSocialMedia
		{
			get { return _AcdSocialMedia; }
			// Any assignment, null included, marks the value as set, and nothing in this class
			// lowers the flag again, so once assigned the value is handed to the builder as
			// present.
			set
			{
				_AcdSocialMedia = value;
				_AcdSocialMediaHasValue = true;
			}
		}

		/// <summary>
		/// Lets callers tell a value that was never assigned from one assigned null, which
		/// AcdSocialMedia alone cannot show.
		/// </summary>
		public bool AcdSocialMediaHasValue
		{
			get { return _AcdSocialMediaHasValue; }
		}

		public bool? AcdWhatsApp
		{
			get { return _AcdWhatsApp; }
			set
			{
				_AcdWhatsApp = value;
				_AcdWhatsAppHasValue = true;
			}
		}

		public bool AcdWhatsAppHasValue
		{
			get { return _AcdWhatsAppHasValue; }
		}

		public List<ConfigurationIdDataContract> AdditionalLicenses
		{
			get { return _AdditionalLicenses; }
			set
			{
				_AdditionalLicenses = value;
				_AdditionalLicensesHasValue = true;
			}
		}

		public bool AdditionalLicensesHasValue
		{
			get { return _AdditionalLicensesHasValue; }
		}

		public LicenseAllocationTypeDataContract? AllocationType
		{
			get { return _AllocationType; }
			set
			{
				_AllocationType = value;
				_AllocationTypeHasValue = true;
			}
		}

		public bool AllocationTypeHasValue
		{
			get { return _AllocationTypeHasValue; }
		}

		public bool? HasClientAccess
		{
			get { return _HasClientAccess; }
			set
			{
				_HasClientAccess = value;
				_HasClientAccessHasValue = true;
			}
		}

		public bool HasClientAccessHasValue
		{
			get { return _HasClientAccessHasValue; }
		}

		public InteractionProcessAutomationLicenseTypeDataContract? InteractionProcessAutomationType
		{
			get { return _InteractionProcessAutomationType; }
			set
			{
				_InteractionProcessAutomationType = value;
				_InteractionProcessAutomationTypeHasValue = true;
			}
		}

		public bool InteractionProcessAutomationTypeHasValue
		{
			get { return _InteractionProcessAutomationTypeHasValue; }
		}

		public bool? LicenseActive
		{
			get { return _LicenseActive; }
			set
			{
				_LicenseActive = value;
				_LicenseActiveHasValue = true;
			}
		}

		public bool LicenseActiveHasValue
		{
			get { return _LicenseActiveHasValue; }
		}

		public MediaLevelDataContract? MediaLevel
		{
			get { return _MediaLevel; }
			set
			{
				_MediaLevel = value;
				_MediaLevelHasValue = true;
			}
		}

		public bool MediaLevelHasValue
		{
			get { return _MediaLevelHasValue; }
		}

		public List<MediaTypeDataContract> MediaTypes
		{
			get { return _MediaTypes; }
			set
			{
				_MediaTypes = value;
				_MediaTypesHasValue = true;
			}
		}

		public bool MediaTypesHasValue
		{
			get { return _MediaTypesHasValue; }
		}

		// Methods

		protected override void AddMembers(JsonBuilder builder)
		{
			// Writes the base members first, then this class's members in the same order and under
			// the same keys the constructor reads. Each call hands over the field together with
			// its flag, which lets the builder tell an unset member from one set to null.
			base.AddMembers(builder);
			builder.AddMember(_AcdSocialMediaPropertyName, _AcdSocialMedia, _AcdSocialMediaHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
			builder.AddMember(_AcdWhatsAppPropertyName, _AcdWhatsApp, _AcdWhatsAppHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
			// Nested contracts are written as data contracts, mirroring the ConvertFromJson call
			// used when reading them.
			builder.AddMember(_AdditionalLicensesPropertyName, _AdditionalLicenses, _AdditionalLicensesHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_AllocationTypePropertyName, _AllocationType, _AllocationTypeHasValue, JsonBuilderOptions.Optional, JsonSerializedEnumConverters.Serialize);
			builder.AddMember(_HasClientAccessPropertyName, _HasClientAccess, _HasClientAccessHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
			builder.AddMember(_InteractionProcessAutomationTypePropertyName, _InteractionProcessAutomationType, _InteractionProcessAutomationTypeHasValue, JsonBuilderOptions.Optional, JsonSerializedEnumConverters.Serialize);
			builder.AddMember(_LicenseActivePropertyName, _LicenseActive, _LicenseActiveHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
			builder.AddMember(_MediaLevelPropertyName, _MediaLevel, _MediaLevelHasValue, JsonBuilderOptions.Optional, JsonSerializedEnumConverters.Serialize);
			builder.AddMember(_MediaTypesPropertyName, _MediaTypes, _MediaTypesHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonSerializedEnumConverters.Serialize));
		}

		// Class methods

		public static LicensePropertiesDataContract CreateFromJson(string json)
		{
			// Parses the text into a dictionary first; the choice of subtype then happens in
			// ConvertFromJson.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static LicensePropertiesDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// When the type name is null or has no registered factory, the method falls back to
			// constructing this class. For example, a name registered earlier through
			// RegisterSubtype returns that factory's result, while an unknown name returns a plain
			// LicensePropertiesDataContract.
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, LicensePropertiesDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new LicensePropertiesDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LicensePropertiesDataContract> factory)
		{
			// The indexer assignment replaces any factory already stored under the same name
			// instead of throwing, so the last registration wins. The map is static, so every
			// caller in the process shares it.
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// Unset members print as <not set>. A member set to null prints as empty quotes,
			// because Convert.ToString of a null object returns an empty string; for example,
			// AcdSocialMedia = null gives AcdSocialMedia=''.
			return "[LicensePropertiesDataContract: " +
				"AcdSocialMedia='" + (_AcdSocialMediaHasValue ? Convert.ToString(_AcdSocialMedia) : "<not set>") + "', " +
				"AcdWhatsApp='" + (_AcdWhatsAppHasValue ? Convert.ToString(_AcdWhatsApp) : "<not set>") + "', " +
				"AdditionalLicenses='" + (_AdditionalLicensesHasValue ? Convert.ToString(_AdditionalLicenses) : "<not set>") + "', " +
				"AllocationType='" + (_AllocationTypeHasValue ? Convert.ToString(_AllocationType) : "<not set>") + "', " +
				"HasClientAccess='" + (_HasClientAccessHasValue ? Convert.ToString(_HasClientAccess) : "<not set>") + "', " +
				"InteractionProcessAutomationType='" + (_InteractionProcessAutomationTypeHasValue ? Convert.ToString(_InteractionProcessAutomationType) : "<not set>") + "', " +
				"LicenseActive='" + (_LicenseActiveHasValue ? Convert.ToString(_LicenseActive) : "<not set>") + "', " +
				"MediaLevel='" + (_MediaLevelHasValue ? Convert.ToString(_MediaLevel) : "<not set>") + "', " +
				"MediaTypes='" + (_MediaTypesHasValue ? Convert.ToString(_MediaTypes) : "<not set>") + "']";
		}
	}
}
