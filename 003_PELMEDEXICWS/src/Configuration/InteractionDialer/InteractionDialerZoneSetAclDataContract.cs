/*
 * Converts a JSON object holding a single "configurationId" sub-object to and from a contract, and
 * records whether the ID was assigned. Parsing runs CreateFromJson, then ConvertFromJson, which
 * dispatches on the JSON type name to a registered factory or else to the protected constructor.
 * That constructor turns the nested object into a ConfigurationIdDataContract through that type's
 * ConvertFromJson. AddMembers serializes the ID back under the same name with the Nested option,
 * the same option used when reading. InteractionDialerZoneSetAclsDataContract holds instances of
 * this type as its items.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.InteractionDialer
{
	public class InteractionDialerZoneSetAclDataContract : DataContractBase
	{
		private static readonly Dictionary<string, Func<IDictionary<string, object>, InteractionDialerZoneSetAclDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InteractionDialerZoneSetAclDataContract>>();
		
		//
		// configurationId
		//
		private const string _ConfigurationIdPropertyName = "configurationId";
		private ConfigurationIdDataContract _ConfigurationId;
		private bool _ConfigurationIdHasValue;
		
		public InteractionDialerZoneSetAclDataContract()
		{
		}
		
		/// <summary>
		/// Only subclasses and ConvertFromJson can reach this, so callers outside the class build
		/// from JSON through the static methods.
		/// </summary>
		protected InteractionDialerZoneSetAclDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// ConfigurationId
			json.SetValue(
				_ConfigurationIdPropertyName,
				v => ConfigurationId = v,
				o => o.ToObject(ConfigurationIdDataContract.ConvertFromJson),
				JsonBuilderOptions.Nested,
				"InteractionDialerZoneSetAclDataContract");
		}

		public ConfigurationIdDataContract ConfigurationId
		{
			get { return _ConfigurationId; }
			set
			{
				// Assigning null still counts as a value: the flag below becomes true either way.
				_ConfigurationId = value;
				_ConfigurationIdHasValue = true;
			}
		}
		public bool ConfigurationIdHasValue { get { return _ConfigurationIdHasValue; } }

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			
			//
			// ConfigurationId
			//
			builder.AddMember(
				_ConfigurationIdPropertyName,
				_ConfigurationId,
				_ConfigurationIdHasValue,
				JsonBuilderOptions.Nested,
				JsonBuilder.SerializeDataContract);
		}

		public static InteractionDialerZoneSetAclDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		public static InteractionDialerZoneSetAclDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, InteractionDialerZoneSetAclDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new InteractionDialerZoneSetAclDataContract(json);
		}
		
		public static void RegisterSubtype(
			string typeName,
			Func<IDictionary<string, object>, InteractionDialerZoneSetAclDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		public override string ToString()
		{
			// Convert.ToString returns an empty string for null, so an ID set to null prints ''
			// while one never set prints <not set>.
			return string.Format("[InteractionDialerZoneSetAclDataContract: ConfigurationId='{0}']",
				_ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>");
		}
	}
}
