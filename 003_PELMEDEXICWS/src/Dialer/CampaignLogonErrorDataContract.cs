/*
 * Extends the common error contract with a campaign logon error code, converted to and from JSON
 * through the enum converters. The parameterless constructor stamps the error type URN. The JSON
 * constructor reads logonError with StrictMember, and AddMembers writes it with the same option
 * after the base members. ConvertFromJson dispatches on the type name, and RegisterSubtype records
 * factories both here and in ErrorDataContract.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Dialer
{
	public class CampaignLogonErrorDataContract : ErrorDataContract
	{
		public CampaignLogonErrorDataContract() : base()
		{
			__TypeValue = @"urn:pelmedex.com:dialer:campaignLogonError";
		}

		protected CampaignLogonErrorDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue<CampaignLogonErrorCodeDataContract>(_LogonErrorPropertyName, v => LogonError = v, JsonSerializedEnumConverters.ToCampaignLogonErrorCodeDataContract, JsonBuilderOptions.StrictMember, contractName: "CampaignLogonErrorDataContract");
		}

		private const string _LogonErrorPropertyName = "logonError";

		private CampaignLogonErrorCodeDataContract _LogonError;
		/// <summary>
		/// Only the LogonError setter makes this true, so ToString and AddMembers can tell an
		/// assigned code from the enum's default value.
		/// </summary>
		private bool _LogonErrorHasValue;

		public CampaignLogonErrorCodeDataContract LogonError
		{
			get
			{
				return _LogonError;
			}

			set
			{
				_LogonError = value;
				_LogonErrorHasValue = true;
			}
		}

		public bool LogonErrorHasValue
		{
			get
			{
				return _LogonErrorHasValue;
			}
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<CampaignLogonErrorCodeDataContract>(_LogonErrorPropertyName, _LogonError, _LogonErrorHasValue, JsonBuilderOptions.StrictMember, JsonSerializedEnumConverters.Serialize);
		}

		public new static CampaignLogonErrorDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static new CampaignLogonErrorDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = DictionaryExtensions.GetTypeNameOrNull(json);
			Func<IDictionary<string, object>, CampaignLogonErrorDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new CampaignLogonErrorDataContract(json);
		}

		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CampaignLogonErrorDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Forwarding also places the factory in ErrorDataContract's registry, so it is not
			// limited to this class's ConvertFromJson.
			ErrorDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			// Example: a never-assigned code prints LogonError='<not set>', while an assigned one
			// prints the enum's Convert.ToString text.
			return string.Format("[CampaignLogonErrorDataContract: LogonError='{0}']", _LogonErrorHasValue ? Convert.ToString(_LogonError) : "<not set>");
		}

		static new readonly Dictionary<string, Func<IDictionary<string, object>, CampaignLogonErrorDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, CampaignLogonErrorDataContract>>();
	}
}
