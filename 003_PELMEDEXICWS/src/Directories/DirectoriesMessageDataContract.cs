/*
 * Holds a message describing directory changes: added and changed directories as metadata
 * contracts, removed directories as strings, and four pending-category contracts split into public
 * and private, added and removed. Each of the seven members is read from a parsed JSON dictionary
 * by the protected constructor and written back out by AddMembers. Both paths use the same
 * property-name constant, and each member has a value field paired with a HasValue flag that the
 * public setter raises. ConvertFromJson chooses between a registered subtype factory and this
 * class from the JSON's type name, and RegisterSubtype fills that lookup.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using G=System.Collections.Generic;
using PELMEDEX.ICWS.Messaging;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Directories
{
	/// <summary>
	/// Every member follows the same pattern: a private name constant for the JSON key, a backing
	/// field, a property whose setter also raises a flag, and a read-only HasValue accessor over
	/// that flag.
	/// </summary>
	public class DirectoriesMessageDataContract
		: PELMEDEX.ICWS.Messaging.MessageDataContract
	{
		/// <summary>
		/// This key is used both when reading in the JSON constructor and when writing in
		/// AddMembers, so changing it changes the wire name in both directions.
		/// </summary>
		private const string _DirectoriesAddedPropertyName = "directoriesAdded";
		List<PELMEDEX.ICWS.Directories.DirectoryMetadataDataContract> _DirectoriesAdded;
		public List<PELMEDEX.ICWS.Directories.DirectoryMetadataDataContract> DirectoriesAdded
		{
			get { return _DirectoriesAdded; }
			// The flag is raised even when the assigned value is null, so assigning null counts as
			// set rather than absent.
			set { _DirectoriesAdded = value; _DirectoriesAddedHasValue = true; }
		}
		
		/// <summary>
		/// Only the setter above writes this flag and nothing in the class lowers it, so once a
		/// member is assigned it stays marked as set for the life of the instance.
		/// </summary>
		private bool _DirectoriesAddedHasValue;
		public bool DirectoriesAddedHasValue
		{
			get { return _DirectoriesAddedHasValue; }
		}
		
		private const string _DirectoriesChangedPropertyName = "directoriesChanged";
		List<PELMEDEX.ICWS.Directories.DirectoryMetadataDataContract> _DirectoriesChanged;
		public List<PELMEDEX.ICWS.Directories.DirectoryMetadataDataContract> DirectoriesChanged
		{
			get { return _DirectoriesChanged; }
			set { _DirectoriesChanged = value; _DirectoriesChangedHasValue = true; }
		}
		
		private bool _DirectoriesChangedHasValue;
		public bool DirectoriesChangedHasValue
		{
			get { return _DirectoriesChangedHasValue; }
		}
		
		private const string _DirectoriesRemovedPropertyName = "directoriesRemoved";
		/// <summary>
		/// Removed directories are carried as plain strings, while added and changed entries are
		/// full metadata contracts.
		/// </summary>
		List<string> _DirectoriesRemoved;
		public List<string> DirectoriesRemoved
		{
			get { return _DirectoriesRemoved; }
			set { _DirectoriesRemoved = value; _DirectoriesRemovedHasValue = true; }
		}
		
		private bool _DirectoriesRemovedHasValue;
		public bool DirectoriesRemovedHasValue
		{
			get { return _DirectoriesRemovedHasValue; }
		}
		
		private const string _PublicPendingCategoriesAddedPropertyName = "publicPendingCategoriesAdded";
		PELMEDEX.ICWS.Directories.PendingCategoriesDataContract _PublicPendingCategoriesAdded;
		public PELMEDEX.ICWS.Directories.PendingCategoriesDataContract PublicPendingCategoriesAdded
		{
			get { return _PublicPendingCategoriesAdded; }
			set { _PublicPendingCategoriesAdded = value; _PublicPendingCategoriesAddedHasValue = true; }
		}
		
		private bool _PublicPendingCategoriesAddedHasValue;
		public bool PublicPendingCategoriesAddedHasValue
		{
			get { return _PublicPendingCategoriesAddedHasValue; }
		}
		
		private const string _PublicPendingCategoriesRemovedPropertyName = "publicPendingCategoriesRemoved";
		PELMEDEX.ICWS.Directories.PendingCategoriesDataContract _PublicPendingCategoriesRemoved;
		public PELMEDEX.ICWS.Directories.PendingCategoriesDataContract PublicPendingCategoriesRemoved
		{
			get { return _PublicPendingCategoriesRemoved; }
			set { _PublicPendingCategoriesRemoved = value; _PublicPendingCategoriesRemovedHasValue = true; }
		}
		
		private bool _PublicPendingCategoriesRemovedHasValue;
		public bool PublicPendingCategoriesRemovedHasValue
		{
			get { return _PublicPendingCategoriesRemovedHasValue; }
		}
		
		private const string _PrivatePendingCategoriesAddedPropertyName = "privatePendingCategoriesAdded";
		PELMEDEX.ICWS.Directories.PendingCategoriesDataContract _PrivatePendingCategoriesAdded;
		public PELMEDEX.ICWS.Directories.PendingCategoriesDataContract PrivatePendingCategoriesAdded
		{
			get { return _PrivatePendingCategoriesAdded; }
			set { _PrivatePendingCategoriesAdded = value; _PrivatePendingCategoriesAddedHasValue = true; }
		}
		
		private bool _PrivatePendingCategoriesAddedHasValue;
		public bool PrivatePendingCategoriesAddedHasValue
		{
			get { return _PrivatePendingCategoriesAddedHasValue; }
		}
		
		private const string _PrivatePendingCategoriesRemovedPropertyName = "privatePendingCategoriesRemoved";
		PELMEDEX.ICWS.Directories.PendingCategoriesDataContract _PrivatePendingCategoriesRemoved;
		public PELMEDEX.ICWS.Directories.PendingCategoriesDataContract PrivatePendingCategoriesRemoved
		{
			get { return _PrivatePendingCategoriesRemoved; }
			set { _PrivatePendingCategoriesRemoved = value; _PrivatePendingCategoriesRemovedHasValue = true; }
		}
		
		private bool _PrivatePendingCategoriesRemovedHasValue;
		public bool PrivatePendingCategoriesRemovedHasValue
		{
			get { return _PrivatePendingCategoriesRemovedHasValue; }
		}
		
		/// <summary>
		/// Only this constructor stamps the type URN. The JSON constructor leaves the type value to
		/// whatever base(json) does.
		/// </summary>
		public DirectoriesMessageDataContract()
		{
			this.__TypeValue = @"urn:pelmedex.com:directories:directoriesMessage";
		}
		
		/// <summary>
		/// Subclasses chain through this constructor, and ConvertFromJson calls it directly when no
		/// subtype factory matches. Every setter lambda goes through the public property, so each
		/// member the reader supplies also raises its HasValue flag.
		/// </summary>
		protected DirectoriesMessageDataContract(G::IDictionary<string, object> json)
			: base(json)
		{
			// Each element of the list is converted with
			// DirectoryMetadataDataContract.ConvertFromJson as the object converter, so any
			// subtypes registered on that class apply to individual entries.
			json.SetValue<List<PELMEDEX.ICWS.Directories.DirectoryMetadataDataContract>>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoriesMessageDataContract._DirectoriesAddedPropertyName,
				setter: v => DirectoriesAdded = v,
				converter: o0 => o0.ToList<PELMEDEX.ICWS.Directories.DirectoryMetadataDataContract>(o1 => o1.ToObject<DirectoryMetadataDataContract>(objectConverter: DirectoryMetadataDataContract.ConvertFromJson)),
				optionsMask: JsonBuilderOptions.IncludeNull,
				contractName: "DirectoriesMessageDataContract"
			);
			json.SetValue<List<PELMEDEX.ICWS.Directories.DirectoryMetadataDataContract>>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoriesMessageDataContract._DirectoriesChangedPropertyName,
				setter: v => DirectoriesChanged = v,
				converter: o0 => o0.ToList<PELMEDEX.ICWS.Directories.DirectoryMetadataDataContract>(o1 => o1.ToObject<DirectoryMetadataDataContract>(objectConverter: DirectoryMetadataDataContract.ConvertFromJson)),
				optionsMask: JsonBuilderOptions.IncludeNull,
				contractName: "DirectoriesMessageDataContract"
			);
			// Elements are converted one by one with JsonConverters.ToString, not as nested
			// contracts.
			json.SetValue<List<string>>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoriesMessageDataContract._DirectoriesRemovedPropertyName,
				setter: v => DirectoriesRemoved = v,
				converter: o0 => o0.ToList<string>(JsonConverters.ToString),
				optionsMask: JsonBuilderOptions.IncludeNull,
				contractName: "DirectoriesMessageDataContract"
			);
			// Each of the four pending-category members is a single object, not a list, and is
			// converted through PendingCategoriesDataContract.ConvertFromJson.
			json.SetValue<PELMEDEX.ICWS.Directories.PendingCategoriesDataContract>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoriesMessageDataContract._PublicPendingCategoriesAddedPropertyName,
				setter: v => PublicPendingCategoriesAdded = v,
				converter: o0 => o0.ToObject<PendingCategoriesDataContract>(objectConverter: PendingCategoriesDataContract.ConvertFromJson),
				optionsMask: JsonBuilderOptions.IncludeNull,
				contractName: "DirectoriesMessageDataContract"
			);
			json.SetValue<PELMEDEX.ICWS.Directories.PendingCategoriesDataContract>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoriesMessageDataContract._PublicPendingCategoriesRemovedPropertyName,
				setter: v => PublicPendingCategoriesRemoved = v,
				converter: o0 => o0.ToObject<PendingCategoriesDataContract>(objectConverter: PendingCategoriesDataContract.ConvertFromJson),
				optionsMask: JsonBuilderOptions.IncludeNull,
				contractName: "DirectoriesMessageDataContract"
			);
			json.SetValue<PELMEDEX.ICWS.Directories.PendingCategoriesDataContract>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoriesMessageDataContract._PrivatePendingCategoriesAddedPropertyName,
				setter: v => PrivatePendingCategoriesAdded = v,
				converter: o0 => o0.ToObject<PendingCategoriesDataContract>(objectConverter: PendingCategoriesDataContract.ConvertFromJson),
				optionsMask: JsonBuilderOptions.IncludeNull,
				contractName: "DirectoriesMessageDataContract"
			);
			json.SetValue<PELMEDEX.ICWS.Directories.PendingCategoriesDataContract>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoriesMessageDataContract._PrivatePendingCategoriesRemovedPropertyName,
				setter: v => PrivatePendingCategoriesRemoved = v,
				converter: o0 => o0.ToObject<PendingCategoriesDataContract>(objectConverter: PendingCategoriesDataContract.ConvertFromJson),
				optionsMask: JsonBuilderOptions.IncludeNull,
				contractName: "DirectoriesMessageDataContract"
			);
		}
		
		/// <summary>
		/// Base members are handed to the builder before this class's seven, and this class's
		/// members follow in their declaration order.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// The flag is passed next to the value because a null list alone cannot tell a member
			// that was never set from one explicitly set to null.
			builder.AddMember<List<PELMEDEX.ICWS.Directories.DirectoryMetadataDataContract>>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoriesMessageDataContract._DirectoriesAddedPropertyName,
				value: _DirectoriesAdded,
				hasValue: _DirectoriesAddedHasValue,
				options: JsonBuilderOptions.IncludeNull,
				serializer: list0 => JsonBuilder.SerializeList<PELMEDEX.ICWS.Directories.DirectoryMetadataDataContract>(list0, JsonBuilder.SerializeDataContract)
			);
			builder.AddMember<List<PELMEDEX.ICWS.Directories.DirectoryMetadataDataContract>>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoriesMessageDataContract._DirectoriesChangedPropertyName,
				value: _DirectoriesChanged,
				hasValue: _DirectoriesChangedHasValue,
				options: JsonBuilderOptions.IncludeNull,
				serializer: list0 => JsonBuilder.SerializeList<PELMEDEX.ICWS.Directories.DirectoryMetadataDataContract>(list0, JsonBuilder.SerializeDataContract)
			);
			builder.AddMember<List<string>>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoriesMessageDataContract._DirectoriesRemovedPropertyName,
				value: _DirectoriesRemoved,
				hasValue: _DirectoriesRemovedHasValue,
				options: JsonBuilderOptions.IncludeNull,
				serializer: list0 => JsonBuilder.SerializeList<string>(list0, JsonBuilder.SerializeString)
			);
			builder.AddMember<PELMEDEX.ICWS.Directories.PendingCategoriesDataContract>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoriesMessageDataContract._PublicPendingCategoriesAddedPropertyName,
				value: _PublicPendingCategoriesAdded,
				hasValue: _PublicPendingCategoriesAddedHasValue,
				options: JsonBuilderOptions.IncludeNull,
				serializer: JsonBuilder.SerializeDataContract
			);
			builder.AddMember<PELMEDEX.ICWS.Directories.PendingCategoriesDataContract>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoriesMessageDataContract._PublicPendingCategoriesRemovedPropertyName,
				value: _PublicPendingCategoriesRemoved,
				hasValue: _PublicPendingCategoriesRemovedHasValue,
				options: JsonBuilderOptions.IncludeNull,
				serializer: JsonBuilder.SerializeDataContract
			);
			builder.AddMember<PELMEDEX.ICWS.Directories.PendingCategoriesDataContract>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoriesMessageDataContract._PrivatePendingCategoriesAddedPropertyName,
				value: _PrivatePendingCategoriesAdded,
				hasValue: _PrivatePendingCategoriesAddedHasValue,
				options: JsonBuilderOptions.IncludeNull,
				serializer: JsonBuilder.SerializeDataContract
			);
			builder.AddMember<PELMEDEX.ICWS.Directories.PendingCategoriesDataContract>
			(
				propertyName: PELMEDEX.ICWS.Directories.DirectoriesMessageDataContract._PrivatePendingCategoriesRemovedPropertyName,
				value: _PrivatePendingCategoriesRemoved,
				hasValue: _PrivatePendingCategoriesRemovedHasValue,
				options: JsonBuilderOptions.IncludeNull,
				serializer: JsonBuilder.SerializeDataContract
			);
		}
		
		/// <summary>
		/// Static and shared by all instances. A subtype must be registered before its JSON is
		/// converted; otherwise ConvertFromJson builds a plain instance of this class for it.
		/// </summary>
		private static readonly G::Dictionary<string, Func<IDictionary<string, object>, PELMEDEX.ICWS.Directories.DirectoriesMessageDataContract>> _SubtypeFactories = new G::Dictionary<string, Func<IDictionary<string, object>, PELMEDEX.ICWS.Directories.DirectoriesMessageDataContract>>();
		public static PELMEDEX.ICWS.Directories.DirectoriesMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		public static PELMEDEX.ICWS.Directories.DirectoriesMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName;
			// When the JSON carries no type name, this returns null and the lookup below is
			// skipped.
			typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, PELMEDEX.ICWS.Directories.DirectoriesMessageDataContract> subtypeFactory;
			// A registered factory takes precedence over this class. For example, if a factory f
			// has been registered under a name N, JSON whose type name is N returns f(json).
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
				return subtypeFactory(json);
			
			// Reached when the type name is null or has no registration, including the name this
			// class's own default constructor stamps.
			return new DirectoriesMessageDataContract(json);
		}
		
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PELMEDEX.ICWS.Directories.DirectoriesMessageDataContract> factory)
		{
			// The indexer replaces an earlier factory under the same name, so the last
			// registration wins. A null typeName makes the Dictionary indexer throw
			// ArgumentNullException before the base registration below runs.
			_SubtypeFactories[typeName] = factory;
			// Registers the same name and factory with MessageDataContract as well, so both
			// registries receive the pair.
			MessageDataContract.RegisterSubtype(typeName, factory);
		}
		
		public override string ToString()
		{
			// An unset member prints as <not set>. A member set to null prints as '' because
			// Convert.ToString(null) returns an empty string. Lists print their type name rather
			// than their elements, because List<T> does not override ToString. For example, with
			// only DirectoriesRemoved set to a list, every other slot reads <not set>.
			return string.Format(CultureInfo.InvariantCulture, "[DirectoriesMessageDataContract: DirectoriesAdded='{0}', DirectoriesChanged='{1}', DirectoriesRemoved='{2}', PublicPendingCategoriesAdded='{3}', PublicPendingCategoriesRemoved='{4}', PrivatePendingCategoriesAdded='{5}', PrivatePendingCategoriesRemoved='{6}']", _DirectoriesAddedHasValue ? Convert.ToString(_DirectoriesAdded, CultureInfo.InvariantCulture) : "<not set>", _DirectoriesChangedHasValue ? Convert.ToString(_DirectoriesChanged, CultureInfo.InvariantCulture) : "<not set>", _DirectoriesRemovedHasValue ? Convert.ToString(_DirectoriesRemoved, CultureInfo.InvariantCulture) : "<not set>", _PublicPendingCategoriesAddedHasValue ? Convert.ToString(_PublicPendingCategoriesAdded, CultureInfo.InvariantCulture) : "<not set>", _PublicPendingCategoriesRemovedHasValue ? Convert.ToString(_PublicPendingCategoriesRemoved, CultureInfo.InvariantCulture) : "<not set>", _PrivatePendingCategoriesAddedHasValue ? Convert.ToString(_PrivatePendingCategoriesAdded, CultureInfo.InvariantCulture) : "<not set>", _PrivatePendingCategoriesRemovedHasValue ? Convert.ToString(_PrivatePendingCategoriesRemoved, CultureInfo.InvariantCulture) : "<not set>");
		}
	}
}
