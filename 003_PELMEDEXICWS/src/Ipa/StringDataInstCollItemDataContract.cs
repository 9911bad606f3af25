using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	///<summary>Pelmedex.Ipa.StringDataInstCollItemDataContract</summary>
	public class StringDataInstCollItemDataContract: BaseDataInstCollItemDataContract, ISpgValForStringSing
	{

		private const string _ValPropertyName = "val";

		/// <summary>
		/// The value is paired with _ValHasValue so that "unset" differs from "set to null".
		/// </summary>
		private string _Val = null;
		private bool _ValHasValue;

		/// <summary>Default constructor for StringDataInstCollItemDataContract.</summary>
		public StringDataInstCollItemDataContract()
		{
			// Fixes the __type value this instance reports as its own type.
			__TypeValue = "urn:pelmedex.com:ipa:stringDataInstCollItem";
		}

		protected StringDataInstCollItemDataContract(IDictionary<string, object> json) : base(json)
		{
			// Val is assigned only when the member is present; otherwise ValHasValue stays false.
			json.SetValue<string>(_ValPropertyName, v => Val = v, JsonConverters.ToString, JsonBuilderOptions.None, "StringDataInstCollItemDataContract");
		}

		/// <summary>Pelmedex.Ipa.StringDataInstCollItemDataContract.Val : string</summary>
		public string Val
		{
			set
			{
				// Setting null counts as set, and null is then serialized.
				_Val = value;
				_ValHasValue = true;
			}
			get { return _Val; }
		}

		/// <summary>True, if Val has been set.</summary>
		public bool ValHasValue
		{
			get { return _ValHasValue; }
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Omitted when unset; the base members come first.
			builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
		}

		/// <summary>
		/// Static registry of item subclass factories keyed by __type, with no synchronization.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, StringDataInstCollItemDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StringDataInstCollItemDataContract>>();

		public static StringDataInstCollItemDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>Creates a new StringDataInstCollItemDataContract object from JSON data.</summary>
		/// <returns>The new StringDataInstCollItemDataContract object.</returns>
		/// <param name="json">JSON data representing a StringDataInstCollItemDataContract object.</param>
		public static StringDataInstCollItemDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, StringDataInstCollItemDataContract> factory;
			// Falls back to this class when no factory matches __type.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new StringDataInstCollItemDataContract(json);
		}

		/// <summary>Registers a function that creates instances of a subclass of StringDataInstCollItemDataContract from JSON data.</summary>
		/// <param name="typeName">The value of the __type property for the subclass.</param>
		/// <param name="factory">A function that creates an instance, given JSON data.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StringDataInstCollItemDataContract> factory)
		{
			// Replaces any factory already registered under typeName and mirrors it into the base
			// class registry.
			_SubtypeFactories[typeName] = factory;
			BaseDataInstCollItemDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>Returns a string that represents the current StringDataInstCollItemDataContract object.</summary>
		/// <returns>A string that represents the current StringDataInstCollItemDataContract object.</returns>
		public override string ToString()
		{
			// "<not set>" marks a Val that was never assigned, as opposed to one set to null or
			// empty.
			return string.Format(
				"[StringDataInstCollItemDataContract: Val='{0}']",
				(_ValHasValue ? Convert.ToString(_Val) : "<not set>")
			);
		}
	} // End of class StringDataInstCollItemDataContract
} // End of namespace PELMEDEX.ICWS.Ipa
