using System;
using System.Collections;
using System.Collections.Generic;
 
using PELMEDEX.WebServices.Core;
 
namespace PELMEDEX.ICWS.Ipa
{
	/// <summary>
	/// An initial value for the URI data type (a string), a single variant.
	/// </summary>
	public class PropDefInitialValuesItemUriSingDataContract : BasePropDefInitialValuesItemSingDataContract, ISpgValForStringSing
	{
		/// <summary>
		/// Creates an instance with its type value set.
		/// </summary>
		public PropDefInitialValuesItemUriSingDataContract()
		{
			// This string identifies the single URI variant; the collection variant uses a
			// separate name, so the two are never mixed during dispatch.
			__TypeValue = "urn:pelmedex.com:ipa:propDefInitialValuesItemUriSing";
		}
		
		/// <summary>
		/// Constructor for deserialization.
		/// </summary>
		protected PropDefInitialValuesItemUriSingDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue(_ValPropertyName, v => Val = v, JsonConverters.ToString, JsonBuilderOptions.Default, "PropDefInitialValuesItemUriSingDataContract");
		}
		
		/// <summary>
		/// The value.
		/// </summary>
		public string Val
		{
			get { return _Val; }
			// The flag records assignment, not content: a null or empty string still counts as set
			// and gets serialized.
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
			// Base members are added first so the type marker and shared fields come before val in
			// the output.
			builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
		}
		
		/// <summary>
		/// Deserializes from a JSON string.
		/// </summary>
		public static PropDefInitialValuesItemUriSingDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Deserializes from a JSON object.
		/// </summary>
		public static PropDefInitialValuesItemUriSingDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, PropDefInitialValuesItemUriSingDataContract> factory;
			// A null type name skips the lookup; the base constructor then reads the shared
			// members from the same dictionary.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new PropDefInitialValuesItemUriSingDataContract(json);
		}
		
		static readonly Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemUriSingDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemUriSingDataContract>>();
		/// <summary>
		/// The new modifier hides the base method; callers using the base type's RegisterSubtype
		/// register only there, not in this table.
		/// </summary>
		new static public void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PropDefInitialValuesItemUriSingDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			BasePropDefInitialValuesItemSingDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// ToString.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[PropDefInitialValuesItemUriSingDataContract: Val='{0}']", _ValHasValue ? Convert.ToString(_Val) : "<not set>");
		}
	}
}
