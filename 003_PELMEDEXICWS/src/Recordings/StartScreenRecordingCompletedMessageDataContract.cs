using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Recordings
{
	/// <summary>
	/// Completion message for a start-screen-recording request; carries the ids of the recordings
	/// that were started.
	/// </summary>
	public class StartScreenRecordingCompletedMessageDataContract : PELMEDEX.ICWS.Messaging.AsyncOperationCompletedMessageDataContract
	{
		private const string _RecordingIdListPropertyName = "recordingIdList";
		private RecordingIdListDataContract _RecordingIdList;
		private bool _RecordingIdListHasValue;

		/// <summary>
		/// Default constructor
		/// </summary>
		public StartScreenRecordingCompletedMessageDataContract()
		{
			// Type URN written out so readers can dispatch back to this class.
			__TypeValue = "urn:pelmedex.com:recordings:startScreenRecordingCompletedMessage";
		}

		protected StartScreenRecordingCompletedMessageDataContract(IDictionary<string, object> json) : base(json)
		{
			// The nested list goes through RecordingIdListDataContract.ConvertFromJson, so
			// registered list subtypes apply here.
			json.SetValue<RecordingIdListDataContract>(_RecordingIdListPropertyName, v => RecordingIdList = v, o0 => JsonConverters.ToObject<RecordingIdListDataContract>(o0, RecordingIdListDataContract.ConvertFromJson), JsonBuilderOptions.IncludeEvenIfNotDefault, "StartScreenRecordingCompletedMessageDataContract"); 
		}

		/// <summary>
		/// Gets or sets the data for RecordingIdList
		/// </summary>
		public RecordingIdListDataContract RecordingIdList
		{
			get { return _RecordingIdList;  }
			set 
			{
				_RecordingIdList = value;
				// Null counts as set; HasValue separates "never assigned" from "assigned null".
				_RecordingIdListHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the RecordingIdList value has been set/deserialized.
		/// </summary>
		public bool RecordingIdListHasValue
		{
			get { return _RecordingIdListHasValue;  }
		}

		/// <summary>
		/// Adds the members of this DataContract to the specified builder.
		/// </summary>
		/// <param name="builder"></param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// An unset member is left out of the JSON entirely.
			builder.AddMember<RecordingIdListDataContract>(_RecordingIdListPropertyName, _RecordingIdList, _RecordingIdListHasValue, JsonBuilderOptions.IncludeEvenIfNotDefault, JsonBuilder.SerializeDataContract);
		}

		/// <summary>
		/// Creates an instance of the StartScreenRecordingCompletedMessageDataContract class from a JSON string.
		/// </summary>
		/// <param name="json"></param>
		/// <returns></returns>
		public static new StartScreenRecordingCompletedMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Creates an instance of the StartScreenRecordingCompletedMessageDataContract class from a JSON object.
		/// </summary>
		/// <param name="json"></param>
		/// <returns></returns>
		public static new StartScreenRecordingCompletedMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, StartScreenRecordingCompletedMessageDataContract> factory;
			// With no type name or no matching factory, a plain instance of this class is built.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			return new StartScreenRecordingCompletedMessageDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, StartScreenRecordingCompletedMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StartScreenRecordingCompletedMessageDataContract>>();

		/// <summary>
		/// Registers a subtype to be instantiated when it's encountered during deserialization.
		/// </summary>
		/// <param name="typeName"></param>
		/// <param name="factory"></param>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StartScreenRecordingCompletedMessageDataContract> factory)
		{
			// Replaces any factory already registered under this name.
			_SubtypeFactories[typeName] = factory;
            // Mirrors the registration in the base message type so base-level parsing also
            // produces this subtype.
            PELMEDEX.ICWS.Messaging.AsyncOperationCompletedMessageDataContract.RegisterSubtype(typeName, factory);
		}
		
		/// <summary>
		/// Returns a string representation of this instance.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Shows "<not set>" only when never assigned; an assigned null prints as empty.
			return String.Format("[StartScreenRecordingCompletedMessageDataContract: RecordingIdList='{0}']", _RecordingIdListHasValue ? Convert.ToString(_RecordingIdList) : "<not set>");
		}
	}
}
