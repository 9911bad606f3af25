using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Recordings
{
	/// <summary>
	/// Completion message for a pause-screen-recording request; carries the ids of the recordings
	/// that were paused, alongside whatever the async-operation base adds.
	/// </summary>
	public class PauseScreenRecordingCompletedMessageDataContract : PELMEDEX.ICWS.Messaging.AsyncOperationCompletedMessageDataContract
	{
		private const string _RecordingIdListPropertyName = "recordingIdList";
		private RecordingIdListDataContract _RecordingIdList;
		private bool _RecordingIdListHasValue;

		/// <summary>
		/// Default constructor
		/// </summary>
		public PauseScreenRecordingCompletedMessageDataContract()
		{
			// The type URN marks serialized output so a reader can route it back to this class
			// through its subtype factories.
			__TypeValue = "urn:pelmedex.com:recordings:pauseScreenRecordingCompletedMessage";
		}

		protected PauseScreenRecordingCompletedMessageDataContract(IDictionary<string, object> json) : base(json)
		{
			// The nested list is parsed through RecordingIdListDataContract.ConvertFromJson, so a
			// registered subtype of the list type is honoured here too.
			json.SetValue<RecordingIdListDataContract>(_RecordingIdListPropertyName, v => RecordingIdList = v, o0 => JsonConverters.ToObject<RecordingIdListDataContract>(o0, RecordingIdListDataContract.ConvertFromJson), JsonBuilderOptions.IncludeEvenIfNotDefault, "PauseScreenRecordingCompletedMessageDataContract"); 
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
				// Assigning null still counts as set, so HasValue tells "never assigned" apart
				// from "assigned null".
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
			// The member is written only when HasValue is true; an unset list is left out rather
			// than emitted as null.
			builder.AddMember<RecordingIdListDataContract>(_RecordingIdListPropertyName, _RecordingIdList, _RecordingIdListHasValue, JsonBuilderOptions.IncludeEvenIfNotDefault, JsonBuilder.SerializeDataContract);
		}

		/// <summary>
		/// Creates an instance of the PauseScreenRecordingCompletedMessageDataContract class from a JSON string.
		/// </summary>
		/// <param name="json"></param>
		/// <returns></returns>
		public static new PauseScreenRecordingCompletedMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Creates an instance of the PauseScreenRecordingCompletedMessageDataContract class from a JSON object.
		/// </summary>
		/// <param name="json"></param>
		/// <returns></returns>
		public static new PauseScreenRecordingCompletedMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, PauseScreenRecordingCompletedMessageDataContract> factory;
			// A missing type name, or one with no registered factory, falls back to this class, so
			// unknown subtypes lose their extra fields rather than fail.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			return new PauseScreenRecordingCompletedMessageDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, PauseScreenRecordingCompletedMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PauseScreenRecordingCompletedMessageDataContract>>();

		/// <summary>
		/// Registers a subtype to be instantiated when it's encountered during deserialization.
		/// </summary>
		/// <param name="typeName"></param>
		/// <param name="factory"></param>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PauseScreenRecordingCompletedMessageDataContract> factory)
		{
			// Re-registering the same name replaces the earlier factory without error.
			_SubtypeFactories[typeName] = factory;
            // Also registers with the base message type, so parsing through the base
            // ConvertFromJson yields this subtype as well.
            PELMEDEX.ICWS.Messaging.AsyncOperationCompletedMessageDataContract.RegisterSubtype(typeName, factory);
		}
		
		/// <summary>
		/// Returns a string representation of this instance.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Uses "<not set>" only when the property was never assigned; an assigned null prints
			// as an empty string.
			return String.Format("[PauseScreenRecordingCompletedMessageDataContract: RecordingIdList='{0}']", _RecordingIdListHasValue ? Convert.ToString(_RecordingIdList) : "<not set>");
		}
	}
}
