using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;
using Json = PELMEDEX.WebServices.Core.JsonConverters;

namespace PELMEDEX.ICWS.Ipa
{
	// @cond PELMEDEX-ICWS-NonCustomerDocumented
	/// <summary>
	/// Single data instance holding a workgroup queue value.
	/// </summary>
	// @endcond
	public class WorkgroupQueueDataInstSingDataContract : BaseDataInstSingDataContract, ISpgValForStringSing
	{
		// @cond PELMEDEX-ICWS-NonCustomerDocumented
		// Property metadata
		private const string _ValPropertyName = "val";
		// Property variables
		private string _Val;
		/// <summary>
		/// The flag tells "not set" apart from "set to null". Only set values are serialized.
		/// </summary>
		private bool _ValHasValue = false;
		// @endcond
		
		/// <summary>
		/// Parameterless constructor.
		/// Constructs an empty data contract.
		/// </summary>
		public WorkgroupQueueDataInstSingDataContract()
		{
			// Only code-built instances get the discriminator here. Parsed ones rely on the base
			// constructor.
			__TypeValue = "urn:pelmedex.com:ipa:workgroupQueueDataInstSing";
		}

		// @cond PELMEDEX-ICWS-Internal
		// "Dictionary" constructor for deserialization
		protected WorkgroupQueueDataInstSingDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Val
			json.SetValue(_ValPropertyName, v => Val = v, value => Json.ToString(value),
				JsonBuilderOptions.AllowNull, "WorkgroupQueueDataInstSingDataContract");
		}
		// @endcond

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		public string Val
		{
			get { return _Val; }
			set
			{
				_Val = value;
				// Assigning null still sets the flag, and because null is allowed, "val": null is
				// written.
				_ValHasValue = true;
			}
		}

		/// <summary>
		/// Determines if the Val property has been set.
		/// </summary>
		public bool ValHasValue
		{
			get { return _ValHasValue; }
		}
		
		// @cond PELMEDEX-ICWS-Internal
		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members are written before val.
			base.AddMembers(builder);
			// Val
			builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeString);
		}
		// @endcond

		// @cond PELMEDEX-ICWS-Internal
		/// <summary>
		/// Creates a new instance of the <see cref="WorkgroupQueueDataInstSingDataContract"/> class from the JSON string.
		/// </summary>
		public static new WorkgroupQueueDataInstSingDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		// Dictionary factory method
		public static new WorkgroupQueueDataInstSingDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// A registered factory for the discriminator wins. An unknown or absent name falls
			// back to this class.
			var subtypeName = json.GetTypeNameOrNull();
			if (subtypeName != null)
			{
				Func<IDictionary<string, object>, WorkgroupQueueDataInstSingDataContract> factory;
				if (_SubtypeFactories.TryGetValue(subtypeName, out factory))
					return factory(json);
			}
			return new WorkgroupQueueDataInstSingDataContract(json);
		}

		/// <summary>
		/// Registers a subtype of this data contract.
		/// Allows the <see cref="WorkgroupQueueDataInstSingDataContract"/> type method deserializers to correctly create the proper .NET
		/// types when encountering a JSON discriminator value.
		/// </summary>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, WorkgroupQueueDataInstSingDataContract> factory)
		{
			// Registering with BaseDataInstSingDataContract too lets base-typed parsing reach this
			// subtype. A duplicate name overwrites the earlier entry.
			_SubtypeFactories[typeName] = factory;
			BaseDataInstSingDataContract.RegisterSubtype(typeName, factory);
		}

		static readonly Dictionary<string, Func<IDictionary<string, object>, WorkgroupQueueDataInstSingDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, WorkgroupQueueDataInstSingDataContract>>();
		// @endcond

		/// <summary>
		/// Overriding implementation of <see cref="System.Object.ToString"/> to display <see cref="WorkgroupQueueDataInstSingDataContract"/>
		/// property values.
		/// </summary>
		public override string ToString()
		{
			// An unset Val shows "<not set>", while a null Val shows an empty string.
			return string.Format("[WorkgroupQueueDataInstSingDataContract: " +
				                     "Val='{0}']",
				_ValHasValue ? Convert.ToString(_Val) : "<not set>");
		}
	}
}
