/*
 * Carries the details needed to show a page for a current-page subscription as a JSON data
 * contract, adding work item details, a page instance id, a runtime values list and a
 * page-and-data definitions URI to its base event args. A JSON object enters through
 * CreateFromJson or ConvertFromJson, which picks a registered subtype factory by type name or
 * falls back to the json constructor. That constructor converts each member and assigns it through
 * its property, which raises the member's HasValue flag. AddMembers writes the same four keys back
 * out after the base members, and RegisterSubtype records a factory both here and in the base
 * class so either entry point can find it.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// A data contract for pelmedex.com:ipa:currentPageSubscriptionShowPageEventArgs used in Interaction Process Automation.
    /// </summary>
	public class CurrentPageSubscriptionShowPageEventArgsDataContract : CurrentPageSubscriptionBaseEventArgsDataContract
	{
		/// <summary>
		/// The json constructor and AddMembers both use these keys, which keeps the name a member
		/// is read from equal to the name it is written under.
		/// </summary>
		private const string _WorkItemDynamicDetailsPropertyName = "workItemDynamicDetails";
		private const string _PageInstanceIdPropertyName = "pageInstanceId";
		private const string _RuntimeValuesPropertyName = "runtimeValues";
		private const string _PageAndDataDefinitionsPropertyName = "pageAndDataDefinitions";
		
		/// <summary>
		/// Each value sits beside a flag set only by its property setter. The flag stays true once
		/// set, even if the value assigned was null.
		/// </summary>
		private string _WorkItemDynamicDetails;
		private bool _WorkItemDynamicDetailsHasValue;
		private string _PageInstanceId;
		private bool _PageInstanceIdHasValue;
		private RuntimeDataValuesListDataContract _RuntimeValues;
		private bool _RuntimeValuesHasValue;
		private Uri _PageAndDataDefinitions;
		private bool _PageAndDataDefinitionsHasValue;
		
        /// <summary>
        /// Constructor.
        /// </summary>
		public CurrentPageSubscriptionShowPageEventArgsDataContract()
		{
			// Only the parameterless constructor assigns the type URN here; the json constructor
			// does not assign it.
			__TypeValue = "urn:pelmedex.com:ipa:currentPageSubscriptionShowPageEventArgs";
		}
		
        /// <summary>
        /// Constructor with json.
        /// </summary>
		protected CurrentPageSubscriptionShowPageEventArgsDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// The lambda goes through the WorkItemDynamicDetails property, so the value and its
			// HasValue flag are set together.
			json.SetValue<string>(_WorkItemDynamicDetailsPropertyName, v => WorkItemDynamicDetails = v, JsonConverters.ToString, JsonBuilderOptions.None, "CurrentPageSubscriptionShowPageEventArgsDataContract");
			json.SetValue<string>(_PageInstanceIdPropertyName, v => PageInstanceId = v, JsonConverters.ToString, JsonBuilderOptions.None, "CurrentPageSubscriptionShowPageEventArgsDataContract");
			// The nested object is built by RuntimeDataValuesListDataContract.ConvertFromJson, so
			// a registered subtype of that list contract is produced when the type name matches.
			json.SetValue<RuntimeDataValuesListDataContract>(_RuntimeValuesPropertyName, v => RuntimeValues = v, o0 => JsonConverters.ToObject<RuntimeDataValuesListDataContract>(o0, RuntimeDataValuesListDataContract.ConvertFromJson), JsonBuilderOptions.Lazy, "CurrentPageSubscriptionShowPageEventArgsDataContract");
			// This member is converted with JsonConverters.ToUri rather than ToString, so it is
			// held as a Uri and written back with SerializeUri.
			json.SetValue<Uri>(_PageAndDataDefinitionsPropertyName, v => PageAndDataDefinitions = v, JsonConverters.ToUri, JsonBuilderOptions.None, "CurrentPageSubscriptionShowPageEventArgsDataContract");
		}



		#region Properties

		/// <summary>
		/// WorkItemDynamicDetails's value.
		/// </summary>
		public string WorkItemDynamicDetails
		{
			get
			{
				return _WorkItemDynamicDetails;
			}
			set
			{
				_WorkItemDynamicDetails = value;
				_WorkItemDynamicDetailsHasValue = true;
			}
		}
		
		/// <summary>
		/// Whether WorkItemDynamicDetails has a value or not.
		/// </summary>
		public bool WorkItemDynamicDetailsHasValue
		{
			get
			{
				return _WorkItemDynamicDetailsHasValue;
			}
		}

		/// <summary>
		/// PageInstanceId's value.
		/// </summary>
		public string PageInstanceId
		{
			get
			{
				return _PageInstanceId;
			}
			set
			{
				_PageInstanceId = value;
				_PageInstanceIdHasValue = true;
			}
		}
		
		/// <summary>
		/// Whether PageInstanceId has a value or not.
		/// </summary>
		public bool PageInstanceIdHasValue
		{
			get
			{
				return _PageInstanceIdHasValue;
			}
		}

		/// <summary>
		/// RuntimeValues's value.
		/// </summary>
		public RuntimeDataValuesListDataContract RuntimeValues
		{
			get
			{
				return _RuntimeValues;
			}
			set
			{
				// Setting the flag here is what makes a value assigned in code appear in
				// AddMembers output; writing the field directly would leave the flag false.
				_RuntimeValues = value;
				_RuntimeValuesHasValue = true;
			}
		}
		
		/// <summary>
		/// Whether RuntimeValues has a value or not.
		/// </summary>
		public bool RuntimeValuesHasValue
		{
			get
			{
				return _RuntimeValuesHasValue;
			}
		}

		/// <summary>
		/// PageAndDataDefinitions's value.
		/// </summary>
		public Uri PageAndDataDefinitions
		{
			get
			{
				return _PageAndDataDefinitions;
			}
			set
			{
				_PageAndDataDefinitions = value;
				_PageAndDataDefinitionsHasValue = true;
			}
		}
		
		/// <summary>
		/// Whether PageAndDataDefinitions has a value or not.
		/// </summary>
		public bool PageAndDataDefinitionsHasValue
		{
			get
			{
				return _PageAndDataDefinitionsHasValue;
			}
		}
		#endregion

		protected override void AddMembers(JsonBuilder builder)
		{
			// Runs before the four members below so that base members are added first, and each
			// AddMember call receives the HasValue flag along with the value.
			base.AddMembers(builder);
			builder.AddMember(_WorkItemDynamicDetailsPropertyName, _WorkItemDynamicDetails, _WorkItemDynamicDetailsHasValue, JsonBuilderOptions.None, o => JsonBuilder.SerializeString(o));
			builder.AddMember(_PageInstanceIdPropertyName, _PageInstanceId, _PageInstanceIdHasValue, JsonBuilderOptions.None, o => JsonBuilder.SerializeString(o));
			builder.AddMember(_RuntimeValuesPropertyName, _RuntimeValues, _RuntimeValuesHasValue, JsonBuilderOptions.Lazy, o => JsonBuilder.SerializeDataContract(o));
			// The write side mirrors the ToUri conversion in the json constructor, so a round trip
			// keeps this member typed as a Uri.
			builder.AddMember(_PageAndDataDefinitionsPropertyName, _PageAndDataDefinitions, _PageAndDataDefinitionsHasValue, JsonBuilderOptions.None, o => JsonBuilder.SerializeUri(o));
		}
		
        /// <summary>
        /// Creates an instance of the object from the json string.
        /// </summary>
		public static CurrentPageSubscriptionShowPageEventArgsDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

        /// <summary>
        /// Creates an instance of the object from the json dictionary.
        /// </summary>
		public static new CurrentPageSubscriptionShowPageEventArgsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, CurrentPageSubscriptionShowPageEventArgsDataContract> factory;
			// Dictionary.TryGetValue throws on a null key, hence the null test. Input without a
			// type name, or with an unregistered one, produces this class itself. For example, a
			// factory registered under "urn:example:show" is used only when the JSON names exactly
			// that type.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new CurrentPageSubscriptionShowPageEventArgsDataContract(json);
		}

		/// <summary>
		/// Registers a subtype with the given type name and factory.
		/// </summary>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CurrentPageSubscriptionShowPageEventArgsDataContract> factory)
		{
			// Assigning through the indexer lets a later registration for the same name replace
			// the earlier factory.
			_SubtypeFactories[typeName] = factory;
			// Mirrors the registration into the base class's table, which accepts this factory
			// because Func is covariant in its result type, so parsing through the base's
			// ConvertFromJson yields the same subtype.
			CurrentPageSubscriptionBaseEventArgsDataContract.RegisterSubtype(typeName, factory);
		}


		#region object overrides
        /// <inheritdoc/>
        public override string ToString()
        {
        	// Set members are printed through Convert.ToString and unset ones as <not set>, so a
        	// member set to null shows empty quotes rather than <not set>.
        	return String.Format("[CurrentPageSubscriptionShowPageEventArgsDataContract: WorkItemDynamicDetails='{0}', PageInstanceId='{1}', RuntimeValues='{2}', PageAndDataDefinitions='{3}']", _WorkItemDynamicDetailsHasValue ? Convert.ToString(_WorkItemDynamicDetails) : "<not set>", _PageInstanceIdHasValue ? Convert.ToString(_PageInstanceId) : "<not set>", _RuntimeValuesHasValue ? Convert.ToString(_RuntimeValues) : "<not set>", _PageAndDataDefinitionsHasValue ? Convert.ToString(_PageAndDataDefinitions) : "<not set>");
        }
		#endregion

		/// <summary>
		/// Each class keeps its own static table, so names registered only on the base class are
		/// not seen by this class's ConvertFromJson.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, CurrentPageSubscriptionShowPageEventArgsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, CurrentPageSubscriptionShowPageEventArgsDataContract>>();
	}
}
