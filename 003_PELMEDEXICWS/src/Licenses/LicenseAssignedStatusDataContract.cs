/*
 * Holds a license name and an assigned flag, each paired with a HasValue flag that its setter
 * sets, so serialization and ToString can tell an unset member from a default one. Instances come
 * from JSON through CreateFromJson or ConvertFromJson, which can route to a registered subtype
 * factory by type name.
 */
using System;
using PELMEDEX.WebServices.Core;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Licenses {
	/**
	 * Represents a single license assigned status containing the name and a flag that represents if the license has been assigned to the
	 * current user.
	 * 
	 * 
	 * @since 19.5.0
	 */
	public class LicenseAssignedStatusDataContract : DataContractBase {
		private const string _NamePropertyName = "name";
		private const string _IsAssignedPropertyName = "isAssigned";

		public LicenseAssignedStatusDataContract() : base() {
		}

		/// <summary>
		/// Both members are assigned through their setters, so any value delivered here also marks
		/// its HasValue flag.
		/// </summary>
		protected LicenseAssignedStatusDataContract(IDictionary<string, object> json) : base(json) {
			json.SetValue(_NamePropertyName, v => Name = v, JsonConverters.ToString, contractName: "LicenseAssignedStatusDataContract");
			json.SetValue(_IsAssignedPropertyName, v => IsAssigned = v, JsonConverters.ToBoolean, contractName: "LicenseAssignedStatusDataContract");
		}
		/**
		 * @since 19.5.0
		 */
		public string Name {
			get { return _Name; }
			set {
		_Name = value;
		_NameHasValue = true;
			}
		}
		private string _Name;
		private bool _NameHasValue;
		public bool NameHasValue {
			get { return _NameHasValue; }
		}

		/**
		 * @since 19.5.0
		 */
		public bool IsAssigned {
			get { return _IsAssigned; }
			set {
		_IsAssigned = value;
		_IsAssignedHasValue = true;
			}
		}
		private bool _IsAssigned;
		private bool _IsAssignedHasValue;
		public bool IsAssignedHasValue {
			get { return _IsAssignedHasValue; }
		}


		/// <summary>
		/// Each member goes to the builder together with its HasValue flag, which keeps unset and
		/// explicitly set members apart in the output.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);

			builder.AddMember(_NamePropertyName, _Name, _NameHasValue, serializer: JsonBuilder.SerializeString);
			builder.AddMember(_IsAssignedPropertyName, _IsAssigned, _IsAssignedHasValue, serializer: JsonBuilder.SerializeBoolean);
		}

		public static LicenseAssignedStatusDataContract CreateFromJson(string json) {
			var dictionary = JsonParser.ParseObject(json);
			return ConvertFromJson(dictionary);
		}

		/// <summary>
		/// A type name with no registered factory, or no type name at all, falls back to this
		/// class's own constructor.
		/// </summary>
		public static LicenseAssignedStatusDataContract ConvertFromJson(IDictionary<string, object> json) {
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null) {
				Func<IDictionary<string, object>, LicenseAssignedStatusDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory)) {
					return factory(json);
				}
			}

			return new LicenseAssignedStatusDataContract(json);
		}

		/// <summary>
		/// Registering a type name that already exists replaces the earlier factory.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LicenseAssignedStatusDataContract> factory) {
			_SubtypeFactories[typeName] = factory;
		}
		private static readonly Dictionary<string, Func<IDictionary<string, object>, LicenseAssignedStatusDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LicenseAssignedStatusDataContract>>();

		/// <summary>
		/// Unset members print as &lt;not set&gt;, so an IsAssigned that was never set can be told
		/// apart from one set to false.
		/// </summary>
		public override string ToString() {
			return string.Format(
			"[LicenseAssignedStatusDataContract: Name='{0}', IsAssigned='{1}']",
			_NameHasValue ? Convert.ToString(Name) : "<not set>",
			_IsAssignedHasValue ? Convert.ToString(IsAssigned) : "<not set>"

			);
		}
	}
}
