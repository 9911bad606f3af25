/*
 * Defines four JSON data contracts: a container of image resources, a change message carrying
 * added, changed and removed image resources, a result listing IMAP server entries, and one such
 * entry. Each property is paired with a HasValue flag that its setter raises, and that flag
 * travels with the value into JsonBuilder.AddMember and decides whether ToString shows the value
 * or "<not set>". Parsing runs CreateFromJson, then JsonParser.ParseObject, then ConvertFromJson,
 * which looks up the type name in a per-class static factory table before falling back to the
 * class's protected JSON constructor. Nested lists are built element by element through the
 * element class's own ConvertFromJson, so subtypes registered on element classes apply to every
 * element.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.ICWS.Messaging;
using PELMEDEX.WebServices.Core;

#region ImageResources

namespace PELMEDEX.ICWS.Configuration.System
{
	/// <summary>
	/// An image resources.
	/// </summary>
	public class ImageResourcesDataContract : DataContractBase
	{
		#region Constants

		/// <summary>
		/// One name serves both reading in the JSON constructor and writing in AddMembers, which
		/// keeps the two directions matched.
		/// </summary>
		private const string _ItemsPropertyName = "items";

		#endregion

		#region Private Members

		private List<ImageResourceDataContract> _Items;
		/// <summary>
		/// Raised by the Items setter even when null is assigned, and nothing here lowers it again.
		/// </summary>
		private bool _ItemsHasValue;

		#endregion

		#region Constructors

		public ImageResourcesDataContract()
		{
		}

		/// <summary>
		/// Protected so callers go through ConvertFromJson, which may pick a registered subtype
		/// instead. The base constructor reads inherited members first. The setter lambda assigns
		/// through Items rather than _Items, so _ItemsHasValue is raised too. Each list element is
		/// built by ImageResourceDataContract.ConvertFromJson.
		/// </summary>
		protected ImageResourcesDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue(_ItemsPropertyName, v => Items = v, o => JsonConverters.ToList<ImageResourceDataContract>(o, o1 => JsonConverters.ToObject<ImageResourceDataContract>(o1, ImageResourceDataContract.ConvertFromJson)), JsonBuilderOptions.None, "ImageResourcesDataContract");
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Assigning any value, null included, marks the member as set for serialization and
		/// ToString.
		/// </summary>
		public List<ImageResourceDataContract> Items
		{
			get
			{
				return _Items;
			}
			set
			{
				_Items = value;
				_ItemsHasValue = true;
			}
		}

		public bool ItemsHasValue
		{
			get
			{
				return _ItemsHasValue;
			}
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Inherited members are added before "items". Each list element is written with
		/// SerializeDataContract, so it serializes its own members in turn.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Parses the text into a dictionary and hands it to ConvertFromJson, so string input gets
		/// the same subtype dispatch.
		/// </summary>
		public static ImageResourcesDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// If the JSON carries a type name that was passed to RegisterSubtype, that factory builds
		/// the object. A null or unregistered type name falls through to a plain
		/// ImageResourcesDataContract.
		/// </summary>
		public static ImageResourcesDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, ImageResourcesDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}

			return new ImageResourcesDataContract(json);
		}

		/// <summary>
		/// Indexer assignment means a second registration under the same name replaces the first
		/// rather than throwing.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ImageResourcesDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Convert.ToString on a List yields the list's type name, not its elements.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[ImageResourcesDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
		}

		#endregion

		#region Private Static Members

		/// <summary>
		/// Shared by all instances of this class and keyed by type name. It starts empty, so until
		/// RegisterSubtype runs every parse yields this class itself.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, ImageResourcesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ImageResourcesDataContract>>();

		#endregion
	}
}

#endregion

#region ImageResourcesMessage

namespace PELMEDEX.ICWS.Configuration.System
{
	/// <summary>
	/// Message notifying the client of added, changed or removed imageResources.
	/// </summary>
	public class ImageResourcesMessageDataContract : MultipleSubscriptionMessageDataContract
	{
		#region Constants

		private const string _AddedPropertyName = "added";
		private const string _ChangedPropertyName = "changed";
		private const string _RemovedPropertyName = "removed";

		#endregion

		#region Private Members

		private List<ImageResourceDataContract> _Added;
		private bool _AddedHasValue;
		private List<ImageResourceDataContract> _Changed;
		private bool _ChangedHasValue;
		private List<string> _Removed;
		private bool _RemovedHasValue;

		#endregion

		#region Constructors

		public ImageResourcesMessageDataContract()
		{
			// Only the parameterless constructor assigns the message URN. The JSON constructor
			// does not set __TypeValue here.
			__TypeValue = "urn:pelmedex.com:configuration.system:imageResourcesMessage";
		}

		/// <summary>
		/// All three lists use NullableInCollections, unlike the container classes, which pass
		/// None. Removed is read as plain strings with JsonConverters.ToString, not as full
		/// resources. Each lambda assigns through the property so its HasValue flag is raised.
		/// </summary>
		protected ImageResourcesMessageDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue(_AddedPropertyName, v => Added = v, o => JsonConverters.ToList<ImageResourceDataContract>(o, o1 => JsonConverters.ToObject<ImageResourceDataContract>(o1, ImageResourceDataContract.ConvertFromJson)), JsonBuilderOptions.NullableInCollections, "ImageResourcesMessageDataContract");
			json.SetValue(_ChangedPropertyName, v => Changed = v, o => JsonConverters.ToList<ImageResourceDataContract>(o, o1 => JsonConverters.ToObject<ImageResourceDataContract>(o1, ImageResourceDataContract.ConvertFromJson)), JsonBuilderOptions.NullableInCollections, "ImageResourcesMessageDataContract");
			json.SetValue(_RemovedPropertyName, v => Removed = v, o => JsonConverters.ToList<string>(o, JsonConverters.ToString), JsonBuilderOptions.NullableInCollections, "ImageResourcesMessageDataContract");
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Setting Added, Changed or Removed raises only that member's flag, so a message can carry
		/// any subset of the three lists.
		/// </summary>
		public List<ImageResourceDataContract> Added
		{
			get
			{
				return _Added;
			}
			set
			{
				_Added = value;
				_AddedHasValue = true;
			}
		}

		public bool AddedHasValue
		{
			get
			{
				return _AddedHasValue;
			}
		}

		public List<ImageResourceDataContract> Changed
		{
			get
			{
				return _Changed;
			}
			set
			{
				_Changed = value;
				_ChangedHasValue = true;
			}
		}

		public bool ChangedHasValue
		{
			get
			{
				return _ChangedHasValue;
			}
		}

		public List<string> Removed
		{
			get
			{
				return _Removed;
			}
			set
			{
				_Removed = value;
				_RemovedHasValue = true;
			}
		}

		public bool RemovedHasValue
		{
			get
			{
				return _RemovedHasValue;
			}
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Inherited members come first, then added, changed and removed in that order. Each list
		/// is passed with its own flag.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			builder.AddMember(_AddedPropertyName, _Added, _AddedHasValue, JsonBuilderOptions.NullableInCollections, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_ChangedPropertyName, _Changed, _ChangedHasValue, JsonBuilderOptions.NullableInCollections, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			// Removed entries are serialized as strings, matching how the constructor reads them.
			builder.AddMember(_RemovedPropertyName, _Removed, _RemovedHasValue, JsonBuilderOptions.NullableInCollections, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
		}

		#endregion

		#region Public Methods

		public static ImageResourcesMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Dispatches through this class's own table. A message whose type name is unregistered
		/// here becomes a plain ImageResourcesMessageDataContract.
		/// </summary>
		public static ImageResourcesMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, ImageResourcesMessageDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}

			return new ImageResourcesMessageDataContract(json);
		}

		/// <summary>
		/// The factory goes into this class's table and into
		/// MultipleSubscriptionMessageDataContract's, so the base message type's registry also
		/// knows the subtype.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ImageResourcesMessageDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			// Each list is reported separately. For example, with only Removed set, Added and
			// Changed show "<not set>".
			return string.Format("[ImageResourcesMessageDataContract: Added='{0}', Changed='{1}', Removed='{2}']", _AddedHasValue ? Convert.ToString(_Added) : "<not set>", _ChangedHasValue ? Convert.ToString(_Changed) : "<not set>", _RemovedHasValue ? Convert.ToString(_Removed) : "<not set>");
		}

		#endregion

		#region Private Static Members

		/// <summary>
		/// Separate from the base class's table, which RegisterSubtype also fills.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, ImageResourcesMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ImageResourcesMessageDataContract>>();

		#endregion
	}
}

#endregion

#region ImapServersResult

namespace PELMEDEX.ICWS.Configuration.System
{
	/// <summary>
	/// An imapServers result.
	/// </summary>
	public class ImapServersResultDataContract : DataContractBase
	{
		#region Constants

		private const string _ImapServersPropertyName = "imapServers";

		#endregion

		#region Private Members

		private List<ImapServersEntryDataContract> _ImapServers;
		private bool _ImapServersHasValue;

		#endregion

		#region Constructors

		public ImapServersResultDataContract()
		{
		}

		/// <summary>
		/// Each entry is built by ImapServersEntryDataContract.ConvertFromJson, so a subtype
		/// registered for entries applies to every element of the list.
		/// </summary>
		protected ImapServersResultDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue(_ImapServersPropertyName, v => ImapServers = v, o => JsonConverters.ToList<ImapServersEntryDataContract>(o, o1 => JsonConverters.ToObject<ImapServersEntryDataContract>(o1, ImapServersEntryDataContract.ConvertFromJson)), JsonBuilderOptions.None, "ImapServersResultDataContract");
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Assigning through this property raises _ImapServersHasValue, which AddMembers and
		/// ToString consult.
		/// </summary>
		public List<ImapServersEntryDataContract> ImapServers
		{
			get
			{
				return _ImapServers;
			}
			set
			{
				_ImapServers = value;
				_ImapServersHasValue = true;
			}
		}

		public bool ImapServersHasValue
		{
			get
			{
				return _ImapServersHasValue;
			}
		}

		#endregion

		#region Protected Methods

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			// Inherited members first, then the entry list, each element written through
			// SerializeDataContract.
			builder.AddMember(_ImapServersPropertyName, _ImapServers, _ImapServersHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		#endregion

		#region Public Methods

		public static ImapServersResultDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static ImapServersResultDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, ImapServersResultDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}

			return new ImapServersResultDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ImapServersResultDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			return string.Format("[ImapServersResultDataContract: ImapServers='{0}']", _ImapServersHasValue ? Convert.ToString(_ImapServers) : "<not set>");
		}

		#endregion

		#region Private Static Members

		/// <summary>
		/// Keyed by type name and empty until RegisterSubtype is called.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, ImapServersResultDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ImapServersResultDataContract>>();

		#endregion
	}
}

#endregion

#region ImapServersEntry

namespace PELMEDEX.ICWS.Configuration.System
{
	/// <summary>
	/// An imapServersEntry.
	/// </summary>
	public class ImapServersEntryDataContract : DataContractBase
	{
		#region Constants

		private const string _ServerNamePropertyName = "serverName";
		private const string _SupportProxyAuthenticationPropertyName = "supportProxyAuthentication";

		#endregion

		#region Private Members

		private string _ServerName;
		private bool _ServerNameHasValue;
		/// <summary>
		/// A bool defaults to false, so SupportProxyAuthenticationHasValue is what separates an
		/// explicit false from a value never set.
		/// </summary>
		private bool _SupportProxyAuthentication;
		private bool _SupportProxyAuthenticationHasValue;

		#endregion

		#region Constructors

		public ImapServersEntryDataContract()
		{
		}

		/// <summary>
		/// Reads the two scalar members with JsonConverters.ToString and JsonConverters.ToBoolean,
		/// assigning through the properties so both flags are raised.
		/// </summary>
		protected ImapServersEntryDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue(_ServerNamePropertyName, v => ServerName = v, JsonConverters.ToString, JsonBuilderOptions.None, "ImapServersEntryDataContract");
			json.SetValue(_SupportProxyAuthenticationPropertyName, v => SupportProxyAuthentication = v, JsonConverters.ToBoolean, JsonBuilderOptions.None, "ImapServersEntryDataContract");
		}

		#endregion

		#region Public Properties

		public string ServerName
		{
			get
			{
				return _ServerName;
			}
			set
			{
				_ServerName = value;
				_ServerNameHasValue = true;
			}
		}

		public bool ServerNameHasValue
		{
			get
			{
				return _ServerNameHasValue;
			}
		}

		public bool SupportProxyAuthentication
		{
			get
			{
				return _SupportProxyAuthentication;
			}
			set
			{
				_SupportProxyAuthentication = value;
				_SupportProxyAuthenticationHasValue = true;
			}
		}

		public bool SupportProxyAuthenticationHasValue
		{
			get
			{
				return _SupportProxyAuthenticationHasValue;
			}
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Inherited members first, then serverName as a string and supportProxyAuthentication as a
		/// boolean, each with its own flag.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			builder.AddMember(_ServerNamePropertyName, _ServerName, _ServerNameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_SupportProxyAuthenticationPropertyName, _SupportProxyAuthentication, _SupportProxyAuthenticationHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
		}

		#endregion

		#region Public Methods

		public static ImapServersEntryDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Same dispatch as the other classes: a registered type name selects its factory,
		/// otherwise a plain entry is built.
		/// </summary>
		public static ImapServersEntryDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, ImapServersEntryDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}

			return new ImapServersEntryDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ImapServersEntryDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Example: with ServerName set to "mail1" and the flag never set, this yields
		/// "[ImapServersEntryDataContract: ServerName='mail1', SupportProxyAuthentication='&lt;not
		/// set&gt;']". A set true shows as "True".
		/// </summary>
		public override string ToString()
		{
			return string.Format("[ImapServersEntryDataContract: ServerName='{0}', SupportProxyAuthentication='{1}']", _ServerNameHasValue ? Convert.ToString(_ServerName) : "<not set>", _SupportProxyAuthenticationHasValue ? Convert.ToString(_SupportProxyAuthentication) : "<not set>");
		}

		#endregion

		#region Private Static Members

		private static readonly Dictionary<string, Func<IDictionary<string, object>, ImapServersEntryDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ImapServersEntryDataContract>>();

		#endregion
	}
}

#endregion
