/*
 * Extends the messaging message contract with a single call member that holds a data-pop object.
 * Parsing sends the nested object through BaseDataPopDataContract.ConvertFromJson, so the runtime
 * type of Call depends on what was registered there before parsing. Serialization writes the base
 * members first and then the call as a nested data contract.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
	public class DataPopMessageDataContract : PELMEDEX.ICWS.Messaging.MessageDataContract
	{
		private const string _CallPropertyName = "call";
		private BaseDataPopDataContract _Call;
		private bool _CallHasValue;

		public DataPopMessageDataContract()
		{
			__TypeValue = "urn:pelmedex.com:dialer:dataPopMessage";
		}
			
		protected DataPopMessageDataContract(IDictionary<string, object> json) : base(json)
		{
			// The nested dictionary goes through BaseDataPopDataContract.ConvertFromJson rather
			// than a fixed constructor, so Call holds whatever instance that factory returns.
			json.SetValue(_CallPropertyName, v => Call = v, o => o.ToObject(BaseDataPopDataContract.ConvertFromJson), JsonBuilderOptions.None, "DataPopMessageDataContract");
		}

		public BaseDataPopDataContract Call
		{
			get { return _Call; }
			// Setting Call to null still marks it as having a value, and ToString then shows it as
			// empty quotes instead of <not set>.
			set { _Call = value; _CallHasValue = true; }
		}

		public bool CallHasValue
		{
			get { return _CallHasValue; }
		}
	
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_CallPropertyName, _Call, _CallHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
		}

		public static DataPopMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static DataPopMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// Factory method to handle subtype serialization
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, DataPopMessageDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new DataPopMessageDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, DataPopMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DataPopMessageDataContract>>();

		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DataPopMessageDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Also registers with the messaging base class, so that class's table knows this type
			// name too.
			Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
		}
		
		public override string ToString()
		{
			return string.Format("[DataPopMessageDataContract: Call='{0}']", _CallHasValue ? Convert.ToString(_Call) : "<not set>");
		}
	}
}
