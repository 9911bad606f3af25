/*
 * Holds three optional authentication settings and tracks, for each one, whether it has been
 * assigned, so an unassigned member can be told apart from one holding its default value.
 * ConvertFromJson reads a parsed JSON dictionary. If the dictionary names a type that has a
 * registered factory, that factory builds the object; otherwise the protected constructor does,
 * assigning each property through its setter. AddMembers writes the values back out, passing each
 * assigned-flag along with its value. The subtype factories sit in one static dictionary shared by
 * every caller, so a subtype must be registered before any parse that should produce it.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
  
namespace PELMEDEX.ICWS.Connection
{

public class AuthenticationInfoDataContract : DataContractBase
{
  private const string _AllowIcAuthPropertyName = "allowIcAuth";
  private const string _IdentityProvidersPropertyName = "identityProviders";
  private const string _UserAgreementTextPropertyName = "userAgreementText";
  
  private bool _AllowIcAuth;
  private bool _AllowIcAuthHasValue;
  private List<IdentityProviderDataContract> _IdentityProviders;
  private bool _IdentityProvidersHasValue;
  private string _UserAgreementText;
  private bool _UserAgreementTextHasValue;
  
  /// <summary>
  /// All three assigned-flags start false and stay false until a setter runs.
  /// </summary>
  public AuthenticationInfoDataContract()
  {
  
  }
  
  protected AuthenticationInfoDataContract(IDictionary<string, object> json)
    : base(json)
  {
  
    json.SetValue(_AllowIcAuthPropertyName, v => this.AllowIcAuth = v, JsonConverters.ToBoolean, JsonBuilderOptions.None, "AuthenticationInfoDataContract");
    // Each list element goes through IdentityProviderDataContract.ConvertFromJson, so subtype
    // dispatch also happens per provider.
    json.SetValue(_IdentityProvidersPropertyName, v => this.IdentityProviders = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, IdentityProviderDataContract.ConvertFromJson)), JsonBuilderOptions.IncludeDefault, "AuthenticationInfoDataContract");
    json.SetValue(_UserAgreementTextPropertyName, v => this.UserAgreementText = v, JsonConverters.ToString, JsonBuilderOptions.IncludeDefault, "AuthenticationInfoDataContract");
  }
  
  public bool AllowIcAuth
  {
    get
    {
      return this._AllowIcAuth;
    }
    set
    {
      this._AllowIcAuth = value;
      // Any assignment marks the value as set, including false. No member clears the flag again.
      this._AllowIcAuthHasValue = true;
    }
  }
  
  public bool AllowIcAuthHasValue
  {
    get
    {
      return this._AllowIcAuthHasValue;
    }
  }
  
  public List<IdentityProviderDataContract> IdentityProviders
  {
    get
    {
      return this._IdentityProviders;
    }
    set
    {
      this._IdentityProviders = value;
      this._IdentityProvidersHasValue = true;
    }
  }
  
  public bool IdentityProvidersHasValue
  {
    get
    {
      return this._IdentityProvidersHasValue;
    }
  }
  
  public string UserAgreementText
  {
    get
    {
      return this._UserAgreementText;
    }
    set
    {
      this._UserAgreementText = value;
      this._UserAgreementTextHasValue = true;
    }
  }
  
  public bool UserAgreementTextHasValue
  {
    get
    {
      return this._UserAgreementTextHasValue;
    }
  }
  
  protected override void AddMembers(JsonBuilder builder)
  {
    // Base members are written first, then these three. Each value is paired with its flag so the
    // builder can tell unset values from defaults.
    base.AddMembers(builder);
    builder.AddMember(_AllowIcAuthPropertyName, this._AllowIcAuth, this._AllowIcAuthHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
    builder.AddMember(_IdentityProvidersPropertyName, this._IdentityProviders, this._IdentityProvidersHasValue, JsonBuilderOptions.IncludeDefault, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
    builder.AddMember(_UserAgreementTextPropertyName, this._UserAgreementText, this._UserAgreementTextHasValue, JsonBuilderOptions.IncludeDefault, JsonBuilder.SerializeString);
  }
  
  public static AuthenticationInfoDataContract CreateFromJson(string json)
  {
    return ConvertFromJson(JsonParser.ParseObject(json));
  }
  
  public static AuthenticationInfoDataContract ConvertFromJson(IDictionary<string, object> json)
  {
    string subtypeTypeName = json.GetTypeNameOrNull();
    Func<IDictionary<string, object>, AuthenticationInfoDataContract> factory;
    // A missing or unregistered type name falls back to the base constructor. For example, JSON
    // without a type name always yields a plain AuthenticationInfoDataContract.
    if (subtypeTypeName != null && _SubtypeFactories.TryGetValue(subtypeTypeName, out factory))
      return factory(json);
    return new AuthenticationInfoDataContract(json);
  }
  
  public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AuthenticationInfoDataContract> factory)
  {
    // The indexer replaces any factory already stored under the same name, so the last
    // registration wins.
    _SubtypeFactories[typeName] = factory;
  }
  
  private static readonly Dictionary<string, Func<IDictionary<string, object>, AuthenticationInfoDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AuthenticationInfoDataContract>>();
  
  public override string ToString()
  {
    // Unassigned members print "<not set>", so an assigned false shows as "False" rather than as
    // unset.
    return string.Format("[AuthenticationInfoDataContract: AllowIcAuth='{0}', IdentityProviders='{1}', UserAgreementText='{2}']", _AllowIcAuthHasValue ? Convert.ToString(_AllowIcAuth) : "<not set>", _IdentityProvidersHasValue ? Convert.ToString(_IdentityProviders) : "<not set>", _UserAgreementTextHasValue ? Convert.ToString(_UserAgreementText) : "<not set>");
  }

}
}
