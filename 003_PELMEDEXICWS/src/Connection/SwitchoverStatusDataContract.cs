using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Connection {
	/// <summary>
	/// Data contract for the primary/backup switchover status. Every property pairs a value field
	/// with a HasValue flag, so "never set" can be told apart from a default such as false or null.
	/// That difference decides which members are written to JSON.
	/// </summary>
	public class SwitchoverStatusDataContract : DataContractBase {
		public SwitchoverStatusDataContract() {
		}


		/// <summary>
		/// Builds an instance from a parsed JSON object. It is protected so callers go through
		/// ConvertFromJson, which can pick a registered subtype first. Subtype factories can chain
		/// to this constructor to fill in the shared members.
		/// </summary>
		protected SwitchoverStatusDataContract(IDictionary<string, object> json)
			: base(json) {

			// The option passed here for each member matches the one AddMembers uses for the same
			// name. IsSwitchoverActive and PrimaryHost are IncludeAlways on both sides, and the
			// rest are OmitIfUnset. Keep the two lists in step when adding or changing a member.
			json.SetValue(_IsSwitchoverActivePropertyName, value => IsSwitchoverActive = value, JsonConverters.ToBoolean, JsonBuilderOptions.IncludeAlways, "SwitchoverStatusDataContract");
			json.SetValue(_PrimaryHostPropertyName, value => PrimaryHost = value, JsonConverters.ToString, JsonBuilderOptions.IncludeAlways, "SwitchoverStatusDataContract");
			json.SetValue(_BackupHostPropertyName, value => BackupHost = value, JsonConverters.ToString, JsonBuilderOptions.OmitIfUnset, "SwitchoverStatusDataContract");
			json.SetValue(_IsBackupICStoppingPropertyName, value => IsBackupICStopping = value, JsonConverters.ToBoolean, JsonBuilderOptions.OmitIfUnset, "SwitchoverStatusDataContract");
			json.SetValue(_IsBackupICStartingPropertyName, value => IsBackupICStarting = value, JsonConverters.ToBoolean, JsonBuilderOptions.OmitIfUnset, "SwitchoverStatusDataContract");
			json.SetValue(_IsManualSwitchOnlyPropertyName, value => IsManualSwitchOnly = value, JsonConverters.ToBoolean, JsonBuilderOptions.OmitIfUnset, "SwitchoverStatusDataContract");
			json.SetValue(_BackupStatePropertyName, value => BackupState = value, JsonSerializedEnumConverters.ToBackupStateDataContract, JsonBuilderOptions.OmitIfUnset, "SwitchoverStatusDataContract");
			json.SetValue(_BackupVersionPropertyName, value => BackupVersion = value, JsonConverters.ToString, JsonBuilderOptions.OmitIfUnset, "SwitchoverStatusDataContract");
			// SubsystemsDown is read as a list of strings, so each element goes through the string
			// converter. The matching writer in AddMembers serializes each element with
			// SerializeString.
			json.SetValue(_SubsystemsDownPropertyName, value => SubsystemsDown = value, json0 => JsonConverters.ToList(json0, JsonConverters.ToString), JsonBuilderOptions.OmitIfUnset, "SwitchoverStatusDataContract");

		}


		/// <summary>
		/// Indicates switchover is active.
		/// </summary>
		public bool IsSwitchoverActive {
			get { return _IsSwitchoverActive; }

			// Assigning any value, including false or null, marks the property as set. There is no
			// way to clear the flag again.
			set {
				_IsSwitchoverActive = value;
				_IsSwitchoverActiveHasValue = true;
			}
		}


		/// <summary>
		/// Indicates whether the IsSwitchoverActive property has been set.
		/// </summary>
		public bool IsSwitchoverActiveHasValue {
			get { return _IsSwitchoverActiveHasValue; }

		}


		/// <summary>
		/// The name of the host running the primary system.
		/// </summary>
		public string PrimaryHost {
			get { return _PrimaryHost; }

			set {
				_PrimaryHost = value;
				_PrimaryHostHasValue = true;
			}
		}


		/// <summary>
		/// Indicates whether the PrimaryHost property has been set.
		/// </summary>
		public bool PrimaryHostHasValue {
			get { return _PrimaryHostHasValue; }

		}


		/// <summary>
		/// The name of the host running the backup system.
		/// </summary>
		public string BackupHost {
			get { return _BackupHost; }

			set {
				_BackupHost = value;
				_BackupHostHasValue = true;
			}
		}


		/// <summary>
		/// Indicates whether the BackupHost property has been set.
		/// </summary>
		public bool BackupHostHasValue {
			get { return _BackupHostHasValue; }

		}


		/// <summary>
		/// Indicates that backup Interaction Center is in the process of shutting down.
		/// </summary>
		public bool IsBackupICStopping {
			get { return _IsBackupICStopping; }

			set {
				_IsBackupICStopping = value;
				_IsBackupICStoppingHasValue = true;
			}
		}


		/// <summary>
		/// Indicates whether the IsBackupICStopping property has been set.
		/// </summary>
		public bool IsBackupICStoppingHasValue {
			get { return _IsBackupICStoppingHasValue; }

		}


		/// <summary>
		/// Indicates that backup Interaction Center is in the process of starting up.
		/// </summary>
		public bool IsBackupICStarting {
			get { return _IsBackupICStarting; }

			set {
				_IsBackupICStarting = value;
				_IsBackupICStartingHasValue = true;
			}
		}


		/// <summary>
		/// Indicates whether the IsBackupICStarting property has been set.
		/// </summary>
		public bool IsBackupICStartingHasValue {
			get { return _IsBackupICStartingHasValue; }

		}


		/// <summary>
		/// Indicates that the system will only switchover to the backup when a user explicitly chooses to activate the backup.
		/// </summary>
		public bool IsManualSwitchOnly {
			get { return _IsManualSwitchOnly; }

			set {
				_IsManualSwitchOnly = value;
				_IsManualSwitchOnlyHasValue = true;
			}
		}


		/// <summary>
		/// Indicates whether the IsManualSwitchOnly property has been set.
		/// </summary>
		public bool IsManualSwitchOnlyHasValue {
			get { return _IsManualSwitchOnlyHasValue; }

		}


		/// <summary>
		/// Backup Interaction Center state.
		/// </summary>
		public BackupStateDataContract BackupState {
			get { return _BackupState; }

			set {
				_BackupState = value;
				_BackupStateHasValue = true;
			}
		}


		/// <summary>
		/// Indicates whether the BackupState property has been set.
		/// </summary>
		public bool BackupStateHasValue {
			get { return _BackupStateHasValue; }

		}


		/// <summary>
		/// Backup Interaction Center version.
		/// </summary>
		public string BackupVersion {
			get { return _BackupVersion; }

			set {
				_BackupVersion = value;
				_BackupVersionHasValue = true;
			}
		}


		/// <summary>
		/// Indicates whether the BackupVersion property has been set.
		/// </summary>
		public bool BackupVersionHasValue {
			get { return _BackupVersionHasValue; }

		}


		/// <summary>
		/// An array of subsystems on the backup system that are not in a 'normal' state.
		/// </summary>
		public List<string> SubsystemsDown {
			// The getter returns the stored list itself, so changes made through it are visible
			// here. Changing its contents does not touch SubsystemsDownHasValue.
			get { return _SubsystemsDown; }

			set {
				_SubsystemsDown = value;
				_SubsystemsDownHasValue = true;
			}
		}


		/// <summary>
		/// Indicates whether the SubsystemsDown property has been set.
		/// </summary>
		public bool SubsystemsDownHasValue {
			get { return _SubsystemsDownHasValue; }

		}


		/// <summary>
		/// Adds the members of the data contract to the JSON object that is being built.
		/// </summary>
		/// <param name="builder">The JSON object that is being built.</param>
		protected override void AddMembers(JsonBuilder builder) {
			// Base members are written first so the base class can add its own entries, such as a
			// type name, ahead of these.
			base.AddMembers(builder);

			// IncludeAlways is passed for the two required members, even when their HasValue flag
			// is false. OmitIfUnset members are skipped when their flag is false.
			builder.AddMember(_IsSwitchoverActivePropertyName, _IsSwitchoverActive, _IsSwitchoverActiveHasValue, JsonBuilderOptions.IncludeAlways, JsonBuilder.SerializeBoolean);
			builder.AddMember(_PrimaryHostPropertyName, _PrimaryHost, _PrimaryHostHasValue, JsonBuilderOptions.IncludeAlways, JsonBuilder.SerializeString);
			builder.AddMember(_BackupHostPropertyName, _BackupHost, _BackupHostHasValue, JsonBuilderOptions.OmitIfUnset, JsonBuilder.SerializeString);
			builder.AddMember(_IsBackupICStoppingPropertyName, _IsBackupICStopping, _IsBackupICStoppingHasValue, JsonBuilderOptions.OmitIfUnset, JsonBuilder.SerializeBoolean);
			builder.AddMember(_IsBackupICStartingPropertyName, _IsBackupICStarting, _IsBackupICStartingHasValue, JsonBuilderOptions.OmitIfUnset, JsonBuilder.SerializeBoolean);
			builder.AddMember(_IsManualSwitchOnlyPropertyName, _IsManualSwitchOnly, _IsManualSwitchOnlyHasValue, JsonBuilderOptions.OmitIfUnset, JsonBuilder.SerializeBoolean);
			// BackupState is written through the enum serializer. Its counterpart on read is
			// ToBackupStateDataContract.
			builder.AddMember(_BackupStatePropertyName, _BackupState, _BackupStateHasValue, JsonBuilderOptions.OmitIfUnset, JsonSerializedEnumConverters.Serialize);
			builder.AddMember(_BackupVersionPropertyName, _BackupVersion, _BackupVersionHasValue, JsonBuilderOptions.OmitIfUnset, JsonBuilder.SerializeString);
			builder.AddMember(_SubsystemsDownPropertyName, _SubsystemsDown, _SubsystemsDownHasValue, JsonBuilderOptions.OmitIfUnset, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
		}


		/// <summary>
		/// Creates a new SwitchoverStatusDataContract instance from a JSON string.
		/// </summary>
		/// <remarks>The JSON string should have originated from the ToJson() method in the SwitchoverStatusDataContract class.</remarks>
		/// <param name="json">A JSON string that represents a serialized SwitchoverStatusDataContract JSON object.</param>
		/// <returns>A new SwitchoverStatusDataContract instance.</returns>
		public static SwitchoverStatusDataContract CreateFromJson(string json) {
			// Parses the text into a JSON object, then hands it to ConvertFromJson so subtype
			// dispatch also applies to string input.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}


		/// <summary>
		/// Creates a new SwitchoverStatusDataContract instance from a JSON object.
		/// </summary>
		/// <param name="json">A JSON object that represents a serialized SwitchoverStatusDataContract JSON object.</param>
		/// <returns>A new SwitchoverStatusDataContract instance.</returns>
		public static SwitchoverStatusDataContract ConvertFromJson(IDictionary<string, object> json) {
			// A JSON object with no type name, or with a name that has no registered factory,
			// falls back to building this base class.
			string typeName = json.GetTypeNameOrNull();

			if(typeName != null) {
				Func<IDictionary<string, object>, SwitchoverStatusDataContract> factory;

				if(_SubtypeFactories.TryGetValue(typeName, out factory)) {
					// The registered factory is responsible for creating the whole object,
					// including the members of this class.
					return factory(json);
				}
			}

			return new SwitchoverStatusDataContract(json);
		}


		/// <summary>
		/// Registers the factory for a sub-type.
		/// </summary>
		/// <param name="typeName">The sub-type name.</param>
		/// <param name="factory">A function that creates an instance from a JSON object.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SwitchoverStatusDataContract> factory) {
			// Registering the same name twice replaces the earlier factory. The shared static
			// dictionary has no locking, so registration should finish before other threads start
			// converting.
			_SubtypeFactories[typeName] = factory;
		}


		/// <summary>
		/// Returns a string representation of the SwitchoverStatusDataContract data contract.
		/// </summary>
		/// <returns>A string representation of the SwitchoverStatusDataContract data contract.</returns>
		public override string ToString() {
			// Unset members show as "<not set>", which keeps them distinct from members set to
			// null or false. SubsystemsDown is printed through Convert.ToString on the list
			// object.
			return string.Format("[SwitchoverStatusDataContract: IsSwitchoverActive='{0}', PrimaryHost='{1}', BackupHost='{2}', IsBackupICStopping='{3}', IsBackupICStarting='{4}', IsManualSwitchOnly='{5}', BackupState='{6}', BackupVersion='{7}', SubsystemsDown='{8}']",
				(_IsSwitchoverActiveHasValue ? Convert.ToString(_IsSwitchoverActive) : "<not set>"), (_PrimaryHostHasValue ? Convert.ToString(_PrimaryHost) : "<not set>"), (_BackupHostHasValue ? Convert.ToString(_BackupHost) : "<not set>"), (_IsBackupICStoppingHasValue ? Convert.ToString(_IsBackupICStopping) : "<not set>"), (_IsBackupICStartingHasValue ? Convert.ToString(_IsBackupICStarting) : "<not set>"), (_IsManualSwitchOnlyHasValue ? Convert.ToString(_IsManualSwitchOnly) : "<not set>"), (_BackupStateHasValue ? Convert.ToString(_BackupState) : "<not set>"), (_BackupVersionHasValue ? Convert.ToString(_BackupVersion) : "<not set>"), (_SubsystemsDownHasValue ? Convert.ToString(_SubsystemsDown) : "<not set>"));
		}


		// Privates

		private static readonly Dictionary<string, Func<IDictionary<string, object>, SwitchoverStatusDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SwitchoverStatusDataContract>>();
		private bool _IsSwitchoverActive;
		private bool _IsSwitchoverActiveHasValue;
		private string _PrimaryHost;
		private bool _PrimaryHostHasValue;
		private string _BackupHost;
		private bool _BackupHostHasValue;
		private bool _IsBackupICStopping;
		private bool _IsBackupICStoppingHasValue;
		private bool _IsBackupICStarting;
		private bool _IsBackupICStartingHasValue;
		private bool _IsManualSwitchOnly;
		private bool _IsManualSwitchOnlyHasValue;
		private BackupStateDataContract _BackupState;
		private bool _BackupStateHasValue;
		private string _BackupVersion;
		private bool _BackupVersionHasValue;
		private List<string> _SubsystemsDown;
		private bool _SubsystemsDownHasValue;
		/// <summary>
		/// These names are the JSON keys used for both reading and writing. Renaming one changes
		/// the wire format in both directions.
		/// </summary>
		private const string _IsSwitchoverActivePropertyName = "isSwitchoverActive";
		private const string _PrimaryHostPropertyName = "primaryHost";
		private const string _BackupHostPropertyName = "backupHost";
		private const string _IsBackupICStoppingPropertyName = "isBackupICStopping";
		private const string _IsBackupICStartingPropertyName = "isBackupICStarting";
		private const string _IsManualSwitchOnlyPropertyName = "isManualSwitchOnly";
		private const string _BackupStatePropertyName = "backupState";
		private const string _BackupVersionPropertyName = "backupVersion";
		private const string _SubsystemsDownPropertyName = "subsystemsDown";
	}
}
