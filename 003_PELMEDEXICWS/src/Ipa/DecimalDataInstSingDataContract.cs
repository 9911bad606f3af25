using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
	/// <summary>
	/// Represents a data instance of a particular instance type. This data instance contains a single value.
	/// </summary>
	public class DecimalDataInstSingDataContract : BaseDataInstSingDataContract
		, ISpgValForStringSing
	{
		/* Members */

		private const string _ValPropertyName = @"val";

		private string _Val;
		private bool _ValHasValue;

		/* Constructors */

		/// <summary>
		/// Initializes a new instance of this class.
		/// </summary>
		public DecimalDataInstSingDataContract()
		{
			// Marks new instances with this type's name, the same key used for subtype lookup on
			// the way back in.
			__TypeValue = @"urn:pelmedex.com:ipa:decimalDataInstSing";
		}
		/// <summary>
		/// Initializes an instance of this class from JSON.
		/// </summary>
		protected DecimalDataInstSingDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// The value stays a string and is not parsed into a number here. Assigning through the
			// property sets ValHasValue.
			json.SetValue(
				_ValPropertyName,
				(v) => Val = v,
				JsonConverters.ToString,
				JsonBuilderOptions.OmitIfDefault,
				"DecimalDataInstSingDataContract");
		}

		/* Properties */

		/// <summary>
		/// Gets the value of the Val property.
		/// </summary>
		public string Val
		{
			get { return _Val; }
			// Assigning null still marks Val as set.
			set
			{
				_Val = value;
				_ValHasValue = true;
			}
		}
		/// <summary>
		/// Gets whether the Val property has a value.
		/// </summary>
		public bool ValHasValue
		{
			get { return _ValHasValue; }
		}

		/* Methods */

		/// <summary>
		/// Adds the members of this data contract into a builder.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members are written before val.
			base.AddMembers(builder);

			builder.AddMember(
				_ValPropertyName,
				_Val,
				_ValHasValue,
				JsonBuilderOptions.OmitIfDefault,
				JsonBuilder.SerializeString);
		}

		/* Static Methods */

		/// <summary>
		/// Creates an instance of this class from a JSON string.
		/// </summary>
		public static DecimalDataInstSingDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		/// <summary>
		/// Creates an instance of this class from a JSON dictionary.
		/// </summary>
		public static DecimalDataInstSingDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// With no type name, or one with no registered factory, this falls back to building
			// this class.
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, DecimalDataInstSingDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			return new DecimalDataInstSingDataContract(json);
		}

		/// <summary>
		/// Keyed by type name. A later registration under the same name replaces the earlier one.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, DecimalDataInstSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DecimalDataInstSingDataContract>>();

		/// <summary>
		/// Registers a subtype factory.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DecimalDataInstSingDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Also registered with the base class, so the base ConvertFromJson can dispatch to
			// this subtype.
			BaseDataInstSingDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a System.String that represents this instance.
		/// </summary>
		public override string ToString()
		{
			// "<not set>" marks a Val that was never assigned, as distinct from an empty or null
			// one.
			return string.Format("[DecimalDataInstSingDataContract: Val='{0}']", _ValHasValue ? Convert.ToString(_Val) : "<not set>");
		}
	}
}
