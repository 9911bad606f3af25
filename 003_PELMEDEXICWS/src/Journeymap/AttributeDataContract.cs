using System.Linq;

using PELMEDEX.WebServices.Core;

using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Journeymap {
	/// <summary>
	/// Data contract class for the Attribute data contract.
	/// </summary>
	public class AttributeDataContract : PELMEDEX.WebServices.Core.DataContractBase {
		private const string _AttributeTypePropertyName = "attributeType";
		private const string _AttributeNamePropertyName = "attributeName";
		private const string _AttributeValuePropertyName = "attributeValue";
		private const string _VersionPropertyName = "version";

		private int _AttributeType;
		private bool _AttributeTypeHasValue;

		private string _AttributeName;
		private bool _AttributeNameHasValue;

		private string _AttributeValue;
		private bool _AttributeValueHasValue;

		private int _Version;
		private bool _VersionHasValue;

		/// <summary>
		/// Constructs a new instance of the Attribute class.
		/// </summary>
		public AttributeDataContract() {}

		/// <summary>
		/// Constructs a new instance of the Attribute class and initializes
		/// it with data from the specified dictionary.
		/// </summary>
		/// <param name="json">Dictionary containing the JSON data.</param>
		protected AttributeDataContract(IDictionary<string, object> json)
			: base(json) {
			// AttributeType is read with Never, unlike AddressType, so it stays unset and is
			// omitted from output when absent.
			json.SetValue(_AttributeTypePropertyName, v => AttributeType = v, JsonConverters.ToInt32, JsonBuilderOptions.Never, "AttributeDataContract");
			json.SetValue(_AttributeNamePropertyName, v => AttributeName = v, JsonConverters.ToString, JsonBuilderOptions.Never, "AttributeDataContract");
			json.SetValue(_AttributeValuePropertyName, v => AttributeValue = v, JsonConverters.ToString, JsonBuilderOptions.Never, "AttributeDataContract");
			json.SetValue(_VersionPropertyName, v => Version = v, JsonConverters.ToInt32, JsonBuilderOptions.Never, "AttributeDataContract");
		}

		/// <summary>
		/// Gets or sets the AttributeType.
		/// </summary>
		public int AttributeType {
			get { return _AttributeType; }
			set {
				_AttributeType = value;
				_AttributeTypeHasValue = true;
			}
		}

		/// <summary>
		/// Returns true if the AttributeType has been set.
		/// </summary>
		public bool AttributeTypeHasValue {
			get { return _AttributeTypeHasValue; }
		}

		/// <summary>
		/// Gets or sets the AttributeName.
		/// </summary>
		public string AttributeName {
			get { return _AttributeName; }
			set {
				_AttributeName = value;
				_AttributeNameHasValue = true;
			}
		}

		/// <summary>
		/// Returns true if the AttributeName has been set.
		/// </summary>
		public bool AttributeNameHasValue {
			get { return _AttributeNameHasValue; }
		}

		/// <summary>
		/// Gets or sets the AttributeValue.
		/// </summary>
		public string AttributeValue {
			get { return _AttributeValue; }
			set {
				_AttributeValue = value;
				_AttributeValueHasValue = true;
			}
		}

		/// <summary>
		/// Returns true if the AttributeValue has been set.
		/// </summary>
		public bool AttributeValueHasValue {
			get { return _AttributeValueHasValue; }
		}

		/// <summary>
		/// Gets or sets the Version.
		/// </summary>
		public int Version {
			get { return _Version; }
			set {
				_Version = value;
				_VersionHasValue = true;
			}
		}

		/// <summary>
		/// Returns true if the Version has been set.
		/// </summary>
		public bool VersionHasValue {
			get { return _VersionHasValue; }
		}

		/// <summary>
		/// Every member uses Never, so an instance whose properties were never assigned adds only
		/// the members written by the base class.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			builder.AddMember(_AttributeTypePropertyName, _AttributeType, _AttributeTypeHasValue, JsonBuilderOptions.Never, JsonBuilder.SerializeInt);
			builder.AddMember(_AttributeNamePropertyName, _AttributeName, _AttributeNameHasValue, JsonBuilderOptions.Never, JsonBuilder.SerializeString);
			builder.AddMember(_AttributeValuePropertyName, _AttributeValue, _AttributeValueHasValue, JsonBuilderOptions.Never, JsonBuilder.SerializeString);
			builder.AddMember(_VersionPropertyName, _Version, _VersionHasValue, JsonBuilderOptions.Never, JsonBuilder.SerializeInt);
		}

		/// <summary>
		/// Constructs an instance of the Attribute class and initializes
		/// it with the specified JSON-format string.
		/// </summary>
		/// <param name="json">String containing the JSON data.</param>
		/// <returns>Constructed Attribute object.</returns>
		public static AttributeDataContract CreateFromJson(string json) {
			// ParseObject assumes the JSON text is an object. A top-level array or scalar fails
			// here with an ArgumentException.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Constructs an instance of the Attribute class and initializes
		/// it with the specified dictionary.
		/// </summary>
		/// <param name="json">Dictionary containing the JSON data.</param>
		/// <returns>Constructed Attribute object.</returns>
		public static AttributeDataContract ConvertFromJson(IDictionary<string, object> json) {
			// No subtypes are registered by default, so a plain AttributeDataContract is built
			// unless RegisterSubtype was called for the payload's type name.
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, AttributeDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				return factory(json);
			}

			return new AttributeDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, AttributeDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, AttributeDataContract>>();

		/// <summary>
		/// A later registration for the same type name replaces the earlier factory. Dictionary is
		/// not thread-safe, so registering while another thread parses can corrupt the lookup.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AttributeDataContract> factory) {
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Converts the value of the current object to its equivalent string representation.
		/// </summary>
		/// <returns>String representation for this object.</returns>
		public override string ToString() {
			// Values that were never set print as "<not set>" instead of as 0 or an empty value.
			return string.Format("[AttributeDataContract: AttributeType='{0}', AttributeName='{1}', AttributeValue='{2}', Version='{3}']", _AttributeTypeHasValue ? Convert.ToString(_AttributeType) : "<not set>", _AttributeNameHasValue ? Convert.ToString(_AttributeName) : "<not set>", _AttributeValueHasValue ? Convert.ToString(_AttributeValue) : "<not set>", _VersionHasValue ? Convert.ToString(_Version) : "<not set>");
		}
	}
}
