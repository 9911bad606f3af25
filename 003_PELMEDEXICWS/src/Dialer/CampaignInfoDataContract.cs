/*
 * Holds a campaign's name and id, converts them to and from JSON, and tracks for each whether it
 * was ever assigned. Name is read and written with JsonBuilderOptions.StrictMember, while Id uses
 * None. ConvertFromJson dispatches on the object's type name to registered factories and otherwise
 * builds this class.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
	public class CampaignInfoDataContract : DataContractBase
	{
		public CampaignInfoDataContract()
		{
		}

		protected CampaignInfoDataContract(IDictionary<string, object> json) : base(json)
		{
			// Name carries StrictMember both here and in AddMembers. Keep the two option arguments
			// the same when changing either.
			json.SetValue<string>(_NamePropertyName, v => Name = v, JsonConverters.ToString, JsonBuilderOptions.StrictMember, contractName: "CampaignInfoDataContract");
			json.SetValue<string>(_IdPropertyName, v => Id = v, JsonConverters.ToString, contractName: "CampaignInfoDataContract");
		}

		private const string _NamePropertyName = "name";

		private string _Name;
		/// <summary>
		/// Only the Name setter sets this, so a name assigned null still counts as present and
		/// ToString shows Name='' rather than '&lt;not set&gt;'.
		/// </summary>
		private bool _NameHasValue;

		public string Name
		{
			get
			{
				return _Name;
			}

			set
			{
				_Name = value;
				_NameHasValue = true;
			}
		}

		public bool NameHasValue
		{
			get
			{
				return _NameHasValue;
			}
		}

		private const string _IdPropertyName = "id";

		private string _Id;
		private bool _IdHasValue;

		public string Id
		{
			get
			{
				return _Id;
			}

			set
			{
				_Id = value;
				_IdHasValue = true;
			}
		}

		public bool IdHasValue
		{
			get
			{
				return _IdHasValue;
			}
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<string>(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.StrictMember, JsonBuilder.SerializeString);
			builder.AddMember<string>(_IdPropertyName, _Id, _IdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
		}

		public new static CampaignInfoDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static new CampaignInfoDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = DictionaryExtensions.GetTypeNameOrNull(json);
			Func<IDictionary<string, object>, CampaignInfoDataContract> factory;
			// A missing type name skips the lookup, so the dictionary is never queried with a null
			// key.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new CampaignInfoDataContract(json);
		}

		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CampaignInfoDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// Example: Id set to "7" and Name never set gives [CampaignInfoDataContract:
			// Name='<not set>', Id='7'].
			return string.Format("[CampaignInfoDataContract: Name='{0}', Id='{1}']", _NameHasValue ? Convert.ToString(_Name) : "<not set>", _IdHasValue ? Convert.ToString(_Id) : "<not set>");
		}

		static new readonly Dictionary<string, Func<IDictionary<string, object>, CampaignInfoDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, CampaignInfoDataContract>>();
	}
}
