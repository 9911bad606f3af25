using System;
using System.Collections;
using System.Collections.Generic;
 
using PELMEDEX.WebServices.Core;
 
namespace PELMEDEX.ICWS.Ipa
{
	/// <summary>
	/// An initial value for the time data type.
	/// </summary>
	public class PropDefInitialValuesItemTimeSingDataContract : BasePropDefInitialValuesItemSingDataContract, ISpgValForStringSing
	{
		/// <summary>
		/// Creates an instance with its type value set.
		/// </summary>
		public PropDefInitialValuesItemTimeSingDataContract()
		{
			// The type value is the key that ConvertFromJson and subtype registration match on, so
			// it must stay equal to the name other readers expect for this type.
			__TypeValue = "urn:pelmedex.com:ipa:propDefInitialValuesItemTimeSing";
		}
		
		/// <summary>
		/// Constructor for deserialization.
		/// </summary>
		protected PropDefInitialValuesItemTimeSingDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue(_ValPropertyName, v => Val = v, JsonConverters.ToString, JsonBuilderOptions.Default, "PropDefInitialValuesItemTimeSingDataContract");
		}
		
		/// <summary>
		/// The value.
		/// </summary>
		public string Val
		{
			get { return _Val; }
			// Setting Val, even to null, marks it as set, so AddMembers writes it; there is no way
			// to clear the flag once set.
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
			// The member is written only when the value was set; an unset Val is left out of the
			// JSON entirely rather than written as null.
			builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
		}
		
		/// <summary>
		/// Deserializes from a JSON string.
		/// </summary>
		public static PropDefInitialValuesItemTimeSingDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Deserializes from a JSON object.
		/// </summary>
		public static PropDefInitialValuesItemTimeSingDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, PropDefInitialValuesItemTimeSingDataContract> factory;
			// A registered subtype name takes over construction; an unknown or missing type name
			// falls back to this class, so unrecognized subtypes lose their extra members.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new PropDefInitialValuesItemTimeSingDataContract(json);
		}
		
		static readonly Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemTimeSingDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemTimeSingDataContract>>();
		/// <summary>
		/// Registers here and with the base class, so both this type's and the base's
		/// ConvertFromJson produce the subtype; a second registration under the same name replaces
		/// the first.
		/// </summary>
		new static public void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PropDefInitialValuesItemTimeSingDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			BasePropDefInitialValuesItemSingDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// ToString.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[PropDefInitialValuesItemTimeSingDataContract: Val='{0}']", _ValHasValue ? Convert.ToString(_Val) : "<not set>");
		}
	}
}
