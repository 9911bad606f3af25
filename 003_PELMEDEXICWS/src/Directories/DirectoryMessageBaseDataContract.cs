using System;
using System.Collections;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Directories
{
	/// <summary>
	/// Provides information about a Directory that has been modified.
	/// </summary>
	public class DirectoryMessageBaseDataContract : PELMEDEX.ICWS.Messaging.MessageDataContract
	{
		//
		// TotalCount
		//
		private const string _TotalCountPropertyName = "totalCount";
		private int _TotalCount;
		/// <summary>
		/// Each field has its own flag because an int cannot be null: a count of 0 that was never
		/// sent stays distinguishable from an explicit 0.
		/// </summary>
		private bool _TotalCountHasValue = false;
		//
		// FilteredCount
		//
		private const string _FilteredCountPropertyName = "filteredCount";
		private int _FilteredCount;
		private bool _FilteredCountHasValue = false;
		//
		// ContactsAdded
		//
		private const string _ContactsAddedPropertyName = "contactsAdded";
		private List<ContactEntryDataContract> _ContactsAdded;
		private bool _ContactsAddedHasValue = false;
		//
		// ContactsChanged
		//
		private const string _ContactsChangedPropertyName = "contactsChanged";
		private List<ContactEntryDataContract> _ContactsChanged;
		private bool _ContactsChangedHasValue = false;
		//
		// ContactsRemoved
		//
		private const string _ContactsRemovedPropertyName = "contactsRemoved";
		private List<string> _ContactsRemoved;
		private bool _ContactsRemovedHasValue = false;
		//
		// TotalCount
		//
		/// <summary>
		/// Gets or sets the count of all contact entries in the directory.
		/// </summary>
		public int TotalCount
		{
			get { return _TotalCount; }
			set
			{
				_TotalCount = value;
				_TotalCountHasValue = true;
			}
		}

		/// <summary>
		/// Gets whether TotalCount has been set.
		/// </summary>
		public bool TotalCountHasValue { get { return _TotalCountHasValue; } }

		//
		// FilteredCount
		//
		/// <summary>
		/// Gets or sets the count of all contact entries in the directory that are available to the user.
		/// </summary>
		public int FilteredCount
		{
			get { return _FilteredCount; }
			set
			{
				_FilteredCount = value;
				_FilteredCountHasValue = true;
			}
		}

		/// <summary>
		/// Gets whether FilteredCount has been set.
		/// </summary>
		public bool FilteredCountHasValue { get { return _FilteredCountHasValue; } }

		//
		// ContactsAdded
		//
		/// <summary>
		/// Gets or sets the list of contact entries that have been added.
		/// </summary>
		public List<ContactEntryDataContract> ContactsAdded
		{
			get { return _ContactsAdded; }
			set
			{
				_ContactsAdded = value;
				_ContactsAddedHasValue = true;
			}
		}

		/// <summary>
		/// Gets whether ContactsAdded has been set.
		/// </summary>
		public bool ContactsAddedHasValue { get { return _ContactsAddedHasValue; } }

		//
		// ContactsChanged
		//
		/// <summary>
		/// Gets or sets the list of contact entries that have been changed.
		/// </summary>
		public List<ContactEntryDataContract> ContactsChanged
		{
			get { return _ContactsChanged; }
			set
			{
				_ContactsChanged = value;
				_ContactsChangedHasValue = true;
			}
		}

		/// <summary>
		/// Gets whether ContactsChanged has been set.
		/// </summary>
		public bool ContactsChangedHasValue { get { return _ContactsChangedHasValue; } }

		//
		// ContactsRemoved
		//
		/// <summary>
		/// Gets or sets the list of contact entries that have been removed.
		/// </summary>
		public List<string> ContactsRemoved
		{
			get { return _ContactsRemoved; }
			set
			{
				_ContactsRemoved = value;
				_ContactsRemovedHasValue = true;
			}
		}

		/// <summary>
		/// Gets whether ContactsRemoved has been set.
		/// </summary>
		public bool ContactsRemovedHasValue { get { return _ContactsRemovedHasValue; } }

		/// <summary>
		/// Creates a new instance of DirectoryMessageBaseDataContract.
		/// </summary>
		protected DirectoryMessageBaseDataContract()
		{
			// Sets the type name written for instances made in code; derived constructors run
			// after this one and overwrite it with their own name.
			__TypeValue = "urn:pelmedex.com:directories:directoryMessageBase";
		}

		/// <summary>
		/// Creates a new instance of DirectoryMessageBaseDataContract from a JSON dictionary.
		/// </summary>
		/// <param name="json">A JSON dictionary.</param>
		protected DirectoryMessageBaseDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Every member here is Optional, so a change notice may carry any subset of counts and
			// lists; absent keys leave both value and flag untouched.
			json.SetValue<int>(
				_TotalCountPropertyName,
				propertyValue => TotalCount = propertyValue,
				JsonConverters.ToInt32,
				JsonBuilderOptions.Optional,
				nameof(DirectoryMessageBaseDataContract)
			);
			json.SetValue<int>(
				_FilteredCountPropertyName,
				propertyValue => FilteredCount = propertyValue,
				JsonConverters.ToInt32,
				JsonBuilderOptions.Optional,
				nameof(DirectoryMessageBaseDataContract)
			);
			// Each list entry goes through ContactEntryDataContract.ConvertFromJson, so entries
			// that name a registered subtype are built as that subtype.
			json.SetValue<List<ContactEntryDataContract>>(
				_ContactsAddedPropertyName,
				propertyValue => ContactsAdded = propertyValue,
				o0 => JsonConverters.ToList(o0,
					o1 => JsonConverters.ToObject(o1, ContactEntryDataContract.ConvertFromJson)
				),
				JsonBuilderOptions.Optional,
				nameof(DirectoryMessageBaseDataContract)
			);
			json.SetValue<List<ContactEntryDataContract>>(
				_ContactsChangedPropertyName,
				propertyValue => ContactsChanged = propertyValue,
				o0 => JsonConverters.ToList(o0,
					o1 => JsonConverters.ToObject(o1, ContactEntryDataContract.ConvertFromJson)
				),
				JsonBuilderOptions.Optional,
				nameof(DirectoryMessageBaseDataContract)
			);
			// Removed contacts arrive only as strings, not full entries, so they are read with the
			// string converter.
			json.SetValue<List<string>>(
				_ContactsRemovedPropertyName,
				propertyValue => ContactsRemoved = propertyValue,
				o0 => JsonConverters.ToList(o0, JsonConverters.ToString),
				JsonBuilderOptions.Optional,
				nameof(DirectoryMessageBaseDataContract)
			);
		}

		/// <summary>
		/// Adds the serializable members for this instance to a JSON string builder.
		/// Calls the base <c>AddMembers</c> method first, which adds all members from
		/// base datacontract types, then adds members for the underlying datacontract type.
		/// </summary>
		/// <param name="builder">A JsonBuilder for adding members</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			// Unset members are passed with a false flag and are skipped by AddMember under
			// Optional, so a round trip writes back only what was read or assigned.
			base.AddMembers(builder);
			builder.AddMember<int>(
				_TotalCountPropertyName,
				_TotalCount,
				_TotalCountHasValue,
				JsonBuilderOptions.Optional,
				JsonBuilder.SerializeInt
			);
			builder.AddMember<int>(
				_FilteredCountPropertyName,
				_FilteredCount,
				_FilteredCountHasValue,
				JsonBuilderOptions.Optional,
				JsonBuilder.SerializeInt
			);
			builder.AddMember<List<ContactEntryDataContract>>(
				_ContactsAddedPropertyName,
				_ContactsAdded,
				_ContactsAddedHasValue,
				JsonBuilderOptions.Optional,
				(List<ContactEntryDataContract> list0) =>
					JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract)
			);
			builder.AddMember<List<ContactEntryDataContract>>(
				_ContactsChangedPropertyName,
				_ContactsChanged,
				_ContactsChangedHasValue,
				JsonBuilderOptions.Optional,
				(List<ContactEntryDataContract> list0) =>
					JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract)
			);
			builder.AddMember<List<string>>(
				_ContactsRemovedPropertyName,
				_ContactsRemoved,
				_ContactsRemovedHasValue,
				JsonBuilderOptions.Optional,
				(List<string> list0) =>
					JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString)
			);
		}

		/// <summary>
		/// Converts a JSON string into a DirectoryMessageBaseDataContract.
		/// </summary>
		/// <param name="json">A string containing a JSON object.</param>
		public static DirectoryMessageBaseDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts a JSON dictionary into a DirectoryMessageBaseDataContract instance.
		/// </summary>
		/// <param name="json">The JSON dictionary resulting from parsing a JSON string.</param>
		public static new DirectoryMessageBaseDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, DirectoryMessageBaseDataContract> factory;
			// Type names are matched exactly as dictionary keys, so a name with different spelling
			// or case falls through to the base class.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);

			return new DirectoryMessageBaseDataContract(json);
		}

		/// <summary>
		/// Preloaded with the directoryMessage name so a base-typed parse of a full message yields
		/// DirectoryMessageDataContract with its subscription id.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, DirectoryMessageBaseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DirectoryMessageBaseDataContract>>
		{
			["urn:pelmedex.com:directories:directoryMessage"] = (IDictionary<string, object> json) => DirectoryMessageDataContract.ConvertFromJson(json)
		};

		/// <summary>
		/// Registers a factory function to construct a specific subtype of DirectoryMessageBaseDataContract.
		/// </summary>
		/// <param name="typeName">A specific dataContract type that is a subtype of DirectoryMessageBaseDataContract.</param>
		/// <param name="factory">A factory function to construct the specified dataContract type.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DirectoryMessageBaseDataContract> factory)
		{
			// Registering here also registers with MessageDataContract, so a parse at the message
			// level reaches the same factory.
			_SubtypeFactories[typeName] = factory;
			PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(
				typeName,
				factory
			);
		}


		/// <summary>
		/// Returns a string representation of this instance.
		/// </summary>
		public override string ToString()
		{
			// Convert.ToString on a List gives the type name, not the entries, so the three lists
			// show only as set or not set.
			return string.Format("[DirectoryMessageBaseDataContract: TotalCount='{0}', FilteredCount='{1}', ContactsAdded='{2}', ContactsChanged='{3}', ContactsRemoved='{4}']",
				_TotalCountHasValue ? Convert.ToString(_TotalCount) : "<not set>",
				_FilteredCountHasValue ? Convert.ToString(_FilteredCount) : "<not set>",
				_ContactsAddedHasValue ? Convert.ToString(_ContactsAdded) : "<not set>",
				_ContactsChangedHasValue ? Convert.ToString(_ContactsChanged) : "<not set>",
				_ContactsRemovedHasValue ? Convert.ToString(_ContactsRemoved) : "<not set>"
			);
		}
	}
}
