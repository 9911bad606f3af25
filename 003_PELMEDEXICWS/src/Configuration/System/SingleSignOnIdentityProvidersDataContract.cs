/*
 * Wraps a list of single sign-on identity provider records for JSON exchange. The protected
 * constructor reads the items key into a list whose elements each go through
 * SingleSignOnIdentityProviderDataContract.ConvertFromJson, and AddMembers writes the list back
 * with the data-contract serializer. Items follows the same set-flag pattern as the record type.
 * This class keeps its own subtype factory table, separate from the element type's.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
   public class SingleSignOnIdentityProvidersDataContract : DataContractBase
   {

      public SingleSignOnIdentityProvidersDataContract() { }

      protected SingleSignOnIdentityProvidersDataContract(IDictionary<string, object> json)
         : base(json)
      {
         // Unlike the record type's members, this one is read and written with AddAsEmptyList
         // rather than AddAsNull, in both the constructor and AddMembers.
         json.SetValue<List<SingleSignOnIdentityProviderDataContract>>(_ItemsPropertyName, v =>
	                  {
	                      Items = v;
	                  }, o0 =>
	                       {
	                           return JsonConverters.ToList<SingleSignOnIdentityProviderDataContract>(o0, o1 =>
			                            {
			                                // Each element is built through the element type's
			                                // ConvertFromJson, so subtypes registered there apply
			                                // to items in this list.
			                                return JsonConverters.ToObject<SingleSignOnIdentityProviderDataContract>(o1, SingleSignOnIdentityProviderDataContract.ConvertFromJson);
			                            });
	                       }, JsonBuilderOptions.AddAsEmptyList, "SingleSignOnIdentityProvidersDataContract");
      }

      public List<SingleSignOnIdentityProviderDataContract> Items
      {
         get { return _Items; }
         // Setting null still raises ItemsHasValue, and the flag is never lowered afterwards.
         set { _Items = value; _ItemsHasValue = true; }
      }

      public bool ItemsHasValue
      {
         get { return _ItemsHasValue; }
      }

      protected override void AddMembers(JsonBuilder builder)
      {
         base.AddMembers(builder);
         builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.AddAsEmptyList, list0 =>
	                           {
	                               return JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract);
	                           });
      }

      public static SingleSignOnIdentityProvidersDataContract CreateFromJson(string json)
      {
         return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
      }

      public static SingleSignOnIdentityProvidersDataContract ConvertFromJson(IDictionary<string, object> json)
      {
         string type = json.GetTypeNameOrNull();
         Func<IDictionary<string, object>, SingleSignOnIdentityProvidersDataContract> factory;
         // The null check keeps a null key out of TryGetValue; without a matching registration a
         // plain SingleSignOnIdentityProvidersDataContract is built.
         if(type != null && _SubtypeFactories.TryGetValue(type, out factory))
            return factory(json);
         return new SingleSignOnIdentityProvidersDataContract(json);
      }

      private static readonly Dictionary<string, Func<IDictionary<string, object>, SingleSignOnIdentityProvidersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SingleSignOnIdentityProvidersDataContract>>();

      public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SingleSignOnIdentityProvidersDataContract> factory)
      {
         // Overwrites any earlier factory stored under the same name; a null name throws
         // ArgumentNullException.
         _SubtypeFactories[typeName] = factory;
      }

      public override string ToString()
      {
         // Convert.ToString on the list yields its type name rather than the providers it holds,
         // and a list set to null prints as an empty string instead of <not set>.
         return String.Format("[SingleSignOnIdentityProvidersDataContract: Items='{0}']",
                              (_ItemsHasValue ? Convert.ToString(_Items) : "<not set>"));
      }

      private const string _ItemsPropertyName = "items";

      private List<SingleSignOnIdentityProviderDataContract> _Items;
      private bool _ItemsHasValue;
   }
}
