using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Licenses
{
	/// <summary>
	/// JSON message data contract for license-related messages.
	/// </summary>
	public class LicenseMessageDataContract : PELMEDEX.ICWS.Messaging.MessageDataContract
	{
		private const string _LicenseAssignedStatusListPropertyName = "licenseAssignedStatusList";

		private global::System.Collections.Generic.List<LicenseAssignedStatusDataContract> _LicenseAssignedStatusList;
		/// <summary>
		/// This flag records whether the setter ran, independent of whether the list is null.
		/// </summary>
		private bool _LicenseAssignedStatusListHasValue;

		/// <summary>
		/// Creates a new instance of the <see cref="LicenseMessageDataContract"/> class.
		/// </summary>
		public LicenseMessageDataContract()
		{
			// The constructor sets this type name so the message says which contract it is.
			// ConvertFromJson on a base type can then route it back here through its subtype
			// registry.
			__TypeValue = "urn:pelmedex.com:licenses:licenseMessage";
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LicenseMessageDataContract"/> class.
		/// Deserializes from the given JSON.
		/// </summary>
		/// <param name="json">JSON representation of this object</param>
		protected LicenseMessageDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
			: base(json)
		{
			// The value is assigned through the property setter, so any value SetValue assigns
			// also raises the HasValue flag. Each element goes through
			// LicenseAssignedStatusDataContract.ConvertFromJson, so registered status subtypes are
			// honoured per element. The class name is passed as context for the converter.
			json.SetValue<global::System.Collections.Generic.List<LicenseAssignedStatusDataContract>>(_LicenseAssignedStatusListPropertyName, (v => this.LicenseAssignedStatusList = v), o0 => PELMEDEX.WebServices.Core.JsonConverters.ToList<LicenseAssignedStatusDataContract>(o0, o1 => PELMEDEX.WebServices.Core.JsonConverters.ToObject<LicenseAssignedStatusDataContract>(o1, LicenseAssignedStatusDataContract.ConvertFromJson)), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "LicenseMessageDataContract");
		}

		/// <summary>
		/// List of LicenseAssignedStatus
		/// </summary>
		public global::System.Collections.Generic.List<LicenseAssignedStatusDataContract> LicenseAssignedStatusList
		{
			get { return _LicenseAssignedStatusList; }
			// Setting the list raises the HasValue flag even when the value is null. The
			// serializer can then tell an explicit null apart from a member that was never set.
			set { _LicenseAssignedStatusList = value; _LicenseAssignedStatusListHasValue = true; }
		}

		/// <summary>
		/// Gets a value indicating whether the LicenseAssignedStatusList property has been set.
		/// </summary>
		public bool LicenseAssignedStatusListHasValue
		{
			get { return _LicenseAssignedStatusListHasValue; }
		}

		/// <summary>
		/// Serializes this object to JSON.
		/// </summary>
		/// <param name="builder">JSON builder to add members to</param>
		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			// Base members are added first, so inherited fields such as the type name come before
			// this class's own members.
			base.AddMembers(builder);

			// The HasValue flag is passed with the value so the builder can decide whether to
			// write the member. A list that was set to null is still marked as set.
			builder.AddMember<global::System.Collections.Generic.List<LicenseAssignedStatusDataContract>>(_LicenseAssignedStatusListPropertyName, _LicenseAssignedStatusList, _LicenseAssignedStatusListHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, list0 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<LicenseAssignedStatusDataContract>(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
		}

		/// <summary>
		/// Deserializes an instance of LicenseMessageDataContract from JSON.
		/// </summary>
		/// <param name="json">JSON deserialized from messaging service</param>
		/// <returns>
		/// LicenseMessageDataContract created from JSON
		/// </returns>
		public static global::PELMEDEX.ICWS.Licenses.LicenseMessageDataContract CreateFromJson(string json)
		{
			// The parsed result is cast to a dictionary. A top-level JSON value that is not an
			// object therefore throws InvalidCastException here rather than producing an empty
			// contract.
			return ConvertFromJson((global::System.Collections.Generic.IDictionary<global::System.String, global::System.Object>) global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Deserializes an instance of LicenseMessageDataContract from JSON.
		/// </summary>
		/// <param name="json">JSON deserialized from messaging service</param>
		/// <returns>
		/// LicenseMessageDataContract created from JSON
		/// </returns>
		public static LicenseMessageDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<global::System.String, global::System.Object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			global::System.Func<global::System.Collections.Generic.IDictionary<global::System.String, global::System.Object>, LicenseMessageDataContract> factory;
			// Subtype dispatch happens only when the JSON carries a type name that was registered.
			// A missing type name or an unknown one falls through to the base constructor, so
			// unregistered subtypes lose their extra fields and never fail. A factory must not
			// call this method again with the same JSON, or it will recurse without end.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			// This is the fallback. It reads only the members this class and its base know about.
			return new LicenseMessageDataContract(json);
		}

		/// <summary>
		/// This map is separate from the one in MessageDataContract. RegisterSubtype keeps both in
		/// step.
		/// </summary>
		static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, LicenseMessageDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Licenses.LicenseMessageDataContract>>();

		/// <summary>
		/// Associated a JSON type name with a concrete data contract type. Used during deserialization.
		/// </summary>
		/// <param name="typeName">JSON type name</param>
		/// <param name="factory">Function that converts from JSON to the LicenseMessageDataContract subtype</param>
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, LicenseMessageDataContract> factory)
		{
			// The indexer overwrites an existing entry, so registering the same type name twice
			// keeps the last factory. A null typeName throws ArgumentNullException and adds no
			// entry. The map is a plain Dictionary with no locking, so registrations should finish
			// before deserialization runs on other threads.
			_SubtypeFactories[typeName] = factory;
			// The subtype is also registered with the base message contract. Without this, JSON
			// parsed through MessageDataContract.ConvertFromJson would come back as a plain
			// message rather than this subtype. The local map is written first, so both maps hold
			// the same factory once this returns.
			PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		/// <returns>
		/// A string representation of this object.
		/// </returns>
		public override string ToString()
		{
			// Convert.ToString on a List gives its type name, not its elements. A list that was
			// explicitly set to null prints as empty quotes rather than "<not set>".
			return string.Format(
				"[LicenseMessageDataContract: LicenseAssignedStatusList='{0}']",
				_LicenseAssignedStatusListHasValue ? global::System.Convert.ToString(_LicenseAssignedStatusList) : "<not set>");
		}
	}

	/// <summary>
	/// JSON representation of a license operation result
	/// </summary>
	public class LicenseOperationResultDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		private const string _ErrorDetailsPropertyName = "errorDetails";
		private const string _IsAvailablePropertyName = "isAvailable";
		private const string _LicenseNamePropertyName = "licenseName";
		private const string _LicenseStatusPropertyName = "licenseStatus";

		private string _ErrorDetails;
		private bool _ErrorDetailsHasValue;
		private bool _IsAvailable;
		private bool _IsAvailableHasValue;
		private string _LicenseName;
		private bool _LicenseNameHasValue;
		private LicenseStatusDataContract _LicenseStatus;
		/// <summary>
		/// Each member has its own flag, so a partial result can be serialized with only some
		/// members present.
		/// </summary>
		private bool _LicenseStatusHasValue;

		/// <summary>
		/// Creates a new instance of the <see cref="LicenseOperationResultDataContract"/> class.
		/// </summary>
		public LicenseOperationResultDataContract()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LicenseOperationResultDataContract"/> class.
		/// Deserializes from the given JSON.
		/// </summary>
		/// <param name="json">JSON representation of this object</param>
		protected LicenseOperationResultDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue<string>(_ErrorDetailsPropertyName, (v => this.ErrorDetails = v), PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "LicenseOperationResultDataContract");

			// IsAvailable is a bool whose default is false. IsAvailableHasValue is the only way to
			// tell a reported false from a member that was absent.
			json.SetValue<bool>(_IsAvailablePropertyName, (v => this.IsAvailable = v), PELMEDEX.WebServices.Core.JsonConverters.ToBoolean, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "LicenseOperationResultDataContract");

			json.SetValue<string>(_LicenseNamePropertyName, (v => this.LicenseName = v), PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "LicenseOperationResultDataContract");

			// The license status arrives as a serialized enum and is mapped by the shared enum
			// converter rather than parsed as a raw string.
			json.SetValue<LicenseStatusDataContract>(_LicenseStatusPropertyName, (v => this.LicenseStatus = v), JsonSerializedEnumConverters.ToLicenseStatusDataContract, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "LicenseOperationResultDataContract");
		}

		/// <summary>
		/// Error details
		/// </summary>
		public string ErrorDetails
		{
			get { return _ErrorDetails; }
			// A null value still marks ErrorDetails as set.
			set { _ErrorDetails = value; _ErrorDetailsHasValue = true; }
		}

		/// <summary>
		/// Gets a value indicating whether the ErrorDetails property has been set.
		/// </summary>
		public bool ErrorDetailsHasValue
		{
			get { return _ErrorDetailsHasValue; }
		}

		/// <summary>
		/// Availability indicator
		/// </summary>
		public bool IsAvailable
		{
			get { return _IsAvailable; }
			// The flag is raised even when false is assigned, so false is sent explicitly.
			set { _IsAvailable = value; _IsAvailableHasValue = true; }
		}

		/// <summary>
		/// Gets a value indicating whether the IsAvailable property has been set.
		/// </summary>
		public bool IsAvailableHasValue
		{
			get { return _IsAvailableHasValue; }
		}

		/// <summary>
		/// Name of the license that the result pertains to
		/// </summary>
		public string LicenseName
		{
			get { return _LicenseName; }
			set { _LicenseName = value; _LicenseNameHasValue = true; }
		}

		/// <summary>
		/// Gets a value indicating whether the LicenseName property has been set.
		/// </summary>
		public bool LicenseNameHasValue
		{
			get { return _LicenseNameHasValue; }
		}

		/// <summary>
		/// License Status
		/// </summary>
		public LicenseStatusDataContract LicenseStatus
		{
			get { return _LicenseStatus; }
			// Assigning the enum's default value still counts as set and will be serialized.
			set { _LicenseStatus = value; _LicenseStatusHasValue = true; }
		}

		/// <summary>
		/// Gets a value indicating whether the LicenseStatus property has been set.
		/// </summary>
		public bool LicenseStatusHasValue
		{
			get { return _LicenseStatusHasValue; }
		}

		/// <summary>
		/// Serializes this object to JSON.
		/// </summary>
		/// <param name="builder">JSON builder to add members to</param>
		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);

			builder.AddMember<string>(_ErrorDetailsPropertyName, _ErrorDetails, _ErrorDetailsHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);

			// The bool is written only according to its flag, not according to whether it is true.
			// A result built without setting IsAvailable leaves the choice to the builder.
			builder.AddMember<bool>(_IsAvailablePropertyName, _IsAvailable, _IsAvailableHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean);

			builder.AddMember<string>(_LicenseNamePropertyName, _LicenseName, _LicenseNameHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);

			// Enum values go back out through the same converter family that reads them, so names
			// stay symmetric.
			builder.AddMember<LicenseStatusDataContract>(_LicenseStatusPropertyName, _LicenseStatus, _LicenseStatusHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
		}

		/// <summary>
		/// Deserializes an instance of LicenseOperationResultDataContract from JSON.
		/// </summary>
		/// <param name="json">JSON deserialized from messaging service</param>
		/// <returns>
		/// LicenseOperationResultDataContract created from JSON
		/// </returns>
		public static global::PELMEDEX.ICWS.Licenses.LicenseOperationResultDataContract CreateFromJson(string json)
		{
			// This throws if the parsed JSON is not an object, because of the cast.
			return ConvertFromJson((global::System.Collections.Generic.IDictionary<global::System.String, global::System.Object>) global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Deserializes an instance of LicenseOperationResultDataContract from JSON.
		/// </summary>
		/// <param name="json">JSON deserialized from messaging service</param>
		/// <returns>
		/// LicenseOperationResultDataContract created from JSON
		/// </returns>
		public static LicenseOperationResultDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<global::System.String, global::System.Object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			global::System.Func<global::System.Collections.Generic.IDictionary<global::System.String, global::System.Object>, LicenseOperationResultDataContract> factory;
			// A registered factory takes precedence, so a subtype can change how the whole object
			// is read. With an empty map, the base constructor is always used.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new LicenseOperationResultDataContract(json);
		}

		/// <summary>
		/// This is a per-class map from JSON type name to factory. It is filled only by
		/// RegisterSubtype.
		/// </summary>
		static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, LicenseOperationResultDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Licenses.LicenseOperationResultDataContract>>();

		/// <summary>
		/// Associated a JSON type name with a concrete data contract type. Used during deserialization.
		/// </summary>
		/// <param name="typeName">JSON type name</param>
		/// <param name="factory">Function that converts from JSON to the LicenseOperationResultDataContract subtype</param>
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, LicenseOperationResultDataContract> factory)
		{
			// Unlike the message contract, this registry is local to this class. Duplicate names
			// overwrite the earlier factory, and a null name throws.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		/// <returns>
		/// A string representation of this object.
		/// </returns>
		public override string ToString()
		{
			// Each member shows "<not set>" only when its flag is false. A set null string prints
			// as empty quotes, because Convert.ToString returns an empty string for null.
			return string.Format(
				"[LicenseOperationResultDataContract: ErrorDetails='{0}', IsAvailable='{1}', LicenseName='{2}', LicenseStatus='{3}']",
				_ErrorDetailsHasValue ? global::System.Convert.ToString(_ErrorDetails) : "<not set>",
				_IsAvailableHasValue ? global::System.Convert.ToString(_IsAvailable) : "<not set>",
				_LicenseNameHasValue ? global::System.Convert.ToString(_LicenseName) : "<not set>",
				_LicenseStatusHasValue ? global::System.Convert.ToString(_LicenseStatus) : "<not set>");
		}
	}

	/// <summary>
	/// JSON data contract for license operation results
	/// </summary>
	public class LicenseOperationResultsDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		private const string _LicenseOperationResultListPropertyName = "licenseOperationResultList";

		private global::System.Collections.Generic.List<LicenseOperationResultDataContract> _LicenseOperationResultList;
		private bool _LicenseOperationResultListHasValue;

		/// <summary>
		/// Creates a new instance of the <see cref="LicenseOperationResultsDataContract"/> class.
		/// </summary>
		public LicenseOperationResultsDataContract()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LicenseOperationResultsDataContract"/> class.
		/// Deserializes from the given JSON.
		/// </summary>
		/// <param name="json">JSON representation of this object</param>
		protected LicenseOperationResultsDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
			: base(json)
		{
			// Each list element is dispatched through
			// LicenseOperationResultDataContract.ConvertFromJson, so its subtype registry applies
			// to every entry.
			json.SetValue<global::System.Collections.Generic.List<LicenseOperationResultDataContract>>(_LicenseOperationResultListPropertyName, (v => this.LicenseOperationResultList = v), o0 => PELMEDEX.WebServices.Core.JsonConverters.ToList<LicenseOperationResultDataContract>(o0, o1 => PELMEDEX.WebServices.Core.JsonConverters.ToObject<LicenseOperationResultDataContract>(o1, LicenseOperationResultDataContract.ConvertFromJson)), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "LicenseOperationResultsDataContract");
		}

		/// <summary>
		/// List of LicenseOperationResults
		/// </summary>
		public global::System.Collections.Generic.List<LicenseOperationResultDataContract> LicenseOperationResultList
		{
			get { return _LicenseOperationResultList; }
			// A null list still counts as set.
			set { _LicenseOperationResultList = value; _LicenseOperationResultListHasValue = true; }
		}

		/// <summary>
		/// Gets a value indicating whether the LicenseOperationResultList property has been set.
		/// </summary>
		public bool LicenseOperationResultListHasValue
		{
			get { return _LicenseOperationResultListHasValue; }
		}

		/// <summary>
		/// Serializes this object to JSON.
		/// </summary>
		/// <param name="builder">JSON builder to add members to</param>
		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);

			// Each element is serialized through its own AddMembers via SerializeDataContract.
			builder.AddMember<global::System.Collections.Generic.List<LicenseOperationResultDataContract>>(_LicenseOperationResultListPropertyName, _LicenseOperationResultList, _LicenseOperationResultListHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, list0 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<LicenseOperationResultDataContract>(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
		}

		/// <summary>
		/// Deserializes an instance of LicenseOperationResultsDataContract from JSON.
		/// </summary>
		/// <param name="json">JSON deserialized from messaging service</param>
		/// <returns>
		/// LicenseOperationResultsDataContract created from JSON
		/// </returns>
		public static global::PELMEDEX.ICWS.Licenses.LicenseOperationResultsDataContract CreateFromJson(string json)
		{
			// This requires a top-level JSON object. Any other JSON value fails the cast.
			return ConvertFromJson((global::System.Collections.Generic.IDictionary<global::System.String, global::System.Object>) global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Deserializes an instance of LicenseOperationResultsDataContract from JSON.
		/// </summary>
		/// <param name="json">JSON deserialized from messaging service</param>
		/// <returns>
		/// LicenseOperationResultsDataContract created from JSON
		/// </returns>
		public static LicenseOperationResultsDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<global::System.String, global::System.Object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			global::System.Func<global::System.Collections.Generic.IDictionary<global::System.String, global::System.Object>, LicenseOperationResultsDataContract> factory;
			// The lookup is skipped when the type name is null, because Dictionary.TryGetValue
			// throws on a null key.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new LicenseOperationResultsDataContract(json);
		}

		static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, LicenseOperationResultsDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Licenses.LicenseOperationResultsDataContract>>();

		/// <summary>
		/// Associated a JSON type name with a concrete data contract type. Used during deserialization.
		/// </summary>
		/// <param name="typeName">JSON type name</param>
		/// <param name="factory">Function that converts from JSON to the LicenseOperationResultsDataContract subtype</param>
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, LicenseOperationResultsDataContract> factory)
		{
			// A later registration under the same name replaces the earlier one.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		/// <returns>
		/// A string representation of this object.
		/// </returns>
		public override string ToString()
		{
			// The list prints as its type name, not as its entries.
			return string.Format(
				"[LicenseOperationResultsDataContract: LicenseOperationResultList='{0}']",
				_LicenseOperationResultListHasValue ? global::System.Convert.ToString(_LicenseOperationResultList) : "<not set>");
		}
	}

	/// <summary>
	/// JSON representation of a license operation contract for a license stage
	/// </summary>
	public class LicenseStageOperationDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		private const string _StageNamePropertyName = "stageName";
		private const string _StageFailureActionPropertyName = "stageFailureAction";
		private const string _LicenseListPropertyName = "licenseList";

		private string _StageName;
		private bool _StageNameHasValue;
		private StageFailureActionDataContract _StageFailureAction;
		private bool _StageFailureActionHasValue;
		private global::System.Collections.Generic.List<string> _LicenseList;
		/// <summary>
		/// The flags start false, so a new instance serializes only the members the caller assigns.
		/// </summary>
		private bool _LicenseListHasValue;

		/// <summary>
		/// Creates a new instance of the <see cref="LicenseStageOperationDataContract"/> class.
		/// </summary>
		public LicenseStageOperationDataContract()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LicenseStageOperationDataContract"/> class.
		/// Deserializes from the given JSON.
		/// </summary>
		/// <param name="json">JSON representation of this object</param>
		protected LicenseStageOperationDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue<string>(_StageNamePropertyName, (v => this.StageName = v), PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "LicenseStageOperationDataContract");

			// The failure action is read through the enum converter, like the license status.
			json.SetValue<StageFailureActionDataContract>(_StageFailureActionPropertyName, (v => this.StageFailureAction = v), JsonSerializedEnumConverters.ToStageFailureActionDataContract, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "LicenseStageOperationDataContract");

			// License names are read as a list of strings, converting each element separately.
			json.SetValue<global::System.Collections.Generic.List<string>>(_LicenseListPropertyName, (v => this.LicenseList = v), o0 => PELMEDEX.WebServices.Core.JsonConverters.ToList<string>(o0, PELMEDEX.WebServices.Core.JsonConverters.ToString), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "LicenseStageOperationDataContract");
		}

		/// <summary>
		/// Name of the stage to operate on
		/// </summary>
		public string StageName
		{
			get { return _StageName; }
			set { _StageName = value; _StageNameHasValue = true; }
		}

		/// <summary>
		/// Gets a value indicating whether the StageName property has been set.
		/// </summary>
		public bool StageNameHasValue
		{
			get { return _StageNameHasValue; }
		}

		/// <summary>
		/// Action to take if operation results in failure
		/// </summary>
		public StageFailureActionDataContract StageFailureAction
		{
			get { return _StageFailureAction; }
			// Assigning the default enum value still marks the member as set.
			set { _StageFailureAction = value; _StageFailureActionHasValue = true; }
		}

		/// <summary>
		/// Gets a value indicating whether the StageFailureAction property has been set.
		/// </summary>
		public bool StageFailureActionHasValue
		{
			get { return _StageFailureActionHasValue; }
		}

		/// <summary>
		/// List of names of the licenses to operate on.
		/// </summary>
		public global::System.Collections.Generic.List<string> LicenseList
		{
			get { return _LicenseList; }
			// Setting an empty list marks the member as set, which is distinct from leaving it
			// unset.
			set { _LicenseList = value; _LicenseListHasValue = true; }
		}

		/// <summary>
		/// Gets a value indicating whether the LicenseList property has been set.
		/// </summary>
		public bool LicenseListHasValue
		{
			get { return _LicenseListHasValue; }
		}

		/// <summary>
		/// Serializes this object to JSON.
		/// </summary>
		/// <param name="builder">JSON builder to add members to</param>
		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);

			builder.AddMember<string>(_StageNamePropertyName, _StageName, _StageNameHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);

			// Enum serialization mirrors the converter used when reading.
			builder.AddMember<StageFailureActionDataContract>(_StageFailureActionPropertyName, _StageFailureAction, _StageFailureActionHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);

			// Each name is written with SerializeString, so the list round-trips as an array of
			// strings.
			builder.AddMember<global::System.Collections.Generic.List<string>>(_LicenseListPropertyName, _LicenseList, _LicenseListHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, list0 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<string>(list0, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString));
		}

		/// <summary>
		/// Deserializes an instance of LicenseStageOperationDataContract from JSON.
		/// </summary>
		/// <param name="json">JSON deserialized from messaging service</param>
		/// <returns>
		/// LicenseStageOperationDataContract created from JSON
		/// </returns>
		public static global::PELMEDEX.ICWS.Licenses.LicenseStageOperationDataContract CreateFromJson(string json)
		{
			// This throws InvalidCastException when the JSON is not an object.
			return ConvertFromJson((global::System.Collections.Generic.IDictionary<global::System.String, global::System.Object>) global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Deserializes an instance of LicenseStageOperationDataContract from JSON.
		/// </summary>
		/// <param name="json">JSON deserialized from messaging service</param>
		/// <returns>
		/// LicenseStageOperationDataContract created from JSON
		/// </returns>
		public static LicenseStageOperationDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<global::System.String, global::System.Object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			global::System.Func<global::System.Collections.Generic.IDictionary<global::System.String, global::System.Object>, LicenseStageOperationDataContract> factory;
			// When there is no type name or no registered match, the base contract is built from
			// the JSON.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new LicenseStageOperationDataContract(json);
		}

		static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, LicenseStageOperationDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Licenses.LicenseStageOperationDataContract>>();

		/// <summary>
		/// Associated a JSON type name with a concrete data contract type. Used during deserialization.
		/// </summary>
		/// <param name="typeName">JSON type name</param>
		/// <param name="factory">Function that converts from JSON to the LicenseStageOperationDataContract subtype</param>
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, LicenseStageOperationDataContract> factory)
		{
			// Duplicate names overwrite, last wins. The map has no locking.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		/// <returns>
		/// A string representation of this object.
		/// </returns>
		public override string ToString()
		{
			// LicenseList prints as a type name. A null StageName that was set prints as empty
			// quotes.
			return string.Format(
				"[LicenseStageOperationDataContract: StageName='{0}', StageFailureAction='{1}', LicenseList='{2}']",
				_StageNameHasValue ? global::System.Convert.ToString(_StageName) : "<not set>",
				_StageFailureActionHasValue ? global::System.Convert.ToString(_StageFailureAction) : "<not set>",
				_LicenseListHasValue ? global::System.Convert.ToString(_LicenseList) : "<not set>");
		}
	}

	/// <summary>
	/// JSON representation of a license operation results contract for a license stage
	/// </summary>
	public class LicenseStageOperationResultDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		private const string _StageNamePropertyName = "stageName";
		private const string _ResultPropertyName = "result";

		private string _StageName;
		private bool _StageNameHasValue;
		private global::System.Collections.Generic.List<LicenseOperationResultDataContract> _Result;
		/// <summary>
		/// These flags start false until a setter or the deserializing constructor assigns a value.
		/// </summary>
		private bool _ResultHasValue;

		/// <summary>
		/// Creates a new instance of the <see cref="LicenseStageOperationResultDataContract"/> class.
		/// </summary>
		public LicenseStageOperationResultDataContract()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LicenseStageOperationResultDataContract"/> class.
		/// Deserializes from the given JSON.
		/// </summary>
		/// <param name="json">JSON representation of this object</param>
		protected LicenseStageOperationResultDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue<string>(_StageNamePropertyName, (v => this.StageName = v), PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "LicenseStageOperationResultDataContract");

			// Result entries reuse LicenseOperationResultDataContract.ConvertFromJson, so subtypes
			// registered there also apply inside stage results.
			json.SetValue<global::System.Collections.Generic.List<LicenseOperationResultDataContract>>(_ResultPropertyName, (v => this.Result = v), o0 => PELMEDEX.WebServices.Core.JsonConverters.ToList<LicenseOperationResultDataContract>(o0, o1 => PELMEDEX.WebServices.Core.JsonConverters.ToObject<LicenseOperationResultDataContract>(o1, LicenseOperationResultDataContract.ConvertFromJson)), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "LicenseStageOperationResultDataContract");
		}

		/// <summary>
		/// Name of the stage the result covers
		/// </summary>
		public string StageName
		{
			get { return _StageName; }
			set { _StageName = value; _StageNameHasValue = true; }
		}

		/// <summary>
		/// Gets a value indicating whether the StageName property has been set.
		/// </summary>
		public bool StageNameHasValue
		{
			get { return _StageNameHasValue; }
		}

		/// <summary>
		/// List of results for each of the licenses that were included in the operation
		/// </summary>
		public global::System.Collections.Generic.List<LicenseOperationResultDataContract> Result
		{
			get { return _Result; }
			// A null list still raises the flag.
			set { _Result = value; _ResultHasValue = true; }
		}

		/// <summary>
		/// Gets a value indicating whether the Result property has been set.
		/// </summary>
		public bool ResultHasValue
		{
			get { return _ResultHasValue; }
		}

		/// <summary>
		/// Serializes this object to JSON.
		/// </summary>
		/// <param name="builder">JSON builder to add members to</param>
		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);

			// StageName is written before Result, after the base members.
			builder.AddMember<string>(_StageNamePropertyName, _StageName, _StageNameHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);

			builder.AddMember<global::System.Collections.Generic.List<LicenseOperationResultDataContract>>(_ResultPropertyName, _Result, _ResultHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, list0 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<LicenseOperationResultDataContract>(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
		}

		/// <summary>
		/// Deserializes an instance of LicenseStageOperationResultDataContract from JSON.
		/// </summary>
		/// <param name="json">JSON deserialized from messaging service</param>
		/// <returns>
		/// LicenseStageOperationResultDataContract created from JSON
		/// </returns>
		public static global::PELMEDEX.ICWS.Licenses.LicenseStageOperationResultDataContract CreateFromJson(string json)
		{
			// The top-level JSON must be an object, or the cast throws.
			return ConvertFromJson((global::System.Collections.Generic.IDictionary<global::System.String, global::System.Object>) global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Deserializes an instance of LicenseStageOperationResultDataContract from JSON.
		/// </summary>
		/// <param name="json">JSON deserialized from messaging service</param>
		/// <returns>
		/// LicenseStageOperationResultDataContract created from JSON
		/// </returns>
		public static LicenseStageOperationResultDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<global::System.String, global::System.Object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			global::System.Func<global::System.Collections.Generic.IDictionary<global::System.String, global::System.Object>, LicenseStageOperationResultDataContract> factory;
			// Dispatch goes to a registered subtype factory. Otherwise this class is constructed
			// directly.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new LicenseStageOperationResultDataContract(json);
		}

		static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, LicenseStageOperationResultDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Licenses.LicenseStageOperationResultDataContract>>();

		/// <summary>
		/// Associated a JSON type name with a concrete data contract type. Used during deserialization.
		/// </summary>
		/// <param name="typeName">JSON type name</param>
		/// <param name="factory">Function that converts from JSON to the LicenseStageOperationResultDataContract subtype</param>
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, LicenseStageOperationResultDataContract> factory)
		{
			// A later registration under the same name replaces the earlier one.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		/// <returns>
		/// A string representation of this object.
		/// </returns>
		public override string ToString()
		{
			// Result prints as the list's type name rather than its contents.
			return string.Format(
				"[LicenseStageOperationResultDataContract: StageName='{0}', Result='{1}']",
				_StageNameHasValue ? global::System.Convert.ToString(_StageName) : "<not set>",
				_ResultHasValue ? global::System.Convert.ToString(_Result) : "<not set>");
		}
	}
}
