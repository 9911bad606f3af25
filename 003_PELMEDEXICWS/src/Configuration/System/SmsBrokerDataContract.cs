/*
 * Holds an SMS broker configuration record and moves it between that object and a JSON dictionary;
 * the record has a configuration id, created and last-modified dates, custom attributes and notes.
 * Text enters through CreateFromJson, which parses it and passes the dictionary to
 * ConvertFromJson. That method either hands off to a factory registered for the dictionary's type
 * name or runs the protected constructor, which fills each member through its property. Setters
 * raise a per-member HasValue flag, and AddMembers and ToString read those flags when producing
 * output. The keys match the single sign-on identity provider record member for member, but the
 * two classes keep separate subtype tables.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
   /// <summary>
   /// Each member is backed by a value field and a flag, so an unassigned member and one assigned
   /// null can be told apart.
   /// </summary>
   public class SmsBrokerDataContract : DataContractBase, IStandardProperties
   {

      public SmsBrokerDataContract() { }

      /// <summary>
      /// The base constructor reads the dictionary before any member here; every SetValue call
      /// below uses AddAsNull and names this class as its last argument.
      /// </summary>
      protected SmsBrokerDataContract(IDictionary<string, object> json)
         : base(json)
      {
         json.SetValue<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, v =>
	              {
	                  ConfigurationId = v;
	              }, o0 =>
	                   {
	                       // ConfigurationIdDataContract.ConvertFromJson does the nested
	                       // conversion, so subtypes registered on that class take effect.
	                       return JsonConverters.ToObject<ConfigurationIdDataContract>(o0, ConfigurationIdDataContract.ConvertFromJson);
	                   }, JsonBuilderOptions.AddAsNull, "SmsBrokerDataContract");
         json.SetValue<DateTime?>(_CreatedDatePropertyName, v =>
	           {
	               CreatedDate = v;
	           }, JsonConverters.ToNullableDateTime, JsonBuilderOptions.AddAsNull, "SmsBrokerDataContract");
         json.SetValue<List<CustomAttributeDataContract>>(_CustomAttributesPropertyName, v =>
	                   {
	                       CustomAttributes = v;
	                   }, o0 =>
	                        {
	                            // Converts the list element by element via
	                            // CustomAttributeDataContract.ConvertFromJson.
	                            return JsonConverters.ToList<CustomAttributeDataContract>(o0, o1 =>
			                             {
			                                 return JsonConverters.ToObject<CustomAttributeDataContract>(o1, CustomAttributeDataContract.ConvertFromJson);
			                             });
	                        }, JsonBuilderOptions.AddAsNull, "SmsBrokerDataContract");
         json.SetValue<DateTime?>(_LastModifiedDatePropertyName, v =>
	             {
	                 LastModifiedDate = v;
	             }, JsonConverters.ToNullableDateTime, JsonBuilderOptions.AddAsNull, "SmsBrokerDataContract");
         json.SetValue<string>(_NotesPropertyName, v =>
	          {
	              Notes = v;
	          }, JsonConverters.ToString, JsonBuilderOptions.AddAsNull, "SmsBrokerDataContract");
      }

      public ConfigurationIdDataContract ConfigurationId
      {
         get { return _ConfigurationId; }
         // The flag is raised on every assignment, including null, and is never lowered.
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
         // Calling the base first places its members ahead of these five in the builder.
         base.AddMembers(builder);
         // Each member passes its field, its flag and AddAsNull, the same option the constructor
         // reads with.
         builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.AddAsNull, JsonBuilder.SerializeDataContract);
         builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.AddAsNull, JsonBuilder.SerializeDateTime);
         builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.AddAsNull, list0 =>
	                          {
	                              return JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract);
	                          });
         builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.AddAsNull, JsonBuilder.SerializeDateTime);
         builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.AddAsNull, JsonBuilder.SerializeString);
      }

      /// <summary>
      /// Throws ArgumentException if the JSON root is not an object.
      /// </summary>
      public static SmsBrokerDataContract CreateFromJson(string json)
      {
         return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
      }

      public static SmsBrokerDataContract ConvertFromJson(IDictionary<string, object> json)
      {
         string type = json.GetTypeNameOrNull();
         Func<IDictionary<string, object>, SmsBrokerDataContract> factory;
         // Checking for null first keeps TryGetValue from throwing ArgumentNullException; an
         // unknown name falls through to the base constructor.
         if(type != null && _SubtypeFactories.TryGetValue(type, out factory))
            return factory(json);
         return new SmsBrokerDataContract(json);
      }

      /// <summary>
      /// Static and initially empty, so until RegisterSubtype runs, every ConvertFromJson call
      /// builds a plain SmsBrokerDataContract.
      /// </summary>
      private static readonly Dictionary<string, Func<IDictionary<string, object>, SmsBrokerDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SmsBrokerDataContract>>();

      public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SmsBrokerDataContract> factory)
      {
         // Registering the same name again replaces the earlier factory; a null name throws
         // ArgumentNullException.
         _SubtypeFactories[typeName] = factory;
      }

      public override string ToString()
      {
         // Example: with only Notes set to "hi", the output shows Notes='hi' and <not set> for the
         // other four; Notes set to null shows Notes=''.
         return String.Format("[SmsBrokerDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}']",
                              (_ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>"),
                              (_CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>"),
                              (_CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>"),
                              (_LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>"),
                              (_NotesHasValue ? Convert.ToString(_Notes) : "<not set>"));
      }

      /// <summary>
      /// Shared by the reading constructor and AddMembers, so changing a key affects both
      /// directions.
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
