    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// DataContract for PELMEDEX.ICWS.Configuration.System.DialPlanClassificationsMessageDataContract.
    /// Added methods to convert this DataContract to JSON (<see cref="DataContractBase.ConvertToJson()"/>),
    /// to return the DataContract from JSON (<see cref="DialPlanClassificationsMessageDataContract.CreateFromJson"/>),
    /// and to allow creation of the specific sub-types.
    /// </summary>
    public class DialPlanClassificationsMessageDataContract : PELMEDEX.ICWS.Messaging.MultipleSubscriptionMessageDataContract
    { // DialPlanClassificationsMessageDataContract

		#region JSON Property Name Constants

		/// <summary>
		/// 'added'
		/// </summary>
		private const string _AddedPropertyName = "added";

		/// <summary>
		/// 'changed'
		/// </summary>
		private const string _ChangedPropertyName = "changed";

		/// <summary>
		/// 'removed'
		/// </summary>
		private const string _RemovedPropertyName = "removed";

		#endregion JSON Property Name Constants

		#region Instance Variables

		/// <summary>
		/// Array of &lt;a href="#dialPlanClassification"&gt;&lt;em&gt;dialPlanClassification&lt;/em&gt;&lt;/a&gt;s added.
		/// </summary>
		private List<DialPlanClassificationDataContract> _Added;
		/// <summary>
		/// Tracks whether or not the 'Added' was received and parsed from JSON for this data contract.
		/// Will be true even in cases where sub-properties of this class were set to null explicitly.
		/// </summary>
		private bool _AddedHasValue;
		/// <summary>
		/// Array of &lt;a href="#dialPlanClassification"&gt;&lt;em&gt;dialPlanClassification&lt;/em&gt;&lt;/a&gt;s changed.
		/// </summary>
		private List<DialPlanClassificationDataContract> _Changed;
		/// <summary>
		/// Tracks whether or not the 'Changed' was received and parsed from JSON for this data contract.
		/// Will be true even in cases where sub-properties of this class were set to null explicitly.
		/// </summary>
		private bool _ChangedHasValue;
		/// <summary>
		/// Array of String representing ids of &lt;a href="#dialPlanClassification"&gt;&lt;em&gt;dialPlanClassification&lt;/em&gt;&lt;/a&gt;s removed.
		/// </summary>
		private List<String> _Removed;
		/// <summary>
		/// Tracks whether or not the 'Removed' was received and parsed from JSON for this data contract.
		/// Will be true even in cases where sub-properties of this class were set to null explicitly.
		/// </summary>
		private bool _RemovedHasValue;

		#endregion Instance Variables

		#region Constructors
		/// <summary>
		/// Constructs a new 'DialPlanClassificationsMessageDataContract' with all of the properties
		/// set to their default values. Default values are as indicated in the WSDL
		/// documentation. Instances that have all properties set to their default
		/// values generally do not serialize and send requests.
		/// </summary>
		public DialPlanClassificationsMessageDataContract()
		{
			// Only this constructor sets the '__type' value. The JSON constructor takes whatever
			// base(json) reads from the dictionary.
			__TypeValue = "urn:pelmedex.com:configuration.system:dialPlanClassificationsMessage";
		}

		/// <summary>
		/// Constructor from built-in JSON-compatible dictionary representation
		/// </summary>
		/// <param name="json">
		/// Built-in JSON-compatible dictionary containing string keys and values.
		/// Values can be of these types: Nullable[bool], String (as NetworkCredential), and IDictionary[String, Object] for child DataContracts
		/// See http://msdn.microsoft.com/en-us/library/system.web.script.serialization.javascriptserializer.deserializeobject.aspx.
		/// </param>
		protected DialPlanClassificationsMessageDataContract(IDictionary<String, Object> json)
			: base(json)
		{ // DialPlanClassificationsMessageDataContract
			// JsonBuilderOptions.SuppressExceptions is used for all three members here, unlike the
			// plain list contract. A bad 'added' entry is suppressed rather than aborting the
			// whole notification.
			json.SetValue(_AddedPropertyName, (o0) => { Added = o0; }, (o0) => o0.ToList(o1 => o1.ToObject<DialPlanClassificationDataContract>(DialPlanClassificationDataContract.ConvertFromJson)), JsonBuilderOptions.SuppressExceptions, "DialPlanClassificationsMessageDataContract");
			// 'changed' is parsed the same way as 'added': each element goes through
			// DialPlanClassificationDataContract.ConvertFromJson, so registered subtypes apply per
			// element.
			json.SetValue(_ChangedPropertyName, (o0) => { Changed = o0; }, (o0) => o0.ToList(o1 => o1.ToObject<DialPlanClassificationDataContract>(DialPlanClassificationDataContract.ConvertFromJson)), JsonBuilderOptions.SuppressExceptions, "DialPlanClassificationsMessageDataContract");
			// 'removed' holds only ids, so its elements are converted to strings rather than to
			// full classification contracts.
			json.SetValue(_RemovedPropertyName, (o0) => { Removed = o0; }, (o0) => o0.ToList(JsonConverters.ToString), JsonBuilderOptions.SuppressExceptions, "DialPlanClassificationsMessageDataContract");
		} // DialPlanClassificationsMessageDataContract
		#endregion Constructors

		#region Public Methods and Properties

		/// <summary>
		/// Array of &lt;a href="#dialPlanClassification"&gt;&lt;em&gt;dialPlanClassification&lt;/em&gt;&lt;/a&gt;s added.
		/// </summary>
		public List<DialPlanClassificationDataContract> Added
		{
			get
			{
				return _Added;
			}
			set
			{
				// Setting Added to null still marks it as set, so an explicit null is sent rather
				// than the member being left out.
				_Added = value;
				_AddedHasValue = true;
			}
		}
		/// <summary>
		/// Gets whether or not the "'Added'" was received and parsed from JSON or
		/// has been assined a value from within code.
		/// </summary>
		/// <returns>
		/// True if this DataContract has a(n) "'Added'" or False if it does not.
		/// </returns>
		public bool AddedHasValue
		{
			get
			{
				return _AddedHasValue;
			}
		}
		/// <summary>
		/// Array of &lt;a href="#dialPlanClassification"&gt;&lt;em&gt;dialPlanClassification&lt;/em&gt;&lt;/a&gt;s changed.
		/// </summary>
		public List<DialPlanClassificationDataContract> Changed
		{
			get
			{
				return _Changed;
			}
			set
			{
				// Assigning Changed marks it as set even when the value is null, so the member
				// will then be written out.
				_Changed = value;
				_ChangedHasValue = true;
			}
		}
		/// <summary>
		/// Gets whether or not the "'Changed'" was received and parsed from JSON or
		/// has been assined a value from within code.
		/// </summary>
		/// <returns>
		/// True if this DataContract has a(n) "'Changed'" or False if it does not.
		/// </returns>
		public bool ChangedHasValue
		{
			get
			{
				return _ChangedHasValue;
			}
		}
		/// <summary>
		/// Array of String representing ids of &lt;a href="#dialPlanClassification"&gt;&lt;em&gt;dialPlanClassification&lt;/em&gt;&lt;/a&gt;s removed.
		/// </summary>
		public List<String> Removed
		{
			get
			{
				return _Removed;
			}
			set
			{
				// Assigning Removed marks it as set even when the value is null; an empty list and
				// null are both sent once assigned.
				_Removed = value;
				_RemovedHasValue = true;
			}
		}
		/// <summary>
		/// Gets whether or not the "'Removed'" was received and parsed from JSON or
		/// has been assined a value from within code.
		/// </summary>
		/// <returns>
		/// True if this DataContract has a(n) "'Removed'" or False if it does not.
		/// </returns>
		public bool RemovedHasValue
		{
			get
			{
				return _RemovedHasValue;
			}
		}

		/// <summary>
		/// Adds the members of this class to the provided JsonBuilder.
		/// </summary>
		/// <param name="builder">The JsonBuilder to add the members to.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			// The base members from MultipleSubscriptionMessageDataContract are written first, and
			// then the three lists follow in the order added, changed, removed.
			base.AddMembers(builder);
			// Each list is written only when its flag is set, so a message may carry any subset of
			// added, changed and removed.
			builder.AddMember<List<DialPlanClassificationDataContract>>(_AddedPropertyName, _Added, _AddedHasValue, JsonBuilderOptions.SuppressExceptions, delegate (List<DialPlanClassificationDataContract> list0)
			{
				return JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract);
			});
			builder.AddMember<List<DialPlanClassificationDataContract>>(_ChangedPropertyName, _Changed, _ChangedHasValue, JsonBuilderOptions.SuppressExceptions, delegate (List<DialPlanClassificationDataContract> list0)
			{
				return JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract);
			});
			// Removed ids go through SerializeString, matching how they are read back in with
			// JsonConverters.ToString.
			builder.AddMember<List<string>>(_RemovedPropertyName, _Removed, _RemovedHasValue, JsonBuilderOptions.SuppressExceptions, delegate (List<string> list0)
			{
				return JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString);
			});
		}

		#region From JSON and current sub-type registration
        /// <summary>
        /// Returns a new instance of the DataContract from the JSON representation.
        /// </summary>
        /// <param name="json">JSON encoded 'DialPlanClassificationsMessageDataContract'.</param>
        /// <returns>A new instance of the DataContract populated according to the JSON.</returns>
        /// <exception cref="PELMEDEX.WebServices.Core.FormatException">If the JSON encoded string is malformed or is not a DialPlanClassificationsMessageDataContract.</exception>
		public static DialPlanClassificationsMessageDataContract CreateFromJson(String json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

        /// <summary>
        /// Returns a new instance of the DataContract from the JSON representation.
        /// </summary>
        /// <param name="json">Built-in JSON-compatible dictionary containing string keys and values.
        /// Values can be of these types: Nullable[Boolean], String (for NetworkCredential), and IDictionary[String, Object] for child DataContracts.
        /// See http://msdn.microsoft.com/en-us/library/system.web.script.serialization.javascriptserializer.deserializeobject.aspx</param>.
        /// <returns>A new instance of the DataContract populated according to the JSON.</returns>
        /// <exception cref="PELMEDEX.WebServices.Core.FormatException">If the JSON dictionary does not represent DialPlanClassificationsMessageDataContract.</exception>
		public static DialPlanClassificationsMessageDataContract ConvertFromJson(IDictionary<String, Object> json)
		{
			// A null or unregistered '__type' falls back to constructing this class directly.
			String typeName = json.GetTypeNameOrNull();
			Func<IDictionary<String, Object>, DialPlanClassificationsMessageDataContract> subtypeFactory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
			{
				return subtypeFactory(json);
			}
			return new DialPlanClassificationsMessageDataContract(json);
		}

		/// <summary>
		/// Registers DataContracts of declared type DialPlanClassificationsMessageDataContract that have JSON representations that contain '__type' 
		/// values equal to the fullName of the DataContract with a factory method. This
		/// method allows the core library to work with ICWS DataContracts that have been extended with sub-typing. This
		/// method is only relevant to applications written with a version of PELMEDEX.WebServices.Core that supports sub-typing.
		/// </summary>
		public static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, DialPlanClassificationsMessageDataContract> factory)
		{
			// This stores the factory in this class's own table first.
			_SubtypeFactories[typeName] = factory;
			// The same factory is also registered with the base message class, so JSON dispatched
			// at the MultipleSubscriptionMessageDataContract level can produce the subtype too.
			// Leaving this out would leave that path building base instances.
			PELMEDEX.ICWS.Messaging.MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
		}

		private static readonly Dictionary<String, Func<IDictionary<String, Object>, DialPlanClassificationsMessageDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<String, Object>, DialPlanClassificationsMessageDataContract>>();
		#endregion From JSON and current sub-type registration

		/// <summary>
		/// Returns a String that represents the DataContract.
		/// </summary>
		/// <returns>A String that represents the DialPlanClassificationsMessageDataContract.</returns>
		public override String ToString()
		{
			// The lists print as their type names, not their contents; '<not set>' marks a member
			// that was never assigned.
			return String.Format
			( // Format
				"[DialPlanClassificationsMessageDataContract: Added='{0}', Changed='{1}', Removed='{2}']", _AddedHasValue ? Convert.ToString(_Added) : "<not set>", _ChangedHasValue ? Convert.ToString(_Changed) : "<not set>", _RemovedHasValue ? Convert.ToString(_Removed) : "<not set>"
			); // Format
		} // ToString
		#endregion Public Methods and Properties

	} // DialPlanClassificationsMessageDataContract
}
