/*
 * Holds a Salesforce CTI integration configuration as a data contract that round-trips through
 * JSON dictionaries and records, for each property, whether a value was ever assigned. Reading
 * starts at CreateFromJson, which parses text and passes the result to ConvertFromJson.
 * ConvertFromJson either calls a registered subtype factory or falls back to the protected
 * dictionary constructor. That constructor lets the base class read its members first, then feeds
 * each known key through a converter into the matching property setter. Every setter stores the
 * value and raises a paired HasValue flag, and AddMembers and ToString both read those flags.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Integrations
{
	/// <summary>
	/// Each public property pairs a backing field with a HasValue flag. The flag is the only record
	/// that separates a property assigned null from one never touched, since both read back as
	/// null.
	/// </summary>
	public class SalesforceCTIConfigurationDataContract
		: DataContractBase, IStandardProperties
	{
		/// <summary>
		/// Leaves every property null and every HasValue flag false, so an object built here and
		/// passed to AddMembers gives the builder a false flag for all seventeen properties
		/// declared in this class.
		/// </summary>
		public SalesforceCTIConfigurationDataContract()
		{
		}

		/// <summary>
		/// Being protected, this constructor is reached from outside only through ConvertFromJson
		/// or by a subclass chaining to it. The base constructor runs first on the same dictionary,
		/// and then each property here is read in turn by its key constant.
		/// </summary>
		protected SalesforceCTIConfigurationDataContract(IDictionary<string, object>
			json)
			: base(json)
		{
			// Each SetValue call pairs a key, a setter lambda and a converter that turns the raw
			// child into the property's type. The lambda assigns through the public property
			// rather than the field, so any value it delivers also raises that property's HasValue
			// flag.
			json.SetValue(_ConfigurationIdPropertyName, v =>
			{
				ConfigurationId = v;
			}, child => child.ToObject(ConfigurationIdDataContract
				.ConvertFromJson), JsonBuilderOptions.None, "SalesforceCTIConfigurationDataContract");

			// Dates are read into DateTime? with ToNullableDateTime and written back with
			// SerializeDateTime in AddMembers.
			json.SetValue(_CreatedDatePropertyName, v =>
			{
				CreatedDate = v;
			}, child => child.ToNullableDateTime(), JsonBuilderOptions.None, 
				"SalesforceCTIConfigurationDataContract");

			// A list property is converted element by element. ToList applies the inner lambda to
			// each child, and CustomAttributeDataContract.ConvertFromJson builds each element
			// object.
			json.SetValue(_CustomAttributesPropertyName, v =>
			{
				CustomAttributes = v;
			}, child => child.ToList(child1 => child1.ToObject(CustomAttributeDataContract
				.ConvertFromJson)), JsonBuilderOptions.None, "SalesforceCTIConfigurationDataContract");

			json.SetValue(_LastModifiedDatePropertyName, v =>
			{
				LastModifiedDate = v;
			}, child => child.ToNullableDateTime(), JsonBuilderOptions.None, 
				"SalesforceCTIConfigurationDataContract");

			// String properties use the static JsonConverters.ToString, unlike the date, boolean
			// and list converters, which are called on the child.
			json.SetValue(_NotesPropertyName, v =>
			{
				Notes = v;
			}, child => JsonConverters.ToString(child), JsonBuilderOptions.None, "SalesforceCTIConfigurationDataContract");

			// Boolean options are read as bool? through ToNullableBoolean, so the property itself
			// can hold null, separately from its HasValue flag.
			json.SetValue(_CreateCallLogForInternalCallsPropertyName, v =>
			{
				CreateCallLogForInternalCalls = v;
			}, child => child.ToNullableBoolean(), JsonBuilderOptions.None, 
				"SalesforceCTIConfigurationDataContract");

			json.SetValue(_CreateCallLogOnInteractionsNotConnectedPropertyName, v =>
			{
				CreateCallLogOnInteractionsNotConnected = v;
			}, child => child.ToNullableBoolean(), JsonBuilderOptions.None, 
				"SalesforceCTIConfigurationDataContract");

			json.SetValue(_OpenAndEditCallLogOnDisconnectPropertyName, v =>
			{
				OpenAndEditCallLogOnDisconnect = v;
			}, child => child.ToNullableBoolean(), JsonBuilderOptions.None, "SalesforceCTIConfigurationDataContract");

			json.SetValue(_PopAccountCodeDialogOnDisconnectPropertyName, v =>
			{
				PopAccountCodeDialogOnDisconnect = v;
			}, child => child.ToNullableBoolean(), JsonBuilderOptions.None, 
				"SalesforceCTIConfigurationDataContract");

			// This follows the same element-by-element pattern as CustomAttributes, with each map
			// entry built by SalesforceCtiAttributeMapDataContract.ConvertFromJson.
			json.SetValue(_SalesforceCtiAttributeMapsPropertyName, v =>
			{
				SalesforceCtiAttributeMaps = v;
			}, child => child.ToList(child1 => child1
				.ToObject(SalesforceCtiAttributeMapDataContract.ConvertFromJson)),
				JsonBuilderOptions.None, "SalesforceCTIConfigurationDataContract");

			json.SetValue(_SaveWrapTimeFieldPropertyName, v =>
			{
				SaveWrapTimeField = v;
			}, child => JsonConverters.ToString(child), JsonBuilderOptions.None, "SalesforceCTIConfigurationDataContract");

			json.SetValue(_SendScreenPopOnAlertingPropertyName, v =>
			{
				SendScreenPopOnAlerting = v;
			}, child => child.ToNullableBoolean(), JsonBuilderOptions.None, 
				"SalesforceCTIConfigurationDataContract");

			json.SetValue(_ShowAdvancedTransferButtonPropertyName, v =>
			{
				ShowAdvancedTransferButton = v;
			}, child => child.ToNullableBoolean(), JsonBuilderOptions.None, 
				"SalesforceCTIConfigurationDataContract");

			json.SetValue(_ShowSpeedDialPropertyName, v =>
			{
				ShowSpeedDial = v;
			}, child => child.ToNullableBoolean(), JsonBuilderOptions.None, 
				"SalesforceCTIConfigurationDataContract");

			json.SetValue(_SpeedDialDirectoryPropertyName, v =>
			{
				SpeedDialDirectory = v;
			}, child => JsonConverters.ToString(child), JsonBuilderOptions.None, "SalesforceCTIConfigurationDataContract");

			json.SetValue(_SpeedDialNumberPropertyName, v =>
			{
				SpeedDialNumber = v;
			}, child => JsonConverters.ToString(child), JsonBuilderOptions.None, "SalesforceCTIConfigurationDataContract");

			json.SetValue(_UseAdvancedDialPropertyName, v =>
			{
				UseAdvancedDial = v;
			}, child => child.ToNullableBoolean(), JsonBuilderOptions.None, 
				"SalesforceCTIConfigurationDataContract");

		}

		/// <summary>
		/// The reading constructor and AddMembers share these key constants. Renaming one changes
		/// both the key that is read and the key that is written, so JSON that still carries the
		/// old key would no longer fill the property.
		/// </summary>
		private const string _ConfigurationIdPropertyName = "configurationId";

		private const string _CreatedDatePropertyName = "createdDate";

		private const string _CustomAttributesPropertyName = "customAttributes";

		private const string _LastModifiedDatePropertyName = "lastModifiedDate";

		private const string _NotesPropertyName = "notes";

		private const string _CreateCallLogForInternalCallsPropertyName
			= "createCallLogForInternalCalls";

		private const string _CreateCallLogOnInteractionsNotConnectedPropertyName
			= "createCallLogOnInteractionsNotConnected";

		private const string _OpenAndEditCallLogOnDisconnectPropertyName
			= "openAndEditCallLogOnDisconnect";

		private const string _PopAccountCodeDialogOnDisconnectPropertyName
			= "popAccountCodeDialogOnDisconnect";

		private const string _SalesforceCtiAttributeMapsPropertyName
			= "salesforceCtiAttributeMaps";

		private const string _SaveWrapTimeFieldPropertyName
			= "saveWrapTimeField";

		private const string _SendScreenPopOnAlertingPropertyName
			= "sendScreenPopOnAlerting";

		private const string _ShowAdvancedTransferButtonPropertyName
			= "showAdvancedTransferButton";

		private const string _ShowSpeedDialPropertyName
			= "showSpeedDial";

		private const string _SpeedDialDirectoryPropertyName
			= "speedDialDirectory";

		private const string _SpeedDialNumberPropertyName
			= "speedDialNumber";

		private const string _UseAdvancedDialPropertyName
			= "useAdvancedDial";

		/// <summary>
		/// The id of this configuration.
		/// </summary>
		public ConfigurationIdDataContract ConfigurationId
		{
			get
			{
				return _ConfigurationId;
			}

			// The setter raises the flag even when the value is null, and nothing in this class
			// ever lowers it again. Every property below follows the same pattern.
			set
			{
				_ConfigurationId = value;
				_ConfigurationIdHasValue = true;
			}
		}

		private ConfigurationIdDataContract _ConfigurationId;
		/// <summary>
		/// Stays false until the setter runs. It is exposed by ConfigurationIdHasValue and passed
		/// to the builder and to ToString.
		/// </summary>
		private bool _ConfigurationIdHasValue;

		/// <summary>
		/// Read-only, so the only way to set this flag is to assign ConfigurationId, even if the
		/// value assigned is null.
		/// </summary>
		public bool ConfigurationIdHasValue
		{
			get
			{
				return _ConfigurationIdHasValue;
			}
		}

		/// <summary>
		/// The date that this configuration was created.
		/// </summary>
		public DateTime? CreatedDate
		{
			get
			{
				return _CreatedDate;
			}

			set
			{
				_CreatedDate = value;
				_CreatedDateHasValue = true;
			}
		}

		private DateTime? _CreatedDate;
		private bool _CreatedDateHasValue;

		public bool CreatedDateHasValue
		{
			get
			{
				return _CreatedDateHasValue;
			}
		}

		/// <summary>
		/// Extra configuration custom attributes.
		/// </summary>
		public List<CustomAttributeDataContract> CustomAttributes
		{
			get
			{
				return _CustomAttributes;
			}

			set
			{
				_CustomAttributes = value;
				_CustomAttributesHasValue = true;
			}
		}

		private List<CustomAttributeDataContract> _CustomAttributes;
		private bool _CustomAttributesHasValue;

		public bool CustomAttributesHasValue
		{
			get
			{
				return _CustomAttributesHasValue;
			}
		}

		/// <summary>
		/// The date this configuration was last modified.
		/// </summary>
		public DateTime? LastModifiedDate
		{
			get
			{
				return _LastModifiedDate;
			}

			set
			{
				_LastModifiedDate = value;
				_LastModifiedDateHasValue = true;
			}
		}

		private DateTime? _LastModifiedDate;
		private bool _LastModifiedDateHasValue;

		public bool LastModifiedDateHasValue
		{
			get
			{
				return _LastModifiedDateHasValue;
			}
		}

		/// <summary>
		/// The notes for this configuration.
		/// </summary>
		public string Notes
		{
			get
			{
				return _Notes;
			}

			set
			{
				_Notes = value;
				_NotesHasValue = true;
			}
		}

		private string _Notes;
		private bool _NotesHasValue;

		public bool NotesHasValue
		{
			get
			{
				return _NotesHasValue;
			}
		}

		/// <summary>
		/// The field-and-flag pair gives three distinct states. Unassigned reads null with the flag
		/// false, assigned null reads null with the flag true, and assigned false reads false with
		/// the flag true.
		/// </summary>
		public bool? CreateCallLogForInternalCalls
		{
			get
			{
				return _CreateCallLogForInternalCalls;
			}

			set
			{
				_CreateCallLogForInternalCalls = value;
				_CreateCallLogForInternalCallsHasValue = true;
			}
		}

		private bool? _CreateCallLogForInternalCalls;
		private bool _CreateCallLogForInternalCallsHasValue;

		public bool CreateCallLogForInternalCallsHasValue
		{
			get
			{
				return _CreateCallLogForInternalCallsHasValue;
			}
		}

		public bool? CreateCallLogOnInteractionsNotConnected
		{
			get
			{
				return _CreateCallLogOnInteractionsNotConnected;
			}

			set
			{
				_CreateCallLogOnInteractionsNotConnected = value;
				_CreateCallLogOnInteractionsNotConnectedHasValue = true;
			}
		}

		private bool? _CreateCallLogOnInteractionsNotConnected;
		private bool _CreateCallLogOnInteractionsNotConnectedHasValue;

		public bool CreateCallLogOnInteractionsNotConnectedHasValue
		{
			get
			{
				return _CreateCallLogOnInteractionsNotConnectedHasValue;
			}
		}

		public bool? OpenAndEditCallLogOnDisconnect
		{
			get
			{
				return _OpenAndEditCallLogOnDisconnect;
			}

			set
			{
				_OpenAndEditCallLogOnDisconnect = value;
				_OpenAndEditCallLogOnDisconnectHasValue = true;
			}
		}

		private bool? _OpenAndEditCallLogOnDisconnect;
		private bool _OpenAndEditCallLogOnDisconnectHasValue;

		public bool OpenAndEditCallLogOnDisconnectHasValue
		{
			get
			{
				return _OpenAndEditCallLogOnDisconnectHasValue;
			}
		}

		public bool? PopAccountCodeDialogOnDisconnect
		{
			get
			{
				return _PopAccountCodeDialogOnDisconnect;
			}

			set
			{
				_PopAccountCodeDialogOnDisconnect = value;
				_PopAccountCodeDialogOnDisconnectHasValue = true;
			}
		}

		private bool? _PopAccountCodeDialogOnDisconnect;
		private bool _PopAccountCodeDialogOnDisconnectHasValue;

		public bool PopAccountCodeDialogOnDisconnectHasValue
		{
			get
			{
				return _PopAccountCodeDialogOnDisconnectHasValue;
			}
		}

		/// <summary>
		/// Once a list is assigned, the getter returns that same list instance. Items added to it
		/// later are therefore seen by AddMembers and ToString without any further setter call.
		/// </summary>
		public List<SalesforceCtiAttributeMapDataContract> SalesforceCtiAttributeMaps
		{
			get
			{
				return _SalesforceCtiAttributeMaps;
			}

			set
			{
				_SalesforceCtiAttributeMaps = value;
				_SalesforceCtiAttributeMapsHasValue = true;
			}
		}

		private List<SalesforceCtiAttributeMapDataContract> _SalesforceCtiAttributeMaps;
		private bool _SalesforceCtiAttributeMapsHasValue;

		public bool SalesforceCtiAttributeMapsHasValue
		{
			get
			{
				return _SalesforceCtiAttributeMapsHasValue;
			}
		}

		public string SaveWrapTimeField
		{
			get
			{
				return _SaveWrapTimeField;
			}

			set
			{
				_SaveWrapTimeField = value;
				_SaveWrapTimeFieldHasValue = true;
			}
		}

		private string _SaveWrapTimeField;
		private bool _SaveWrapTimeFieldHasValue;

		public bool SaveWrapTimeFieldHasValue
		{
			get
			{
				return _SaveWrapTimeFieldHasValue;
			}
		}

		/// <summary>
		/// Send the screenPop event as soon as the call starts alerting.
		/// </summary>
		public bool? SendScreenPopOnAlerting
		{
			get
			{
				return _SendScreenPopOnAlerting;
			}

			set
			{
				_SendScreenPopOnAlerting = value;
				_SendScreenPopOnAlertingHasValue = true;
			}
		}

		private bool? _SendScreenPopOnAlerting;
		private bool _SendScreenPopOnAlertingHasValue;

		public bool SendScreenPopOnAlertingHasValue
		{
			get
			{
				return _SendScreenPopOnAlertingHasValue;
			}
		}

		public bool? ShowAdvancedTransferButton
		{
			get
			{
				return _ShowAdvancedTransferButton;
			}

			set
			{
				_ShowAdvancedTransferButton = value;
				_ShowAdvancedTransferButtonHasValue = true;
			}
		}

		private bool? _ShowAdvancedTransferButton;
		private bool _ShowAdvancedTransferButtonHasValue;

		public bool ShowAdvancedTransferButtonHasValue
		{
			get
			{
				return _ShowAdvancedTransferButtonHasValue;
			}
		}

		public bool? ShowSpeedDial
		{
			get
			{
				return _ShowSpeedDial;
			}

			set
			{
				_ShowSpeedDial = value;
				_ShowSpeedDialHasValue = true;
			}
		}

		private bool? _ShowSpeedDial;
		private bool _ShowSpeedDialHasValue;

		public bool ShowSpeedDialHasValue
		{
			get
			{
				return _ShowSpeedDialHasValue;
			}
		}

		public string SpeedDialDirectory
		{
			get
			{
				return _SpeedDialDirectory;
			}

			set
			{
				_SpeedDialDirectory = value;
				_SpeedDialDirectoryHasValue = true;
			}
		}

		private string _SpeedDialDirectory;
		private bool _SpeedDialDirectoryHasValue;

		public bool SpeedDialDirectoryHasValue
		{
			get
			{
				return _SpeedDialDirectoryHasValue;
			}
		}

		/// <summary>
		/// The number to use to call Salesforce SpeedDial
		/// </summary>
		public string SpeedDialNumber
		{
			get
			{
				return _SpeedDialNumber;
			}

			set
			{
				_SpeedDialNumber = value;
				_SpeedDialNumberHasValue = true;
			}
		}

		private string _SpeedDialNumber;
		private bool _SpeedDialNumberHasValue;

		public bool SpeedDialNumberHasValue
		{
			get
			{
				return _SpeedDialNumberHasValue;
			}
		}

		public bool? UseAdvancedDial
		{
			get
			{
				return _UseAdvancedDial;
			}

			set
			{
				_UseAdvancedDial = value;
				_UseAdvancedDialHasValue = true;
			}
		}

		private bool? _UseAdvancedDial;
		private bool _UseAdvancedDialHasValue;

		public bool UseAdvancedDialHasValue
		{
			get
			{
				return _UseAdvancedDialHasValue;
			}
		}

		/// <summary>
		/// Writes this object's members into the builder: the base members first, then the
		/// seventeen declared here in declaration order. Each is passed with its value, its
		/// HasValue flag and a serializer suited to its type.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// The flag is passed alongside the value so the builder receives the difference
			// between unassigned and assigned-null, which the field alone cannot express.
			builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId,
				 _ConfigurationIdHasValue, JsonBuilderOptions.None,
				 JsonBuilder.SerializeDataContract);
			builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue,
				 JsonBuilderOptions.None, JsonBuilder.SerializeDateTime);
			// List members get a small lambda that serializes the list and runs
			// SerializeDataContract on each element, mirroring the element-by-element ToList used
			// when reading.
			builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes,
				 _CustomAttributesHasValue, JsonBuilderOptions.None, list0 =>
				{
					return JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract);
				});
			builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate,
				 _LastModifiedDateHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDateTime);
			builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.None,
				 JsonBuilder.SerializeString);
			builder.AddMember(_CreateCallLogForInternalCallsPropertyName,
				 _CreateCallLogForInternalCalls, _CreateCallLogForInternalCallsHasValue,
				 JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
			builder.AddMember(_CreateCallLogOnInteractionsNotConnectedPropertyName,
				 _CreateCallLogOnInteractionsNotConnected,
				 _CreateCallLogOnInteractionsNotConnectedHasValue, JsonBuilderOptions.None,
				 JsonBuilder.SerializeBoolean);
			builder.AddMember(_OpenAndEditCallLogOnDisconnectPropertyName,
				 _OpenAndEditCallLogOnDisconnect, _OpenAndEditCallLogOnDisconnectHasValue,
				 JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
			builder.AddMember(_PopAccountCodeDialogOnDisconnectPropertyName,
				 _PopAccountCodeDialogOnDisconnect, _PopAccountCodeDialogOnDisconnectHasValue,
				 JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
			builder.AddMember(_SalesforceCtiAttributeMapsPropertyName, _SalesforceCtiAttributeMaps,
				 _SalesforceCtiAttributeMapsHasValue, JsonBuilderOptions.None, list0 =>
				{
					return JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract);
				});
			builder.AddMember(_SaveWrapTimeFieldPropertyName, _SaveWrapTimeField,
				 _SaveWrapTimeFieldHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_SendScreenPopOnAlertingPropertyName, _SendScreenPopOnAlerting,
				 _SendScreenPopOnAlertingHasValue, JsonBuilderOptions.None,
				 JsonBuilder.SerializeBoolean);
			builder.AddMember(_ShowAdvancedTransferButtonPropertyName,
				 _ShowAdvancedTransferButton, _ShowAdvancedTransferButtonHasValue,
				 JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
			builder.AddMember(_ShowSpeedDialPropertyName, _ShowSpeedDial, _ShowSpeedDialHasValue,
				 JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
			builder.AddMember(_SpeedDialDirectoryPropertyName, _SpeedDialDirectory,
				 _SpeedDialDirectoryHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_SpeedDialNumberPropertyName, _SpeedDialNumber,
				 _SpeedDialNumberHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_UseAdvancedDialPropertyName, _UseAdvancedDial, _UseAdvancedDialHasValue,
				 JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
		}

		/// <summary>
		/// Parses the text into a dictionary and passes it to ConvertFromJson, so text input goes
		/// through the same subtype dispatch as dictionary input.
		/// </summary>
		public static SalesforceCTIConfigurationDataContract CreateFromJson(string json)
		{
 			return ConvertFromJson(JsonParser.ParseObject(json)); 
		}

		public static SalesforceCTIConfigurationDataContract ConvertFromJson(
			IDictionary<string, object> json)
		{
			// For example, if the dictionary's type name was registered through RegisterSubtype,
			// that factory builds the object. A null name, or a name no one registered, falls
			// through to the base constructor below without raising an error.
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, SalesforceCTIConfigurationDataContract> factory;
			// The null check comes first because Dictionary.TryGetValue throws
			// ArgumentNullException for a null key.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new SalesforceCTIConfigurationDataContract(json);
		}

		/// <summary>
		/// Because this uses indexer assignment, registering the same name twice keeps the latest
		/// factory. A null name throws ArgumentNullException from the dictionary.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SalesforceCTIConfigurationDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// This registry is static, so every ConvertFromJson call in the process shares it, and a
		/// factory registered here affects all later conversions of this type.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, SalesforceCTIConfigurationDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SalesforceCTIConfigurationDataContract>>();

		/// <summary>
		/// Lists every property declared in this class in declaration order, showing either its
		/// value or a marker that it was never assigned.
		/// </summary>
		public override string ToString()
		{
			// Unassigned properties print as <not set>, and assigned ones go through
			// Convert.ToString. That call turns a null string, a null DateTime? or a null bool?
			// into empty output, so a property assigned null shows as '' rather than <not set>.
			// Lists print their type name, because List<T> does not override ToString.
			return string.Format("[SalesforceCTIConfigurationDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', CreateCallLogForInternalCalls='{5}', CreateCallLogOnInteractionsNotConnected='{6}', OpenAndEditCallLogOnDisconnect='{7}', PopAccountCodeDialogOnDisconnect='{8}', SalesforceCtiAttributeMaps='{9}', SaveWrapTimeField='{10}', SendScreenPopOnAlerting='{11}', ShowAdvancedTransferButton='{12}', ShowSpeedDial='{13}', SpeedDialDirectory='{14}', SpeedDialNumber='{15}', UseAdvancedDial='{16}']", _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>", _CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>", _CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>", _LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>", _NotesHasValue ? Convert.ToString(_Notes) : "<not set>", _CreateCallLogForInternalCallsHasValue ? Convert.ToString(_CreateCallLogForInternalCalls) : "<not set>", _CreateCallLogOnInteractionsNotConnectedHasValue ? Convert.ToString(_CreateCallLogOnInteractionsNotConnected) : "<not set>", _OpenAndEditCallLogOnDisconnectHasValue ? Convert.ToString(_OpenAndEditCallLogOnDisconnect) : "<not set>", _PopAccountCodeDialogOnDisconnectHasValue ? Convert.ToString(_PopAccountCodeDialogOnDisconnect) : "<not set>", _SalesforceCtiAttributeMapsHasValue ? Convert.ToString(_SalesforceCtiAttributeMaps) : "<not set>", _SaveWrapTimeFieldHasValue ? Convert.ToString(_SaveWrapTimeField) : "<not set>", _SendScreenPopOnAlertingHasValue ? Convert.ToString(_SendScreenPopOnAlerting) : "<not set>", _ShowAdvancedTransferButtonHasValue ? Convert.ToString(_ShowAdvancedTransferButton) : "<not set>", _ShowSpeedDialHasValue ? Convert.ToString(_ShowSpeedDial) : "<not set>", _SpeedDialDirectoryHasValue ? Convert.ToString(_SpeedDialDirectory) : "<not set>", _SpeedDialNumberHasValue ? Convert.ToString(_SpeedDialNumber) : "<not set>", _UseAdvancedDialHasValue ? Convert.ToString(_UseAdvancedDial) : "<not set>");
		}
	}
}
