using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using PELMEDEX.WebServices.Core;

using PELMEDEX.ICWS.Configuration.People;
using PELMEDEX.ICWS.Messaging;




#nullable enable

namespace PELMEDEX.ICWS.Configuration.People
{
	/// <summary>
	///     List of Account Codes.
	/// </summary>
	public partial class AccountCodesDataContract : DataContractBase
	{
		/// <summary>
		/// JSON key for the list. The constructor and AddMembers both read it, so renaming it
		/// changes both the parse and the output.
		/// </summary>
		private const string _ItemsPropertyName = "items";

		private List<AccountCodeDataContract>? _Items;
		/// <summary>
		/// Tracks whether Items was ever assigned, so an untouched list can be told apart from one
		/// assigned null or empty.
		/// </summary>
		private bool _ItemsHasValue;

		/// <summary>
		///     Creates a new AccountCodesDataContract.
		/// </summary>
		public AccountCodesDataContract()
			: base()
		{
		}

		/// <summary>
		///     Creates a new AccountCodesDataContract from JSON string.
		/// </summary>
		/// <param name="json">JSON string.</param>
		/// <returns>AccountCodesDataContract instance.</returns>
		/// <exception cref="System.ArgumentNullException">If json is null.</exception>
		/// <exception cref="System.ArgumentException">If json is invalid.</exception>
		public static AccountCodesDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		///     Converts the given json object into an instance of AccountCodesDataContract.
		/// </summary>
		/// <param name="json">Json object.</param>
		/// <returns>AccountCodesDataContract instance.</returns>
		/// <exception cref="System.ArgumentNullException">If json is null.</exception>
		/// <exception cref="System.ArgumentException">If json is invalid.</exception>
		public static AccountCodesDataContract ConvertFromJson(IDictionary<string, object?> json)
		{
			string? typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object?>, AccountCodesDataContract>? factory;
			// An absent __type, or one with no registered factory, falls through to this class.
			// Unknown type names never cause an error here.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new AccountCodesDataContract(json);
		}

		/// <summary>
		/// This table is static and shared by every caller in the process. A registration made
		/// anywhere affects every later ConvertFromJson call.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object?>, AccountCodesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object?>, AccountCodesDataContract>>();
		/// <summary>
		///     Registers a factory for creating instances of a subtype of AccountCodesDataContract.
		/// </summary>
		/// <param name="typeName">Value of the __type field of the data to be converted.</param>
		/// <param name="factory">Factory method for creating instances of the specified type.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object?>, AccountCodesDataContract> factory)
		{
			// Registering the same type name twice replaces the earlier factory rather than
			// throwing.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		///     Creates a new AccountCodesDataContract from JSON.
		/// </summary>
		/// <param name="json">JSON object.</param>
		/// <exception cref="System.ArgumentNullException">If json is null.</exception>
		/// <exception cref="System.ArgumentException">If json is invalid.</exception>
		protected AccountCodesDataContract(IDictionary<string, object?> json)
			: base(json)
		{
			// Each element is converted through AccountCodeDataContract.ConvertFromJson, so
			// registered subtypes of that class are honoured per item. The value is assigned
			// through the Items setter, so a value taken from the JSON also sets the flag.
			json.SetValue(_ItemsPropertyName, v => Items = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, AccountCodeDataContract.ConvertFromJson)), JsonBuilderOptions.None, "AccountCodesDataContract");
		}

		/// <summary>
		///     Gets or sets the list of account codes.
		///     Note that this property must be set to a non-null value in order for the property to be considered "set".
		/// </summary>
		public List<AccountCodeDataContract>? Items
		{
			get { return _Items; }

			set
			{
				// Any assignment marks the property as set, including null. Null is stored as
				// given, and the flag cannot be cleared again.
				_Items = value;
				_ItemsHasValue = true;
			}
		}

		/// <summary>
		///     Gets whether Items has been explicitly set.
		/// </summary>
		public bool ItemsHasValue { get { return _ItemsHasValue; } }

		/// <summary>
		///     Adds the members of this data contract to a JSON string builder.
		/// </summary>
		/// <param name="builder">The JSON string builder.</param>
		/// <exception cref="System.ArgumentNullException">If builder is null.</exception>
		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members are written first, so they come before "items" in the output.
			base.AddMembers(builder);
			// The set flag is passed along with the value, so an unset list and a list set to null
			// reach the builder differently.
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		/// <summary>
		///     Returns a string representation of the object.
		/// </summary>
		/// <returns>A string representation of the object.</returns>
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			// Convert.ToString on a List prints its type name, not its items. A set null prints as
			// an empty string, while an unassigned one prints "<not set>".
			builder.AppendFormat(CultureInfo.InvariantCulture, "[AccountCodesDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
			return builder.ToString();
		}
	}
}
