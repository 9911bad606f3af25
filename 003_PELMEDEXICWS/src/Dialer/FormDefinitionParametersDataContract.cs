/*
 * Holds one optional string, the campaign id, as a JSON data contract that remembers whether it
 * was ever assigned. Parsing runs CreateFromJson, then ConvertFromJson, which either hands the
 * property bag to a registered subtype factory or runs the protected constructor. Serialization
 * goes back out through AddMembers. The static factory table is shared by every caller in the
 * process, so a registration affects all later conversions.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
	public class FormDefinitionParametersDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		/// <summary>
		/// Wire key in camel case, used for both reading and writing.
		/// </summary>
		private const string _CampaignIdPropertyName = "campaignId";
		private string _CampaignId;
		/// <summary>
		/// Stays false until the setter runs, which is how a null value is told apart from a value
		/// that was never set.
		/// </summary>
		private bool _CampaignIdHasValue;
		
		/// <summary>Default parameterless constructor.</summary>
		public FormDefinitionParametersDataContract()
		{
		}
		
		/// <summary>Constructs an object from a property bag.</summary>
		protected FormDefinitionParametersDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
		{
			// The lambda goes through the public setter, so a value read here also raises the
			// has-value flag.
			json.SetValue(_CampaignIdPropertyName, v => CampaignId = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "FormDefinitionParametersDataContract");
		}
		
		public string CampaignId
		{
			get { return _CampaignId; }
			set
			{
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
			// Base members are added first, then this one together with its flag.
			builder.AddMember<string>(_CampaignIdPropertyName, _CampaignId, _CampaignIdHasValue, JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
		}
		
		/// <summary>Constructs an object from a JSON string.</summary>
		public static FormDefinitionParametersDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}
		
		/// <summary>Constructs an object from a property bag.</summary>
		public static FormDefinitionParametersDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FormDefinitionParametersDataContract> factory;
			// The null check is needed because a Dictionary lookup throws on a null key. When no
			// factory matches, the plain type is built.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) return factory(json);
			return new FormDefinitionParametersDataContract(json);
		}
		
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FormDefinitionParametersDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FormDefinitionParametersDataContract>>();
		
		/// <summary>Registers a sub-type factory.</summary>
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, FormDefinitionParametersDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		public override string ToString()
		{
			return string.Format("[FormDefinitionParametersDataContract: CampaignId='{0}']", _CampaignIdHasValue ? global::System.Convert.ToString(_CampaignId) : "<not set>");
		}
		
	}
}
