/*
 * Represents a subscription message that reports password policy changes as three lists: added and
 * changed entries as full policy objects, and removed entries as plain strings. The parameterless
 * constructor stamps a fixed type URN into the inherited __TypeValue field. The dictionary
 * constructor fills the three lists through their setters. AddMembers writes them after the base
 * members. Each list has a HasValue flag that records whether it was assigned, so a list that is
 * absent can be told apart from one that is empty or null. ConvertFromJson picks a registered
 * subtype factory by type name or builds this class. RegisterSubtype records each factory here and
 * in the base class.
 */
using PELMEDEX.ICWS.Messaging;
using PELMEDEX.WebServices.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace PELMEDEX.ICWS.Configuration.People
{
	public class PasswordPoliciesMessageDataContract : MultipleSubscriptionMessageDataContract
	{
		public PasswordPoliciesMessageDataContract()
			: base()
		{
			// Only the parameterless constructor sets this; the dictionary constructor leaves
			// __TypeValue to the base constructor.
			__TypeValue = "urn:pelmedex.com:configuration.people:passwordPoliciesMessage";
		}

		protected PasswordPoliciesMessageDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// All three members use AddTypeAttribute, unlike the "items" list in
			// PasswordPoliciesDataContract, which uses None; writing in AddMembers uses the same
			// option for each member.
			json.SetValue(
				_AddedPropertyName,
				value => Added = value,
				o => o.ToList(o1 => o1.ToObject<PasswordPolicyDataContract>(PasswordPolicyDataContract.ConvertFromJson)),
				JsonBuilderOptions.AddTypeAttribute,
				"PasswordPoliciesMessageDataContract");
			json.SetValue(
				_ChangedPropertyName,
				value => Changed = value,
				o => o.ToList(o1 => o1.ToObject<PasswordPolicyDataContract>(PasswordPolicyDataContract.ConvertFromJson)),
				JsonBuilderOptions.AddTypeAttribute,
				"PasswordPoliciesMessageDataContract");
			// Removed elements are converted with JsonConverters.ToString, so removals carry only
			// string values, not full policy objects.
			json.SetValue(
				_RemovedPropertyName,
				value => Removed = value,
				o => o.ToList(JsonConverters.ToString),
				JsonBuilderOptions.AddTypeAttribute,
				"PasswordPoliciesMessageDataContract");
		}

		public List<PasswordPolicyDataContract> Added
		{
			get
			{
				return _Added;
			}

			set
			{
				_Added = value;
				// Setting the list, even to null, marks "added" as present for serialization.
				_AddedHasValue = true;
			}
		}

		private List<PasswordPolicyDataContract> _Added;
		private const string _AddedPropertyName = "added";

		public bool AddedHasValue
		{
			get { return _AddedHasValue; }
		}

		private bool _AddedHasValue = false;

		public List<PasswordPolicyDataContract> Changed
		{
			get
			{
				return _Changed;
			}

			set
			{
				_Changed = value;
				_ChangedHasValue = true;
			}
		}

		private List<PasswordPolicyDataContract> _Changed;
		private const string _ChangedPropertyName = "changed";

		public bool ChangedHasValue
		{
			get { return _ChangedHasValue; }
		}

		private bool _ChangedHasValue = false;

		public List<string> Removed
		{
			get
			{
				return _Removed;
			}

			set
			{
				_Removed = value;
				_RemovedHasValue = true;
			}
		}

		private List<string> _Removed;
		private const string _RemovedPropertyName = "removed";

		public bool RemovedHasValue
		{
			get { return _RemovedHasValue; }
		}

		private bool _RemovedHasValue = false;

		/// <summary>
		/// Output order is base members, then "added", "changed" and "removed"; each is passed with
		/// its own HasValue flag.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);

			builder.AddMember<List<PasswordPolicyDataContract>>(
				_AddedPropertyName,
				_Added,
				_AddedHasValue,
				JsonBuilderOptions.AddTypeAttribute,
				list0 => JsonBuilder.SerializeList<PasswordPolicyDataContract>(
								list0,
								JsonBuilder.SerializeDataContract<PasswordPolicyDataContract>));

			builder.AddMember<List<PasswordPolicyDataContract>>(
				_ChangedPropertyName,
				_Changed,
				_ChangedHasValue,
				JsonBuilderOptions.AddTypeAttribute,
				list0 => JsonBuilder.SerializeList<PasswordPolicyDataContract>(
								list0,
								JsonBuilder.SerializeDataContract<PasswordPolicyDataContract>));

			// Removed entries are serialized as plain strings, matching how the constructor reads
			// them back.
			builder.AddMember<List<string>>(
				_RemovedPropertyName,
				_Removed,
				_RemovedHasValue,
				JsonBuilderOptions.AddTypeAttribute,
				list0 => JsonBuilder.SerializeList<string>(
								list0,
								JsonBuilder.SerializeString));
		}

		public static PasswordPoliciesMessageDataContract CreateFromJson(string json)
		{
			IDictionary<string, object> dictionary = JsonParser.ParseObject(json);

			return ConvertFromJson(dictionary);
		}

		/// <summary>
		/// Converts a data dictionary to an instance of this class.
		/// </summary>
		/// <param name="json">The data dictionary to convert.</param>
		/// <returns>An instance of this class.</returns>
		public static PasswordPoliciesMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, PasswordPoliciesMessageDataContract> factory;

			// An unknown or missing type name falls back to constructing this class directly.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				// This type has a subtype. Delegate to it.
				return factory(json);
			}
			else
			{
				// Instantiate normally.
				return new PasswordPoliciesMessageDataContract(json);
			}
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, PasswordPoliciesMessageDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, PasswordPoliciesMessageDataContract>>();

		/// <summary>
		/// "new" hides the base's static method. The factory is stored in this class's table and
		/// also handed to MultipleSubscriptionMessageDataContract.RegisterSubtype. The base accepts
		/// it because a delegate returning this type converts covariantly to one returning the base
		/// type.
		/// </summary>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PasswordPoliciesMessageDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			// Each list shows "<not set>" when never assigned; otherwise Convert.ToString yields
			// the list's type name rather than its contents.
			return string.Format
			(
				"[PasswordPoliciesMessageDataContract: Added='{0}', Changed='{1}', Removed='{2}']", _AddedHasValue ? Convert.ToString(_Added) : "<not set>", _ChangedHasValue ? Convert.ToString(_Changed) : "<not set>", _RemovedHasValue ? Convert.ToString(_Removed) : "<not set>"
			);
		}
	}
}
