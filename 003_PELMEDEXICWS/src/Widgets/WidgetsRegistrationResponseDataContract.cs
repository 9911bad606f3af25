/*
 * Data contract holding one optional string under the JSON key "json", plus a flag telling whether
 * it was ever set. Instances come from CreateFromJson or ConvertFromJson. These dispatch on the
 * object's type name to factories added through RegisterSubtype, and fall back to this class.
 * AddMembers writes the value back together with its flag.
 */
using System;
using System.Collections.Generic;


using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Widgets
{
	public class WidgetsRegistrationResponseDataContract : DataContractBase
	{
		public WidgetsRegistrationResponseDataContract()
		{
		}

		protected WidgetsRegistrationResponseDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue<string>(_JsonPropertyName, v => Json = v, JsonConverters.ToString, JsonBuilderOptions.None, "WidgetsRegistrationResponseDataContract");
		}

		private const string _JsonPropertyName = "json";
		private string _Json;
		public string Json
		{
			get
			{
				return _Json;
			}
			set
			{
				// Any assignment, even of null, marks the value as present, so JsonHasValue
				// separates an explicit null from never set.
				_Json = value;
				_JsonHasValue = true;
			}
		}
		private bool _JsonHasValue;
		public bool JsonHasValue
		{
			get
			{
				return _JsonHasValue;
			}
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_JsonPropertyName, _Json, _JsonHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
		}

		public static WidgetsRegistrationResponseDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static WidgetsRegistrationResponseDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, WidgetsRegistrationResponseDataContract> factory;
			// A missing or unregistered type name falls back to this class. Registering an
			// existing name again replaces the earlier factory.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			else
				return new WidgetsRegistrationResponseDataContract(json);
		}
		private static readonly Dictionary<string, Func<IDictionary<string, object>, WidgetsRegistrationResponseDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, WidgetsRegistrationResponseDataContract>>();
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, WidgetsRegistrationResponseDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		public override string ToString()
		{
			// Shows <not set> when Json was never assigned. For example, Json = "x" gives
			// [WidgetsRegistrationResponseDataContract: Json='x'].
			return string.Format("[WidgetsRegistrationResponseDataContract: Json='{0}']",
				_JsonHasValue ? Convert.ToString(_Json) : "<not set>");
		}
	}
}
