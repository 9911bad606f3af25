/*
 * Carries a campaign-change payload: the campaign info base members plus a list of campaign status
 * values. The list is read from a parsed JSON dictionary and written back through AddMembers. The
 * Status setter raises a flag that AddMembers and ToString both check, so an unset list and a list
 * set to null are kept apart.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
	public class ChangedCampaignDataContract : CampaignInfoBaseDataContract
	{
		private const string _StatusPropertyName = "status";
		private List<CampaignStatusTypeDataContract> _Status;
		private bool _StatusHasValue;

		public ChangedCampaignDataContract()
		{
			__TypeValue = "urn:pelmedex.com:dialer:changedCampaign";
		}
			
		protected ChangedCampaignDataContract(IDictionary<string, object> json) : base(json)
		{
			// Assigning through the property rather than the field raises the HasValue flag, and
			// each list element is mapped with the campaign status enum converter.
			json.SetValue(_StatusPropertyName, v => Status = v, o => o.ToList(JsonSerializedEnumConverters.ToCampaignStatusTypeDataContract), JsonBuilderOptions.IsList, "ChangedCampaignDataContract");
		}

		public List<CampaignStatusTypeDataContract> Status
		{
			get { return _Status; }
			set { _Status = value; _StatusHasValue = true; }
		}

		public bool StatusHasValue
		{
			get { return _StatusHasValue; }
		}
	
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_StatusPropertyName, _Status, _StatusHasValue, JsonBuilderOptions.IsList, list0 => JsonBuilder.SerializeList(list0, JsonSerializedEnumConverters.Serialize));
		}

		public static ChangedCampaignDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static ChangedCampaignDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// Factory method to handle subtype serialization
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ChangedCampaignDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new ChangedCampaignDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, ChangedCampaignDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ChangedCampaignDataContract>>();

		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ChangedCampaignDataContract> factory)
		{
			// Indexer assignment means a repeated type name replaces the earlier factory instead
			// of throwing.
			_SubtypeFactories[typeName] = factory;
			// Also hands the factory to the base class, so that class's registry learns this type
			// name too.
			CampaignInfoBaseDataContract.RegisterSubtype(typeName, factory);
		}
		
		public override string ToString()
		{
			// A Status set to null prints as empty quotes, while a Status that was never set
			// prints <not set>.
			return string.Format("[ChangedCampaignDataContract: Status='{0}']", _StatusHasValue ? Convert.ToString(_Status) : "<not set>");
		}
	}
}
