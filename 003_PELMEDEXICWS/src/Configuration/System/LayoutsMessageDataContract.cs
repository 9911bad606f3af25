/*
 * Holds a message with three optional lists (added layouts, changed layouts and removed names) and
 * converts it to and from JSON dictionaries. Each property setter marks a paired flag. The JSON
 * constructor assigns through those setters, and AddMembers passes each flag to the builder beside
 * its value. ConvertFromJson picks a registered subtype factory by the JSON type name and
 * otherwise builds this class.
 */
namespace PELMEDEX.ICWS.Configuration.System
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;
	using JsonDictionary = global::System.Collections.Generic.IDictionary<string, object>;
	using PELMEDEX.ICWS.Messaging;

	public class LayoutsMessageDataContract : MultipleSubscriptionMessageDataContract
	{
		// Fields

		private static readonly Dictionary<string, Func<JsonDictionary, LayoutsMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<JsonDictionary, LayoutsMessageDataContract>>();
		private const string _AddedPropertyName = "added";
		private const string _ChangedPropertyName = "changed";
		private const string _RemovedPropertyName = "removed";

		/// <summary>
		/// Each list's flag is set to true only by its property setter, so assigning null still
		/// counts as set.
		/// </summary>
		private List<LayoutDataContract> _Added;
		private bool _AddedHasValue = false;
		private List<LayoutDataContract> _Changed;
		private bool _ChangedHasValue = false;
		private List<string> _Removed;
		private bool _RemovedHasValue = false;

		// Constructors

		public LayoutsMessageDataContract()
		{
			// Only the parameterless constructor assigns this type identifier; the JSON
			// constructor does not.
			__TypeValue = "urn:pelmedex.com:configuration.system:layoutsMessage";
		}

		protected LayoutsMessageDataContract(JsonDictionary json)
			: base(json)
		{
			// The base constructor runs first. Each SetValue call is given the property setter, so
			// anything it assigns also raises the matching flag. Added and Changed entries go
			// through LayoutDataContract.ConvertFromJson, and Removed entries go through
			// JsonConverters.ToString.
			json.SetValue(_AddedPropertyName, val => Added = val, json0 => json0.ToList(json1 => json1.ToObject((ObjectConverter<LayoutDataContract>)LayoutDataContract.ConvertFromJson)), JsonBuilderOptions.Default, "LayoutsMessageDataContract");
			json.SetValue(_ChangedPropertyName, val => Changed = val, json0 => json0.ToList(json1 => json1.ToObject((ObjectConverter<LayoutDataContract>)LayoutDataContract.ConvertFromJson)), JsonBuilderOptions.Default, "LayoutsMessageDataContract");
			json.SetValue(_RemovedPropertyName, val => Removed = val, json0 => json0.ToList(JsonConverters.ToString), JsonBuilderOptions.Default, "LayoutsMessageDataContract");
		}

		// Properties

		public List<LayoutDataContract> Added
		{
			get { return _Added; }
			set { _Added = value; _AddedHasValue = true; }
		}

		public bool AddedHasValue { get { return _AddedHasValue; } }

		public List<LayoutDataContract> Changed
		{
			get { return _Changed; }
			set { _Changed = value; _ChangedHasValue = true; }
		}

		public bool ChangedHasValue { get { return _ChangedHasValue; } }

		public List<string> Removed
		{
			get { return _Removed; }
			set { _Removed = value; _RemovedHasValue = true; }
		}

		public bool RemovedHasValue { get { return _RemovedHasValue; } }

		// Methods

		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members are added before the three lists, which follow in the order added,
			// changed, removed.
			base.AddMembers(builder);

			builder.AddMember(_AddedPropertyName, _Added, _AddedHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_ChangedPropertyName, _Changed, _ChangedHasValue, JsonBuilderOptions.Default, list1 => JsonBuilder.SerializeList(list1, JsonBuilder.SerializeDataContract));
			builder.AddMember(_RemovedPropertyName, _Removed, _RemovedHasValue, JsonBuilderOptions.Default, list2 => JsonBuilder.SerializeList(list2, JsonBuilder.SerializeString));
		}

		public static LayoutsMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static LayoutsMessageDataContract ConvertFromJson(JsonDictionary json)
		{
			string typeName = json.GetTypeNameOrNull();

			Func<JsonDictionary, LayoutsMessageDataContract> factory;
			if (typeName != null)
			{
				// A null type name skips the lookup and an unknown one misses it; both fall
				// through to a plain LayoutsMessageDataContract.
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}

			return new LayoutsMessageDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<JsonDictionary, LayoutsMessageDataContract> factory)
		{
			// The indexer overwrites, so re-registering a name keeps the last factory, and a null
			// name throws ArgumentNullException. The factory is also passed on to the base class's
			// RegisterSubtype.
			_SubtypeFactories[typeName] = factory;
			MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			return string.Format("[LayoutsMessageDataContract: Added='{0}', Changed='{1}', Removed='{2}']", _AddedHasValue ? Convert.ToString(Added) : "<not set>", _ChangedHasValue ? Convert.ToString(Changed) : "<not set>", _RemovedHasValue ? Convert.ToString(Removed) : "<not set>");
		}
	}
}
