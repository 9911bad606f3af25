/*
 * Holds the three optional fields of an update-call-data request body (call id, a string-to-string
 * attribute map and campaign id) and converts them to and from JSON through the DataContractBase
 * machinery. Each field pairs a value with a HasValue flag that the property setter raises, so a
 * field set to null still counts as set, while one never assigned does not. ConvertFromJson builds
 * an instance either through a factory registered by type name in a static table shared by all
 * instances, or through the protected JSON constructor. AddMembers writes the fields back after
 * the base class's members.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
    public class UpdateCallDataParametersDataContract : DataContractBase
	{
                /// <summary>
                /// JSON key for CallId; the same constant is used when reading in the constructor
                /// and when writing in AddMembers, so the two stay in step.
                /// </summary>
                private const string _CallIdPropertyName = @"callId";
		private string _CallId;
		/// <summary>
		/// Raised only by the CallId setter and never cleared, so once a value is assigned, even
		/// null, the field stays marked as set.
		/// </summary>
		private bool _CallIdHasValue;
		
                private const string _CallAttributesPropertyName = @"callAttributes";
		private Dictionary<string, string> _CallAttributes;
		private bool _CallAttributesHasValue;
		
                private const string _CampaignIdPropertyName = @"campaignId";
		private string _CampaignId;
		private bool _CampaignIdHasValue;
		
		/// <summary>
		/// Keyed by the type name found in incoming JSON; being static, every registration is seen
		/// by every later ConvertFromJson call for this class.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, UpdateCallDataParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, UpdateCallDataParametersDataContract>>();
    
        // Default constructor
        public UpdateCallDataParametersDataContract()
        {
        }

        // Constructor from JSON
        protected UpdateCallDataParametersDataContract(IDictionary<string, object>  json) : base(json)
        {

            // Each lambda routes through the public setter, so any value SetValue assigns also
            // raises the matching HasValue flag.
            json.SetValue(_CallIdPropertyName, v => CallId = v, JsonConverters.ToString, JsonBuilderOptions.None, "UpdateCallDataParametersDataContract");
            
                    // The attribute map is built by JsonConverters.ToDictionary with
                    // JsonConverters.ToString passed as the converter for its entries, giving the
                    // Dictionary<string, string> the setter takes.
                    json.SetValue(_CallAttributesPropertyName, v => CallAttributes = v, o0 => JsonConverters.ToDictionary(o0, JsonConverters.ToString), JsonBuilderOptions.None, "UpdateCallDataParametersDataContract");
                    json.SetValue(_CampaignIdPropertyName, v => CampaignId = v, JsonConverters.ToString, JsonBuilderOptions.None, "UpdateCallDataParametersDataContract");
                }

				/// <summary>
		/// Gets or sets the CallId property.
		/// </summary>
                public string CallId
		{
			get
			{
				return _CallId;
			}
			set
			{
				_CallId = value;
				_CallIdHasValue = true;
			}
		}
		
               
		public bool CallIdHasValue
		{
			get
			{
				return _CallIdHasValue;
			}
		}

				/// <summary>
		/// Gets or sets the CallAttributes property.
		/// </summary>
                public Dictionary<string, string> CallAttributes
		{
			get
			{
				return _CallAttributes;
			}
			set
			{
				_CallAttributes = value;
				_CallAttributesHasValue = true;
			}
		}
		
               
		public bool CallAttributesHasValue
		{
			get
			{
				return _CallAttributesHasValue;
			}
		}

				/// <summary>
		/// Gets or sets the CampaignId property.
		/// </summary>
                public string CampaignId
		{
			get
			{
				return _CampaignId;
			}
			set
			{
				_CampaignId = value;
				_CampaignIdHasValue = true;
			}
		}
		
               
		public bool CampaignIdHasValue
		{
			get
			{
				return _CampaignIdHasValue;
			}
		}

		// Serialize to JSON
		protected override void AddMembers(JsonBuilder builder)
                {
			// Base class
			base.AddMembers(builder);

			// This class
            builder.AddMember(_CallIdPropertyName, _CallId, _CallIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            // The HasValue flag is passed to AddMember alongside each value; the map is written by
            // SerializeDictionary with SerializeString for its entries, mirroring the converters
            // used on read.
            builder.AddMember(_CallAttributesPropertyName, _CallAttributes, _CallAttributesHasValue, JsonBuilderOptions.None, dict0 => JsonBuilder.SerializeDictionary(dict0, JsonBuilder.SerializeString));
            builder.AddMember(_CampaignIdPropertyName, _CampaignId, _CampaignIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

		/// <summary>
		/// Create a UpdateCallDataParametersDataContract object from a JSON string
		/// </summary>
		/// <param name="json">String containing JSON representation of the entity</param>
        public static UpdateCallDataParametersDataContract CreateFromJson(string json)
		{
			// Parses the text to a dictionary first, so the subtype dispatch in ConvertFromJson
			// applies to strings as well.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Convert an IDictionary<String, Object> to a UpdateCallDataParametersDataContract
		/// </summary>
		/// <param name="json">IDictionary representing the entity</param>
        public static UpdateCallDataParametersDataContract ConvertFromJson(IDictionary<string, object> json)
		{
            string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, UpdateCallDataParametersDataContract> factory;
			// A null type name, or one with no registered factory, falls through to the plain
			// constructor: JSON whose type name was never passed to RegisterSubtype yields a base
			// UpdateCallDataParametersDataContract.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory.Invoke(json);
			}
			
			return new UpdateCallDataParametersDataContract(json);
		}

		/// <summary>
		/// Register a subtype with a factory
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UpdateCallDataParametersDataContract> factory)
		{
			// The indexer replaces any factory already stored under the same name instead of
			// throwing, so the last registration for a name wins.
			_SubtypeFactories[typeName] = factory;
		}

        public override string ToString()
        {
            // Fields never set print as <not set>, and a set but null field prints as empty. For
            // the map, Convert.ToString falls back to Object.ToString, which gives the type name
            // rather than the entries.
            return
                string.Format(@"[UpdateCallDataParametersDataContract: CallId='{0}', CallAttributes='{1}', CampaignId='{2}']",
                              _CallIdHasValue
                                  ? Convert.ToString(_CallId)
                                  : "<not set>", _CallAttributesHasValue
                                                     ? Convert.ToString(_CallAttributes)
                                                     : "<not set>",
                              _CampaignIdHasValue ? Convert.ToString(_CampaignId) : "<not set>");
        }
    }
}
