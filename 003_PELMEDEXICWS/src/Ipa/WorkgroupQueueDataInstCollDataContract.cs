using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;
using Json = PELMEDEX.WebServices.Core.JsonConverters;

namespace PELMEDEX.ICWS.Ipa
{
	// @cond PELMEDEX-ICWS-NonCustomerDocumented
	/// <summary>
	/// Collection data instance holding workgroup queue values.
	/// </summary>
	// @endcond
	public class WorkgroupQueueDataInstCollDataContract : BaseDataInstCollDataContract, ISpgItemsForStringColl
	{
		// @cond PELMEDEX-ICWS-NonCustomerDocumented
		// Property metadata
		private const string _ItemsPropertyName = "items";
		// Property variables
		private List<StringDataInstCollItemDataContract> _Items;
		/// <summary>
		/// The flag lets a deliberate null list differ from an absent one. Only a set list is
		/// emitted.
		/// </summary>
		private bool _ItemsHasValue = false;
		// @endcond
		
		/// <summary>
		/// Parameterless constructor.
		/// Constructs an empty data contract.
		/// </summary>
		public WorkgroupQueueDataInstCollDataContract()
		{
			// The discriminator is set only for instances built in code. Parsed instances take it
			// through the base constructor.
			__TypeValue = "urn:pelmedex.com:ipa:workgroupQueueDataInstColl";
		}

		// @cond PELMEDEX-ICWS-Internal
		// "Dictionary" constructor for deserialization
		protected WorkgroupQueueDataInstCollDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Items
			json.SetValue(_ItemsPropertyName, v => Items = v, value =>
				Json.ToList(value, b => Json.ToObject(b, StringDataInstCollItemDataContract.ConvertFromJson)),
				JsonBuilderOptions.AllowNull, "WorkgroupQueueDataInstCollDataContract");
		}
		// @endcond

		/// <summary>
		/// Gets or sets the items.
		/// </summary>
		public List<StringDataInstCollItemDataContract> Items
		{
			get { return _Items; }
			set
			{
				_Items = value;
				// Any assignment, including null or an empty list, marks Items as set. An empty
				// list is written as [] and null as null.
				_ItemsHasValue = true;
			}
		}

		/// <summary>
		/// Determines if the Items property has been set.
		/// </summary>
		public bool ItemsHasValue
		{
			get { return _ItemsHasValue; }
		}
		
		// @cond PELMEDEX-ICWS-Internal
		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members come first, then items, each serialized as a nested data contract.
			base.AddMembers(builder);
			// Items
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.AllowNull,
				list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}
		// @endcond

		// @cond PELMEDEX-ICWS-Internal
		/// <summary>
		/// Creates a new instance of the <see cref="WorkgroupQueueDataInstCollDataContract"/> class from the JSON string.
		/// </summary>
		public static new WorkgroupQueueDataInstCollDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		// Dictionary factory method
		public static new WorkgroupQueueDataInstCollDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// A registered factory for the discriminator is used first. Anything else becomes this
			// class.
			var subtypeName = json.GetTypeNameOrNull();
			if (subtypeName != null)
			{
				Func<IDictionary<string, object>, WorkgroupQueueDataInstCollDataContract> factory;
				if (_SubtypeFactories.TryGetValue(subtypeName, out factory))
					return factory(json);
			}
			return new WorkgroupQueueDataInstCollDataContract(json);
		}

		/// <summary>
		/// Registers a subtype of this data contract.
		/// Allows the <see cref="WorkgroupQueueDataInstCollDataContract"/> type method deserializers to correctly create the proper .NET
		/// types when encountering a JSON discriminator value.
		/// </summary>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, WorkgroupQueueDataInstCollDataContract> factory)
		{
			// The factory is also registered with BaseDataInstCollDataContract, so a parse through
			// the base type can produce this subtype. A repeated name replaces the previous
			// factory.
			_SubtypeFactories[typeName] = factory;
			BaseDataInstCollDataContract.RegisterSubtype(typeName, factory);
		}

		static readonly Dictionary<string, Func<IDictionary<string, object>, WorkgroupQueueDataInstCollDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, WorkgroupQueueDataInstCollDataContract>>();
		// @endcond

		/// <summary>
		/// Overriding implementation of <see cref="System.Object.ToString"/> to display <see cref="WorkgroupQueueDataInstCollDataContract"/>
		/// property values.
		/// </summary>
		public override string ToString()
		{
			// Convert.ToString on a List returns its type name, so this shows whether Items is set
			// but not its contents.
			return string.Format("[WorkgroupQueueDataInstCollDataContract: " +
				                     "Items='{0}']",
				_ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
		}
	}
}
