using PELMEDEX.ICWS.Recordings;
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.QualityManagement
{
	/// <summary>
	/// Every filter is optional; only the fields whose HasValue flag is true take part in
	/// serialization, so an empty instance carries no filters at all.
	/// </summary>
	public class QualityFiltersDataContract : DataContractBase
	{
		#region Members

		private List<string> _ScoredUsers;
		/// <summary>
		/// Contacts must have been scored by one of these users.. This is a read/write property.
		/// </summary>
		public List<string> ScoredUsers { get { return _ScoredUsers; } set { _ScoredUsers = value; _ScoredUsersHasValue = true; } }

		private bool _ScoredUsersHasValue;
		/// <summary>
		/// Tells whether or not the <see cref="ScoredUsers"/> property 
		/// has a value. This is a read/write property.
		/// </summary>
		public bool ScoredUsersHasValue { get { return _ScoredUsersHasValue; } }

		private List<string> _QuestionnaireIds;
		/// <summary>
		/// Contacts must have been scored using any of these questionnaires. This is a read/write property.
		/// </summary>
		public List<string> QuestionnaireIds { get { return _QuestionnaireIds; } set { _QuestionnaireIds = value; _QuestionnaireIdsHasValue = true; } }

		private bool _QuestionnaireIdsHasValue;
		/// <summary>
		/// Tells whether or not the <see cref="QuestionnaireIds"/> property 
		/// has a value. This is a read/write property.
		/// </summary>
		public bool QuestionnaireIdsHasValue { get { return _QuestionnaireIdsHasValue; } }

		private List<string> _Workgroups;
		/// <summary>
		/// Contacts must have been recorded while acting as one of these workgroups. This is a read/write property.
		/// </summary>
		public List<string> Workgroups { get { return _Workgroups; } set { _Workgroups = value; _WorkgroupsHasValue = true; } }

		private bool _WorkgroupsHasValue;
		/// <summary>
		/// Tells whether or not the <see cref="Workgroups"/> property 
		/// has a value. This is a read/write property.
		/// </summary>
		public bool WorkgroupsHasValue { get { return _WorkgroupsHasValue; } }

		private List<MediaTypeDataContract> _MediaTypes;
		/// <summary>
		/// Contacts must have been recorded using these media types. This is a read/write property.
		/// </summary>
		public List<MediaTypeDataContract> MediaTypes { get { return _MediaTypes; } set { _MediaTypes = value; _MediaTypesHasValue = true; } }

		private bool _MediaTypesHasValue;
		/// <summary>
		/// Tells whether or not the <see cref="MediaTypes"/> property 
		/// has a value. This is a read/write property.
		/// </summary>
		public bool MediaTypesHasValue { get { return _MediaTypesHasValue; } }

		/// <summary>
		/// DateTime is a value type, so an unset time reads as DateTime.MinValue; check
		/// RecordingTimeStartHasValue rather than comparing against a default. The same holds for
		/// the other three times.
		/// </summary>
		private DateTime _RecordingTimeStart;
		/// <summary>
		/// Contacts must have started in this time window. This is a read/write property.
		/// </summary>
		public DateTime RecordingTimeStart { get { return _RecordingTimeStart; } set { _RecordingTimeStart = value; _RecordingTimeStartHasValue = true; } }

		private bool _RecordingTimeStartHasValue;
		/// <summary>
		/// Tells whether or not the <see cref="RecordingTimeStart"/> property 
		/// has a value. This is a read/write property.
		/// </summary>
		public bool RecordingTimeStartHasValue { get { return _RecordingTimeStartHasValue; } }

		private DateTime _RecordingTimeEnd;
		/// <summary>
		/// Contacts must have ended in this time window. This is a read/write property.
		/// </summary>
		public DateTime RecordingTimeEnd { get { return _RecordingTimeEnd; } set { _RecordingTimeEnd = value; _RecordingTimeEndHasValue = true; } }

		private bool _RecordingTimeEndHasValue;
		/// <summary>
		/// Tells whether or not the <see cref="RecordingTimeEnd"/> property 
		/// has a value. This is a read/write property.
		/// </summary>
		public bool RecordingTimeEndHasValue { get { return _RecordingTimeEndHasValue; } }

		private DateTime _ScoringTimeStart;
		/// <summary>
		/// Contacts must have been scored starting in this time window. This is a read/write property.
		/// </summary>
		public DateTime ScoringTimeStart { get { return _ScoringTimeStart; } set { _ScoringTimeStart = value; _ScoringTimeStartHasValue = true; } }

		private bool _ScoringTimeStartHasValue;
		/// <summary>
		/// Tells whether or not the <see cref="ScoringTimeStart"/> property 
		/// has a value. This is a read/write property.
		/// </summary>
		public bool ScoringTimeStartHasValue { get { return _ScoringTimeStartHasValue; } }

		private DateTime _ScoringTimeEnd;
		/// <summary>
		/// Contacts must have been scored ending in this time window. This is a read/write property.
		/// </summary>
		public DateTime ScoringTimeEnd { get { return _ScoringTimeEnd; } set { _ScoringTimeEnd = value; _ScoringTimeEndHasValue = true; } }

		private bool _ScoringTimeEndHasValue;
		/// <summary>
		/// Tells whether or not the <see cref="ScoringTimeEnd"/> property 
		/// has a value. This is a read/write property.
		/// </summary>
		public bool ScoringTimeEndHasValue { get { return _ScoringTimeEndHasValue; } }

		private List<ScorecardSignoffStateDataContract> _SignoffStates;
		/// <summary>
		/// Contacts must have been scored while in one of these signoff states. This is a read/write property.
		/// </summary>
		public List<ScorecardSignoffStateDataContract> SignoffStates { get { return _SignoffStates; } set { _SignoffStates = value; _SignoffStatesHasValue = true; } }

		private bool _SignoffStatesHasValue;
		/// <summary>
		/// Tells whether or not the <see cref="SignoffStates"/> property 
		/// has a value. This is a read/write property.
		/// </summary>
		public bool SignoffStatesHasValue { get { return _SignoffStatesHasValue; } }
		#endregion


		
		#region Constructors and Parsers/Converters/Serializers
		public QualityFiltersDataContract()
		{
		}

		/// <summary>
		/// Creates an instance of the <see cref="QualityFiltersDataContract"/> class based on the properties 
		/// of the specified <paramref name="json" /> object.
		/// </summary>
		/// <param name="json">An object containing properties representing the values of a <see cref="QualityFiltersDataContract"/> instance.</param>
		protected QualityFiltersDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// All list and time members are read with OmitEmpty, matching the option AddMembers
			// uses when writing them. Each assignment goes through the public setter, so any
			// member present in the JSON is marked as set.
			json.SetValue(_ScoredUsersPropertyName, (v) => ScoredUsers = v, (o0) => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.OmitEmpty, "QualityFiltersDataContract");

			json.SetValue(_QuestionnaireIdsPropertyName, (v) => QuestionnaireIds = v, (o0) => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.OmitEmpty, "QualityFiltersDataContract");

			json.SetValue(_WorkgroupsPropertyName, (v) => Workgroups = v, (o0) => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.OmitEmpty, "QualityFiltersDataContract");

			// Media types come from the Recordings namespace converters, while signoff states use
			// the converters visible in this namespace; the two sets are not interchangeable.
			json.SetValue(_MediaTypesPropertyName, (v) => MediaTypes = v, (o0) => JsonConverters.ToList<MediaTypeDataContract>(o0, Recordings.JsonSerializedEnumConverters.ToMediaTypeDataContract), JsonBuilderOptions.OmitEmpty, "QualityFiltersDataContract");

			json.SetValue(_RecordingTimeStartPropertyName, (v) => RecordingTimeStart = v, JsonConverters.ToDateTime, JsonBuilderOptions.OmitEmpty, "QualityFiltersDataContract");

			json.SetValue(_RecordingTimeEndPropertyName, (v) => RecordingTimeEnd = v, JsonConverters.ToDateTime, JsonBuilderOptions.OmitEmpty, "QualityFiltersDataContract");

			json.SetValue(_ScoringTimeStartPropertyName, (v) => ScoringTimeStart = v, JsonConverters.ToDateTime, JsonBuilderOptions.OmitEmpty, "QualityFiltersDataContract");

			json.SetValue(_ScoringTimeEndPropertyName, (v) => ScoringTimeEnd = v, JsonConverters.ToDateTime, JsonBuilderOptions.OmitEmpty, "QualityFiltersDataContract");

			// JsonSerializedEnumConverters here, without the Recordings prefix, resolves to the
			// class in this namespace; adding a using that brings another class of that name into
			// scope would make the reference ambiguous.
			json.SetValue(_SignoffStatesPropertyName, (v) => SignoffStates = v, (o0) => JsonConverters.ToList<ScorecardSignoffStateDataContract>(o0, JsonSerializedEnumConverters.ToScorecardSignoffStateDataContract), JsonBuilderOptions.OmitEmpty, "QualityFiltersDataContract");

		}


		#region AddMembers
		protected override void AddMembers(JsonBuilder builder)
		{
			// The base members are written first so that fields added by the base class come
			// before this type's own members in the output.
			base.AddMembers(builder);
			
			// The lambda serializes each element with the given element serializer; the list
			// itself is passed through unchanged, so changes made to it after assignment still
			// show up when serialized.
			builder.AddMember<List<string>>(_ScoredUsersPropertyName, ScoredUsers, _ScoredUsersHasValue, JsonBuilderOptions.OmitEmpty, (list0) => JsonBuilder.SerializeList<string>(list0, JsonBuilder.SerializeString));

			builder.AddMember<List<string>>(_QuestionnaireIdsPropertyName, QuestionnaireIds, _QuestionnaireIdsHasValue, JsonBuilderOptions.OmitEmpty, (list0) => JsonBuilder.SerializeList<string>(list0, JsonBuilder.SerializeString));

			builder.AddMember<List<string>>(_WorkgroupsPropertyName, Workgroups, _WorkgroupsHasValue, JsonBuilderOptions.OmitEmpty, (list0) => JsonBuilder.SerializeList<string>(list0, JsonBuilder.SerializeString));

			// Serialize here is the Recordings overload for MediaTypeDataContract; the overload
			// for signoff states below is chosen by the element type.
			builder.AddMember<List<MediaTypeDataContract>>(_MediaTypesPropertyName, MediaTypes, _MediaTypesHasValue, JsonBuilderOptions.OmitEmpty, (list0) => JsonBuilder.SerializeList<MediaTypeDataContract>(list0, Recordings.JsonSerializedEnumConverters.Serialize));

			// With OmitEmpty and the set flag both passed, a time that was never assigned is left
			// out of the output rather than written as DateTime.MinValue.
			builder.AddMember<DateTime>(_RecordingTimeStartPropertyName, RecordingTimeStart, _RecordingTimeStartHasValue, JsonBuilderOptions.OmitEmpty, JsonBuilder.SerializeDateTime);

			builder.AddMember<DateTime>(_RecordingTimeEndPropertyName, RecordingTimeEnd, _RecordingTimeEndHasValue, JsonBuilderOptions.OmitEmpty, JsonBuilder.SerializeDateTime);

			builder.AddMember<DateTime>(_ScoringTimeStartPropertyName, ScoringTimeStart, _ScoringTimeStartHasValue, JsonBuilderOptions.OmitEmpty, JsonBuilder.SerializeDateTime);

			builder.AddMember<DateTime>(_ScoringTimeEndPropertyName, ScoringTimeEnd, _ScoringTimeEndHasValue, JsonBuilderOptions.OmitEmpty, JsonBuilder.SerializeDateTime);

			builder.AddMember<List<ScorecardSignoffStateDataContract>>(_SignoffStatesPropertyName, SignoffStates, _SignoffStatesHasValue, JsonBuilderOptions.OmitEmpty, (list0) => JsonBuilder.SerializeList<ScorecardSignoffStateDataContract>(list0, JsonSerializedEnumConverters.Serialize));

		}
		#endregion



		#region CreateFromJson
		public static QualityFiltersDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		#endregion


		#region ConvertFromJson
		public static QualityFiltersDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// When the JSON carries a type name with a registered factory, the factory builds the
			// object and this class's constructor is bypassed entirely, so that factory must read
			// every field itself.
			var typeName = json.GetTypeNameOrNull();

			Func<IDictionary<string, object>, QualityFiltersDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new QualityFiltersDataContract(json);
		}
		#endregion
		#endregion


		#region Subtype Factories
		private static readonly Dictionary<string, Func<IDictionary<string, object>, QualityFiltersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, QualityFiltersDataContract>>();

		/// <summary>
		/// Registration is not synchronized; register subtypes before any concurrent parsing
		/// starts. A repeated name overwrites the earlier factory.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, QualityFiltersDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		#endregion


		#region ToString
		public override string ToString()
		{
			// Lists print through Convert.ToString, which gives the list's type name rather than
			// its elements; a list set to null prints as an empty string, and unset fields print
			// as "<not set>".
			return String.Format("[" +
				"QualityFiltersDataContract: " +
				"ScoredUsers='{0}', " +
				"QuestionnaireIds='{1}', " +
				"Workgroups='{2}', " +
				"MediaTypes='{3}', " +
				"RecordingTimeStart='{4}', " +
				"RecordingTimeEnd='{5}', " +
				"ScoringTimeStart='{6}', " +
				"ScoringTimeEnd='{7}', " +
				"SignoffStates='{8}'" +
				"]",
				(_ScoredUsersHasValue ? Convert.ToString(_ScoredUsers) : "<not set>"),
				(_QuestionnaireIdsHasValue ? Convert.ToString(_QuestionnaireIds) : "<not set>"),
				(_WorkgroupsHasValue ? Convert.ToString(_Workgroups) : "<not set>"),
				(_MediaTypesHasValue ? Convert.ToString(_MediaTypes) : "<not set>"),
				(_RecordingTimeStartHasValue ? Convert.ToString(_RecordingTimeStart) : "<not set>"),
				(_RecordingTimeEndHasValue ? Convert.ToString(_RecordingTimeEnd) : "<not set>"),
				(_ScoringTimeStartHasValue ? Convert.ToString(_ScoringTimeStart) : "<not set>"),
				(_ScoringTimeEndHasValue ? Convert.ToString(_ScoringTimeEnd) : "<not set>"),
				(_SignoffStatesHasValue ? Convert.ToString(_SignoffStates) : "<not set>")
			);
		}
		#endregion

		#region Constants

		/// <summary>
		/// These names must match the service's JSON member names exactly and in case, because both
		/// parsing and serialization look them up by these constants.
		/// </summary>
		private const string _ScoredUsersPropertyName = "scoredUsers";

		private const string _QuestionnaireIdsPropertyName = "questionnaireIds";

		private const string _WorkgroupsPropertyName = "workgroups";

		private const string _MediaTypesPropertyName = "mediaTypes";

		private const string _RecordingTimeStartPropertyName = "recordingTimeStart";

		private const string _RecordingTimeEndPropertyName = "recordingTimeEnd";

		private const string _ScoringTimeStartPropertyName = "scoringTimeStart";

		private const string _ScoringTimeEndPropertyName = "scoringTimeEnd";

		private const string _SignoffStatesPropertyName = "signoffStates";
		#endregion
	}
}
