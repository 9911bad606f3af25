/*
 * Extends the base data-pop contract with a dialing mode enum value, which it reads from and
 * writes to parsed JSON. An enum field always holds some value. The DialingModeHasValue flag,
 * which only the DialingMode setter sets, is therefore what AddMembers and ToString use to tell
 * whether a mode was supplied.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
	public class DataPopDataContract : BaseDataPopDataContract
	{
		private const string _DialingModePropertyName = "dialingMode";
		private DialingModeDataContract _DialingMode;
		private bool _DialingModeHasValue;

		public DataPopDataContract()
		{
			// Only the parameterless constructor assigns the type identifier; the JSON constructor
			// does not assign it here.
			__TypeValue = "urn:pelmedex.com:dialer:dataPop";
		}
			
		protected DataPopDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue(_DialingModePropertyName, v => DialingMode = v, JsonSerializedEnumConverters.ToDialingModeDataContract, JsonBuilderOptions.None, "DataPopDataContract");
		}

		public DialingModeDataContract DialingMode
		{
			get { return _DialingMode; }
			set { _DialingMode = value; _DialingModeHasValue = true; }
		}

		public bool DialingModeHasValue
		{
			get { return _DialingModeHasValue; }
		}
	
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Base members are added first. The flag is passed along so that the builder can tell
			// an unset mode from the enum's default value.
			builder.AddMember(_DialingModePropertyName, _DialingMode, _DialingModeHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
		}

		public static DataPopDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static DataPopDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// Factory method to handle subtype serialization
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, DataPopDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new DataPopDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, DataPopDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DataPopDataContract>>();

		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DataPopDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Also registers with BaseDataPopDataContract. This matters because a data-pop message
			// parses its call member through that class's ConvertFromJson.
			BaseDataPopDataContract.RegisterSubtype(typeName, factory);
		}
		
		public override string ToString()
		{
			return string.Format("[DataPopDataContract: DialingMode='{0}']", _DialingModeHasValue ? Convert.ToString(_DialingMode) : "<not set>");
		}
	}
}
