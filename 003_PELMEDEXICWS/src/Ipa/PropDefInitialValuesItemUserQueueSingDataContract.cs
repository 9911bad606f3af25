using System;
using System.Collections;
using System.Collections.Generic;
 
using PELMEDEX.WebServices.Core;
 
namespace PELMEDEX.ICWS.Ipa
{
	/// <summary>
	/// An initial value for the user queue data type, a single variant.
	/// </summary>
	public class PropDefInitialValuesItemUserQueueSingDataContract : BasePropDefInitialValuesItemSingDataContract, ISpgValForUserQueueSing
	{
		/// <summary>
		/// Creates an instance with its type value set.
		/// </summary>
		public PropDefInitialValuesItemUserQueueSingDataContract()
		{
			// This type name selects the single user queue variant when a base reader dispatches
			// on it.
			__TypeValue = "urn:pelmedex.com:ipa:propDefInitialValuesItemUserQueueSing";
		}
		
		/// <summary>
		/// Constructor for deserialization.
		/// </summary>
		protected PropDefInitialValuesItemUserQueueSingDataContract(IDictionary<string, object> json) : base(json)
		{
			// The value object is built through the user queue value's own ConvertFromJson, so
			// subtypes registered there are used for it.
			json.SetValue(_ValPropertyName, v => Val = v, o0 => JsonConverters.ToObject(o0, UserQueueValueDataContract.ConvertFromJson), JsonBuilderOptions.Default, "PropDefInitialValuesItemUserQueueSingDataContract");
		}
		
		/// <summary>
		/// The value.
		/// </summary>
		public UserQueueValueDataContract Val
		{
			get { return _Val; }
			// Assigning null still sets the flag, so a null user queue value is written out rather
			// than omitted.
			set { _Val = value; _ValHasValue = true; }
		}
		private const string _ValPropertyName = "val";
		private UserQueueValueDataContract _Val;
		private bool _ValHasValue;
		
		/// <summary>
		/// An indication of whether the <see cref="Val" /> property has been set.
		/// </summary>
		public bool ValHasValue
		{
			get { return _ValHasValue; }
		}
		
		/// <summary>
		/// Override to add members.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// The nested value is written as a full data contract, mirroring how the constructor
			// reads it.
			builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
		}
		
		/// <summary>
		/// Deserializes from a JSON string.
		/// </summary>
		public static PropDefInitialValuesItemUserQueueSingDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Deserializes from a JSON object.
		/// </summary>
		public static PropDefInitialValuesItemUserQueueSingDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, PropDefInitialValuesItemUserQueueSingDataContract> factory;
			// Only names registered on this class are found; otherwise a plain instance is built
			// from the same JSON.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new PropDefInitialValuesItemUserQueueSingDataContract(json);
		}
		
		static readonly Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemUserQueueSingDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemUserQueueSingDataContract>>();
		new static public void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PropDefInitialValuesItemUserQueueSingDataContract> factory)
		{
			// Registers on both this class and the single-value base so either entry point builds
			// the subtype.
			_SubtypeFactories[typeName] = factory;
			BasePropDefInitialValuesItemSingDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// ToString.
		/// </summary>
		public override string ToString()
		{
			// Prints the nested contract through its own ToString when set, else a placeholder.
			return string.Format("[PropDefInitialValuesItemUserQueueSingDataContract: Val='{0}']", _ValHasValue ? global::System.Convert.ToString(_Val) : "<not set>");
		}
	}
}
