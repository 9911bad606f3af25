/*
 * Holds one configuration identifier as a nullable nested object with a HasValue flag, read from
 * and written to JSON. Incoming text goes through CreateFromJson → ConvertFromJson, which chooses
 * a registered subtype factory by type name or falls back to the protected constructor. That
 * constructor converts the configurationId key through
 * ConfigurationIdDataContract.ConvertFromJson.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
	public class MiscellaneousItemDataContract : DataContractBase
	{
		public MiscellaneousItemDataContract()
		{
		}

		/// <summary>
		/// The setter delegate assigns through ConfigurationId, so any value it writes also raises
		/// ConfigurationIdHasValue.
		/// </summary>
		protected MiscellaneousItemDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue("configurationId", delegate(ConfigurationIdDataContract v)
			{
				ConfigurationId = v;
			}, (object o) => JsonConverters.ToObject<ConfigurationIdDataContract>(o, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.AllowNull, "MiscellaneousItemDataContract");
		}

		private const string _ConfigurationIdPropertyName = "configurationId";

		public ConfigurationIdDataContract ConfigurationId
		{
			get
			{
				return _ConfigurationId;
			}
			set
			{
				_ConfigurationId = value;
				_ConfigurationIdHasValue = true;
			}
		}

		private ConfigurationIdDataContract _ConfigurationId;

		public bool ConfigurationIdHasValue
		{
			get
			{
				return _ConfigurationIdHasValue;
			}
		}

		private bool _ConfigurationIdHasValue;

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Passes the field and its flag together, letting the builder tell an identifier that
			// was never set from one set to null.
			builder.AddMember<ConfigurationIdDataContract>("configurationId", _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.AllowNull, (ConfigurationIdDataContract dc) => JsonBuilder.SerializeDataContract<ConfigurationIdDataContract>(dc));
		}

		public static new MiscellaneousItemDataContract CreateFromJson(string json)
		{
			return MiscellaneousItemDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// A null type name or one with no registered factory produces a plain
		/// MiscellaneousItemDataContract. Each item in MiscellaneousItemsDataContract's list is
		/// built through this method.
		/// </summary>
		public static MiscellaneousItemDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeNameOrNull = DictionaryExtensions.GetTypeNameOrNull(json);
			if (typeNameOrNull != null)
			{
				Func<IDictionary<string, object>, MiscellaneousItemDataContract> func;
				if (MiscellaneousItemDataContract._SubtypeFactories.TryGetValue(typeNameOrNull, out func))
				{
					return func(json);
				}
			}
			return new MiscellaneousItemDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, MiscellaneousItemDataContract> factory)
		{
			MiscellaneousItemDataContract._SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// "&lt;not set&gt;" appears only while the flag is false. An identifier explicitly set to
		/// null prints as ''.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[MiscellaneousItemDataContract: ConfigurationId='{0}']", (!_ConfigurationIdHasValue) ? "<not set>" : Convert.ToString(_ConfigurationId));
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, MiscellaneousItemDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, MiscellaneousItemDataContract>>();
	}
}
