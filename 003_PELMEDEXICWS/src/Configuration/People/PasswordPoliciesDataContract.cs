/*
 * Maps a JSON object that holds a list of password policy entries to and from a typed object.
 * Reading runs from CreateFromJson, which parses the string, to ConvertFromJson, which hands the
 * dictionary to a registered subtype factory when the object's type name matches one, or else to
 * the protected constructor that fills Items from the "items" member. Writing goes through
 * AddMembers, which passes both the list and ItemsHasValue to the builder. ItemsHasValue tracks
 * whether Items was ever assigned, separately from the list itself.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace PELMEDEX.ICWS.Configuration.People
{
	public class PasswordPoliciesDataContract : DataContractBase
	{
		public PasswordPoliciesDataContract()
			: base()
		{
		}

		/// <summary>
		/// Assigns through the Items setter rather than the field, so a value read here also sets
		/// ItemsHasValue.
		/// </summary>
		protected PasswordPoliciesDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(
				_ItemsPropertyName,
				value => Items = value,
				o => o.ToList(o1 => o1.ToObject<PasswordPolicyDataContract>(PasswordPolicyDataContract.ConvertFromJson)),
				JsonBuilderOptions.None,
				"PasswordPoliciesDataContract");
		}

		public List<PasswordPolicyDataContract> Items
		{
			get
			{
				return _Items;
			}

			set
			{
				_Items = value;
				// Any assignment, including null, marks the member as present.
				_ItemsHasValue = true;
			}
		}

		private List<PasswordPolicyDataContract> _Items;
		private const string _ItemsPropertyName = "items";

		public bool ItemsHasValue
		{
			get { return _ItemsHasValue; }
		}

		private bool _ItemsHasValue = false;

		/// <summary>
		/// Base members are written first, then "items"; the HasValue flag lets the builder tell an
		/// unset member from a set one.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			builder.AddMember<List<PasswordPolicyDataContract>>(
				_ItemsPropertyName,
				_Items,
				_ItemsHasValue,
				JsonBuilderOptions.None,
				list0 => JsonBuilder.SerializeList<PasswordPolicyDataContract>(
								list0,
								JsonBuilder.SerializeDataContract<PasswordPolicyDataContract>));
		}

		public static PasswordPoliciesDataContract CreateFromJson(string json)
		{
			IDictionary<string, object> dictionary = JsonParser.ParseObject(json);

			return ConvertFromJson(dictionary);
		}

		/// <summary>
		/// Converts a data dictionary to an instance of this class.
		/// </summary>
		/// <param name="json">The data dictionary to convert.</param>
		/// <returns>An instance of this class.</returns>
		public static PasswordPoliciesDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, PasswordPoliciesDataContract> factory;

			// A missing type name, or one that was never registered, falls through to a plain
			// instance of this class.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				// This type has a subtype. Delegate to it.
				return factory(json);
			}
			else
			{
				// Instantiate normally.
				return new PasswordPoliciesDataContract(json);
			}
		}

		/// <summary>
		/// Static and shared by all instances; a later registration under the same type name
		/// replaces the earlier factory.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, PasswordPoliciesDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, PasswordPoliciesDataContract>>();

		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PasswordPoliciesDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// Convert.ToString on a List returns its type name, not its elements, so only set
			// versus "<not set>" is informative here.
			return string.Format
			(
				"[PasswordPoliciesDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>"
			);
		}
	}
}
