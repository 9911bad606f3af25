/*
 * Carries an optional campaign id for a log-in request as a JSON data contract and tracks whether
 * the id was ever assigned. Text enters through CreateFromJson, becomes a property bag and reaches
 * ConvertFromJson, which picks a registered subtype factory by type name or falls back to the
 * protected constructor. AddMembers writes the id back out with the same key and flag.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
	public class LogInParametersDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		/// <summary>
		/// Same camel-case key as the form definition contract, used on both the read and the write
		/// path.
		/// </summary>
		private const string _CampaignIdPropertyName = "campaignId";
		private string _CampaignId;
		private bool _CampaignIdHasValue;
		
		/// <summary>Default parameterless constructor.</summary>
		public LogInParametersDataContract()
		{
		}
		
		/// <summary>Constructs an object from a property bag.</summary>
		protected LogInParametersDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
		{
			json.SetValue(_CampaignIdPropertyName, v => CampaignId = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "LogInParametersDataContract");
		}
		
		public string CampaignId
		{
			get { return _CampaignId; }
			set
			{
				// Null is accepted and still marks the id as set; ToString then shows
				// CampaignId='' because string.Format renders a null argument as empty.
				_CampaignId = value;
				_CampaignIdHasValue = true;
			}
		}
		
		public bool CampaignIdHasValue
		{
			get { return _CampaignIdHasValue; }
		}
		
		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<string>(_CampaignIdPropertyName, _CampaignId, _CampaignIdHasValue, JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
		}
		
		/// <summary>Constructs an object from a JSON string.</summary>
		public static LogInParametersDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}
		
		/// <summary>Constructs an object from a property bag.</summary>
		public static LogInParametersDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, LogInParametersDataContract> factory;
			// A missing type name skips the lookup, which would otherwise throw on the null key.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) return factory(json);
			return new LogInParametersDataContract(json);
		}
		
		/// <summary>
		/// The field is static per class, so factories registered here do not reach the other
		/// contracts.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, LogInParametersDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, LogInParametersDataContract>>();
		
		/// <summary>Registers a sub-type factory.</summary>
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, LogInParametersDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		public override string ToString()
		{
			return string.Format("[LogInParametersDataContract: CampaignId='{0}']", _CampaignIdHasValue ? global::System.Convert.ToString(_CampaignId) : "<not set>");
		}
		
	}
}
