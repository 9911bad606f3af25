/*
 * Holds one single sign-on identity provider's configuration record and converts it to and from a
 * JSON dictionary; the record has a configuration id, created and last-modified dates, custom
 * attributes and notes. CreateFromJson parses text into a dictionary and passes it to
 * ConvertFromJson. ConvertFromJson either calls a subtype factory registered under the
 * dictionary's type name or falls back to the protected constructor, which fills each member
 * through its property setter. Every property pairs with a HasValue flag that its setter raises,
 * and AddMembers and ToString both consult those flags when producing output. Subtype factories
 * live in one static dictionary shared by every caller of the class.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
   /// <summary>
   /// Each of the five members is stored as a value field plus a bool flag, so a member that was
   /// never assigned and one assigned null stay distinguishable.
   /// </summary>
   public class SingleSignOnIdentityProviderDataContract : DataContractBase, IStandardProperties
   {

      /// <summary>
      /// Leaves every HasValue flag false, so a fresh instance reports all members as unset until a
      /// property is assigned.
      /// </summary>
      public SingleSignOnIdentityProviderDataContract() { }

      /// <summary>
      /// Runs the base constructor on the same dictionary first, then hands each key, a setter
      /// lambda, a converter and an option to SetValue; because the lambdas assign through the
      /// public properties, any member SetValue delivers also gets its HasValue flag raised.
      /// </summary>
      protected SingleSignOnIdentityProviderDataContract(IDictionary<string, object> json)
         : base(json)
      {
         json.SetValue<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, v =>
	              {
	                  ConfigurationId = v;
	              }, o0 =>
	                   {
	                       // Nested objects go through
	                       // ConfigurationIdDataContract.ConvertFromJson, so subtypes registered
	                       // on that class take effect here too.
	                       return JsonConverters.ToObject<ConfigurationIdDataContract>(o0, ConfigurationIdDataContract.ConvertFromJson);
	                   }, JsonBuilderOptions.AddAsNull, "SingleSignOnIdentityProviderDataContract");
         json.SetValue<DateTime?>(_CreatedDatePropertyName, v =>
	           {
	               CreatedDate = v;
	           }, JsonConverters.ToNullableDateTime, JsonBuilderOptions.AddAsNull, "SingleSignOnIdentityProviderDataContract");
         json.SetValue<List<CustomAttributeDataContract>>(_CustomAttributesPropertyName, v =>
	                   {
	                       CustomAttributes = v;
	                   }, o0 =>
	                        {
	                            // Each list element is converted on its own through
	                            // CustomAttributeDataContract.ConvertFromJson.
	                            return JsonConverters.ToList<CustomAttributeDataContract>(o0, o1 =>
			                             {
			                                 return JsonConverters.ToObject<CustomAttributeDataContract>(o1, CustomAttributeDataContract.ConvertFromJson);
			                             });
	                        }, JsonBuilderOptions.AddAsNull, "SingleSignOnIdentityProviderDataContract");
         json.SetValue<DateTime?>(_LastModifiedDatePropertyName, v =>
	             {
	                 LastModifiedDate = v;
	             }, JsonConverters.ToNullableDateTime, JsonBuilderOptions.AddAsNull, "SingleSignOnIdentityProviderDataContract");
         json.SetValue<string>(_NotesPropertyName, v =>
	          {
	              Notes = v;
	          }, JsonConverters.ToString, JsonBuilderOptions.AddAsNull, "SingleSignOnIdentityProviderDataContract");
      }

      public ConfigurationIdDataContract ConfigurationId
      {
         get { return _ConfigurationId; }
         // Assigning null still marks the member as set, and nothing in this class lowers a flag
         // once it is raised.
         set { _ConfigurationId = value; _ConfigurationIdHasValue = true; }
      }

      public bool ConfigurationIdHasValue
      {
         get { return _ConfigurationIdHasValue; }
      }

      public DateTime? CreatedDate
      {
         get { return _CreatedDate; }
         set { _CreatedDate = value; _CreatedDateHasValue = true; }
      }

      public bool CreatedDateHasValue
      {
         get { return _CreatedDateHasValue; }
      }

      public List<CustomAttributeDataContract> CustomAttributes
      {
         get { return _CustomAttributes; }
         set { _CustomAttributes = value; _CustomAttributesHasValue = true; }
      }

      public bool CustomAttributesHasValue
      {
         get { return _CustomAttributesHasValue; }
      }

      public DateTime? LastModifiedDate
      {
         get { return _LastModifiedDate; }
         set { _LastModifiedDate = value; _LastModifiedDateHasValue = true; }
      }

      public bool LastModifiedDateHasValue
      {
         get { return _LastModifiedDateHasValue; }
      }

      public string Notes
      {
         get { return _Notes; }
         set { _Notes = value; _NotesHasValue = true; }
      }

      public bool NotesHasValue
      {
         get { return _NotesHasValue; }
      }

      protected override void AddMembers(JsonBuilder builder)
      {
         // Base members are added before this class's five, and these follow in the order of the
         // calls below.
         base.AddMembers(builder);
         builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.AddAsNull, JsonBuilder.SerializeDataContract);
         builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.AddAsNull, JsonBuilder.SerializeDateTime);
         // The list is serialized element by element with the same data-contract serializer used
         // for single objects.
         builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.AddAsNull, list0 =>
	                          {
	                              return JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract);
	                          });
         builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.AddAsNull, JsonBuilder.SerializeDateTime);
         builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.AddAsNull, JsonBuilder.SerializeString);
      }

      /// <summary>
      /// ParseObject returns the parsed root as a dictionary, so JSON whose root is not an object
      /// throws an ArgumentException before any field is read.
      /// </summary>
      public static SingleSignOnIdentityProviderDataContract CreateFromJson(string json)
      {
         return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
      }

      public static SingleSignOnIdentityProviderDataContract ConvertFromJson(IDictionary<string, object> json)
      {
         // A null type name skips the lookup, which also keeps a null key away from
         // Dictionary.TryGetValue, where it would throw ArgumentNullException.
         string type = json.GetTypeNameOrNull();
         Func<IDictionary<string, object>, SingleSignOnIdentityProviderDataContract> factory;
         // Example: if a factory was registered under "X" and the dictionary names type "X", that
         // factory builds the result; an unregistered or missing type name yields a plain
         // SingleSignOnIdentityProviderDataContract.
         if(type != null && _SubtypeFactories.TryGetValue(type, out factory))
            return factory(json);
         return new SingleSignOnIdentityProviderDataContract(json);
      }

      /// <summary>
      /// Shared by all callers for the life of the process and starts empty, so ConvertFromJson
      /// builds the base class until RegisterSubtype is called.
      /// </summary>
      private static readonly Dictionary<string, Func<IDictionary<string, object>, SingleSignOnIdentityProviderDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SingleSignOnIdentityProviderDataContract>>();

      public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SingleSignOnIdentityProviderDataContract> factory)
      {
         // The indexer replaces any factory already stored under the same name, so the latest
         // registration wins; a null typeName throws ArgumentNullException.
         _SubtypeFactories[typeName] = factory;
      }

      public override string ToString()
      {
         // Unset members print as <not set>, while a member set to null prints as an empty string
         // because Convert.ToString returns String.Empty for null; the list prints its type name,
         // not its elements.
         return String.Format("[SingleSignOnIdentityProviderDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}']",
                              (_ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>"),
                              (_CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>"),
                              (_CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>"),
                              (_LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>"),
                              (_NotesHasValue ? Convert.ToString(_Notes) : "<not set>"));
      }

      /// <summary>
      /// These keys are used both when reading in the constructor and when writing in AddMembers,
      /// so renaming one changes both directions.
      /// </summary>
      private const string _ConfigurationIdPropertyName = "configurationId";
      private const string _CreatedDatePropertyName = "createdDate";
      private const string _CustomAttributesPropertyName = "customAttributes";
      private const string _LastModifiedDatePropertyName = "lastModifiedDate";
      private const string _NotesPropertyName = "notes";

      private ConfigurationIdDataContract _ConfigurationId;
      private bool _ConfigurationIdHasValue;
      private DateTime? _CreatedDate;
      private bool _CreatedDateHasValue;
      private List<CustomAttributeDataContract> _CustomAttributes;
      private bool _CustomAttributesHasValue;
      private DateTime? _LastModifiedDate;
      private bool _LastModifiedDateHasValue;
      private string _Notes;
      private bool _NotesHasValue;
   }
}
