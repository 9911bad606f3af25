/*
 * Reads and writes a JSON object carrying one optional configuration id, which is itself a nested
 * contract. Reading goes from CreateFromJson to ConvertFromJson, then to a registered subtype
 * factory or the protected constructor. Writing goes through AddMembers. The id is read with
 * ConfigurationIdDataContract.ConvertFromJson and written with SerializeDataContract.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Configuration.System
{
	public class EFaqDataContract : DataContractBase
	{
		private static readonly Dictionary<string, Func<IDictionary<string, object>, EFaqDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EFaqDataContract>>();
		private const string _ConfigurationIdPropertyName = "configurationId";
		private ConfigurationIdDataContract _ConfigurationId;
		private bool _ConfigurationIdHasValue;


		/// <summary>
		/// Leaves the flag false until ConfigurationId is assigned.
		/// </summary>
		public EFaqDataContract()
		{
		}


		protected EFaqDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, (o) => JsonConverters.ToObject(o, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Default, "EFaqDataContract");
		}


		public ConfigurationIdDataContract ConfigurationId
		{
			get { return _ConfigurationId; }
			set
			{
				_ConfigurationId = value;
				_ConfigurationIdHasValue = true;
			}
		}


		public bool ConfigurationIdHasValue
		{
			get { return _ConfigurationIdHasValue; }
		}


		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
		}


		public static EFaqDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}


		/// <summary>
		/// Example: after RegisterSubtype("x", f), an object whose type name is "x" is built by f.
		/// A missing or unregistered name falls back to a plain EFaqDataContract.
		/// </summary>
		public static EFaqDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, EFaqDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			return new EFaqDataContract(json);
		}


		/// <summary>
		/// Assigns through the indexer, so registering the same name twice replaces the earlier
		/// factory instead of throwing.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EFaqDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}


		public override string ToString()
		{
			return string.Format("[EFaqDataContract: ConfigurationId='{0}']",
				_ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>"
				);
		}
	}
}
