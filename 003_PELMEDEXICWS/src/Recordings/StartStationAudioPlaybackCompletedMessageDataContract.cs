using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Recordings
{
	/// <summary>
	/// Completion message for a station audio playback request; carries the interaction id as a
	/// single string, not a recording id list.
	/// </summary>
	public class StartStationAudioPlaybackCompletedMessageDataContract : PELMEDEX.ICWS.Messaging.AsyncOperationCompletedMessageDataContract
	{
		private const string _InteractionIdPropertyName = "interactionId";
		private string _InteractionId;
		private bool _InteractionIdHasValue;

		/// <summary>
		/// Default constructor
		/// </summary>
		public StartStationAudioPlaybackCompletedMessageDataContract()
		{
			// Type URN written out so readers can dispatch back to this class.
			__TypeValue = "urn:pelmedex.com:recordings:startStationAudioPlaybackCompletedMessage";
		}

		protected StartStationAudioPlaybackCompletedMessageDataContract(IDictionary<string, object> json) : base(json)
		{
			// The id is read with JsonConverters.ToString and stored as is.
			json.SetValue<string>(_InteractionIdPropertyName, v => InteractionId = v, JsonConverters.ToString, JsonBuilderOptions.IncludeEvenIfNotDefault, "StartStationAudioPlaybackCompletedMessageDataContract"); 
		}

		/// <summary>
		/// Gets or sets the data for InteractionId
		/// </summary>
		public string InteractionId
		{
			get { return _InteractionId;  }
			set 
			{
				_InteractionId = value;
				// Null or empty strings still mark the id as set.
				_InteractionIdHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the InteractionId value has been set/deserialized.
		/// </summary>
		public bool InteractionIdHasValue
		{
			get { return _InteractionIdHasValue;  }
		}

		/// <summary>
		/// Adds the members of this DataContract to the specified builder.
		/// </summary>
		/// <param name="builder"></param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Written only when set; IncludeEvenIfNotDefault keeps an assigned null or empty id in
			// the output.
			builder.AddMember<string>(_InteractionIdPropertyName, _InteractionId, _InteractionIdHasValue, JsonBuilderOptions.IncludeEvenIfNotDefault, JsonBuilder.SerializeString);
		}

		/// <summary>
		/// Creates an instance of the StartStationAudioPlaybackCompletedMessageDataContract class from a JSON string.
		/// </summary>
		/// <param name="json"></param>
		/// <returns></returns>
		public static new StartStationAudioPlaybackCompletedMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Creates an instance of the StartStationAudioPlaybackCompletedMessageDataContract class from a JSON object.
		/// </summary>
		/// <param name="json"></param>
		/// <returns></returns>
		public static new StartStationAudioPlaybackCompletedMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, StartStationAudioPlaybackCompletedMessageDataContract> factory;
			// Falls back to this class when the type name is missing or unregistered.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			return new StartStationAudioPlaybackCompletedMessageDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, StartStationAudioPlaybackCompletedMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StartStationAudioPlaybackCompletedMessageDataContract>>();

		/// <summary>
		/// Registers a subtype to be instantiated when it's encountered during deserialization.
		/// </summary>
		/// <param name="typeName"></param>
		/// <param name="factory"></param>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StartStationAudioPlaybackCompletedMessageDataContract> factory)
		{
			// Overwrites any earlier factory with the same name.
			_SubtypeFactories[typeName] = factory;
            // Also registers with the base message type so base-level parsing yields this subtype.
            PELMEDEX.ICWS.Messaging.AsyncOperationCompletedMessageDataContract.RegisterSubtype(typeName, factory);
		}
		
		/// <summary>
		/// Returns a string representation of this instance.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Shows "<not set>" only when never assigned; an assigned null prints as empty.
			return String.Format("[StartStationAudioPlaybackCompletedMessageDataContract: InteractionId='{0}']", _InteractionIdHasValue ? Convert.ToString(_InteractionId) : "<not set>");
		}
	}
}
