using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
	/// <summary>
	/// Information about the editable journey map location
	/// </summary>
	public class EditableLocationEntryDataContract : DataContractBase
	{
		/// <summary>
		/// The name of the JSON property that corresponds to the <see cref="LocationInfo"/> property.
		/// </summary>
		private const string _LocationInfoPropertyName = "locationInfo";

		/// <summary>
		/// The name of the JSON property that corresponds to the <see cref="LocationContactAdded"/> property.
		/// </summary>
		private const string _LocationContactAddedPropertyName = "locationContactAdded";

		/// <summary>
		/// The name of the JSON property that corresponds to the <see cref="LocationContactChanged"/> property.
		/// </summary>
		private const string _LocationContactChangedPropertyName = "locationContactChanged";

		/// <summary>
		/// The name of the JSON property that corresponds to the <see cref="LocationContactRemoved"/> property.
		/// </summary>
		private const string _LocationContactRemovedPropertyName = "locationContactRemoved";

		#region Fields

		/// <summary>
		/// All four members of this entry carry the version-ignore option, so against older servers
		/// any of them, even the whole entry, may come back unset.
		/// </summary>
		private LocationInfoDataContract _LocationInfo;
		private bool _LocationInfoHasValue;

		/// <summary>
		/// The added, changed and removed lists use different element types: added contacts are
		/// full LocationContactDataContract items, changed ones are EditableLocContactDataContract
		/// items, and removed ones are plain strings.
		/// </summary>
		private List<LocationContactDataContract> _LocationContactAdded;
		private bool _LocationContactAddedHasValue;

		private List<EditableLocContactDataContract> _LocationContactChanged;
		private bool _LocationContactChangedHasValue;

		private List<string> _LocationContactRemoved;
		private bool _LocationContactRemovedHasValue;

		#endregion

		/// <summary>
		/// Creates an empty <see cref="EditableLocationEntryDataContract"/>.
		/// </summary>
		public EditableLocationEntryDataContract()
		{
		}

		/// <summary>
		/// Converts a JSON dictionary into a <see cref="EditableLocationEntryDataContract"/>.
		/// </summary>
		/// <param name="json">The JSON dictionary to copy members from</param>
		protected EditableLocationEntryDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue(_LocationInfoPropertyName, value => LocationInfo = value, value => JsonConverters.ToObject(value, LocationInfoDataContract.ConvertFromJson), JsonBuilderOptions.VersionIgnoresFieldIfOlder, "EditableLocationEntryDataContract");
			// Each element is converted on its own with the element type's ConvertFromJson, so
			// registered subtypes of the element type are honoured inside the list as well.
			json.SetValue(_LocationContactAddedPropertyName, value => LocationContactAdded = value, value => JsonConverters.ToList(value, v0 => JsonConverters.ToObject(v0, LocationContactDataContract.ConvertFromJson)), JsonBuilderOptions.VersionIgnoresFieldIfOlder, "EditableLocationEntryDataContract");
			json.SetValue(_LocationContactChangedPropertyName, value => LocationContactChanged = value, value => JsonConverters.ToList(value, v0 => JsonConverters.ToObject(v0, EditableLocContactDataContract.ConvertFromJson)), JsonBuilderOptions.VersionIgnoresFieldIfOlder, "EditableLocationEntryDataContract");
			json.SetValue(_LocationContactRemovedPropertyName, value => LocationContactRemoved = value, value => JsonConverters.ToList(value, JsonConverters.ToString), JsonBuilderOptions.VersionIgnoresFieldIfOlder, "EditableLocationEntryDataContract");
		}

		/// <summary>
		/// Gets or sets the <see cref="LocationInfoDataContract"/>.
		/// <remarks>
		/// This member is not required, and may be blank if the server version is older than 19.0.
		/// </remarks>
		/// </summary>
		public LocationInfoDataContract LocationInfo
		{
			get { return _LocationInfo; }
			set { _LocationInfo = value; _LocationInfoHasValue = true; }
		}

		/// <summary>
		/// Gets if the <see cref="LocationInfo"/> has a value. If this is false, the default value will be used on the server.
		/// </summary>
		public bool LocationInfoHasValue
		{
			get { return _LocationInfoHasValue; }
		}

		/// <summary>
		/// Gets or sets the <see cref="LocationContactDataContract"/> list.
		/// <remarks>
		/// This member is not required, and may be blank if the server version is older than 19.0.
		/// </remarks>
		/// </summary>
		public List<LocationContactDataContract> LocationContactAdded
		{
			get { return _LocationContactAdded; }
			// The list is stored by reference; adding to it after assignment changes what is
			// serialized later without touching the HasValue flag.
			set { _LocationContactAdded = value; _LocationContactAddedHasValue = true; }
		}

		/// <summary>
		/// Gets if the <see cref="LocationContactAdded"/> has a value. If this is false, the default value will be used on the server.
		/// </summary>
		public bool LocationContactAddedHasValue
		{
			get { return _LocationContactAddedHasValue; }
		}

		/// <summary>
		/// Gets or sets the <see cref="EditableLocContactDataContract"/> list.
		/// <remarks>
		/// This member is not required, and may be blank if the server version is older than 19.0.
		/// </remarks>
		/// </summary>
		public List<EditableLocContactDataContract> LocationContactChanged
		{
			get { return _LocationContactChanged; }
			set { _LocationContactChanged = value; _LocationContactChangedHasValue = true; }
		}

		/// <summary>
		/// Gets if the <see cref="LocationContactChanged"/> has a value. If this is false, the default value will be used on the server.
		/// </summary>
		public bool LocationContactChangedHasValue
		{
			get { return _LocationContactChangedHasValue; }
		}

		/// <summary>
		/// Gets or sets the <see cref="string"/> list.
		/// <remarks>
		/// This member is not required, and may be blank if the server version is older than 19.0.
		/// </remarks>
		/// </summary>
		public List<string> LocationContactRemoved
		{
			get { return _LocationContactRemoved; }
			set { _LocationContactRemoved = value; _LocationContactRemovedHasValue = true; }
		}

		/// <summary>
		/// Gets if the <see cref="LocationContactRemoved"/> has a value. If this is false, the default value will be used on the server.
		/// </summary>
		public bool LocationContactRemovedHasValue
		{
			get { return _LocationContactRemovedHasValue; }
		}

		/// <summary>
		/// Every member here is serialized with the version-ignore option, matching how the JSON
		/// constructor reads them, so a field gets the same treatment in both directions.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			builder.AddMember(_LocationInfoPropertyName, _LocationInfo, _LocationInfoHasValue, JsonBuilderOptions.VersionIgnoresFieldIfOlder, JsonBuilder.SerializeDataContract);
			// The list is serialized item by item through SerializeDataContract, so each contact
			// writes its own set fields under the same HasValue rules.
			builder.AddMember(_LocationContactAddedPropertyName, _LocationContactAdded, _LocationContactAddedHasValue, JsonBuilderOptions.VersionIgnoresFieldIfOlder, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_LocationContactChangedPropertyName, _LocationContactChanged, _LocationContactChangedHasValue, JsonBuilderOptions.VersionIgnoresFieldIfOlder, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			// An empty list that was assigned is still marked as set and is sent, which differs
			// from leaving the property unassigned.
			builder.AddMember(_LocationContactRemovedPropertyName, _LocationContactRemoved, _LocationContactRemovedHasValue, JsonBuilderOptions.VersionIgnoresFieldIfOlder, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
		}

		#region Parse

		/// <summary>
		/// Parses a <see cref="EditableLocationEntryDataContract"/> from the specified JSON string.
		/// </summary>
		/// <param name="json">The JSON representation of a <see cref="EditableLocationEntryDataContract"/></param>
		/// <returns>A new instance of <see cref="EditableLocationEntryDataContract"/></returns>
		public static EditableLocationEntryDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Parses a <see cref="EditableLocationEntryDataContract"/> from the specified JSON dictionary. If the dictionary has been extended for a sub type, and that sub type is registered with <see cref="RegisterSubtype"/>, it will be returned.
		/// </summary>
		/// <param name="json">The JSON representation of a <see cref="EditableLocationEntryDataContract"/></param>
		/// <returns>A new instance of <see cref="EditableLocationEntryDataContract"/></returns>
		public static EditableLocationEntryDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			// Lookup falls back to the base type when no factory matches, so the JSON for an
			// unregistered subtype is still read for this class's own fields.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out var factory))
			{
				return factory(json);
			}
			else
			{
				return new EditableLocationEntryDataContract(json);
			}
		}
		#endregion

		/// <summary>
		/// Shared static registry; a name registered again replaces the earlier factory.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, EditableLocationEntryDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EditableLocationEntryDataContract>>();

		/// <summary>
		/// Registers a subtype created from this type.
		/// </summary>
		/// <param name="typeName">The type name of the sub type as it appears in the $type JSON property</param>
		/// <param name="factory">A factory that can convert a JSON dictionary into the sub type</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EditableLocationEntryDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns a string that represents the current <see cref="EditableLocationEntryDataContract"/> instance.
		/// </summary>
		/// <returns>A string that represents the current <see cref="EditableLocationEntryDataContract"/> instance</returns>
		public override string ToString()
		{
			// Lists are printed with Convert.ToString, so their items are not listed out in this
			// text.
			return String.Format("[EditableLocationEntryDataContract: LocationInfo='{0}', LocationContactAdded='{1}', LocationContactChanged='{2}', LocationContactRemoved='{3}']", _LocationInfoHasValue ? Convert.ToString(_LocationInfo) : "<not set>", _LocationContactAddedHasValue ? Convert.ToString(_LocationContactAdded) : "<not set>", _LocationContactChangedHasValue ? Convert.ToString(_LocationContactChanged) : "<not set>", _LocationContactRemovedHasValue ? Convert.ToString(_LocationContactRemoved) : "<not set>");
		}
	}
}
