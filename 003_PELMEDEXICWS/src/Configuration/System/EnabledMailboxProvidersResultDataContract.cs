/*
 * Reads and writes a JSON object listing enabled mailbox types. Each element is an enum value
 * rather than a nested contract. Reading converts elements with
 * JsonSerializedEnumConverters.ToSystemMailboxTypeDataContract, and writing uses
 * JsonSerializedEnumConverters.Serialize. ConvertFromJson picks a factory registered by type name
 * or falls back to the protected constructor, which runs base(json) before filling the list.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Configuration.System
{
	public class EnabledMailboxProvidersResultDataContract : DataContractBase
	{
		private static readonly Dictionary<string, Func<IDictionary<string, object>, EnabledMailboxProvidersResultDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EnabledMailboxProvidersResultDataContract>>();
		private const string _EnabledMailboxTypesPropertyName = "enabledMailboxTypes";
		private List<SystemMailboxTypeDataContract> _EnabledMailboxTypes;
		private bool _EnabledMailboxTypesHasValue;


		public EnabledMailboxProvidersResultDataContract()
		{
		}


		protected EnabledMailboxProvidersResultDataContract(IDictionary<string, object> json) : base(json)
		{
			// Elements pass through the enum converter one at a time. The options value matches
			// AddMembers, so reading and writing treat the list alike.
			json.SetValue(_EnabledMailboxTypesPropertyName, v => EnabledMailboxTypes = v, (o) => JsonConverters.ToList<SystemMailboxTypeDataContract>(o, JsonSerializedEnumConverters.ToSystemMailboxTypeDataContract), JsonBuilderOptions.AlwaysIncludeInCollections, "EnabledMailboxProvidersResultDataContract");
		}


		public List<SystemMailboxTypeDataContract> EnabledMailboxTypes
		{
			get { return _EnabledMailboxTypes; }
			set
			{
				_EnabledMailboxTypes = value;
				_EnabledMailboxTypesHasValue = true;
			}
		}


		public bool EnabledMailboxTypesHasValue
		{
			get { return _EnabledMailboxTypesHasValue; }
		}


		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Both the list and its flag are handed to the builder. An instance made with the
			// public constructor has the flag false.
			builder.AddMember(_EnabledMailboxTypesPropertyName, _EnabledMailboxTypes, _EnabledMailboxTypesHasValue, JsonBuilderOptions.AlwaysIncludeInCollections, (list) => JsonBuilder.SerializeList(list, JsonSerializedEnumConverters.Serialize));
		}


		public static EnabledMailboxProvidersResultDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}


		/// <summary>
		/// A subtype factory receives the raw dictionary and builds the whole object, including its
		/// list.
		/// </summary>
		public static EnabledMailboxProvidersResultDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, EnabledMailboxProvidersResultDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			return new EnabledMailboxProvidersResultDataContract(json);
		}


		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EnabledMailboxProvidersResultDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}


		public override string ToString()
		{
			return string.Format("[EnabledMailboxProvidersResultDataContract: EnabledMailboxTypes='{0}']",
				_EnabledMailboxTypesHasValue ? Convert.ToString(_EnabledMailboxTypes) : "<not set>"
				);
		}
	}
}
