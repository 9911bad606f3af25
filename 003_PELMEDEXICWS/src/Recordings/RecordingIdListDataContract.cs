using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Recordings
{
	/// <summary>
	/// Wrapper around a list of recording id strings, shared by the screen-recording completion
	/// messages and the email parameters.
	/// </summary>
	public class RecordingIdListDataContract : DataContractBase
	{
		private const string _RecordingIdsPropertyName = "recordingIds";
		private List<string> _RecordingIds;
		private bool _RecordingIdsHasValue;

		/// <summary>
		/// Default constructor
		/// </summary>
		public RecordingIdListDataContract() : base()
		{
		}

		protected RecordingIdListDataContract(IDictionary<string, object> json) : base(json)
		{
			// Each element is converted with JsonConverters.ToString; the list keeps the JSON
			// order and any duplicate ids.
			json.SetValue<List<string>>(_RecordingIdsPropertyName, v => RecordingIds = v, o0 => JsonConverters.ToList(o0, JsonConverters.ToString), JsonBuilderOptions.None, "RecordingIdListDataContract"); 
		}

		/// <summary>
		/// Gets or sets the data for RecordingIds
		/// </summary>
		public List<string> RecordingIds
		{
			get { return _RecordingIds;  }
			set 
			{
				_RecordingIds = value;
				// The list reference is stored as given, so later changes to the caller's list
				// show up when this object is serialized.
				_RecordingIdsHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the RecordingIds value has been set/deserialized.
		/// </summary>
		public bool RecordingIdsHasValue
		{
			get { return _RecordingIdsHasValue;  }
		}

		/// <summary>
		/// Adds the members of this DataContract to the specified builder.
		/// </summary>
		/// <param name="builder"></param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Omitted from output when never set; an empty list that was set is still written.
			builder.AddMember<List<string>>(_RecordingIdsPropertyName, _RecordingIds, _RecordingIdsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
		}

		/// <summary>
		/// Creates an instance of the RecordingIdListDataContract class from a JSON string.
		/// </summary>
		/// <param name="json"></param>
		/// <returns></returns>
		public static RecordingIdListDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Creates an instance of the RecordingIdListDataContract class from a JSON object.
		/// </summary>
		/// <param name="json"></param>
		/// <returns></returns>
		public static RecordingIdListDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, RecordingIdListDataContract> factory;
			// Factories are looked up by exact type name, and only those registered before parsing
			// are used.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			return new RecordingIdListDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, RecordingIdListDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, RecordingIdListDataContract>>();

		/// <summary>
		/// Registers a subtype to be instantiated when it's encountered during deserialization.
		/// </summary>
		/// <param name="typeName"></param>
		/// <param name="factory"></param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, RecordingIdListDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns a string representation of this instance.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Convert.ToString on a List prints its type name, not its contents.
			return String.Format("[RecordingIdListDataContract: RecordingIds='{0}']", _RecordingIdsHasValue ? Convert.ToString(_RecordingIds) : "<not set>");
		}
	}
}
