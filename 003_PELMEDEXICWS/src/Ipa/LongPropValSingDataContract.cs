using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	/// <summary>
	/// Represents the body of a request to set a value.
	/// </summary>
	public class LongPropValSingDataContract : BasePropValSingDataContract, ISpgValForStringSing
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="LongPropValSingDataContract" /> class.
		/// </summary>
		public LongPropValSingDataContract() : base()
		{
			// The type URN identifies this contract on the wire; subtype lookup in ConvertFromJson
			// matches on the same kind of name, so changing it breaks round trips.
			__TypeValue = "urn:pelmedex.com:ipa:longPropValSing";
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LongPropValSingDataContract" /> class from a JSON object.
		/// </summary>
		/// <param name="json">The deserialized JSON object.</param>
		protected LongPropValSingDataContract(IDictionary<string, object> json) : base(json)
		{
			// SetValue only runs the setter when the key is present, so a missing "val" leaves
			// ValHasValue false rather than marking it set to null.
			json.SetValue(_ValPropertyName, v => Val = v, JsonConverters.ToString, JsonBuilderOptions.SkipIfNull, "LongPropValSingDataContract");
		}

		private const string _ValPropertyName = "val";
		private string _Val;
		/// <summary>
		/// Tracks "was assigned" separately from the value, so an explicit null can be told apart
		/// from a field that was never touched.
		/// </summary>
		private bool _ValHasValue;
		/// <summary>
		/// Gets or sets the property's value.
		/// </summary>
		public string Val { get { return _Val; } set { _Val = value; _ValHasValue = true; } }
		/// <summary>
		/// Gets a value indicating whether the Val property has a value.
		/// </summary>
		public bool ValHasValue { get { return _ValHasValue; } }
		/// <inheritdoc />
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// The has-value flag decides whether the member is written at all; SkipIfNull also
			// drops it when it was set but is null.
			builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.SkipIfNull, JsonBuilder.SerializeString);
		}

		/// <summary>
		/// Creates an instance of the <see cref="LongPropValSingDataContract" /> class from a JSON string.
		/// </summary>
		/// <param name="json">The JSON string to parse.</param>
		/// <returns>An initialized <see cref="LongPropValSingDataContract" /> instance.</returns>
		public static LongPropValSingDataContract CreateFromJson(string json)
		{
			// Parsing and type dispatch are split so nested objects already parsed by a parent can
			// go straight to ConvertFromJson.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Shared by all instances and written without locking, so subtypes should be registered
		/// before any parsing starts.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, LongPropValSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LongPropValSingDataContract>>();

		/// <summary>
		/// Creates an instance of the <see cref="LongPropValSingDataContract" /> class from a deserialized JSON object.
		/// </summary>
		/// <param name="json">The deserialized JSON object.</param>
		/// <returns>An initialized <see cref="LongPropValSingDataContract" /> instance.</returns>
		public new static LongPropValSingDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, LongPropValSingDataContract> factory;
			// A missing type name or an unregistered one falls back to this class, so unknown
			// subtypes still parse, losing only their extra fields.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			return new LongPropValSingDataContract(json);
		}

		/// <summary>
		/// Register a subtype factory that may be used when determining the instance type to create.
		/// </summary>
		/// <param name="typeName">The schema namespace.</param>
		/// <param name="factory">The factory delegate.</param>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LongPropValSingDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Also registering with the base class lets parsing through the base contract produce
			// the subtype; registering the same name twice replaces the earlier factory.
			BasePropValSingDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>
		/// A string that represents the current object.
		/// </returns>
		public override string ToString()
		{
			// Unset fields print as "<not set>", which keeps them distinct from a value that was
			// set to null or empty.
			return string.Format(
				"[LongPropValSingDataContract: Val='{0}']",
				_ValHasValue ? Convert.ToString(_Val) : "<not set>"
			);
		}
	}
}
