using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Connection {
	/// <summary>
	/// Data contract for the server's product version details. Every value is stored as a string,
	/// including the version and build numbers, so no numeric parsing or range check happens here.
	/// Each property has a HasValue flag that records whether it was ever assigned.
	/// </summary>
	public class VersionInfoDataContract : DataContractBase {
		public VersionInfoDataContract() {
		}


		/// <summary>
		/// Protected so that construction from JSON goes through ConvertFromJson, where a
		/// registered subtype can be chosen. Subtype factories can chain to this constructor to
		/// fill in the shared members.
		/// </summary>
		protected VersionInfoDataContract(IDictionary<string, object> json)
			: base(json) {

			// The first six members are IncludeAlways and the two display strings are OmitIfUnset.
			// These options must match the ones AddMembers uses for the same keys.
			json.SetValue(_MajorVersionPropertyName, value => MajorVersion = value, JsonConverters.ToString, JsonBuilderOptions.IncludeAlways, "VersionInfoDataContract");
			json.SetValue(_MinorVersionPropertyName, value => MinorVersion = value, JsonConverters.ToString, JsonBuilderOptions.IncludeAlways, "VersionInfoDataContract");
			json.SetValue(_SuPropertyName, value => Su = value, JsonConverters.ToString, JsonBuilderOptions.IncludeAlways, "VersionInfoDataContract");
			json.SetValue(_BuildPropertyName, value => Build = value, JsonConverters.ToString, JsonBuilderOptions.IncludeAlways, "VersionInfoDataContract");
			json.SetValue(_ProductIdPropertyName, value => ProductId = value, JsonConverters.ToString, JsonBuilderOptions.IncludeAlways, "VersionInfoDataContract");
			json.SetValue(_CodebaseIdPropertyName, value => CodebaseId = value, JsonConverters.ToString, JsonBuilderOptions.IncludeAlways, "VersionInfoDataContract");
			json.SetValue(_ProductReleaseDisplayStringPropertyName, value => ProductReleaseDisplayString = value, JsonConverters.ToString, JsonBuilderOptions.OmitIfUnset, "VersionInfoDataContract");
			json.SetValue(_ProductPatchDisplayStringPropertyName, value => ProductPatchDisplayString = value, JsonConverters.ToString, JsonBuilderOptions.OmitIfUnset, "VersionInfoDataContract");

		}


		/// <summary>
		/// Product major version number.
		/// </summary>
		public string MajorVersion {
			get { return _MajorVersion; }

			// Any assignment, null included, sets the HasValue flag, and nothing resets it.
			set {
				_MajorVersion = value;
				_MajorVersionHasValue = true;
			}
		}


		/// <summary>
		/// Indicates whether the MajorVersion property has been set.
		/// </summary>
		public bool MajorVersionHasValue {
			get { return _MajorVersionHasValue; }

		}


		/// <summary>
		/// Product minor version number.
		/// </summary>
		public string MinorVersion {
			get { return _MinorVersion; }

			set {
				_MinorVersion = value;
				_MinorVersionHasValue = true;
			}
		}


		/// <summary>
		/// Indicates whether the MinorVersion property has been set.
		/// </summary>
		public bool MinorVersionHasValue {
			get { return _MinorVersionHasValue; }

		}


		/// <summary>
		/// Product service update number.
		/// </summary>
		public string Su {
			get { return _Su; }

			set {
				_Su = value;
				_SuHasValue = true;
			}
		}


		/// <summary>
		/// Indicates whether the Su property has been set.
		/// </summary>
		public bool SuHasValue {
			get { return _SuHasValue; }

		}


		/// <summary>
		/// Product build number.
		/// </summary>
		public string Build {
			get { return _Build; }

			set {
				_Build = value;
				_BuildHasValue = true;
			}
		}


		/// <summary>
		/// Indicates whether the Build property has been set.
		/// </summary>
		public bool BuildHasValue {
			get { return _BuildHasValue; }

		}


		/// <summary>
		/// Product identifier.
		/// </summary>
		public string ProductId {
			get { return _ProductId; }

			set {
				_ProductId = value;
				_ProductIdHasValue = true;
			}
		}


		/// <summary>
		/// Indicates whether the ProductId property has been set.
		/// </summary>
		public bool ProductIdHasValue {
			get { return _ProductIdHasValue; }

		}


		/// <summary>
		/// Codebase identifier.
		/// </summary>
		public string CodebaseId {
			get { return _CodebaseId; }

			set {
				_CodebaseId = value;
				_CodebaseIdHasValue = true;
			}
		}


		/// <summary>
		/// Indicates whether the CodebaseId property has been set.
		/// </summary>
		public bool CodebaseIdHasValue {
			get { return _CodebaseIdHasValue; }

		}


		/// <summary>
		/// Full release string for the server.
		/// </summary>
		public string ProductReleaseDisplayString {
			get { return _ProductReleaseDisplayString; }

			set {
				_ProductReleaseDisplayString = value;
				_ProductReleaseDisplayStringHasValue = true;
			}
		}


		/// <summary>
		/// Indicates whether the ProductReleaseDisplayString property has been set.
		/// </summary>
		public bool ProductReleaseDisplayStringHasValue {
			get { return _ProductReleaseDisplayStringHasValue; }

		}


		/// <summary>
		/// Full patch string for the server.
		/// </summary>
		public string ProductPatchDisplayString {
			get { return _ProductPatchDisplayString; }

			set {
				_ProductPatchDisplayString = value;
				_ProductPatchDisplayStringHasValue = true;
			}
		}


		/// <summary>
		/// Indicates whether the ProductPatchDisplayString property has been set.
		/// </summary>
		public bool ProductPatchDisplayStringHasValue {
			get { return _ProductPatchDisplayStringHasValue; }

		}


		/// <summary>
		/// Adds the members of the data contract to the JSON object that is being built.
		/// </summary>
		/// <param name="builder">The JSON object that is being built.</param>
		protected override void AddMembers(JsonBuilder builder) {
			// Base members are written before this class's members.
			base.AddMembers(builder);

			// Required members are written even when they were never set. The two display strings
			// are left out unless they have been assigned.
			builder.AddMember(_MajorVersionPropertyName, _MajorVersion, _MajorVersionHasValue, JsonBuilderOptions.IncludeAlways, JsonBuilder.SerializeString);
			builder.AddMember(_MinorVersionPropertyName, _MinorVersion, _MinorVersionHasValue, JsonBuilderOptions.IncludeAlways, JsonBuilder.SerializeString);
			builder.AddMember(_SuPropertyName, _Su, _SuHasValue, JsonBuilderOptions.IncludeAlways, JsonBuilder.SerializeString);
			builder.AddMember(_BuildPropertyName, _Build, _BuildHasValue, JsonBuilderOptions.IncludeAlways, JsonBuilder.SerializeString);
			builder.AddMember(_ProductIdPropertyName, _ProductId, _ProductIdHasValue, JsonBuilderOptions.IncludeAlways, JsonBuilder.SerializeString);
			builder.AddMember(_CodebaseIdPropertyName, _CodebaseId, _CodebaseIdHasValue, JsonBuilderOptions.IncludeAlways, JsonBuilder.SerializeString);
			builder.AddMember(_ProductReleaseDisplayStringPropertyName, _ProductReleaseDisplayString, _ProductReleaseDisplayStringHasValue, JsonBuilderOptions.OmitIfUnset, JsonBuilder.SerializeString);
			builder.AddMember(_ProductPatchDisplayStringPropertyName, _ProductPatchDisplayString, _ProductPatchDisplayStringHasValue, JsonBuilderOptions.OmitIfUnset, JsonBuilder.SerializeString);
		}


		/// <summary>
		/// Creates a new VersionInfoDataContract instance from a JSON string.
		/// </summary>
		/// <remarks>The JSON string should have originated from the ToJson() method in the VersionInfoDataContract class.</remarks>
		/// <param name="json">A JSON string that represents a serialized VersionInfoDataContract JSON object.</param>
		/// <returns>A new VersionInfoDataContract instance.</returns>
		public static VersionInfoDataContract CreateFromJson(string json) {
			// Text input goes through the same subtype dispatch as an already parsed object.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}


		/// <summary>
		/// Creates a new VersionInfoDataContract instance from a JSON object.
		/// </summary>
		/// <param name="json">A JSON object that represents a serialized VersionInfoDataContract JSON object.</param>
		/// <returns>A new VersionInfoDataContract instance.</returns>
		public static VersionInfoDataContract ConvertFromJson(IDictionary<string, object> json) {
			// With no type name, or an unregistered one, this class itself is built.
			string typeName = json.GetTypeNameOrNull();

			if(typeName != null) {
				Func<IDictionary<string, object>, VersionInfoDataContract> factory;

				if(_SubtypeFactories.TryGetValue(typeName, out factory)) {
					return factory(json);
				}
			}

			return new VersionInfoDataContract(json);
		}


		/// <summary>
		/// Registers the factory for a sub-type.
		/// </summary>
		/// <param name="typeName">The sub-type name.</param>
		/// <param name="factory">A function that creates an instance from a JSON object.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, VersionInfoDataContract> factory) {
			// A later registration for the same name overwrites the earlier one. The static
			// dictionary has no synchronization, so registration should complete before concurrent
			// conversions begin.
			_SubtypeFactories[typeName] = factory;
		}


		/// <summary>
		/// Returns a string representation of the VersionInfoDataContract data contract.
		/// </summary>
		/// <returns>A string representation of the VersionInfoDataContract data contract.</returns>
		public override string ToString() {
			// Unset members print as "<not set>" so they are not confused with a member set to
			// null.
			return string.Format("[VersionInfoDataContract: MajorVersion='{0}', MinorVersion='{1}', Su='{2}', Build='{3}', ProductId='{4}', CodebaseId='{5}', ProductReleaseDisplayString='{6}', ProductPatchDisplayString='{7}']",
				(_MajorVersionHasValue ? Convert.ToString(_MajorVersion) : "<not set>"), (_MinorVersionHasValue ? Convert.ToString(_MinorVersion) : "<not set>"), (_SuHasValue ? Convert.ToString(_Su) : "<not set>"), (_BuildHasValue ? Convert.ToString(_Build) : "<not set>"), (_ProductIdHasValue ? Convert.ToString(_ProductId) : "<not set>"), (_CodebaseIdHasValue ? Convert.ToString(_CodebaseId) : "<not set>"), (_ProductReleaseDisplayStringHasValue ? Convert.ToString(_ProductReleaseDisplayString) : "<not set>"), (_ProductPatchDisplayStringHasValue ? Convert.ToString(_ProductPatchDisplayString) : "<not set>"));
		}


		// Privates

		private static readonly Dictionary<string, Func<IDictionary<string, object>, VersionInfoDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, VersionInfoDataContract>>();
		private string _MajorVersion;
		private bool _MajorVersionHasValue;
		private string _MinorVersion;
		private bool _MinorVersionHasValue;
		private string _Su;
		private bool _SuHasValue;
		private string _Build;
		private bool _BuildHasValue;
		private string _ProductId;
		private bool _ProductIdHasValue;
		private string _CodebaseId;
		private bool _CodebaseIdHasValue;
		private string _ProductReleaseDisplayString;
		private bool _ProductReleaseDisplayStringHasValue;
		private string _ProductPatchDisplayString;
		private bool _ProductPatchDisplayStringHasValue;
		/// <summary>
		/// These keys are shared by the reading and writing paths. Changing one alters the JSON
		/// format in both directions.
		/// </summary>
		private const string _MajorVersionPropertyName = "majorVersion";
		private const string _MinorVersionPropertyName = "minorVersion";
		private const string _SuPropertyName = "su";
		private const string _BuildPropertyName = "build";
		private const string _ProductIdPropertyName = "productId";
		private const string _CodebaseIdPropertyName = "codebaseId";
		private const string _ProductReleaseDisplayStringPropertyName = "productReleaseDisplayString";
		private const string _ProductPatchDisplayStringPropertyName = "productPatchDisplayString";
	}
}
