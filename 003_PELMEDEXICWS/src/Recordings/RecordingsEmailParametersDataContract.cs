using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Recordings
{
	/// <summary>
	/// Request body for emailing recordings: which recordings to send and the email parameters to
	/// use.
	/// </summary>
	public class RecordingsEmailParametersDataContract : DataContractBase
	{
		private const string _RecordingsPropertyName = "recordings";
		private const string _ParametersPropertyName = "parameters";
		/// <summary>
		/// Both members are independent; either may be set without the other.
		/// </summary>
		private RecordingIdListDataContract _Recordings;
		private bool _RecordingsHasValue;
		private EmailParametersDataContract _Parameters;
		private bool _ParametersHasValue;

		/// <summary>
		/// Default constructor
		/// </summary>
		public RecordingsEmailParametersDataContract() : base()
		{
		}

		protected RecordingsEmailParametersDataContract(IDictionary<string, object> json) : base(json)
		{
			// Each nested object is parsed through its own ConvertFromJson, so registered subtypes
			// of either nested type are honoured.
			json.SetValue<RecordingIdListDataContract>(_RecordingsPropertyName, v => Recordings = v, o0 => JsonConverters.ToObject<RecordingIdListDataContract>(o0, RecordingIdListDataContract.ConvertFromJson), JsonBuilderOptions.None, "RecordingsEmailParametersDataContract"); 
			// JsonBuilderOptions.None here, unlike the completion messages, which use
			// IncludeEvenIfNotDefault.
			json.SetValue<EmailParametersDataContract>(_ParametersPropertyName, v => Parameters = v, o0 => JsonConverters.ToObject<EmailParametersDataContract>(o0, EmailParametersDataContract.ConvertFromJson), JsonBuilderOptions.None, "RecordingsEmailParametersDataContract"); 
		}

		/// <summary>
		/// Gets or sets the data for Recordings
		/// </summary>
		public RecordingIdListDataContract Recordings
		{
			get { return _Recordings;  }
			set 
			{
				_Recordings = value;
				// Setting null still marks the member as set.
				_RecordingsHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the Recordings value has been set/deserialized.
		/// </summary>
		public bool RecordingsHasValue
		{
			get { return _RecordingsHasValue;  }
		}

		/// <summary>
		/// Gets or sets the data for Parameters
		/// </summary>
		public EmailParametersDataContract Parameters
		{
			get { return _Parameters;  }
			set 
			{
				_Parameters = value;
				// Setting null still marks the member as set.
				_ParametersHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the Parameters value has been set/deserialized.
		/// </summary>
		public bool ParametersHasValue
		{
			get { return _ParametersHasValue;  }
		}

		/// <summary>
		/// Adds the members of this DataContract to the specified builder.
		/// </summary>
		/// <param name="builder"></param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Members are emitted in this order, recordings first; each one only when its HasValue
			// flag is true.
			builder.AddMember<RecordingIdListDataContract>(_RecordingsPropertyName, _Recordings, _RecordingsHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
			builder.AddMember<EmailParametersDataContract>(_ParametersPropertyName, _Parameters, _ParametersHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
		}

		/// <summary>
		/// Creates an instance of the RecordingsEmailParametersDataContract class from a JSON string.
		/// </summary>
		/// <param name="json"></param>
		/// <returns></returns>
		public static RecordingsEmailParametersDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Creates an instance of the RecordingsEmailParametersDataContract class from a JSON object.
		/// </summary>
		/// <param name="json"></param>
		/// <returns></returns>
		public static RecordingsEmailParametersDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, RecordingsEmailParametersDataContract> factory;
			// Falls back to this class when the type name is absent or unregistered.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			return new RecordingsEmailParametersDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, RecordingsEmailParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, RecordingsEmailParametersDataContract>>();

		/// <summary>
		/// Registers a subtype to be instantiated when it's encountered during deserialization.
		/// </summary>
		/// <param name="typeName"></param>
		/// <param name="factory"></param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, RecordingsEmailParametersDataContract> factory)
		{
			// A later registration under the same name overwrites the earlier one.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns a string representation of this instance.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return String.Format("[RecordingsEmailParametersDataContract: Recordings='{0}', Parameters='{1}']", _RecordingsHasValue ? Convert.ToString(_Recordings) : "<not set>", _ParametersHasValue ? Convert.ToString(_Parameters) : "<not set>");
		}
	}
}
