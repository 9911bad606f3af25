    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// DataContract for PELMEDEX.ICWS.Configuration.System.DialPlanClassificationsDataContract.
    /// Added methods to convert this DataContract to JSON (<see cref="DataContractBase.ConvertToJson()"/>),
    /// to return the DataContract from JSON (<see cref="DialPlanClassificationsDataContract.CreateFromJson"/>),
    /// and to allow creation of the specific sub-types.
    /// </summary>
    public class DialPlanClassificationsDataContract : DataContractBase
    { // DialPlanClassificationsDataContract

		#region JSON Property Name Constants

		/// <summary>
		/// 'items'
		/// </summary>
		private const string _ItemsPropertyName = "items";

		#endregion JSON Property Name Constants

		#region Instance Variables

		/// <summary>
		/// Backing list for Items. It stays null until a value is set in code or parsed from JSON,
		/// so callers should test ItemsHasValue before relying on it.
		/// </summary>
		private List<DialPlanClassificationDataContract> _Items;
		/// <summary>
		/// Tracks whether or not the 'Items' was received and parsed from JSON for this data contract.
		/// Will be true even in cases where sub-properties of this class were set to null explicitly.
		/// </summary>
		private bool _ItemsHasValue;

		#endregion Instance Variables

		#region Constructors
		/// <summary>
		/// Constructs a new 'DialPlanClassificationsDataContract' with all of the properties
		/// set to their default values. Default values are as indicated in the WSDL
		/// documentation. Instances that have all properties set to their default
		/// values generally do not serialize and send requests.
		/// </summary>
		public DialPlanClassificationsDataContract()
		{
		}

		/// <summary>
		/// Constructor from built-in JSON-compatible dictionary representation
		/// </summary>
		/// <param name="json">
		/// Built-in JSON-compatible dictionary containing string keys and values.
		/// Values can be of these types: Nullable[bool], String (as NetworkCredential), and IDictionary[String, Object] for child DataContracts
		/// See http://msdn.microsoft.com/en-us/library/system.web.script.serialization.javascriptserializer.deserializeobject.aspx.
		/// </param>
		protected DialPlanClassificationsDataContract(IDictionary<String, Object> json)
			: base(json)
		{ // DialPlanClassificationsDataContract
			// The list is built one element at a time through
			// DialPlanClassificationDataContract.ConvertFromJson, so an element whose '__type' is
			// registered there becomes that subtype. With JsonBuilderOptions.None, a malformed
			// 'items' value is not suppressed, unlike the message contract.
			json.SetValue(_ItemsPropertyName, (o0) => { Items = o0; }, (o0) => o0.ToList(o1 => o1.ToObject<DialPlanClassificationDataContract>(DialPlanClassificationDataContract.ConvertFromJson)), JsonBuilderOptions.None, "DialPlanClassificationsDataContract");
		} // DialPlanClassificationsDataContract
		#endregion Constructors

		#region Public Methods and Properties

		public List<DialPlanClassificationDataContract> Items
		{
			get
			{
				return _Items;
			}
			set
			{
				// Any assignment counts as set, including null, so AddMembers will still write the
				// 'items' member after Items is set to null.
				_Items = value;
				// There is no way to clear this flag once it is set, so a property that has been
				// assigned can only be overwritten, never made unset again.
				_ItemsHasValue = true;
			}
		}
		/// <summary>
		/// Gets whether or not the "'Items'" was received and parsed from JSON or
		/// has been assined a value from within code.
		/// </summary>
		/// <returns>
		/// True if this DataContract has a(n) "'Items'" or False if it does not.
		/// </returns>
		public bool ItemsHasValue
		{
			get
			{
				return _ItemsHasValue;
			}
		}

		/// <summary>
		/// Adds the members of this class to the provided JsonBuilder.
		/// </summary>
		/// <param name="builder">The JsonBuilder to add the members to.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// The has-value flag, not whether the list is null, decides whether 'items' is
			// written. A contract built by the default constructor and never assigned writes no
			// 'items' member at all.
			builder.AddMember<List<DialPlanClassificationDataContract>>(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, delegate (List<DialPlanClassificationDataContract> list0)
			{
				return JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract);
			});
		}

		#region From JSON and current sub-type registration
        /// <summary>
        /// Returns a new instance of the DataContract from the JSON representation.
        /// </summary>
        /// <param name="json">JSON encoded 'DialPlanClassificationsDataContract'.</param>
        /// <returns>A new instance of the DataContract populated according to the JSON.</returns>
        /// <exception cref="PELMEDEX.WebServices.Core.FormatException">If the JSON encoded string is malformed or is not a DialPlanClassificationsDataContract.</exception>
		public static DialPlanClassificationsDataContract CreateFromJson(String json)
		{
			// Parsing the string and dispatching on '__type' both happen in ConvertFromJson, so a
			// registered subtype is honoured on this path too.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

        /// <summary>
        /// Returns a new instance of the DataContract from the JSON representation.
        /// </summary>
        /// <param name="json">Built-in JSON-compatible dictionary containing string keys and values.
        /// Values can be of these types: Nullable[Boolean], String (for NetworkCredential), and IDictionary[String, Object] for child DataContracts.
        /// See http://msdn.microsoft.com/en-us/library/system.web.script.serialization.javascriptserializer.deserializeobject.aspx</param>.
        /// <returns>A new instance of the DataContract populated according to the JSON.</returns>
        /// <exception cref="PELMEDEX.WebServices.Core.FormatException">If the JSON dictionary does not represent DialPlanClassificationsDataContract.</exception>
		public static DialPlanClassificationsDataContract ConvertFromJson(IDictionary<String, Object> json)
		{
			// A missing '__type' gives null here, and construction then falls back to the base
			// class rather than failing.
			String typeName = json.GetTypeNameOrNull();
			Func<IDictionary<String, Object>, DialPlanClassificationsDataContract> subtypeFactory;
			// An unknown '__type' also falls back to this class, so JSON for an unregistered
			// subtype still loads with only the fields this class knows about.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
			{
				return subtypeFactory(json);
			}
			return new DialPlanClassificationsDataContract(json);
		}

		/// <summary>
		/// Registers DataContracts of declared type DialPlanClassificationsDataContract that have JSON representations that contain '__type' 
		/// values equal to the fullName of the DataContract with a factory method. This
		/// method allows the core library to work with ICWS DataContracts that have been extended with sub-typing. This
		/// method is only relevant to applications written with a version of PELMEDEX.WebServices.Core that supports sub-typing.
		/// </summary>
		public static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, DialPlanClassificationsDataContract> factory)
		{
			// Registering the same name again replaces the earlier factory. The dictionary has no
			// lock, so registrations should finish before parsing begins on other threads.
			_SubtypeFactories[typeName] = factory;
		}

		private static readonly Dictionary<String, Func<IDictionary<String, Object>, DialPlanClassificationsDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<String, Object>, DialPlanClassificationsDataContract>>();
		#endregion From JSON and current sub-type registration

		/// <summary>
		/// Returns a String that represents the DataContract.
		/// </summary>
		/// <returns>A String that represents the DialPlanClassificationsDataContract.</returns>
		public override String ToString()
		{
			// Convert.ToString on a List prints its type name rather than its elements, so this
			// output shows only whether Items was set.
			return String.Format
			( // Format
				"[DialPlanClassificationsDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>"
			); // Format
		} // ToString
		#endregion Public Methods and Properties

	} // DialPlanClassificationsDataContract
}
