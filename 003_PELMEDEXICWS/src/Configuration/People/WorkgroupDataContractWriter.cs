using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
	public partial class WorkgroupDataContract : DataContractBase, IStandardProperties
	{
	    private global::System.Collections.Generic.List<ConfigurationIdDataContract> _WrapUpCodes;
	    /// <summary>
	    /// Stays false until the setter runs, so a new instance reports every property as unset.
	    /// Nothing here resets it to false.
	    /// </summary>
	    private bool _WrapUpCodesHasValue;

	    /// <summary>
		/// Gets or sets the WrapUpCodes property within the class.
		/// </summary>
		public global::System.Collections.Generic.List<ConfigurationIdDataContract> WrapUpCodes
		{
            get { return _WrapUpCodes; }
            set 
			{ 
				// The list reference is stored as given, so later changes by the caller to that
				// list show through this property.
				_WrapUpCodes = value; 
				// Set even when value is null, so assigning null still counts as a value; a null
				// assignment is then distinct from never assigning the list.
				_WrapUpCodesHasValue = true;
			}
		}


	    /// <summary>
		/// Gets a value indicating whether this instance has a value for the WrapUpCodes property.
		/// </summary>
		public bool WrapUpCodesHasValue
		{
            get { return _WrapUpCodesHasValue; }
		}
	    private string _WrapUpPrompt;
	    private bool _WrapUpPromptHasValue;

	    /// <summary>
		/// Gets or sets the WrapUpPrompt property within the class.
		/// </summary>
		public string WrapUpPrompt
		{
            get { return _WrapUpPrompt; }
            set 
			{ 
				_WrapUpPrompt = value; 
				// Assigning an empty string marks the prompt as set, the same as any other value.
				_WrapUpPromptHasValue = true;
			}
		}


	    /// <summary>
		/// Gets a value indicating whether this instance has a value for the WrapUpPrompt property.
		/// </summary>
		public bool WrapUpPromptHasValue
		{
            get { return _WrapUpPromptHasValue; }
		}
	    private ConfigurationIdDataContract _WrapUpStatus;
	    private bool _WrapUpStatusHasValue;

	    /// <summary>
		/// Gets or sets the WrapUpStatus property within the class.
		/// </summary>
		public ConfigurationIdDataContract WrapUpStatus
		{
            get { return _WrapUpStatus; }
            set 
			{ 
				_WrapUpStatus = value; 
				_WrapUpStatusHasValue = true;
			}
		}


	    /// <summary>
		/// Gets a value indicating whether this instance has a value for the WrapUpStatus property.
		/// </summary>
		public bool WrapUpStatusHasValue
		{
            get { return _WrapUpStatusHasValue; }
		}
	    private global::System.Nullable<int> _WrapUpTimeout;
	    private bool _WrapUpTimeoutHasValue;

	    /// <summary>
		/// Gets or sets the WrapUpTimeout property within the class.
		/// </summary>
		public global::System.Nullable<int> WrapUpTimeout
		{
            get { return _WrapUpTimeout; }
            set 
			{ 
				_WrapUpTimeout = value; 
				// The HasValue flag and the Nullable are separate: WrapUpTimeout = null sets the
				// flag true while HasValue on the int? stays false.
				_WrapUpTimeoutHasValue = true;
			}
		}


	    /// <summary>
		/// Gets a value indicating whether this instance has a value for the WrapUpTimeout property.
		/// </summary>
		public bool WrapUpTimeoutHasValue
		{
            get { return _WrapUpTimeoutHasValue; }
		}
	}
}
