/*
 * Holds a set of edits to one individual's contact entry as a data contract read from and written
 * to JSON. It carries an optional info object, lists of addresses and contacts grouped as added,
 * changed and removed (removals as strings), and a user id string. The protected constructor reads
 * each member from a parsed JSON dictionary, and AddMembers writes them back, both after the base
 * class handles its own members. Every property setter also raises a matching HasValue flag, which
 * tells a member that was never set apart from one set to null. ConvertFromJson picks a registered
 * subtype factory by the dictionary's type name and otherwise builds this class.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
	public class EditableIndividualContactEntryDataContract : DataContractBase
	{
		/// <summary>
		/// Leaves every HasValue flag false, so AddMembers receives false for each member until its
		/// setter is called.
		/// </summary>
		public EditableIndividualContactEntryDataContract()
		{
		}
		/// <summary>
		/// Runs the base constructor first, then hands each member's key, a setter lambda and a
		/// converter to SetValue. Because the lambdas go through the public setters, any member
		/// that SetValue assigns also gets its HasValue flag raised, even when the converted value
		/// is null. Nested objects are passed to each nested type's own ConvertFromJson, the same
		/// subtype dispatch used below.
		/// </summary>
		protected EditableIndividualContactEntryDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(_IndividualInfoPropertyName, v => IndividualInfo = v, o0 => JsonConverters.ToObject<IndividualDataContract>(o0, IndividualDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "EditableIndividualContactEntryDataContract");
			json.SetValue(_IndividualAddressesAddedPropertyName, v => IndividualAddressesAdded = v, o0 => JsonConverters.ToList<AddressDataContract>(o0, o1 => JsonConverters.ToObject<AddressDataContract>(o1, AddressDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "EditableIndividualContactEntryDataContract");
			json.SetValue(_IndividualAddressesChangedPropertyName, v => IndividualAddressesChanged = v, o0 => JsonConverters.ToList<EditableAddressDataContract>(o0, o1 => JsonConverters.ToObject<EditableAddressDataContract>(o1, EditableAddressDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "EditableIndividualContactEntryDataContract");
			// Removed addresses are read as plain strings rather than address contracts, so each
			// entry comes through only as a string.
			json.SetValue(_IndividualAddressesRemovedPropertyName, v => IndividualAddressesRemoved = v, o0 => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.Optional, "EditableIndividualContactEntryDataContract");
			json.SetValue(_IndividualContactAddedPropertyName, v => IndividualContactAdded = v, o0 => JsonConverters.ToList<ContactDataContract>(o0, o1 => JsonConverters.ToObject<ContactDataContract>(o1, ContactDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "EditableIndividualContactEntryDataContract");
			json.SetValue(_IndividualContactChangedPropertyName, v => IndividualContactChanged = v, o0 => JsonConverters.ToList<EditableContactDataContract>(o0, o1 => JsonConverters.ToObject<EditableContactDataContract>(o1, EditableContactDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "EditableIndividualContactEntryDataContract");
			json.SetValue(_IndividualContactRemovedPropertyName, v => IndividualContactRemoved = v, o0 => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.Optional, "EditableIndividualContactEntryDataContract");
			// IcUserId uses the same plain string converter as the entries of the two removal
			// lists.
			json.SetValue(_IcUserIdPropertyName, v => IcUserId = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "EditableIndividualContactEntryDataContract");
		}

		/// <summary>IndividualInfo</summary>
		public IndividualDataContract IndividualInfo
		{
			get { return _IndividualInfo; }
			// Setting the property, even to null, marks it present. Nothing in the class resets
			// the flag to false on an existing instance.
			set { _IndividualInfo = value; _IndividualInfoHasValue = true; }
		}
		private IndividualDataContract _IndividualInfo;
		private const string _IndividualInfoPropertyName = "individualInfo";

		/// <summary>IndividualInfo has a value</summary>
		public bool IndividualInfoHasValue
		{
			get { return _IndividualInfoHasValue; }
		}
		private bool _IndividualInfoHasValue;

		/// <summary>IndividualAddressesAdded</summary>
		public global::System.Collections.Generic.List<AddressDataContract> IndividualAddressesAdded
		{
			get { return _IndividualAddressesAdded; }
			set { _IndividualAddressesAdded = value; _IndividualAddressesAddedHasValue = true; }
		}
		private global::System.Collections.Generic.List<AddressDataContract> _IndividualAddressesAdded;
		private const string _IndividualAddressesAddedPropertyName = "individualAddressesAdded";

		/// <summary>IndividualAddressesAdded has a value</summary>
		public bool IndividualAddressesAddedHasValue
		{
			get { return _IndividualAddressesAddedHasValue; }
		}
		private bool _IndividualAddressesAddedHasValue;

		/// <summary>IndividualAddressesChanged</summary>
		public global::System.Collections.Generic.List<EditableAddressDataContract> IndividualAddressesChanged
		{
			get { return _IndividualAddressesChanged; }
			set { _IndividualAddressesChanged = value; _IndividualAddressesChangedHasValue = true; }
		}
		private global::System.Collections.Generic.List<EditableAddressDataContract> _IndividualAddressesChanged;
		private const string _IndividualAddressesChangedPropertyName = "individualAddressesChanged";

		/// <summary>IndividualAddressesChanged has a value</summary>
		public bool IndividualAddressesChangedHasValue
		{
			get { return _IndividualAddressesChangedHasValue; }
		}
		private bool _IndividualAddressesChangedHasValue;

		/// <summary>IndividualAddressesRemoved</summary>
		public global::System.Collections.Generic.List<string> IndividualAddressesRemoved
		{
			get { return _IndividualAddressesRemoved; }
			set { _IndividualAddressesRemoved = value; _IndividualAddressesRemovedHasValue = true; }
		}
		private global::System.Collections.Generic.List<string> _IndividualAddressesRemoved;
		private const string _IndividualAddressesRemovedPropertyName = "individualAddressesRemoved";

		/// <summary>IndividualAddressesRemoved has a value</summary>
		public bool IndividualAddressesRemovedHasValue
		{
			get { return _IndividualAddressesRemovedHasValue; }
		}
		private bool _IndividualAddressesRemovedHasValue;

		/// <summary>IndividualContactAdded</summary>
		public global::System.Collections.Generic.List<ContactDataContract> IndividualContactAdded
		{
			get { return _IndividualContactAdded; }
			set { _IndividualContactAdded = value; _IndividualContactAddedHasValue = true; }
		}
		private global::System.Collections.Generic.List<ContactDataContract> _IndividualContactAdded;
		private const string _IndividualContactAddedPropertyName = "individualContactAdded";

		/// <summary>IndividualContactAdded has a value</summary>
		public bool IndividualContactAddedHasValue
		{
			get { return _IndividualContactAddedHasValue; }
		}
		private bool _IndividualContactAddedHasValue;

		/// <summary>IndividualContactChanged</summary>
		public global::System.Collections.Generic.List<EditableContactDataContract> IndividualContactChanged
		{
			get { return _IndividualContactChanged; }
			set { _IndividualContactChanged = value; _IndividualContactChangedHasValue = true; }
		}
		private global::System.Collections.Generic.List<EditableContactDataContract> _IndividualContactChanged;
		private const string _IndividualContactChangedPropertyName = "individualContactChanged";

		/// <summary>IndividualContactChanged has a value</summary>
		public bool IndividualContactChangedHasValue
		{
			get { return _IndividualContactChangedHasValue; }
		}
		private bool _IndividualContactChangedHasValue;

		/// <summary>IndividualContactRemoved</summary>
		public global::System.Collections.Generic.List<string> IndividualContactRemoved
		{
			get { return _IndividualContactRemoved; }
			set { _IndividualContactRemoved = value; _IndividualContactRemovedHasValue = true; }
		}
		private global::System.Collections.Generic.List<string> _IndividualContactRemoved;
		private const string _IndividualContactRemovedPropertyName = "individualContactRemoved";

		/// <summary>IndividualContactRemoved has a value</summary>
		public bool IndividualContactRemovedHasValue
		{
			get { return _IndividualContactRemovedHasValue; }
		}
		private bool _IndividualContactRemovedHasValue;

		/// <summary>IcUserId</summary>
		public string IcUserId
		{
			get { return _IcUserId; }
			set { _IcUserId = value; _IcUserIdHasValue = true; }
		}
		private string _IcUserId;
		private const string _IcUserIdPropertyName = "icUserId";

		/// <summary>IcUserId has a value</summary>
		public bool IcUserIdHasValue
		{
			get { return _IcUserIdHasValue; }
		}
		private bool _IcUserIdHasValue;

		/// <summary>
		/// Base members are written before this class's members. Each AddMember call gets the raw
		/// field, its HasValue flag and Optional, so an unset member and one set to null reach the
		/// builder as different inputs. Lists go through SerializeList, with SerializeDataContract
		/// for contract items and SerializeString for the two string lists.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_IndividualInfoPropertyName, _IndividualInfo, _IndividualInfoHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract);
			builder.AddMember(_IndividualAddressesAddedPropertyName, _IndividualAddressesAdded, _IndividualAddressesAddedHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_IndividualAddressesChangedPropertyName, _IndividualAddressesChanged, _IndividualAddressesChangedHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_IndividualAddressesRemovedPropertyName, _IndividualAddressesRemoved, _IndividualAddressesRemovedHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
			builder.AddMember(_IndividualContactAddedPropertyName, _IndividualContactAdded, _IndividualContactAddedHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_IndividualContactChangedPropertyName, _IndividualContactChanged, _IndividualContactChangedHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_IndividualContactRemovedPropertyName, _IndividualContactRemoved, _IndividualContactRemovedHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
			builder.AddMember(_IcUserIdPropertyName, _IcUserId, _IcUserIdHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
		}
		/// <summary>
		/// ParseObject fails with ArgumentException if the parsed value is not a dictionary, for
		/// example when the text is a JSON array.
		/// </summary>
		public static EditableIndividualContactEntryDataContract CreateFromJson(string json)
		{
			// Parses the text into a dictionary, then goes through ConvertFromJson, so the subtype
			// lookup also applies to top-level text.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		public static EditableIndividualContactEntryDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, EditableIndividualContactEntryDataContract> factory;
			// Example: after RegisterSubtype("A", f), a dictionary whose type name is "A" returns
			// f(json), while one with no type name or an unregistered name is built as this class.
			// The null check is needed because Dictionary.TryGetValue throws ArgumentNullException
			// for a null key.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new EditableIndividualContactEntryDataContract(json);
		}
		
		/// <summary>
		/// Static, so one registry is shared by every caller of this class. It starts empty, so
		/// until something registers, every parse yields this exact class.
		/// </summary>
		static readonly Dictionary<string, Func<IDictionary<string, object>, EditableIndividualContactEntryDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EditableIndividualContactEntryDataContract>>();
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EditableIndividualContactEntryDataContract> factory)
		{
			// The indexer replaces any existing entry, so registering the same name twice keeps
			// the later factory. A registration only affects ConvertFromJson calls made after it.
			_SubtypeFactories[typeName] = factory;
		}
		public override string ToString()
		{
			// Unset members print as <not set>, while a member set to null prints as empty quotes
			// because Convert.ToString yields an empty result for null. List members print the
			// list's type name rather than their items, since List<T> does not override ToString.
			return string.Format("[EditableIndividualContactEntryDataContract: IndividualInfo='{0}', IndividualAddressesAdded='{1}', IndividualAddressesChanged='{2}', IndividualAddressesRemoved='{3}', IndividualContactAdded='{4}', IndividualContactChanged='{5}', IndividualContactRemoved='{6}', IcUserId='{7}']", _IndividualInfoHasValue ? Convert.ToString(_IndividualInfo) : "<not set>", _IndividualAddressesAddedHasValue ? Convert.ToString(_IndividualAddressesAdded) : "<not set>", _IndividualAddressesChangedHasValue ? Convert.ToString(_IndividualAddressesChanged) : "<not set>", _IndividualAddressesRemovedHasValue ? Convert.ToString(_IndividualAddressesRemoved) : "<not set>", _IndividualContactAddedHasValue ? Convert.ToString(_IndividualContactAdded) : "<not set>", _IndividualContactChangedHasValue ? Convert.ToString(_IndividualContactChanged) : "<not set>", _IndividualContactRemovedHasValue ? Convert.ToString(_IndividualContactRemoved) : "<not set>", _IcUserIdHasValue ? Convert.ToString(_IcUserId) : "<not set>");
		}
	}
}
