/*
 * Maps a JSON object holding a nested location entry and a location id to and from a data
 * contract. The protected JSON constructor reads both members through their property setters.
 * AddMembers writes them back using per-member HasValue flags. ConvertFromJson uses a registered
 * subtype factory when the object's type name has one, and otherwise falls back to this class.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Journeymap
{
	public class EditablelocationDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		public EditablelocationDataContract()
		{
		}
		protected EditablelocationDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// The nested object is built through the entry type's own ConvertFromJson, so subtypes
			// registered on that type are also used here.
			json.SetValue<EditableLocationEntryDataContract>(_LocationPropertyName, v => Location = v, o0 => JsonConverters.ToObject<EditableLocationEntryDataContract>(o0, EditableLocationEntryDataContract.ConvertFromJson), JsonBuilderOptions.ObjectAssert, "EditablelocationDataContract");
			json.SetValue<string>(_LocationIdPropertyName, v => LocationId = v, JsonConverters.ToString, JsonBuilderOptions.ObjectAssert, "EditablelocationDataContract");
		}

		// Members
		public EditableLocationEntryDataContract Location
		{
			get { return _Location; }
			// Any assignment, including null, marks the member as set. The flag, not the value,
			// decides whether AddMembers emits the member and whether ToString shows <not set>.
			set { _Location = value; _LocationHasValue = true; }
		} private const string _LocationPropertyName = "location";
		private EditableLocationEntryDataContract _Location;
		private bool _LocationHasValue;

		public bool LocationHasValue { get { return _LocationHasValue; } }

		public string LocationId
		{
			get { return _LocationId; }
			set { _LocationId = value; _LocationIdHasValue = true; }
		} private const string _LocationIdPropertyName = "locationId";
		private string _LocationId;
		private bool _LocationIdHasValue;

		public bool LocationIdHasValue { get { return _LocationIdHasValue; } }

		// Methods

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			// The HasValue flag is passed to the builder alongside the value, so a member that was
			// never assigned is told apart from one assigned null.
			builder.AddMember<EditableLocationEntryDataContract>(_LocationPropertyName, _Location, _LocationHasValue, JsonBuilderOptions.ObjectAssert, JsonBuilder.SerializeDataContract);
			builder.AddMember<string>(_LocationIdPropertyName, _LocationId, _LocationIdHasValue, JsonBuilderOptions.ObjectAssert, JsonBuilder.SerializeString);
		}

		public static EditablelocationDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		public static EditablelocationDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, EditablelocationDataContract> factory;

			// A missing type name, or one with no registered factory, falls through to a plain
			// instance of this class.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);

			return new EditablelocationDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EditablelocationDataContract> factory)
		{
			// Registering the same type name again replaces the earlier factory. The table is
			// static, so one registration applies to every later conversion.
			_SubtypeFactories[typeName] = factory;
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, EditablelocationDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EditablelocationDataContract>>();

		public override string ToString()
		{
			return String.Format("[EditablelocationDataContract: Location='{0}', LocationId='{1}']", _LocationHasValue ? Convert.ToString(_Location) : "<not set>", _LocationIdHasValue ? Convert.ToString(_LocationId) : "<not set>");
		}
	}
}
