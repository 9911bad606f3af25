/*
 * Holds one quality search result, covering the recording, the interaction, scorecard and survey
 * data, and moves it to and from JSON. Each member keeps a value plus a flag, and the setter
 * raises the flag, so the class can tell "never given" apart from "given as null or default". The
 * protected constructor fills members from a parsed JSON dictionary, and AddMembers writes them
 * back with the same flags and options. ConvertFromJson picks a registered subtype factory by type
 * name, or otherwise falls back to this class. ToString prints each member or "<not set>".
 */
#pragma warning disable 1591

namespace PELMEDEX.ICWS.QualityManagement
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.ComponentModel;
	using global::System.Runtime.Serialization;
	using global::System.Security;
	using PELMEDEX.ICWS.Recordings;
	using PELMEDEX.WebServices.Core;

	/// <summary>
	/// Only members marked DataMember take part in DataContractSerializer; the HasValue flags carry
	/// no DataMember, so that serializer leaves them out, while the JSON path reads them through
	/// AddMembers.
	/// </summary>
	[DataContract]
	public class QualitySearchResultDataContract
		: DataContractBase
	{
		/// <summary>
		/// Each member uses a key constant, a backing field and a flag. The constant is shared by
		/// the constructor, AddMembers and the DataMember Name, so all three paths use the same
		/// JSON key.
		/// </summary>
		private const string _RecordingIdPropertyName = "recordingId";
		private string _RecordingId;
		/// <summary>
		/// The flag is false until the setter runs, and nothing in this class sets it back to
		/// false.
		/// </summary>
		private bool _RecordingIdHasValue = false;

		private const string _MediaTypePropertyName = "mediaType";
		private MediaTypeDataContract _MediaType;
		private bool _MediaTypeHasValue = false;

		private const string _InteractionIdPropertyName = "interactionId";
		private string _InteractionId;
		private bool _InteractionIdHasValue = false;

		private const string _RecordingDurationPropertyName = "recordingDuration";
		/// <summary>
		/// A nullable int that is set to null still counts as set, because the setter raises the
		/// flag whatever the value is.
		/// </summary>
		private int? _RecordingDuration;
		private bool _RecordingDurationHasValue = false;

		private const string _RecordingTimePropertyName = "recordingTime";
		/// <summary>
		/// DateTime cannot be null, so an unset time holds default(DateTime), which is 0001-01-01
		/// at midnight. Check RecordingTimeHasValue rather than the value itself.
		/// </summary>
		private DateTime _RecordingTime;
		private bool _RecordingTimeHasValue = false;

		private const string _RecordingInitiationPolicyPropertyName = "recordingInitiationPolicy";
		private string _RecordingInitiationPolicy;
		private bool _RecordingInitiationPolicyHasValue = false;

		private const string _RecordingVersionPropertyName = "recordingVersion";
		/// <summary>
		/// An unset version reads as 0, the same as a real version 0; only RecordingVersionHasValue
		/// tells the two apart.
		/// </summary>
		private int _RecordingVersion;
		private bool _RecordingVersionHasValue = false;

		private const string _RecordingFileSizePropertyName = "recordingFileSize";
		private int? _RecordingFileSize;
		private bool _RecordingFileSizeHasValue = false;

		private const string _WorkgroupPropertyName = "workgroup";
		private string _Workgroup;
		private bool _WorkgroupHasValue = false;

		private const string _RecordingRightsPropertyName = "recordingRights";
		private PELMEDEX.ICWS.Recordings.RecordingRightsDataContract _RecordingRights;
		private bool _RecordingRightsHasValue = false;

		private const string _RecordingMediaStatusPropertyName = "recordingMediaStatus";
		private string _RecordingMediaStatus;
		private bool _RecordingMediaStatusHasValue = false;

		private const string _ScorecardPropertyName = "scorecard";
		private ScorecardSearchDataDataContract _Scorecard;
		private bool _ScorecardHasValue = false;

		private const string _SurveyPropertyName = "survey";
		private SurveySearchDataDataContract _Survey;
		private bool _SurveyHasValue = false;

		/// <summary>
		/// Every flag stays false here, so an instance built this way and never assigned prints
		/// every member as "&lt;not set&gt;".
		/// </summary>
		public QualitySearchResultDataContract()
		{
		}

		/// <summary>
		/// This constructor can be used to support polymorphism. If constructing a subtype, simply
		/// delegate the function call to the base class, like this:
		/// base(json)
		/// ...then apply your custom TryGetValue calls. (There is no need to call "if (json == null)" in the subtype.
		/// </summary>
		/// <param name="json"></param>
		protected QualitySearchResultDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// base(json) has already read the inherited members. Each call gives the key, a setter
			// lambda that goes through the property so the flag is raised, a converter and an
			// option. Required is used for recordingId, interactionId, recordingTime,
			// recordingVersion and scorecard, matching the IsRequired flags on their DataMember
			// attributes.
			json.SetValue(_RecordingIdPropertyName, (string v) => RecordingId = v, JsonConverters.ToString, JsonBuilderOptions.Required, "QualitySearchResultDataContract");
			// Media type and recording rights use the converters from the Recordings namespace,
			// which AddMembers mirrors with the matching Serialize calls.
			json.SetValue(_MediaTypePropertyName, (PELMEDEX.ICWS.Recordings.MediaTypeDataContract v) => MediaType = v, PELMEDEX.ICWS.Recordings.JsonSerializedEnumConverters.ToMediaTypeDataContract, JsonBuilderOptions.Null, "QualitySearchResultDataContract");
			json.SetValue(_InteractionIdPropertyName, (string v) => InteractionId = v, JsonConverters.ToString, JsonBuilderOptions.Required, "QualitySearchResultDataContract");
			json.SetValue(_RecordingDurationPropertyName, (int? v) => RecordingDuration = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.Null, "QualitySearchResultDataContract");
			json.SetValue(_RecordingTimePropertyName, (DateTime v) => RecordingTime = v, JsonConverters.ToDateTime, JsonBuilderOptions.Required, "QualitySearchResultDataContract");
			json.SetValue(_RecordingInitiationPolicyPropertyName, (string v) => RecordingInitiationPolicy = v, JsonConverters.ToString, JsonBuilderOptions.Null, "QualitySearchResultDataContract");
			json.SetValue(_RecordingVersionPropertyName, (int v) => RecordingVersion = v, JsonConverters.ToInt32, JsonBuilderOptions.Required, "QualitySearchResultDataContract");
			json.SetValue(_RecordingFileSizePropertyName, (int? v) => RecordingFileSize = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.Null, "QualitySearchResultDataContract");
			json.SetValue(_WorkgroupPropertyName, (string v) => Workgroup = v, JsonConverters.ToString, JsonBuilderOptions.Null, "QualitySearchResultDataContract");
			json.SetValue(_RecordingRightsPropertyName, (PELMEDEX.ICWS.Recordings.RecordingRightsDataContract v) => RecordingRights = v, PELMEDEX.ICWS.Recordings.JsonSerializedEnumConverters.ToRecordingRightsDataContract, JsonBuilderOptions.Null, "QualitySearchResultDataContract");
			json.SetValue(_RecordingMediaStatusPropertyName, (string v) => RecordingMediaStatus = v, JsonConverters.ToString, JsonBuilderOptions.Null, "QualitySearchResultDataContract");
			// Nested scorecard and survey objects are built through that type's own
			// ConvertFromJson, so any subtype registration on those types applies here too.
			json.SetValue(_ScorecardPropertyName, (ScorecardSearchDataDataContract v) => Scorecard = v, o => JsonConverters.ToObject<ScorecardSearchDataDataContract>(o, ScorecardSearchDataDataContract.ConvertFromJson), JsonBuilderOptions.Required, "QualitySearchResultDataContract");
			json.SetValue(_SurveyPropertyName, (SurveySearchDataDataContract v) => Survey = v, o => JsonConverters.ToObject<SurveySearchDataDataContract>(o, SurveySearchDataDataContract.ConvertFromJson), JsonBuilderOptions.Null, "QualitySearchResultDataContract");
		}

		/// <summary>
		/// For DataContractSerializer, IsRequired = true makes deserialization fail when the key is
		/// absent, and EmitDefaultValue = true writes the member even when it is null or default.
		/// </summary>
		[DataMember(Name = _RecordingIdPropertyName, IsRequired = true, EmitDefaultValue = true)]
		public string RecordingId
		{
			get { return _RecordingId; }
			// Assigning null still raises the flag. ToString then shows the member as '' instead
			// of '<not set>', and AddMembers treats it as present.
			set
			{
				_RecordingId = value;
				_RecordingIdHasValue = true;
			}
		}

		/// <summary>
		/// Browsable(false) hides the flag from property grids and designers; the flag is read-only
		/// and changes only through the matching setter.
		/// </summary>
		[Browsable(false)]
		public bool RecordingIdHasValue
		{
			get { return _RecordingIdHasValue; }
		}

		[DataMember(Name = _MediaTypePropertyName, IsRequired = false, EmitDefaultValue = true)]
		public MediaTypeDataContract MediaType
		{
			get { return _MediaType; }
			set
			{
				_MediaType = value;
				_MediaTypeHasValue = true;
			}
		}

		[Browsable(false)]
		public bool MediaTypeHasValue
		{
			get { return _MediaTypeHasValue; }
		}

		[DataMember(Name = _InteractionIdPropertyName, IsRequired = true, EmitDefaultValue = true)]
		public string InteractionId
		{
			get { return _InteractionId; }
			set
			{
				_InteractionId = value;
				_InteractionIdHasValue = true;
			}
		}

		[Browsable(false)]
		public bool InteractionIdHasValue
		{
			get { return _InteractionIdHasValue; }
		}

		[DataMember(Name = _RecordingDurationPropertyName, IsRequired = false, EmitDefaultValue = true)]
		public int? RecordingDuration
		{
			get { return _RecordingDuration; }
			set
			{
				_RecordingDuration = value;
				_RecordingDurationHasValue = true;
			}
		}

		[Browsable(false)]
		public bool RecordingDurationHasValue
		{
			get { return _RecordingDurationHasValue; }
		}

		[DataMember(Name = _RecordingTimePropertyName, IsRequired = true, EmitDefaultValue = true)]
		public DateTime RecordingTime
		{
			get { return _RecordingTime; }
			set
			{
				_RecordingTime = value;
				_RecordingTimeHasValue = true;
			}
		}

		[Browsable(false)]
		public bool RecordingTimeHasValue
		{
			get { return _RecordingTimeHasValue; }
		}

		[DataMember(Name = _RecordingInitiationPolicyPropertyName, IsRequired = false, EmitDefaultValue = true)]
		public string RecordingInitiationPolicy
		{
			get { return _RecordingInitiationPolicy; }
			set
			{
				_RecordingInitiationPolicy = value;
				_RecordingInitiationPolicyHasValue = true;
			}
		}

		[Browsable(false)]
		public bool RecordingInitiationPolicyHasValue
		{
			get { return _RecordingInitiationPolicyHasValue; }
		}

		[DataMember(Name = _RecordingVersionPropertyName, IsRequired = true, EmitDefaultValue = true)]
		public int RecordingVersion
		{
			get { return _RecordingVersion; }
			set
			{
				_RecordingVersion = value;
				_RecordingVersionHasValue = true;
			}
		}

		[Browsable(false)]
		public bool RecordingVersionHasValue
		{
			get { return _RecordingVersionHasValue; }
		}

		[DataMember(Name = _RecordingFileSizePropertyName, IsRequired = false, EmitDefaultValue = true)]
		public int? RecordingFileSize
		{
			get { return _RecordingFileSize; }
			set
			{
				_RecordingFileSize = value;
				_RecordingFileSizeHasValue = true;
			}
		}

		[Browsable(false)]
		public bool RecordingFileSizeHasValue
		{
			get { return _RecordingFileSizeHasValue; }
		}

		[DataMember(Name = _WorkgroupPropertyName, IsRequired = false, EmitDefaultValue = true)]
		public string Workgroup
		{
			get { return _Workgroup; }
			set
			{
				_Workgroup = value;
				_WorkgroupHasValue = true;
			}
		}

		[Browsable(false)]
		public bool WorkgroupHasValue
		{
			get { return _WorkgroupHasValue; }
		}

		[DataMember(Name = _RecordingRightsPropertyName, IsRequired = false, EmitDefaultValue = true)]
		public PELMEDEX.ICWS.Recordings.RecordingRightsDataContract RecordingRights
		{
			get { return _RecordingRights; }
			set
			{
				_RecordingRights = value;
				_RecordingRightsHasValue = true;
			}
		}

		[Browsable(false)]
		public bool RecordingRightsHasValue
		{
			get { return _RecordingRightsHasValue; }
		}

		[DataMember(Name = _RecordingMediaStatusPropertyName, IsRequired = false, EmitDefaultValue = true)]
		public string RecordingMediaStatus
		{
			get { return _RecordingMediaStatus; }
			set
			{
				_RecordingMediaStatus = value;
				_RecordingMediaStatusHasValue = true;
			}
		}

		[Browsable(false)]
		public bool RecordingMediaStatusHasValue
		{
			get { return _RecordingMediaStatusHasValue; }
		}

		/// <summary>
		/// Scorecard is required in both the DataMember attribute and the JSON options, while
		/// Survey, its sibling, is optional.
		/// </summary>
		[DataMember(Name = _ScorecardPropertyName, IsRequired = true, EmitDefaultValue = true)]
		public ScorecardSearchDataDataContract Scorecard
		{
			get { return _Scorecard; }
			set
			{
				_Scorecard = value;
				_ScorecardHasValue = true;
			}
		}

		[Browsable(false)]
		public bool ScorecardHasValue
		{
			get { return _ScorecardHasValue; }
		}

		[DataMember(Name = _SurveyPropertyName, IsRequired = false, EmitDefaultValue = true)]
		public SurveySearchDataDataContract Survey
		{
			get { return _Survey; }
			set
			{
				_Survey = value;
				_SurveyHasValue = true;
			}
		}

		[Browsable(false)]
		public bool SurveyHasValue
		{
			get { return _SurveyHasValue; }
		}

		/// <summary>
		/// The base members are added first, then this type's members in the same order and with
		/// the same options as the constructor reads them. Each call passes the HasValue flag, so
		/// the builder receives whether the member was ever set.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_RecordingIdPropertyName, _RecordingId, _RecordingIdHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
			builder.AddMember(_MediaTypePropertyName, _MediaType, _MediaTypeHasValue, JsonBuilderOptions.Null, PELMEDEX.ICWS.Recordings.JsonSerializedEnumConverters.Serialize);
			builder.AddMember(_InteractionIdPropertyName, _InteractionId, _InteractionIdHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
			// SerializeInt handles the nullable fields RecordingDuration and RecordingFileSize as
			// well as the plain int RecordingVersion.
			builder.AddMember(_RecordingDurationPropertyName, _RecordingDuration, _RecordingDurationHasValue, JsonBuilderOptions.Null, JsonBuilder.SerializeInt);
			builder.AddMember(_RecordingTimePropertyName, _RecordingTime, _RecordingTimeHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeDateTime);
			builder.AddMember(_RecordingInitiationPolicyPropertyName, _RecordingInitiationPolicy, _RecordingInitiationPolicyHasValue, JsonBuilderOptions.Null, JsonBuilder.SerializeString);
			builder.AddMember(_RecordingVersionPropertyName, _RecordingVersion, _RecordingVersionHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeInt);
			builder.AddMember(_RecordingFileSizePropertyName, _RecordingFileSize, _RecordingFileSizeHasValue, JsonBuilderOptions.Null, JsonBuilder.SerializeInt);
			builder.AddMember(_WorkgroupPropertyName, _Workgroup, _WorkgroupHasValue, JsonBuilderOptions.Null, JsonBuilder.SerializeString);
			builder.AddMember(_RecordingRightsPropertyName, _RecordingRights, _RecordingRightsHasValue, JsonBuilderOptions.Null, PELMEDEX.ICWS.Recordings.JsonSerializedEnumConverters.Serialize);
			builder.AddMember(_RecordingMediaStatusPropertyName, _RecordingMediaStatus, _RecordingMediaStatusHasValue, JsonBuilderOptions.Null, JsonBuilder.SerializeString);
			// Nested contracts go through SerializeDataContract, matching the ToObject conversion
			// used when they are read.
			builder.AddMember(_ScorecardPropertyName, _Scorecard, _ScorecardHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeDataContract);
			builder.AddMember(_SurveyPropertyName, _Survey, _SurveyHasValue, JsonBuilderOptions.Null, JsonBuilder.SerializeDataContract);
		}

		/// <summary>
		/// The text route ends in ConvertFromJson, so subtype dispatch applies to raw JSON strings
		/// as well.
		/// </summary>
		public static QualitySearchResultDataContract CreateFromJson(string json)
		{
			// ParseObject returns a dictionary, so the JSON text must be an object at the top level.
			// An array or a scalar makes ParseObject throw ArgumentException.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		/// <summary>
		/// Example: if the dictionary names type "A" and "A" is registered, that factory builds the
		/// result. If "A" is not registered, or no type name is present, a plain instance is built,
		/// which reads only the thirteen keys above plus whatever the base reads.
		/// </summary>
		public static QualitySearchResultDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName;
			Func<IDictionary<string, object>, QualitySearchResultDataContract> factory;
			// The null test comes first and short-circuits, because Dictionary.TryGetValue throws
			// ArgumentNullException on a null key.
			if (null != (typeName = json.GetTypeNameOrNull()) && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new QualitySearchResultDataContract(json);
		}
		/// <summary>
		/// The registry is static, so one registry is shared by all callers. It starts empty, so
		/// until RegisterSubtype runs every input yields this base type.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, QualitySearchResultDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, QualitySearchResultDataContract>>();
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, QualitySearchResultDataContract> factory)
		{
			// Indexer assignment replaces any earlier factory under the same name, so the last
			// registration wins; a null name throws ArgumentNullException.
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// Unset members print "<not set>". Set members go through Convert.ToString, so null
			// prints as '' and RecordingTime follows the current culture's date format; for
			// example, RecordingDuration assigned null prints RecordingDuration=''.
			return string.Format("[QualitySearchResultDataContract: RecordingId='{0}', MediaType='{1}', InteractionId='{2}', RecordingDuration='{3}', RecordingTime='{4}', RecordingInitiationPolicy='{5}', RecordingVersion='{6}', RecordingFileSize='{7}', Workgroup='{8}', RecordingRights='{9}', RecordingMediaStatus='{10}', Scorecard='{11}', Survey='{12}']",
				_RecordingIdHasValue ? Convert.ToString(_RecordingId) : "<not set>",
				_MediaTypeHasValue ? Convert.ToString(_MediaType) : "<not set>",
				_InteractionIdHasValue ? Convert.ToString(_InteractionId) : "<not set>",
				_RecordingDurationHasValue ? Convert.ToString(_RecordingDuration) : "<not set>",
				_RecordingTimeHasValue ? Convert.ToString(_RecordingTime) : "<not set>",
				_RecordingInitiationPolicyHasValue ? Convert.ToString(_RecordingInitiationPolicy) : "<not set>",
				_RecordingVersionHasValue ? Convert.ToString(_RecordingVersion) : "<not set>",
				_RecordingFileSizeHasValue ? Convert.ToString(_RecordingFileSize) : "<not set>",
				_WorkgroupHasValue ? Convert.ToString(_Workgroup) : "<not set>",
				_RecordingRightsHasValue ? Convert.ToString(_RecordingRights) : "<not set>",
				_RecordingMediaStatusHasValue ? Convert.ToString(_RecordingMediaStatus) : "<not set>",
				_ScorecardHasValue ? Convert.ToString(_Scorecard) : "<not set>",
				_SurveyHasValue ? Convert.ToString(_Survey) : "<not set>"
			);
		}
	}
}
