/*
 * Wraps the single boolean result of a manual outbound call request as a JSON data contract.
 * CreateFromJson parses text into a property bag and passes it to ConvertFromJson, which prefers a
 * factory registered for the bag's type name and otherwise runs the protected constructor.
 * AddMembers writes the result back out. The has-value flag is what separates a returned false
 * from a result that was never filled in.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
	public class InitiateManualOutboundCallResponseDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		private const string _ResponsePropertyName = "response";
		/// <summary>
		/// Defaults to false, so check ResponseHasValue before trusting a false here.
		/// </summary>
		private bool _Response;
		private bool _ResponseHasValue;
		
		/// <summary>Default parameterless constructor.</summary>
		public InitiateManualOutboundCallResponseDataContract()
		{
		}
		
		/// <summary>Constructs an object from a property bag.</summary>
		protected InitiateManualOutboundCallResponseDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
		{
			// Marked Required, unlike the optional fields of the parameter contracts. The setter
			// lambda also flags the value as present.
			json.SetValue(_ResponsePropertyName, v => Response = v, JsonConverters.ToBoolean, JsonBuilderOptions.Required, "InitiateManualOutboundCallResponseDataContract");
		}
		
		public bool Response
		{
			get { return _Response; }
			set
			{
				// Assigning false still counts as set.
				_Response = value;
				_ResponseHasValue = true;
			}
		}
		
		public bool ResponseHasValue
		{
			get { return _ResponseHasValue; }
		}
		
		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<bool>(_ResponsePropertyName, _Response, _ResponseHasValue, JsonBuilderOptions.Required, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean);
		}
		
		/// <summary>Constructs an object from a JSON string.</summary>
		public static InitiateManualOutboundCallResponseDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}
		
		/// <summary>Constructs an object from a property bag.</summary>
		public static InitiateManualOutboundCallResponseDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InitiateManualOutboundCallResponseDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) return factory(json);
			return new InitiateManualOutboundCallResponseDataContract(json);
		}
		
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InitiateManualOutboundCallResponseDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InitiateManualOutboundCallResponseDataContract>>();
		
		/// <summary>Registers a sub-type factory.</summary>
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InitiateManualOutboundCallResponseDataContract> factory)
		{
			// Indexer assignment replaces any factory already registered under the same name
			// instead of throwing, and lookups compare names case-sensitively.
			_SubtypeFactories[typeName] = factory;
		}
		
		public override string ToString()
		{
			// Example: a result set to false prints Response='False', while an unset one prints
			// Response='<not set>'.
			return string.Format("[InitiateManualOutboundCallResponseDataContract: Response='{0}']", _ResponseHasValue ? global::System.Convert.ToString(_Response) : "<not set>");
		}
		
	}
}
