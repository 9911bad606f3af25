using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
	/// <summary>
	/// Data about an address.
	/// </summary>
	public class EditableLocationAddressDataContract : DataContractBase
	{
		/// <summary>
		/// The name of the JSON property that corresponds to the <see cref="Address"/> property.
		/// </summary>
		private const string _AddressPropertyName = "address";

		/// <summary>
		/// The name of the JSON property that corresponds to the <see cref="AddressId"/> property.
		/// </summary>
		private const string _AddressIdPropertyName = "addressId";

		/// <summary>
		/// The name of the JSON property that corresponds to the <see cref="IsOrgAddress"/> property.
		/// </summary>
		private const string _IsOrgAddressPropertyName = "isOrgAddress";

		/// <summary>
		/// The name of the JSON property that corresponds to the <see cref="IsOrgAddressDefForLoc"/> property.
		/// </summary>
		private const string _IsOrgAddressDefForLocPropertyName = "isOrgAddressDefForLoc";

		#region Fields

		/// <summary>
		/// Each value field is paired with a HasValue flag; only the property setters raise the
		/// flag, so writing the backing field directly would leave the value out of the JSON.
		/// </summary>
		private LocationAddressDataContract _Address;
		private bool _AddressHasValue;

		private string _AddressId;
		private bool _AddressIdHasValue;

		private bool _IsOrgAddress;
		private bool _IsOrgAddressHasValue;

		private bool _IsOrgAddressDefForLoc;
		private bool _IsOrgAddressDefForLocHasValue;

		#endregion

		/// <summary>
		/// Creates an empty <see cref="EditableLocationAddressDataContract"/>.
		/// </summary>
		public EditableLocationAddressDataContract()
		{
		}

		/// <summary>
		/// Converts a JSON dictionary into a <see cref="EditableLocationAddressDataContract"/>.
		/// </summary>
		/// <param name="json">The JSON dictionary to copy members from</param>
		protected EditableLocationAddressDataContract(IDictionary<string, object> json) : base(json)
		{
			// Address and AddressId use no version option, while the two organization flags may be
			// skipped for older server versions, so a response can leave those flags unset.
			json.SetValue(_AddressPropertyName, value => Address = value, value => JsonConverters.ToObject(value, LocationAddressDataContract.ConvertFromJson), JsonBuilderOptions.None, "EditableLocationAddressDataContract");
			json.SetValue(_AddressIdPropertyName, value => AddressId = value, JsonConverters.ToString, JsonBuilderOptions.None, "EditableLocationAddressDataContract");
			// SetValue goes through the property setter, so a field read from JSON is marked as
			// set and is written back out if this contract is serialized again.
			json.SetValue(_IsOrgAddressPropertyName, value => IsOrgAddress = value, JsonConverters.ToBoolean, JsonBuilderOptions.VersionIgnoresFieldIfOlder, "EditableLocationAddressDataContract");
			json.SetValue(_IsOrgAddressDefForLocPropertyName, value => IsOrgAddressDefForLoc = value, JsonConverters.ToBoolean, JsonBuilderOptions.VersionIgnoresFieldIfOlder, "EditableLocationAddressDataContract");
		}

		/// <summary>
		/// Gets or sets the <see cref="LocationAddressDataContract"/>.
		/// <remarks>
		/// This member is required.
		/// </remarks>
		/// </summary>
		public LocationAddressDataContract Address
		{
			get { return _Address; }
			// Assigning null still marks the value as set, which is not the same as never
			// assigning it; unset fields stay out of the JSON so the server default applies.
			set { _Address = value; _AddressHasValue = true; }
		}

		/// <summary>
		/// Gets if the <see cref="Address"/> has a value. If this is false, the default value will be used on the server.
		/// </summary>
		public bool AddressHasValue
		{
			get { return _AddressHasValue; }
		}

		/// <summary>
		/// Gets or sets the address identifier.
		/// <remarks>
		/// This member is required.
		/// </remarks>
		/// </summary>
		public string AddressId
		{
			get { return _AddressId; }
			set { _AddressId = value; _AddressIdHasValue = true; }
		}

		/// <summary>
		/// Gets if the <see cref="AddressId"/> has a value. If this is false, the default value will be used on the server.
		/// </summary>
		public bool AddressIdHasValue
		{
			get { return _AddressIdHasValue; }
		}

		/// <summary>
		/// Gets or sets the is organization address.
		/// <remarks>
		/// This member is not required, and may be blank if the server version is older than 19.0.
		/// </remarks>
		/// </summary>
		public bool IsOrgAddress
		{
			get { return _IsOrgAddress; }
			set { _IsOrgAddress = value; _IsOrgAddressHasValue = true; }
		}

		/// <summary>
		/// Gets if the <see cref="IsOrgAddress"/> has a value. If this is false, the default value will be used on the server.
		/// </summary>
		public bool IsOrgAddressHasValue
		{
			get { return _IsOrgAddressHasValue; }
		}

		/// <summary>
		/// Gets or sets the is organization address default for location.
		/// <remarks>
		/// This member is not required, and may be blank if the server version is older than 19.0.
		/// </remarks>
		/// </summary>
		public bool IsOrgAddressDefForLoc
		{
			get { return _IsOrgAddressDefForLoc; }
			set { _IsOrgAddressDefForLoc = value; _IsOrgAddressDefForLocHasValue = true; }
		}

		/// <summary>
		/// Gets if the <see cref="IsOrgAddressDefForLoc"/> has a value. If this is false, the default value will be used on the server.
		/// </summary>
		public bool IsOrgAddressDefForLocHasValue
		{
			get { return _IsOrgAddressDefForLocHasValue; }
		}

		/// <summary>
		/// The base members are added first, then each field in declaration order; a field whose
		/// HasValue flag is false is passed with that flag, so it is left out instead of being sent
		/// as a default.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			builder.AddMember(_AddressPropertyName, _Address, _AddressHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
			builder.AddMember(_AddressIdPropertyName, _AddressId, _AddressIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			// The boolean defaults to false when unset, so IsOrgAddressHasValue, not the value
			// itself, is what tells an explicit false apart from an omitted field.
			builder.AddMember(_IsOrgAddressPropertyName, _IsOrgAddress, _IsOrgAddressHasValue, JsonBuilderOptions.VersionIgnoresFieldIfOlder, JsonBuilder.SerializeBoolean);
			builder.AddMember(_IsOrgAddressDefForLocPropertyName, _IsOrgAddressDefForLoc, _IsOrgAddressDefForLocHasValue, JsonBuilderOptions.VersionIgnoresFieldIfOlder, JsonBuilder.SerializeBoolean);
		}

		#region Parse

		/// <summary>
		/// Parses a <see cref="EditableLocationAddressDataContract"/> from the specified JSON string.
		/// </summary>
		/// <param name="json">The JSON representation of a <see cref="EditableLocationAddressDataContract"/></param>
		/// <returns>A new instance of <see cref="EditableLocationAddressDataContract"/></returns>
		public static EditableLocationAddressDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Parses a <see cref="EditableLocationAddressDataContract"/> from the specified JSON dictionary. If the dictionary has been extended for a sub type, and that sub type is registered with <see cref="RegisterSubtype"/>, it will be returned.
		/// </summary>
		/// <param name="json">The JSON representation of a <see cref="EditableLocationAddressDataContract"/></param>
		/// <returns>A new instance of <see cref="EditableLocationAddressDataContract"/></returns>
		public static EditableLocationAddressDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// A registered subtype is chosen only when the JSON carries a type name and that name
			// was registered; an unknown or missing name falls back to this base type rather than
			// failing.
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out var factory))
			{
				return factory(json);
			}
			else
			{
				return new EditableLocationAddressDataContract(json);
			}
		}
		#endregion

		/// <summary>
		/// The registry is static and shared by every caller of this type; the Dictionary is not
		/// synchronized, so registration running alongside parsing needs outside coordination.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, EditableLocationAddressDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EditableLocationAddressDataContract>>();

		/// <summary>
		/// Registers a subtype created from this type.
		/// </summary>
		/// <param name="typeName">The type name of the sub type as it appears in the $type JSON property</param>
		/// <param name="factory">A factory that can convert a JSON dictionary into the sub type</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EditableLocationAddressDataContract> factory)
		{
			// The indexer replaces any factory already registered under the same name, so the last
			// registration wins and no exception is raised for duplicates.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns a string that represents the current <see cref="EditableLocationAddressDataContract"/> instance.
		/// </summary>
		/// <returns>A string that represents the current <see cref="EditableLocationAddressDataContract"/> instance</returns>
		public override string ToString()
		{
			// Fields never set print as "<not set>", so a null that was assigned and a field that
			// was never assigned look different in the output.
			return String.Format("[EditableLocationAddressDataContract: Address='{0}', AddressId='{1}', IsOrgAddress='{2}', IsOrgAddressDefForLoc='{3}']", _AddressHasValue ? Convert.ToString(_Address) : "<not set>", _AddressIdHasValue ? Convert.ToString(_AddressId) : "<not set>", _IsOrgAddressHasValue ? Convert.ToString(_IsOrgAddress) : "<not set>", _IsOrgAddressDefForLocHasValue ? Convert.ToString(_IsOrgAddressDefForLoc) : "<not set>");
		}
	}
}
