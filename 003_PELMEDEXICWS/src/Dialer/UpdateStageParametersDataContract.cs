/*
 * Carries an update-stage request body with an agent id, a new integer stage id and a campaign id,
 * and maps it to and from JSON through DataContractBase. Every setter raises a HasValue flag,
 * which lets a stage id left at its default 0 be told apart from one explicitly set to 0. Incoming
 * dictionaries go through ConvertFromJson, which prefers a factory registered by type name in a
 * static table and otherwise uses the protected JSON constructor. AddMembers emits the base
 * members first and then these three.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
    public class UpdateStageParametersDataContract : DataContractBase
	{
                private const string _AgentIdPropertyName = @"agentId";
		private string _AgentId;
		/// <summary>
		/// Set true only by the AgentId setter; assigning null still marks the field as set.
		/// </summary>
		private bool _AgentIdHasValue;
		
                private const string _NewStageIdPropertyName = @"newStageId";
		/// <summary>
		/// Holds 0 before any assignment; NewStageIdHasValue, not this value, shows whether a stage
		/// was given.
		/// </summary>
		private int _NewStageId;
		private bool _NewStageIdHasValue;
		
                private const string _CampaignIdPropertyName = @"campaignId";
		private string _CampaignId;
		private bool _CampaignIdHasValue;
		
		/// <summary>
		/// Filled by RegisterSubtype and read by ConvertFromJson; each contract class declares its
		/// own table, so registrations here affect only this type.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, UpdateStageParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, UpdateStageParametersDataContract>>();
    
        // Default constructor
        public UpdateStageParametersDataContract()
        {
        }

        // Constructor from JSON
        protected UpdateStageParametersDataContract(IDictionary<string, object>  json) : base(json)
        {

            // AgentId is the one field read with JsonBuilderOptions.Nullable, and AddMembers
            // writes it with the same option, so reading and writing agree; the other two fields
            // use None on both sides.
            json.SetValue(_AgentIdPropertyName, v => AgentId = v, JsonConverters.ToString, JsonBuilderOptions.Nullable, "UpdateStageParametersDataContract");
            
                    // JsonConverters.ToInt32 turns the JSON value into the int the NewStageId
                    // setter takes, and going through that setter raises NewStageIdHasValue.
                    json.SetValue(_NewStageIdPropertyName, v => NewStageId = v, JsonConverters.ToInt32, JsonBuilderOptions.None, "UpdateStageParametersDataContract");
                    json.SetValue(_CampaignIdPropertyName, v => CampaignId = v, JsonConverters.ToString, JsonBuilderOptions.None, "UpdateStageParametersDataContract");
                }

				/// <summary>
		/// Gets or sets the AgentId property.
		/// </summary>
                public string AgentId
		{
			get
			{
				return _AgentId;
			}
			set
			{
				_AgentId = value;
				_AgentIdHasValue = true;
			}
		}
		
               
		public bool AgentIdHasValue
		{
			get
			{
				return _AgentIdHasValue;
			}
		}

				/// <summary>
		/// Gets or sets the NewStageId property.
		/// </summary>
                public int NewStageId
		{
			get
			{
				return _NewStageId;
			}
			set
			{
				_NewStageId = value;
				_NewStageIdHasValue = true;
			}
		}
		
               
		public bool NewStageIdHasValue
		{
			get
			{
				return _NewStageIdHasValue;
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
            builder.AddMember(_AgentIdPropertyName, _AgentId, _AgentIdHasValue, JsonBuilderOptions.Nullable, JsonBuilder.SerializeString);
            // The stage id is written with SerializeInt, matching the ToInt32 converter used on
            // read.
            builder.AddMember(_NewStageIdPropertyName, _NewStageId, _NewStageIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeInt);
            builder.AddMember(_CampaignIdPropertyName, _CampaignId, _CampaignIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

		/// <summary>
		/// Create a UpdateStageParametersDataContract object from a JSON string
		/// </summary>
		/// <param name="json">String containing JSON representation of the entity</param>
        public static UpdateStageParametersDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Convert an IDictionary<String, Object> to a UpdateStageParametersDataContract
		/// </summary>
		/// <param name="json">IDictionary representing the entity</param>
        public static UpdateStageParametersDataContract ConvertFromJson(IDictionary<string, object> json)
		{
            string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, UpdateStageParametersDataContract> factory;
			// The null check comes first so a null type name never reaches TryGetValue, which
			// throws on a null key.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory.Invoke(json);
			}
			
			return new UpdateStageParametersDataContract(json);
		}

		/// <summary>
		/// Register a subtype with a factory
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UpdateStageParametersDataContract> factory)
		{
			// Registering a name again overwrites the earlier factory rather than throwing.
			_SubtypeFactories[typeName] = factory;
		}

        public override string ToString()
        {
            // Fields never set print as <not set>; NewStageId assigned 0 prints '0', while one
            // never assigned prints <not set>.
            return
                string.Format(@"[UpdateStageParametersDataContract: AgentId='{0}', NewStageId='{1}', CampaignId='{2}']",
                              _AgentIdHasValue ? Convert.ToString(_AgentId) : "<not set>",
                              _NewStageIdHasValue ? Convert.ToString(_NewStageId) : "<not set>",
                              _CampaignIdHasValue ? Convert.ToString(_CampaignId) : "<not set>");
        }
    }
}
