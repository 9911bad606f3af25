/*
 * Wraps a LoginAuthenticationDataContract in a message type whose type URN is fixed by the
 * parameterless constructor. Parsing follows CreateFromJson → ConvertFromJson, which dispatches on
 * the registered type name and otherwise runs the protected constructor to read the nested
 * loginAuthentication object. RegisterSubtype fills this class's own factory table and the
 * MessageDataContract table together, so both lookup paths can find a registered subtype.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.ICWS.Messaging;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
	public class LoginAuthenticationMessageDataContract : MessageDataContract
	{
		/// <summary>
		/// Only this constructor assigns the type URN. The JSON constructor leaves __TypeValue to
		/// the base constructor.
		/// </summary>
		public LoginAuthenticationMessageDataContract()
		{
			__TypeValue = "urn:pelmedex.com:configuration.system:loginAuthenticationMessage";
		}

		protected LoginAuthenticationMessageDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// The nested object is built by LoginAuthenticationDataContract.ConvertFromJson, so
			// any subtype registered there is honoured. This key is marked Required, unlike the
			// AllowNull settings inside it.
			json.SetValue("loginAuthentication", delegate(LoginAuthenticationDataContract v)
			{
				LoginAuthentication = v;
			}, (object o) => JsonConverters.ToObject<LoginAuthenticationDataContract>(o, LoginAuthenticationDataContract.ConvertFromJson), JsonBuilderOptions.Required, "LoginAuthenticationMessageDataContract");
		}

		private const string _LoginAuthenticationPropertyName = "loginAuthentication";

		public LoginAuthenticationDataContract LoginAuthentication
		{
			get
			{
				return _LoginAuthentication;
			}
			set
			{
				_LoginAuthentication = value;
				_LoginAuthenticationHasValue = true;
			}
		}

		private LoginAuthenticationDataContract _LoginAuthentication;

		public bool LoginAuthenticationHasValue
		{
			get
			{
				return _LoginAuthenticationHasValue;
			}
		}

		private bool _LoginAuthenticationHasValue;

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// The inner record is written as a nested object after the base message members, with
			// the same Required flag the constructor reads with.
			builder.AddMember<LoginAuthenticationDataContract>("loginAuthentication", _LoginAuthentication, _LoginAuthenticationHasValue, JsonBuilderOptions.Required, (LoginAuthenticationDataContract dc) => JsonBuilder.SerializeDataContract<LoginAuthenticationDataContract>(dc));
		}

		public static new LoginAuthenticationMessageDataContract CreateFromJson(string json)
		{
			return LoginAuthenticationMessageDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static LoginAuthenticationMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeNameOrNull = DictionaryExtensions.GetTypeNameOrNull(json);
			if (typeNameOrNull != null)
			{
				Func<IDictionary<string, object>, LoginAuthenticationMessageDataContract> func;
				if (LoginAuthenticationMessageDataContract._SubtypeFactories.TryGetValue(typeNameOrNull, out func))
				{
					return func(json);
				}
			}
			return new LoginAuthenticationMessageDataContract(json);
		}

		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LoginAuthenticationMessageDataContract> factory)
		{
			// Registering in both tables lets a MessageDataContract-level lookup build this type
			// as well as a lookup through this class's own ConvertFromJson.
			LoginAuthenticationMessageDataContract._SubtypeFactories[typeName] = factory;
			MessageDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			return string.Format("[LoginAuthenticationMessageDataContract: LoginAuthentication='{0}']", (!_LoginAuthenticationHasValue) ? "<not set>" : Convert.ToString(_LoginAuthentication));
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, LoginAuthenticationMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LoginAuthenticationMessageDataContract>>();
	}
}
