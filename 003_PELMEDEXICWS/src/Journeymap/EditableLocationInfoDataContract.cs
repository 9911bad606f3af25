using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
	/// <summary>
	/// Information about the editable journey map location
	/// </summary>
	public class EditableLocationInfoDataContract : DataContractBase
	{
		/// <summary>
		/// The name of the JSON property that corresponds to the <see cref="Location"/> property.
		/// </summary>
		private const string _LocationPropertyName = "location";

		/// <summary>
		/// The name of the JSON property that corresponds to the <see cref="LocationContactList"/> property.
		/// </summary>
		private const string _LocationContactListPropertyName = "locationContactList";

		/// <summary>
		/// The name of the JSON property that corresponds to the <see cref="LocationId"/> property.
		/// </summary>
		private const string _LocationIdPropertyName = "locationId";

		#region Fields

		/// <summary>
		/// Location and LocationId are marked required and use no version option, while the contact
		/// list may be skipped for older servers.
		/// </summary>
		private LocationInfoDataContract _Location;
		private bool _LocationHasValue;

		private List<EditableLocContactDataContract> _LocationContactList;
		private bool _LocationContactListHasValue;

		private string _LocationId;
		private bool _LocationIdHasValue;

		#endregion

		/// <summary>
		/// Creates an empty <see cref="EditableLocationInfoDataContract"/>.
		/// </summary>
		public EditableLocationInfoDataContract()
		{
		}

		/// <summary>
		/// Converts a JSON dictionary into a <see cref="EditableLocationInfoDataContract"/>.
		/// </summary>
		/// <param name="json">The JSON dictionary to copy members from</param>
		protected EditableLocationInfoDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue(_LocationPropertyName, value => Location = value, value => JsonConverters.ToObject(value, LocationInfoDataContract.ConvertFromJson), JsonBuilderOptions.None, "EditableLocationInfoDataContract");
			// Only the contact list carries the version-ignore option, so against older servers a
			// parsed instance can have Location and LocationId set with
			// LocationContactListHasValue false.
			json.SetValue(_LocationContactListPropertyName, value => LocationContactList = value, value => JsonConverters.ToList(value, v0 => JsonConverters.ToObject(v0, EditableLocContactDataContract.ConvertFromJson)), JsonBuilderOptions.VersionIgnoresFieldIfOlder, "EditableLocationInfoDataContract");
			json.SetValue(_LocationIdPropertyName, value => LocationId = value, JsonConverters.ToString, JsonBuilderOptions.None, "EditableLocationInfoDataContract");
		}

		/// <summary>
		/// Gets or sets the <see cref="LocationInfoDataContract"/>.
		/// <remarks>
		/// This member is required.
		/// </remarks>
		/// </summary>
		public LocationInfoDataContract Location
		{
			get { return _Location; }
			set { _Location = value; _LocationHasValue = true; }
		}

		/// <summary>
		/// Gets if the <see cref="Location"/> has a value. If this is false, the default value will be used on the server.
		/// </summary>
		public bool LocationHasValue
		{
			get { return _LocationHasValue; }
		}

		/// <summary>
		/// Gets or sets the <see cref="EditableLocContactDataContract"/> list.
		/// <remarks>
		/// This member is not required, and may be blank if the server version is older than 19.0.
		/// </remarks>
		/// </summary>
		public List<EditableLocContactDataContract> LocationContactList
		{
			get { return _LocationContactList; }
			// Null assignment still marks the list as set; leave the property unassigned to let
			// the server keep its default.
			set { _LocationContactList = value; _LocationContactListHasValue = true; }
		}

		/// <summary>
		/// Gets if the <see cref="LocationContactList"/> has a value. If this is false, the default value will be used on the server.
		/// </summary>
		public bool LocationContactListHasValue
		{
			get { return _LocationContactListHasValue; }
		}

		/// <summary>
		/// Gets or sets the location id.
		/// <remarks>
		/// This member is required.
		/// </remarks>
		/// </summary>
		public string LocationId
		{
			get { return _LocationId; }
			set { _LocationId = value; _LocationIdHasValue = true; }
		}

		/// <summary>
		/// Gets if the <see cref="LocationId"/> has a value. If this is false, the default value will be used on the server.
		/// </summary>
		public bool LocationIdHasValue
		{
			get { return _LocationIdHasValue; }
		}

		/// <summary>
		/// Members are written base first, then in declaration order; unset ones are left out of
		/// the output rather than sent as null.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			builder.AddMember(_LocationPropertyName, _Location, _LocationHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
			builder.AddMember(_LocationContactListPropertyName, _LocationContactList, _LocationContactListHasValue, JsonBuilderOptions.VersionIgnoresFieldIfOlder, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_LocationIdPropertyName, _LocationId, _LocationIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
		}

		#region Parse

		/// <summary>
		/// Parses a <see cref="EditableLocationInfoDataContract"/> from the specified JSON string.
		/// </summary>
		/// <param name="json">The JSON representation of a <see cref="EditableLocationInfoDataContract"/></param>
		/// <returns>A new instance of <see cref="EditableLocationInfoDataContract"/></returns>
		public static EditableLocationInfoDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Parses a <see cref="EditableLocationInfoDataContract"/> from the specified JSON dictionary. If the dictionary has been extended for a sub type, and that sub type is registered with <see cref="RegisterSubtype"/>, it will be returned.
		/// </summary>
		/// <param name="json">The JSON representation of a <see cref="EditableLocationInfoDataContract"/></param>
		/// <returns>A new instance of <see cref="EditableLocationInfoDataContract"/></returns>
		public static EditableLocationInfoDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			// A type name that was never registered falls back to constructing this base type.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out var factory))
			{
				return factory(json);
			}
			else
			{
				return new EditableLocationInfoDataContract(json);
			}
		}
		#endregion

		private static readonly Dictionary<string, Func<IDictionary<string, object>, EditableLocationInfoDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EditableLocationInfoDataContract>>();

		/// <summary>
		/// Registers a subtype created from this type.
		/// </summary>
		/// <param name="typeName">The type name of the sub type as it appears in the $type JSON property</param>
		/// <param name="factory">A factory that can convert a JSON dictionary into the sub type</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EditableLocationInfoDataContract> factory)
		{
			// A later registration under the same type name replaces the earlier factory.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns a string that represents the current <see cref="EditableLocationInfoDataContract"/> instance.
		/// </summary>
		/// <returns>A string that represents the current <see cref="EditableLocationInfoDataContract"/> instance</returns>
		public override string ToString()
		{
			return String.Format("[EditableLocationInfoDataContract: Location='{0}', LocationContactList='{1}', LocationId='{2}']", _LocationHasValue ? Convert.ToString(_Location) : "<not set>", _LocationContactListHasValue ? Convert.ToString(_LocationContactList) : "<not set>", _LocationIdHasValue ? Convert.ToString(_LocationId) : "<not set>");
		}
	}
}
