/*
 * Holds the settings of a location as a JSON-backed contract with eight members: two nested
 * configuration ids, a list of custom attributes, two nullable dates and three strings. Each
 * member is stored as a value field plus a flag that turns true when its property is assigned, so
 * a member never set can be told apart from one set to null. Reading runs through ConvertFromJson,
 * which uses a registered subtype factory when the object's type name matches one and otherwise
 * calls the protected constructor, where each member gets its own converter and setter. AddMembers
 * writes the same eight members back with the option and a matching serializer.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
	public class LocationDataContract : DataContractBase, IStandardProperties
	{
		// Constants
		private const string _ConfigurationIdPropertyName = "configurationId";
		private const string _CreatedDatePropertyName = "createdDate";
		private const string _CustomAttributesPropertyName = "customAttributes";
		private const string _LastModifiedDatePropertyName = "lastModifiedDate";
		private const string _NotesPropertyName = "notes";
		private const string _AccessControlGroupAssignmentPropertyName = "accessControlGroupAssignment";
		private const string _SntpServerPropertyName = "sntpServer";
		private const string _TimezonePropertyName = "timezone";

		// Members
		private ConfigurationIdDataContract _ConfigurationId;
		/// <summary>
		/// Each HasValue flag pairs with the field above it; only the property setters raise a
		/// flag, and nothing in this class lowers one again.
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
		private string _SntpServer;
		private bool _SntpServerHasValue;
		private string _Timezone;
		private bool _TimezoneHasValue;

		// Constructors
		public LocationDataContract() {
		}

		/// <summary>
		/// Every member here uses Optional, while the list wrappers use Required; the same option
		/// is passed when writing, so reading and writing of a member stay in step.
		/// </summary>
		protected LocationDataContract(IDictionary<string, object> json) : base(json) {
			(json).SetValue(_ConfigurationIdPropertyName, delegate(ConfigurationIdDataContract v) {
				// Assigning through ConfigurationId rather than _ConfigurationId keeps the value
				// and its flag in step for members read from JSON.
				ConfigurationId = v;
			}, (new Converter<ConfigurationIdDataContract>(delegate(object o0) {
				// The nested object goes through ConfigurationIdDataContract.ConvertFromJson, so a
				// subtype registered on that class is chosen here as well.
				return JsonConverters.ToObject<ConfigurationIdDataContract>(o0, new ObjectConverter<ConfigurationIdDataContract>(ConfigurationIdDataContract.ConvertFromJson));
			})), JsonBuilderOptions.Optional, ("LocationDataContract"));
			(json).SetValue(_CreatedDatePropertyName, delegate(DateTime? v) {
				// The field is DateTime?, so if the converter yields null it is stored as null
				// with CreatedDateHasValue still true.
				CreatedDate = v;
			}, (new Converter<DateTime?>(JsonConverters.ToNullableDateTime)), JsonBuilderOptions.Optional, ("LocationDataContract"));
			(json).SetValue(_CustomAttributesPropertyName, delegate(List<CustomAttributeDataContract> v) {
				CustomAttributes = v;
			}, (new Converter<List<CustomAttributeDataContract>>(delegate(object o0) {
				// Two levels of conversion: the outer delegate turns the raw value into a list and
				// the inner one converts each element through
				// CustomAttributeDataContract.ConvertFromJson.
				return JsonConverters.ToList<CustomAttributeDataContract>(o0, new Converter<CustomAttributeDataContract>(delegate(object o1) {
					return JsonConverters.ToObject<CustomAttributeDataContract>(o1, new ObjectConverter<CustomAttributeDataContract>(CustomAttributeDataContract.ConvertFromJson));
				}));
			})), JsonBuilderOptions.Optional, ("LocationDataContract"));
			(json).SetValue(_LastModifiedDatePropertyName, delegate(DateTime? v) {
				LastModifiedDate = v;
			}, (new Converter<DateTime?>(JsonConverters.ToNullableDateTime)), JsonBuilderOptions.Optional, ("LocationDataContract"));
			(json).SetValue(_NotesPropertyName, delegate(string v) {
				Notes = v;
			}, (new Converter<string>(JsonConverters.ToString)), JsonBuilderOptions.Optional, ("LocationDataContract"));
			(json).SetValue(_AccessControlGroupAssignmentPropertyName, delegate(ConfigurationIdDataContract v) {
				AccessControlGroupAssignment = v;
			}, (new Converter<ConfigurationIdDataContract>(delegate(object o0) {
				// Same conversion as ConfigurationId, since both members share the
				// ConfigurationIdDataContract type.
				return JsonConverters.ToObject<ConfigurationIdDataContract>(o0, new ObjectConverter<ConfigurationIdDataContract>(ConfigurationIdDataContract.ConvertFromJson));
			})), JsonBuilderOptions.Optional, ("LocationDataContract"));
			(json).SetValue(_SntpServerPropertyName, delegate(string v) {
				SntpServer = v;
			}, (new Converter<string>(JsonConverters.ToString)), JsonBuilderOptions.Optional, ("LocationDataContract"));
			(json).SetValue(_TimezonePropertyName, delegate(string v) {
				// Timezone and SntpServer are plain strings converted by JsonConverters.ToString;
				// this class checks no format on them.
				Timezone = v;
			}, (new Converter<string>(JsonConverters.ToString)), JsonBuilderOptions.Optional, ("LocationDataContract"));
		}

		// Properties
		public ConfigurationIdDataContract ConfigurationId {
			get {
				return _ConfigurationId;
			}
			set {
				// Null counts as a value: setting ConfigurationId = null still makes
				// ConfigurationIdHasValue true, and the builder receives that flag in AddMembers.
				_ConfigurationId = value;
				_ConfigurationIdHasValue = true;
			}
		}

		public bool ConfigurationIdHasValue {
			get {
				return _ConfigurationIdHasValue;
			}
		}

		public DateTime? CreatedDate {
			get {
				return _CreatedDate;
			}
			set {
				_CreatedDate = value;
				_CreatedDateHasValue = true;
			}
		}

		public bool CreatedDateHasValue {
			get {
				return _CreatedDateHasValue;
			}
		}

		public List<CustomAttributeDataContract> CustomAttributes {
			get {
				return _CustomAttributes;
			}
			set {
				// The list is stored by reference, so later changes to the caller's list show up
				// in this contract and in what AddMembers writes.
				_CustomAttributes = value;
				_CustomAttributesHasValue = true;
			}
		}

		public bool CustomAttributesHasValue {
			get {
				return _CustomAttributesHasValue;
			}
		}

		public DateTime? LastModifiedDate {
			get {
				return _LastModifiedDate;
			}
			set {
				_LastModifiedDate = value;
				_LastModifiedDateHasValue = true;
			}
		}

		public bool LastModifiedDateHasValue {
			get {
				return _LastModifiedDateHasValue;
			}
		}

		public string Notes {
			get {
				return _Notes;
			}
			set {
				_Notes = value;
				_NotesHasValue = true;
			}
		}

		public bool NotesHasValue {
			get {
				return _NotesHasValue;
			}
		}

		public ConfigurationIdDataContract AccessControlGroupAssignment {
			get {
				return _AccessControlGroupAssignment;
			}
			set {
				_AccessControlGroupAssignment = value;
				_AccessControlGroupAssignmentHasValue = true;
			}
		}

		public bool AccessControlGroupAssignmentHasValue {
			get {
				return _AccessControlGroupAssignmentHasValue;
			}
		}

		public string SntpServer {
			get {
				return _SntpServer;
			}
			set {
				_SntpServer = value;
				_SntpServerHasValue = true;
			}
		}

		public bool SntpServerHasValue {
			get {
				return _SntpServerHasValue;
			}
		}

		public string Timezone {
			get {
				return _Timezone;
			}
			set {
				_Timezone = value;
				_TimezoneHasValue = true;
			}
		}

		public bool TimezoneHasValue {
			get {
				return _TimezoneHasValue;
			}
		}

		protected override void AddMembers(JsonBuilder builder) {
			// The base members are added first, then this class's eight members, each with its
			// field, its flag and the Optional option used when reading.
			base.AddMembers(builder);
			(builder).AddMember<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, (this)._ConfigurationId, (this)._ConfigurationIdHasValue, JsonBuilderOptions.Optional, new Func<ConfigurationIdDataContract, string>(JsonBuilder.SerializeDataContract));
			(builder).AddMember<DateTime?>(_CreatedDatePropertyName, (this)._CreatedDate, (this)._CreatedDateHasValue, JsonBuilderOptions.Optional, new Func<DateTime?, string>(JsonBuilder.SerializeDateTime));
			(builder).AddMember<List<CustomAttributeDataContract>>(_CustomAttributesPropertyName, (this)._CustomAttributes, (this)._CustomAttributesHasValue, JsonBuilderOptions.Optional, new Func<List<CustomAttributeDataContract>, string>(delegate(List<CustomAttributeDataContract> list0) {
				return JsonBuilder.SerializeList<CustomAttributeDataContract>((IEnumerable<CustomAttributeDataContract>)list0, new Func<CustomAttributeDataContract, string>(JsonBuilder.SerializeDataContract));
			}));
			(builder).AddMember<DateTime?>(_LastModifiedDatePropertyName, (this)._LastModifiedDate, (this)._LastModifiedDateHasValue, JsonBuilderOptions.Optional, new Func<DateTime?, string>(JsonBuilder.SerializeDateTime));
			(builder).AddMember<string>(_NotesPropertyName, (this)._Notes, (this)._NotesHasValue, JsonBuilderOptions.Optional, new Func<string, string>(JsonBuilder.SerializeString));
			(builder).AddMember<ConfigurationIdDataContract>(_AccessControlGroupAssignmentPropertyName, (this)._AccessControlGroupAssignment, (this)._AccessControlGroupAssignmentHasValue, JsonBuilderOptions.Optional, new Func<ConfigurationIdDataContract, string>(JsonBuilder.SerializeDataContract));
			(builder).AddMember<string>(_SntpServerPropertyName, (this)._SntpServer, (this)._SntpServerHasValue, JsonBuilderOptions.Optional, new Func<string, string>(JsonBuilder.SerializeString));
			(builder).AddMember<string>(_TimezonePropertyName, (this)._Timezone, (this)._TimezoneHasValue, JsonBuilderOptions.Optional, new Func<string, string>(JsonBuilder.SerializeString));
		}

		// Factory Methods
		public static LocationDataContract CreateFromJson(string json) {
			// ParseObject throws ArgumentException when the JSON text is not an object, for example
			// an array or a bare value.
			return LocationDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Lookup order: type name from the JSON, then this class's registry, then the plain
		/// constructor when the name is null or unregistered.
		/// </summary>
		public static LocationDataContract ConvertFromJson(IDictionary<string, object> json) {
			string typeName = (json).GetTypeNameOrNull();
			Func<IDictionary<string, object>, LocationDataContract> factory;
			// Checking typeName for null first matters because Dictionary.TryGetValue throws
			// ArgumentNullException on a null key.
			if ((typeName != null) && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				return factory(json);
			}
			return new LocationDataContract(json);
		}

		/// <summary>
		/// The registry is per class: a name registered here has no effect on
		/// LocationsDataContract, which keeps its own dictionary.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, LocationDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LocationDataContract>>();

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LocationDataContract> factory) {
			// Indexer assignment replaces any factory already registered under the same name
			// instead of throwing; a null name throws ArgumentNullException.
			_SubtypeFactories[typeName] = factory;
		}

		// ToString
		public override string ToString() {
			// Each member shows '<not set>' while its flag is false; once set, Convert.ToString
			// renders null as an empty string, so Notes never assigned gives Notes='<not set>' and
			// Notes = null gives Notes=''. The list prints as its type name, because List<T> does
			// not override ToString.
			return String.Format("[LocationDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', AccessControlGroupAssignment='{5}', SntpServer='{6}', Timezone='{7}']", ((_ConfigurationIdHasValue) ? Convert.ToString(_ConfigurationId) : "<not set>"), ((_CreatedDateHasValue) ? Convert.ToString(_CreatedDate) : "<not set>"), ((_CustomAttributesHasValue) ? Convert.ToString(_CustomAttributes) : "<not set>"), ((_LastModifiedDateHasValue) ? Convert.ToString(_LastModifiedDate) : "<not set>"), ((_NotesHasValue) ? Convert.ToString(_Notes) : "<not set>"), ((_AccessControlGroupAssignmentHasValue) ? Convert.ToString(_AccessControlGroupAssignment) : "<not set>"), ((_SntpServerHasValue) ? Convert.ToString(_SntpServer) : "<not set>"), ((_TimezoneHasValue) ? Convert.ToString(_Timezone) : "<not set>"));
		}
	}
}
