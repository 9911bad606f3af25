namespace PELMEDEX.ICWS.Configuration.System
{
	using global::System;
	using global::System.Diagnostics;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;
	
	/// <summary>
	/// Wrapper for a list of accumulators, read from and written to the "items" member.
	/// </summary>
	public class AccumulatorsDataContract : DataContractBase
	{
		private const string _ItemsPropertyName = "items";
		
		
		
		private List<AccumulatorDataContract> _Items;
		private bool _ItemsHasValue;

		/// <summary>
		/// Initializes an instance of the AccumulatorsDataContract class.
		/// </summary>
		public AccumulatorsDataContract()
			: base()
		{

		}
		
		/// <summary>
		/// Initializes an instance of the AccumulatorsDataContract class.
		/// </summary>
		/// <param name="json">Untyped dictionary object to copy.</param>
		protected AccumulatorsDataContract(IDictionary<string, object> json) : base(json)
		{
			// Unlike the members of a single accumulator, items uses JsonBuilderOptions.None
			// instead of NullIfNot. Each element is dispatched through
			// AccumulatorDataContract.ConvertFromJson, so registered subtypes are honored inside
			// the list.
			json.SetValue<List<AccumulatorDataContract>>(_ItemsPropertyName, (v) => this.Items = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, AccumulatorDataContract.ConvertFromJson)), JsonBuilderOptions.None, "AccumulatorsDataContract");
		}

		public List<AccumulatorDataContract> Items
		{
			get
			{
				return this._Items;
			}
			set
			{
				// Assigning marks the list as set even when the value is null. Items that are
				// added to the list later are not tracked separately.
				this._Items = value;
				this._ItemsHasValue = true;
			}
		}

		public bool ItemsHasValue
		{
			get
			{
				return this._ItemsHasValue;
			}
		}
		
		/// <summary>
		/// Adds members to the JSON object that is created during the serialization process.
		/// </summary>
		/// <param name="builder">JsonBuilder instance to add members to.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// The option used here must match the one in the JSON constructor, so that reading and
			// writing treat the items member the same way.
			builder.AddMember<List<AccumulatorDataContract>>(_ItemsPropertyName, this._Items, this._ItemsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList<AccumulatorDataContract>(list0, JsonBuilder.SerializeDataContract));
		}
		
		/// <summary>
		/// Creates an instance of the AccumulatorsDataContract class.
		/// </summary>
		/// <param name="json">JSON object that represents an AccumulatorsDataContract object.</param>
		/// <returns>AccumulatorsDataContract instance.</returns>
		public static new AccumulatorsDataContract CreateFromJson(string json)
		{
			return AccumulatorsDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Creates an instance of the AccumulatorsDataContract class.
		/// </summary>
		/// <param name="json">Untyped object that represents an AccumulatorsDataContract object.</param>
		/// <returns>AccumulatorsDataContract instance.</returns>
		public static AccumulatorsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, AccumulatorsDataContract> factory;
			// A type name that is null or unknown falls back to a plain AccumulatorsDataContract.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new AccumulatorsDataContract(json);
		}
		
		/// <summary>
		/// Each contract class keeps its own registry. A subtype registered on
		/// AccumulatorDataContract does not apply here.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, AccumulatorsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AccumulatorsDataContract>>();
		
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AccumulatorsDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Gets a string representation of the instance.
		/// </summary>
		/// <returns>A formatted string that represents the instance.</returns>
		public override string ToString()
		{
			return string.Format(
				"[AccumulatorsDataContract: " + 
					@"Items='{0}'" + 
				"]",
				_ItemsHasValue ? Convert.ToString(this._Items) : "<not set>" // 0
			);
		}
	}
}
