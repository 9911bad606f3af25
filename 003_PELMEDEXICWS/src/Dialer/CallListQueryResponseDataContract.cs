/*
 * Holds the response to a call list query: an affected-record count, an error message and a list
 * of contact records, each with a flag showing whether it was ever assigned. The JSON constructor
 * converts the records array element by element through
 * DialerContactDataDataContract.ConvertFromJson, so each record can become whatever subtype is
 * registered there. AddMembers serializes the list back element by element as data contracts.
 * ConvertFromJson dispatches on the type name to registered factories and otherwise builds this
 * class.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
	public class CallListQueryResponseDataContract : DataContractBase
	{
		public CallListQueryResponseDataContract()
		{
		}

		protected CallListQueryResponseDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue<int>(_RecordsaffectedPropertyName, v => Recordsaffected = v, JsonConverters.ToInt32, contractName: "CallListQueryResponseDataContract");
			json.SetValue<string>(_ErrorMessagePropertyName, v => ErrorMessage = v, JsonConverters.ToString, contractName: "CallListQueryResponseDataContract");
			// This is a nested conversion. The outer lambda turns the JSON array into a List, and
			// the inner one turns each element object into a contract via
			// DialerContactDataDataContract.ConvertFromJson.
			json.SetValue<List<DialerContactDataDataContract>>(_RecordsPropertyName, v => Records = v, o0 => JsonConverters.ToList<DialerContactDataDataContract>(o0, o1 => JsonConverters.ToObject<DialerContactDataDataContract>(o1, DialerContactDataDataContract.ConvertFromJson)), contractName: "CallListQueryResponseDataContract");
		}

		private const string _RecordsaffectedPropertyName = "recordsaffected";

		private int _Recordsaffected;
		/// <summary>
		/// This flag is needed because an int defaults to 0. A count of 0 that was sent and a count
		/// never sent both read 0, and only this flag separates them.
		/// </summary>
		private bool _RecordsaffectedHasValue;

		public int Recordsaffected
		{
			get
			{
				return _Recordsaffected;
			}

			set
			{
				_Recordsaffected = value;
				_RecordsaffectedHasValue = true;
			}
		}

		public bool RecordsaffectedHasValue
		{
			get
			{
				return _RecordsaffectedHasValue;
			}
		}

		private const string _ErrorMessagePropertyName = "errorMessage";

		private string _ErrorMessage;
		private bool _ErrorMessageHasValue;

		public string ErrorMessage
		{
			get
			{
				return _ErrorMessage;
			}

			set
			{
				_ErrorMessage = value;
				_ErrorMessageHasValue = true;
			}
		}

		public bool ErrorMessageHasValue
		{
			get
			{
				return _ErrorMessageHasValue;
			}
		}

		private const string _RecordsPropertyName = "records";

		private List<DialerContactDataDataContract> _Records;
		private bool _RecordsHasValue;

		public List<DialerContactDataDataContract> Records
		{
			get
			{
				return _Records;
			}

			set
			{
				_Records = value;
				_RecordsHasValue = true;
			}
		}

		public bool RecordsHasValue
		{
			get
			{
				return _RecordsHasValue;
			}
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<int>(_RecordsaffectedPropertyName, _Recordsaffected, _RecordsaffectedHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeInt);
			builder.AddMember<string>(_ErrorMessagePropertyName, _ErrorMessage, _ErrorMessageHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			// This mirrors the read in the constructor: SerializeList walks the list and hands
			// each element to SerializeDataContract.
			builder.AddMember<List<DialerContactDataDataContract>>(_RecordsPropertyName, _Records, _RecordsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList<DialerContactDataDataContract>(list0, JsonBuilder.SerializeDataContract));
		}

		public static new CallListQueryResponseDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static new CallListQueryResponseDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = DictionaryExtensions.GetTypeNameOrNull(json);
			Func<IDictionary<string, object>, CallListQueryResponseDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new CallListQueryResponseDataContract(json);
		}

		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CallListQueryResponseDataContract> factory)
		{
			// Only this class's table is updated. Unlike the message and error contracts, nothing
			// is forwarded to a base registry.
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// Records goes through Convert.ToString on the List itself, which yields the list's
			// type name rather than its elements.
			return string.Format("[CallListQueryResponseDataContract: Recordsaffected='{0}', ErrorMessage='{1}', Records='{2}']", _RecordsaffectedHasValue ? Convert.ToString(_Recordsaffected) : "<not set>", _ErrorMessageHasValue ? Convert.ToString(_ErrorMessage) : "<not set>", _RecordsHasValue ? Convert.ToString(_Records) : "<not set>");
		}

		static new readonly Dictionary<string, Func<IDictionary<string, object>, CallListQueryResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, CallListQueryResponseDataContract>>();
	}
}
