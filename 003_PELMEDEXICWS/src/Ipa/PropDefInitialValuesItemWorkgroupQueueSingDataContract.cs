using System;
using System.Collections;
using System.Collections.Generic;
 
using PELMEDEX.WebServices.Core;
 
namespace PELMEDEX.ICWS.Ipa
{
	/// <summary>
	/// An initial value for the workgroup queue data type, a single variant.
	/// </summary>
	public class PropDefInitialValuesItemWorkgroupQueueSingDataContract : BasePropDefInitialValuesItemSingDataContract, ISpgValForStringSing
	{
		/// <summary>
		/// Creates an instance with its type value set.
		/// </summary>
		public PropDefInitialValuesItemWorkgroupQueueSingDataContract()
		{
			// This type value separates the single workgroup queue variant from the collection one
			// during dispatch.
			__TypeValue = "urn:pelmedex.com:ipa:propDefInitialValuesItemWorkgroupQueueSing";
		}
		
		/// <summary>
		/// Constructor for deserialization.
		/// </summary>
		protected PropDefInitialValuesItemWorkgroupQueueSingDataContract(IDictionary<string, object> json) : base(json)
		{
			// The workgroup queue is read as a plain string, unlike the user queue's nested
			// object.
			json.SetValue(_ValPropertyName, v => Val = v, JsonConverters.ToString, JsonBuilderOptions.Default, "PropDefInitialValuesItemWorkgroupQueueSingDataContract");
		}
		
		/// <summary>
		/// The value.
		/// </summary>
		public string Val
		{
			get { return _Val; }
			// The flag follows assignment only; a null or empty string counts as set and is
			// serialized.
			set { _Val = value; _ValHasValue = true; }
		}
		private const string _ValPropertyName = "val";
		private string _Val;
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
			// Emitted only when set; base members are written first.
			builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
		}
		
		/// <summary>
		/// Deserializes from a JSON string.
		/// </summary>
		public static PropDefInitialValuesItemWorkgroupQueueSingDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Deserializes from a JSON object.
		/// </summary>
		public static PropDefInitialValuesItemWorkgroupQueueSingDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, PropDefInitialValuesItemWorkgroupQueueSingDataContract> factory;
			// The lookup needs a non-null type name; a missing one builds this class directly.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new PropDefInitialValuesItemWorkgroupQueueSingDataContract(json);
		}
		
		static readonly Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemWorkgroupQueueSingDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemWorkgroupQueueSingDataContract>>();
		new static public void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PropDefInitialValuesItemWorkgroupQueueSingDataContract> factory)
		{
			// Registers with both this class and its base so dispatch from either type finds the
			// subtype factory.
			_SubtypeFactories[typeName] = factory;
			BasePropDefInitialValuesItemSingDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// ToString.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[PropDefInitialValuesItemWorkgroupQueueSingDataContract: Val='{0}']", _ValHasValue ? Convert.ToString(_Val) : "<not set>");
		}
	}
}
