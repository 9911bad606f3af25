/*
 * Defines a login-authentication settings record that is filled from a parsed JSON dictionary and
 * written back through a JsonBuilder. Each of its seven settings is held in a nullable field
 * paired with a HasValue flag, and only the public setters raise that flag. Incoming text goes
 * CreateFromJson → JsonParser.ParseObject → ConvertFromJson. ConvertFromJson either hands the
 * dictionary to a factory registered for its type name or runs the protected constructor, which
 * assigns every key through those setters. AddMembers passes each value and its flag to the
 * builder, and ToString reads the same flags.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
	public class LoginAuthenticationDataContract : DataContractBase
	{
		/// <summary>
		/// Leaves every setting null and every HasValue flag false, so an unset setting and an
		/// explicit null can be told apart until a setter runs.
		/// </summary>
		public LoginAuthenticationDataContract()
		{
		}

		/// <summary>
		/// The base constructor runs first, then one SetValue call per JSON key. Each call passes
		/// the key, a setter delegate, a converter, an option flag, and this class's name. The
		/// delegates assign through the public properties, so a value written here also raises its
		/// HasValue flag.
		/// </summary>
		protected LoginAuthenticationDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue("disableAlternateWindowsAuth", delegate(bool? v)
			{
				DisableAlternateWindowsAuth = v;
			}, new Converter<bool?>(JsonConverters.ToNullableBoolean), JsonBuilderOptions.AllowNull, "LoginAuthenticationDataContract");
			json.SetValue("disableCachedCredentials", delegate(bool? v)
			{
				DisableCachedCredentials = v;
			}, new Converter<bool?>(JsonConverters.ToNullableBoolean), JsonBuilderOptions.AllowNull, "LoginAuthenticationDataContract");
			json.SetValue("disableIcAuth", delegate(bool? v)
			{
				DisableIcAuth = v;
			}, new Converter<bool?>(JsonConverters.ToNullableBoolean), JsonBuilderOptions.AllowNull, "LoginAuthenticationDataContract");
			json.SetValue("disableSingleSignOn", delegate(bool? v)
			{
				DisableSingleSignOn = v;
			}, new Converter<bool?>(JsonConverters.ToNullableBoolean), JsonBuilderOptions.AllowNull, "LoginAuthenticationDataContract");
			json.SetValue("disableWindowsAuth", delegate(bool? v)
			{
				DisableWindowsAuth = v;
			}, new Converter<bool?>(JsonConverters.ToNullableBoolean), JsonBuilderOptions.AllowNull, "LoginAuthenticationDataContract");
			// The nested converter goes through MultiLanguageStringDataContract.ConvertFromJson,
			// so a nested object whose type name is registered there can come back as a subtype.
			json.SetValue("legalAgreement", delegate(MultiLanguageStringDataContract v)
			{
				LegalAgreement = v;
			}, (object o) => JsonConverters.ToObject<MultiLanguageStringDataContract>(o, MultiLanguageStringDataContract.ConvertFromJson), JsonBuilderOptions.AllowNull, "LoginAuthenticationDataContract");
			json.SetValue("showLegalAgreementUponLogin", delegate(bool? v)
			{
				ShowLegalAgreementUponLogin = v;
			}, new Converter<bool?>(JsonConverters.ToNullableBoolean), JsonBuilderOptions.AllowNull, "LoginAuthenticationDataContract");
		}

		/// <summary>
		/// These names hold the same text as the literal keys in the constructor and AddMembers, so
		/// a renamed key has to change in all three places together.
		/// </summary>
		private const string _DisableAlternateWindowsAuthPropertyName = "disableAlternateWindowsAuth";

		private const string _DisableCachedCredentialsPropertyName = "disableCachedCredentials";

		private const string _DisableIcAuthPropertyName = "disableIcAuth";

		private const string _DisableSingleSignOnPropertyName = "disableSingleSignOn";

		private const string _DisableWindowsAuthPropertyName = "disableWindowsAuth";

		private const string _LegalAgreementPropertyName = "legalAgreement";

		private const string _ShowLegalAgreementUponLoginPropertyName = "showLegalAgreementUponLogin";

		/// <summary>
		/// Every setting follows this pattern: the setter raises the flag even for null. For
		/// example, `DisableAlternateWindowsAuth = null` leaves the value null and
		/// DisableAlternateWindowsAuthHasValue true.
		/// </summary>
		public bool? DisableAlternateWindowsAuth
		{
			get
			{
				return _DisableAlternateWindowsAuth;
			}
			set
			{
				_DisableAlternateWindowsAuth = value;
				_DisableAlternateWindowsAuthHasValue = true;
			}
		}

		private bool? _DisableAlternateWindowsAuth;

		/// <summary>
		/// The flag is read-only, and nothing in this class sets it back to false once a setter has
		/// run.
		/// </summary>
		public bool DisableAlternateWindowsAuthHasValue
		{
			get
			{
				return _DisableAlternateWindowsAuthHasValue;
			}
		}

		private bool _DisableAlternateWindowsAuthHasValue;

		public bool? DisableCachedCredentials
		{
			get
			{
				return _DisableCachedCredentials;
			}
			set
			{
				_DisableCachedCredentials = value;
				_DisableCachedCredentialsHasValue = true;
			}
		}

		private bool? _DisableCachedCredentials;

		public bool DisableCachedCredentialsHasValue
		{
			get
			{
				return _DisableCachedCredentialsHasValue;
			}
		}

		private bool _DisableCachedCredentialsHasValue;

		public bool? DisableIcAuth
		{
			get
			{
				return _DisableIcAuth;
			}
			set
			{
				_DisableIcAuth = value;
				_DisableIcAuthHasValue = true;
			}
		}

		private bool? _DisableIcAuth;

		public bool DisableIcAuthHasValue
		{
			get
			{
				return _DisableIcAuthHasValue;
			}
		}

		private bool _DisableIcAuthHasValue;

		public bool? DisableSingleSignOn
		{
			get
			{
				return _DisableSingleSignOn;
			}
			set
			{
				_DisableSingleSignOn = value;
				_DisableSingleSignOnHasValue = true;
			}
		}

		private bool? _DisableSingleSignOn;

		public bool DisableSingleSignOnHasValue
		{
			get
			{
				return _DisableSingleSignOnHasValue;
			}
		}

		private bool _DisableSingleSignOnHasValue;

		public bool? DisableWindowsAuth
		{
			get
			{
				return _DisableWindowsAuth;
			}
			set
			{
				_DisableWindowsAuth = value;
				_DisableWindowsAuthHasValue = true;
			}
		}

		private bool? _DisableWindowsAuth;

		public bool DisableWindowsAuthHasValue
		{
			get
			{
				return _DisableWindowsAuthHasValue;
			}
		}

		private bool _DisableWindowsAuthHasValue;

		public MultiLanguageStringDataContract LegalAgreement
		{
			get
			{
				return _LegalAgreement;
			}
			set
			{
				_LegalAgreement = value;
				_LegalAgreementHasValue = true;
			}
		}

		private MultiLanguageStringDataContract _LegalAgreement;

		public bool LegalAgreementHasValue
		{
			get
			{
				return _LegalAgreementHasValue;
			}
		}

		private bool _LegalAgreementHasValue;

		public bool? ShowLegalAgreementUponLogin
		{
			get
			{
				return _ShowLegalAgreementUponLogin;
			}
			set
			{
				_ShowLegalAgreementUponLogin = value;
				_ShowLegalAgreementUponLoginHasValue = true;
			}
		}

		private bool? _ShowLegalAgreementUponLogin;

		public bool ShowLegalAgreementUponLoginHasValue
		{
			get
			{
				return _ShowLegalAgreementUponLoginHasValue;
			}
		}

		private bool _ShowLegalAgreementUponLoginHasValue;

		/// <summary>
		/// The base members are added before this class's seven. Each AddMember call receives the
		/// raw field together with its HasValue flag and the AllowNull option, so the builder sees
		/// whether a null was assigned or the setting was never touched.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<bool?>("disableAlternateWindowsAuth", _DisableAlternateWindowsAuth, _DisableAlternateWindowsAuthHasValue, JsonBuilderOptions.AllowNull, (bool? s) => JsonBuilder.SerializeBoolean(s));
			builder.AddMember<bool?>("disableCachedCredentials", _DisableCachedCredentials, _DisableCachedCredentialsHasValue, JsonBuilderOptions.AllowNull, (bool? s) => JsonBuilder.SerializeBoolean(s));
			builder.AddMember<bool?>("disableIcAuth", _DisableIcAuth, _DisableIcAuthHasValue, JsonBuilderOptions.AllowNull, (bool? s) => JsonBuilder.SerializeBoolean(s));
			builder.AddMember<bool?>("disableSingleSignOn", _DisableSingleSignOn, _DisableSingleSignOnHasValue, JsonBuilderOptions.AllowNull, (bool? s) => JsonBuilder.SerializeBoolean(s));
			builder.AddMember<bool?>("disableWindowsAuth", _DisableWindowsAuth, _DisableWindowsAuthHasValue, JsonBuilderOptions.AllowNull, (bool? s) => JsonBuilder.SerializeBoolean(s));
			// The agreement is written as a nested object by SerializeDataContract, while the
			// boolean settings go through SerializeBoolean.
			builder.AddMember<MultiLanguageStringDataContract>("legalAgreement", _LegalAgreement, _LegalAgreementHasValue, JsonBuilderOptions.AllowNull, (MultiLanguageStringDataContract dc) => JsonBuilder.SerializeDataContract<MultiLanguageStringDataContract>(dc));
			builder.AddMember<bool?>("showLegalAgreementUponLogin", _ShowLegalAgreementUponLogin, _ShowLegalAgreementUponLoginHasValue, JsonBuilderOptions.AllowNull, (bool? s) => JsonBuilder.SerializeBoolean(s));
		}

		/// <summary>
		/// Expects the text to parse to a JSON object; ParseObject throws for arrays or scalars.
		/// </summary>
		public static new LoginAuthenticationDataContract CreateFromJson(string json)
		{
			return LoginAuthenticationDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Checks the dictionary for a type name first. If the name is present and registered, the
		/// factory builds the result. A missing name or an unregistered one falls through to
		/// constructing this class, so unknown type names never cause a failure here.
		/// </summary>
		public static LoginAuthenticationDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeNameOrNull = DictionaryExtensions.GetTypeNameOrNull(json);
			if (typeNameOrNull != null)
			{
				Func<IDictionary<string, object>, LoginAuthenticationDataContract> func;
				if (LoginAuthenticationDataContract._SubtypeFactories.TryGetValue(typeNameOrNull, out func))
				{
					return func(json);
				}
			}
			return new LoginAuthenticationDataContract(json);
		}

		/// <summary>
		/// The indexer assignment replaces any factory already registered under the same name, so
		/// the last registration wins.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LoginAuthenticationDataContract> factory)
		{
			LoginAuthenticationDataContract._SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Shows "&lt;not set&gt;" for settings whose flag is false. A setting explicitly set to
		/// null shows as '' because Convert.ToString of a null object returns an empty string. For
		/// example, DisableIcAuth = true shows as DisableIcAuth='True'.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[LoginAuthenticationDataContract: DisableAlternateWindowsAuth='{0}', DisableCachedCredentials='{1}', DisableIcAuth='{2}', DisableSingleSignOn='{3}', DisableWindowsAuth='{4}', LegalAgreement='{5}', ShowLegalAgreementUponLogin='{6}']", new object[]
			{
				(!_DisableAlternateWindowsAuthHasValue) ? "<not set>" : Convert.ToString(_DisableAlternateWindowsAuth),
				(!_DisableCachedCredentialsHasValue) ? "<not set>" : Convert.ToString(_DisableCachedCredentials),
				(!_DisableIcAuthHasValue) ? "<not set>" : Convert.ToString(_DisableIcAuth),
				(!_DisableSingleSignOnHasValue) ? "<not set>" : Convert.ToString(_DisableSingleSignOn),
				(!_DisableWindowsAuthHasValue) ? "<not set>" : Convert.ToString(_DisableWindowsAuth),
				(!_LegalAgreementHasValue) ? "<not set>" : Convert.ToString(_LegalAgreement),
				(!_ShowLegalAgreementUponLoginHasValue) ? "<not set>" : Convert.ToString(_ShowLegalAgreementUponLogin)
			});
		}

		/// <summary>
		/// Shared by every call to ConvertFromJson. It starts empty and is filled only through
		/// RegisterSubtype.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, LoginAuthenticationDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LoginAuthenticationDataContract>>();
	}
}
