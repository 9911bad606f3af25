/*
 * Holds the members common to alert set parameters and alert set responses: access mode,
 * description, display string and owner, each with a flag that records whether it was assigned.
 * Reading from a parsed JSON dictionary goes through the property setters. AddMembers writes the
 * same four names back after the inherited members, and ToString marks unassigned ones as <not
 * set>. ConvertFromJson dispatches on the object's type name using a static table. The table
 * starts with the create-parameters, update-parameters and alertSet URNs and can be extended with
 * RegisterSubtype.
 */
#pragma warning disable 1591

namespace PELMEDEX.ICWS.Alerts
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;

	//Provides properties that are common in alert set parameters and alertSet responses
	
	[JsonSchemaReference("AlertSets", "baseAlertSet")]
	public class BaseAlertSetDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{

		#region Property Name Constants
		
		private const string _AccessModePropertyName = "accessMode";
		private const string _DescriptionPropertyName = "description";
		private const string _DisplayStringPropertyName = "displayString";
		private const string _OwnerPropertyName = "owner";
		#endregion
		
		#region Private Variables
		
		/// <summary>
		/// Each HasValue flag is raised only by the matching setter, which the JSON constructor
		/// also calls, so a default instance reports all four members as unassigned.
		/// </summary>
		private AlertSetAccessModeDataContract _AccessMode;
		private bool _AccessModeHasValue;

		private String _Description;
		private bool _DescriptionHasValue;

		private String _DisplayString;
		private bool _DisplayStringHasValue;

		private String _Owner;
		private bool _OwnerHasValue;

		#endregion
		private static readonly Dictionary<String, Func<IDictionary<String, Object>, BaseAlertSetDataContract>> _SubtypeFactories =
				new Dictionary<String, Func<IDictionary<String, Object>, BaseAlertSetDataContract>>();

		/// <summary>
		/// Three URNs are preloaded here. Each entry defers to that subtype's ConvertFromJson,
		/// which applies its own lookup before constructing the subtype.
		/// </summary>
		static BaseAlertSetDataContract()
		{
			_SubtypeFactories["urn:pelmedex.com:alerts:createAlertSetParameters"] = json => CreateAlertSetParametersDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:alerts:updateAlertSetParameters"] = json => UpdateAlertSetParametersDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:alerts:alertSet"] = json => AlertSetDataContract.ConvertFromJson(json);
		}
		
		protected BaseAlertSetDataContract()
		{
		}

		/// <summary>
		/// Every value is routed through a property setter lambda, so reading a member also sets
		/// its HasValue flag. accessMode and owner pass JsonBuilderOptions.None while description
		/// and displayString pass Optional, which mirrors AddMembers.
		/// </summary>
		protected BaseAlertSetDataContract(IDictionary<string,Object> json) : base(json)
		{
			json.SetValue(
				_AccessModePropertyName,
				new Action<AlertSetAccessModeDataContract>(v => this.AccessMode = v),
				JsonSerializedEnumConverters.ToAlertSetAccessModeDataContract,
				JsonBuilderOptions.None, "BaseAlertSetDataContract");

			json.SetValue(
				_DescriptionPropertyName,
				new Action<String>(v => this.Description = v),
				JsonConverters.ToString,
				JsonBuilderOptions.Optional, "BaseAlertSetDataContract");

			json.SetValue(
				_DisplayStringPropertyName,
				new Action<String>(v => this.DisplayString = v),
				JsonConverters.ToString,
				JsonBuilderOptions.Optional, "BaseAlertSetDataContract");

			json.SetValue(
				_OwnerPropertyName,
				new Action<String>(v => this.Owner = v),
				JsonConverters.ToString,
				JsonBuilderOptions.None, "BaseAlertSetDataContract");

		}

		public AlertSetAccessModeDataContract AccessMode
		{
			get
			{
				return _AccessMode;
			}

			set
			{
				_AccessMode = value;
				_AccessModeHasValue = true;
			}
		}

		public Boolean AccessModeHasValue
		{
			get
			{
				return _AccessModeHasValue;
			}
		}

		public String Description
		{
			get
			{
				return _Description;
			}

			set
			{
				_Description = value;
				_DescriptionHasValue = true;
			}
		}

		public Boolean DescriptionHasValue
		{
			get
			{
				return _DescriptionHasValue;
			}
		}

		public String DisplayString
		{
			get
			{
				return _DisplayString;
			}

			set
			{
				_DisplayString = value;
				_DisplayStringHasValue = true;
			}
		}

		public Boolean DisplayStringHasValue
		{
			get
			{
				return _DisplayStringHasValue;
			}
		}

		public String Owner
		{
			get
			{
				return _Owner;
			}

			set
			{
				_Owner = value;
				_OwnerHasValue = true;
			}
		}

		public Boolean OwnerHasValue
		{
			get
			{
				return _OwnerHasValue;
			}
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			// Inherited members are added first, then the four names in the same order the JSON
			// constructor reads them. Each call is given the member's HasValue flag along with its
			// value.
			base.AddMembers(builder);
			
			builder.AddMember(
				_AccessModePropertyName, 
				_AccessMode, 
				_AccessModeHasValue, 
				JsonBuilderOptions.None, 
				JsonSerializedEnumConverters.Serialize);

			builder.AddMember(
				_DescriptionPropertyName, 
				_Description, 
				_DescriptionHasValue, 
				JsonBuilderOptions.Optional, 
				JsonBuilder.SerializeString);

			builder.AddMember(
				_DisplayStringPropertyName, 
				_DisplayString, 
				_DisplayStringHasValue, 
				JsonBuilderOptions.Optional, 
				JsonBuilder.SerializeString);

			builder.AddMember(
				_OwnerPropertyName, 
				_Owner, 
				_OwnerHasValue, 
				JsonBuilderOptions.None, 
				JsonBuilder.SerializeString);

		}
		
		public new static BaseAlertSetDataContract CreateFromJson(String json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Example: a dictionary typed with the updateAlertSetParameters URN goes to
		/// UpdateAlertSetParametersDataContract.ConvertFromJson. One typed with a URN not in the
		/// table, or with no type name at all, is read as a plain BaseAlertSetDataContract.
		/// </summary>
		public new static BaseAlertSetDataContract ConvertFromJson(IDictionary<String, Object> json)
		{
			String typeName = json.GetTypeNameOrNull();
			
			if (typeName != null)
			{
				Func<IDictionary<String, Object>, BaseAlertSetDataContract> factory;
				
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			
			return new BaseAlertSetDataContract(json);
		}		
		
		/// <summary>
		/// Uses the indexer, so a duplicate name replaces the existing factory, including any of
		/// the three preloaded ones, rather than throwing.
		/// </summary>
		public new static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, BaseAlertSetDataContract> factory)
		{	
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// A Description assigned null prints as an empty string between the quotes, unlike an
		/// unassigned one, which prints &lt;not set&gt;.
		/// </summary>
		public override String ToString()
		{
			return string.Format(
				"[BaseAlertSetDataContract: AccessMode='{0}', Description='{1}', DisplayString='{2}', Owner='{3}']", 
				_AccessModeHasValue ? Convert.ToString(_AccessMode) : "<not set>", 
				_DescriptionHasValue ? Convert.ToString(_Description) : "<not set>", 
				_DisplayStringHasValue ? Convert.ToString(_DisplayString) : "<not set>", 
				_OwnerHasValue ? Convert.ToString(_Owner) : "<not set>");
		}
	}
}

#pragma warning restore 1591
