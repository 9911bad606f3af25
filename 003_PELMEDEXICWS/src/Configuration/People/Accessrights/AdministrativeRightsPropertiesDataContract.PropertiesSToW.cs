namespace PELMEDEX.ICWS.Configuration.People.Accessrights
{
	using PELMEDEX.WebServices.Core;
	using PELMEDEX.ICWS.Configuration.People.Accessrights;
	
	/// <summary>
	/// A class representing the data required to update the administrative rights of a user or workgroup.
	/// </summary>
	public partial class AdministrativeRightsPropertiesDataContract: PELMEDEX.WebServices.Core.DataContractBase
	{
		
		/// <summary>
		/// Gets or sets StationGroups.
		/// </summary>
		public PELMEDEX.ICWS.Configuration.InheritableGroupedConfigurationIdCollectionDataContract StationGroups
		{
			get
			{
				// The getter returns the backing field as it is and never marks it as set. Reading
				// an unset property gives the type's default, and the HasValue flag stays false.
				return _StationGroups;
			}
			set
			{
				this._StationGroups = value;
				// Setting the flag in the setter, rather than testing for null, means assigning
				// null still counts as a value. A caller can send an explicit null this way, and
				// it stays distinct from never touching the property.
				this._StationGroupsHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets whether or not StationGroups has been set to a value.
		/// </summary>
		public bool StationGroupsHasValue
		{
			get
			{
				// Once set, this flag stays true, because the class offers no way to clear it.
				// Assigning null later leaves it true as well, so a reused instance keeps
				// reporting this area as changed.
				return _StationGroupsHasValue;
			}
		}
		
		/// <summary>
		/// Gets or sets Stations.
		/// </summary>
		public PELMEDEX.ICWS.Configuration.InheritableGroupedConfigurationIdCollectionDataContract Stations
		{
			get
			{
				return _Stations;
			}
			set
			{
				this._Stations = value;
				// The field and its flag are updated together with no lock. If several threads
				// share one instance, one of them may see the value before the flag.
				this._StationsHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets whether or not Stations has been set to a value.
		/// </summary>
		public bool StationsHasValue
		{
			get
			{
				return _StationsHasValue;
			}
		}
		
		/// <summary>
		/// Gets or sets StationTemplates.
		/// </summary>
		public PELMEDEX.ICWS.Configuration.InheritableGroupedConfigurationIdCollectionDataContract StationTemplates
		{
			get
			{
				return _StationTemplates;
			}
			set
			{
				// The reference is stored without a copy. Changes made later to the same
				// collection object through other references will show up in this contract.
				this._StationTemplates = value;
				this._StationTemplatesHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets whether or not StationTemplates has been set to a value.
		/// </summary>
		public bool StationTemplatesHasValue
		{
			get
			{
				return _StationTemplatesHasValue;
			}
		}
		
		/// <summary>
		/// Gets or sets StatisticGroups.
		/// </summary>
		public PELMEDEX.ICWS.Configuration.InheritableGroupedConfigurationIdCollectionDataContract StatisticGroups
		{
			get
			{
				return _StatisticGroups;
			}
			set
			{
				this._StatisticGroups = value;
				// Each area has its own flag, so setting StatisticGroups marks only this area. The
				// flags of the other areas stay as they were.
				this._StatisticGroupsHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets whether or not StatisticGroups has been set to a value.
		/// </summary>
		public bool StatisticGroupsHasValue
		{
			get
			{
				return _StatisticGroupsHasValue;
			}
		}
		
		/// <summary>
		/// Gets or sets StatusMessages.
		/// </summary>
		public PELMEDEX.ICWS.Configuration.InheritableGroupedConfigurationIdCollectionDataContract StatusMessages
		{
			get
			{
				return _StatusMessages;
			}
			set
			{
				this._StatusMessages = value;
				this._StatusMessagesHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets whether or not StatusMessages has been set to a value.
		/// </summary>
		public bool StatusMessagesHasValue
		{
			get
			{
				return _StatusMessagesHasValue;
			}
		}
		
		/// <summary>
		/// Gets or sets StructuredParameters.
		/// </summary>
		public PELMEDEX.ICWS.Configuration.InheritableGroupedConfigurationIdCollectionDataContract StructuredParameters
		{
			get
			{
				return _StructuredParameters;
			}
			set
			{
				this._StructuredParameters = value;
				this._StructuredParametersHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets whether or not StructuredParameters has been set to a value.
		/// </summary>
		public bool StructuredParametersHasValue
		{
			get
			{
				return _StructuredParametersHasValue;
			}
		}
		
		/// <summary>
		/// Gets or sets SystemConfiguration.
		/// </summary>
		public PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract SystemConfiguration
		{
			get
			{
				return _SystemConfiguration;
			}
			set
			{
				this._SystemConfiguration = value;
				// This is the same rule as the collection properties: a null
				// InheritableBooleanPropertyDataContract still marks SystemConfiguration as set.
				// So even a null is sent as an explicit change.
				this._SystemConfigurationHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets whether or not SystemConfiguration has been set to a value.
		/// </summary>
		public bool SystemConfigurationHasValue
		{
			get
			{
				return _SystemConfigurationHasValue;
			}
		}
		
		/// <summary>
		/// Gets or sets SystemParameters.
		/// </summary>
		public PELMEDEX.ICWS.Configuration.InheritableGroupedConfigurationIdCollectionDataContract SystemParameters
		{
			get
			{
				return _SystemParameters;
			}
			set
			{
				this._SystemParameters = value;
				this._SystemParametersHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets whether or not SystemParameters has been set to a value.
		/// </summary>
		public bool SystemParametersHasValue
		{
			get
			{
				return _SystemParametersHasValue;
			}
		}
		
		/// <summary>
		/// Gets or sets Users.
		/// </summary>
		public PELMEDEX.ICWS.Configuration.InheritableGroupedConfigurationIdCollectionDataContract Users
		{
			get
			{
				return _Users;
			}
			set
			{
				this._Users = value;
				// When adding a new area, copy this pattern: a backing field, a setter that
				// assigns the value and then sets its own HasValue flag, and a read-only HasValue
				// getter. If the flag line is left out, the new area would never be seen as set.
				this._UsersHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets whether or not Users has been set to a value.
		/// </summary>
		public bool UsersHasValue
		{
			get
			{
				return _UsersHasValue;
			}
		}
		
		/// <summary>
		/// Gets or sets WebServicesParameters.
		/// </summary>
		public PELMEDEX.ICWS.Configuration.InheritableGroupedConfigurationIdCollectionDataContract WebServicesParameters
		{
			get
			{
				return _WebServicesParameters;
			}
			set
			{
				this._WebServicesParameters = value;
				this._WebServicesParametersHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets whether or not WebServicesParameters has been set to a value.
		/// </summary>
		public bool WebServicesParametersHasValue
		{
			get
			{
				return _WebServicesParametersHasValue;
			}
		}
		
		/// <summary>
		/// Gets or sets WidgetsConfiguration.
		/// </summary>
		public PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract WidgetsConfiguration
		{
			get
			{
				return _WidgetsConfiguration;
			}
			set
			{
				this._WidgetsConfiguration = value;
				// WidgetsConfiguration follows the same rule as SystemConfiguration: any
				// assignment, null included, sets the flag.
				this._WidgetsConfigurationHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets whether or not WidgetsConfiguration has been set to a value.
		/// </summary>
		public bool WidgetsConfigurationHasValue
		{
			get
			{
				return _WidgetsConfigurationHasValue;
			}
		}
		
		/// <summary>
		/// Gets or sets Workgroups.
		/// </summary>
		public PELMEDEX.ICWS.Configuration.InheritableGroupedConfigurationIdCollectionDataContract Workgroups
		{
			get
			{
				return _Workgroups;
			}
			set
			{
				this._Workgroups = value;
				this._WorkgroupsHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets whether or not Workgroups has been set to a value.
		/// </summary>
		public bool WorkgroupsHasValue
		{
			get
			{
				return _WorkgroupsHasValue;
			}
		}
		
		/// <summary>
		/// Gets or sets WrapUpCategories.
		/// </summary>
		public PELMEDEX.ICWS.Configuration.InheritableGroupedConfigurationIdCollectionDataContract WrapUpCategories
		{
			get
			{
				return _WrapUpCategories;
			}
			set
			{
				this._WrapUpCategories = value;
				this._WrapUpCategoriesHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets whether or not WrapUpCategories has been set to a value.
		/// </summary>
		public bool WrapUpCategoriesHasValue
		{
			get
			{
				return _WrapUpCategoriesHasValue;
			}
		}
		
		/// <summary>
		/// Gets or sets WrapUpCodes.
		/// </summary>
		public PELMEDEX.ICWS.Configuration.InheritableGroupedConfigurationIdCollectionDataContract WrapUpCodes
		{
			get
			{
				return _WrapUpCodes;
			}
			set
			{
				this._WrapUpCodes = value;
				// The flag depends only on whether the setter ran. Assigning the same instance
				// that is already stored still sets WrapUpCodesHasValue, so this tracks
				// assignments, not real changes in content.
				this._WrapUpCodesHasValue = true;
			}
		}
		
		/// <summary>
		/// Gets whether or not WrapUpCodes has been set to a value.
		/// </summary>
		public bool WrapUpCodesHasValue
		{
			get
			{
				return _WrapUpCodesHasValue;
			}
		}
	}
}
