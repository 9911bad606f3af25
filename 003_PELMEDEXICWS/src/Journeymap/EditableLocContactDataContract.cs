/*
 * Holds a location contact object and a contact id string as a data contract read from and written
 * to JSON, following the same pattern as the other contract. A protected constructor reads both
 * members from a parsed dictionary after the base class, AddMembers writes them back after the
 * base members, and each setter raises a HasValue flag. Both members pass JsonBuilderOptions.None
 * where the other contract passes Optional. ConvertFromJson dispatches to a registered subtype
 * factory by type name before falling back to this class.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
	public class EditableLocContactDataContract : DataContractBase
	{
		public EditableLocContactDataContract()
		{
		}
		protected EditableLocContactDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Both reads pass None rather than Optional. The setter lambdas still raise each
			// HasValue flag whenever SetValue assigns a value.
			json.SetValue(_ContactPropertyName, v => Contact = v, o0 => JsonConverters.ToObject<LocationContactDataContract>(o0, LocationContactDataContract.ConvertFromJson), JsonBuilderOptions.None, "EditableLocContactDataContract");
			json.SetValue(_ContactIdPropertyName, v => ContactId = v, JsonConverters.ToString, JsonBuilderOptions.None, "EditableLocContactDataContract");
		}

		/// <summary>Contact</summary>
		public LocationContactDataContract Contact
		{
			get { return _Contact; }
			set { _Contact = value; _ContactHasValue = true; }
		}
		private LocationContactDataContract _Contact;
		private const string _ContactPropertyName = "contact";

		/// <summary>Contact has a value</summary>
		public bool ContactHasValue
		{
			get { return _ContactHasValue; }
		}
		private bool _ContactHasValue;

		/// <summary>ContactId</summary>
		public string ContactId
		{
			get { return _ContactId; }
			set { _ContactId = value; _ContactIdHasValue = true; }
		}
		private string _ContactId;
		private const string _ContactIdPropertyName = "contactId";

		/// <summary>ContactId has a value</summary>
		public bool ContactIdHasValue
		{
			get { return _ContactIdHasValue; }
		}
		private bool _ContactIdHasValue;

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_ContactPropertyName, _Contact, _ContactHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
			builder.AddMember(_ContactIdPropertyName, _ContactId, _ContactIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
		}
		public static EditableLocContactDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		public static EditableLocContactDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, EditableLocContactDataContract> factory;
			// Uses the same lookup as the other contract: a null type name skips TryGetValue,
			// which would throw on a null key, and this class is built instead.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new EditableLocContactDataContract(json);
		}
		
		static readonly Dictionary<string, Func<IDictionary<string, object>, EditableLocContactDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EditableLocContactDataContract>>();
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EditableLocContactDataContract> factory)
		{
			// This registry is separate from the other contract's, and a repeated name overwrites
			// the earlier factory.
			_SubtypeFactories[typeName] = factory;
		}
		public override string ToString()
		{
			return string.Format("[EditableLocContactDataContract: Contact='{0}', ContactId='{1}']", _ContactHasValue ? Convert.ToString(_Contact) : "<not set>", _ContactIdHasValue ? Convert.ToString(_ContactId) : "<not set>");
		}
	}
}
