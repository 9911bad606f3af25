using System;
using System.Collections.Generic;
using PELMEDEX.ICWS.Messaging;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
	/// <summary>
	/// Reports groups that were added or changed as full records, and groups that were removed only
	/// as strings.
	/// </summary>
	public class AccessControlGroupsMessageDataContract : MultipleSubscriptionMessageDataContract
	{
		private const string _AddedPropertyName = "added";
		private const string _ChangedPropertyName = "changed";
		private const string _RemovedPropertyName = "removed";

		private static readonly Dictionary<string, Func<IDictionary<string, object>, AccessControlGroupsMessageDataContract>> _SubtypeFactories =
			 new Dictionary<string, Func<IDictionary<string, object>, AccessControlGroupsMessageDataContract>>();

		private List<AccessControlGroupDataContract> _Added;
		private bool _AddedHasValue;
		private List<AccessControlGroupDataContract> _Changed;
		private bool _ChangedHasValue;
		private List<string> _Removed;
		private bool _RemovedHasValue;

		public AccessControlGroupsMessageDataContract()
		{
			// Only the parameterless constructor sets this type name; the JSON constructor leaves
			// it to the base.
			__TypeValue = "urn:pelmedex.com:configuration.people:accessControlGroupsMessage";
		}

		protected AccessControlGroupsMessageDataContract(IDictionary<string, object> json) : base(json)
		{
			// All three lists carry HideFromToString, so the builder's string form leaves them
			// out, while this class's own ToString still prints them.
			json.SetValue(_AddedPropertyName, v => Added = v, o => o.ToList(item => item.ToObject(AccessControlGroupDataContract.ConvertFromJson)), JsonBuilderOptions.HideFromToString, "AccessControlGroupsMessageDataContract");
			json.SetValue(_ChangedPropertyName, v => Changed = v, o => o.ToList(item => item.ToObject(AccessControlGroupDataContract.ConvertFromJson)), JsonBuilderOptions.HideFromToString, "AccessControlGroupsMessageDataContract");
			json.SetValue(_RemovedPropertyName, v => Removed = v, o => o.ToList(JsonConverters.ToString), JsonBuilderOptions.HideFromToString, "AccessControlGroupsMessageDataContract");
		}

		/// <summary>
		/// Gets <see cref="Added" /> if <see cref="AddedHasValue" /> is true; otherwise <c>null</c>
		/// </summary>
		public List<AccessControlGroupDataContract> Added
		{
			get { return _Added; }
			set { _Added = value; _AddedHasValue = true; }
		}
		/// <summary>
		/// Indicates if <see cref="Added" /> has been set.
		/// </summary>
		public bool AddedHasValue
		{
			get { return _AddedHasValue; }
		}
		
		/// <summary>
		/// Gets <see cref="Changed" /> if <see cref="ChangedHasValue" /> is true; otherwise <c>null</c>
		/// </summary>
		public List<AccessControlGroupDataContract> Changed
		{
			get { return _Changed; }
			set { _Changed = value; _ChangedHasValue = true; }
		}
		/// <summary>
		/// Indicates if <see cref="Changed" /> has been set.
		/// </summary>
		public bool ChangedHasValue
		{
			get { return _ChangedHasValue; }
		}
		
		/// <summary>
		/// Gets <see cref="Removed" /> if <see cref="RemovedHasValue" /> is true; otherwise <c>null</c>
		/// </summary>
		public List<string> Removed
		{
			get { return _Removed; }
			set { _Removed = value; _RemovedHasValue = true; }
		}
		/// <summary>
		/// Indicates if <see cref="Removed" /> has been set.
		/// </summary>
		public bool RemovedHasValue
		{
			get { return _RemovedHasValue; }
		}
		
		/// <summary>
		/// The AddMembers method allows base and derived classes to cooperate in adding dynamic properties to the
		/// outbound JSON builder. Derived custom classes that extend data contracts should always call the base
		/// class method first, ensuring that base members are added first.
		/// </summary>
		/// <param name="builder"></param>
		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members, including the subscription data, go into the builder before the three
			// lists.
			base.AddMembers(builder);

			builder.AddMember(_AddedPropertyName, _Added, _AddedHasValue, JsonBuilderOptions.HideFromToString, list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeDataContract));
			builder.AddMember(_ChangedPropertyName, _Changed, _ChangedHasValue, JsonBuilderOptions.HideFromToString, list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeDataContract));
			// Removed entries serialize as plain strings, not data contracts, to match how they
			// are parsed.
			builder.AddMember(_RemovedPropertyName, _Removed, _RemovedHasValue, JsonBuilderOptions.HideFromToString, list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeString));
		}

		public static new AccessControlGroupsMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Hides the base ConvertFromJson with "new", so which method runs depends on the static
		/// type used at the call site.
		/// </summary>
		public new static AccessControlGroupsMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, AccessControlGroupsMessageDataContract> factory;
			return typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory) ?
				factory(json) :
				new AccessControlGroupsMessageDataContract(json);
		}
		
		/// <summary>
		/// Registers in this class's map and in the base map, so parsing through either entry point
		/// can reach the subtype; the two registrations happen in that order.
		/// </summary>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AccessControlGroupsMessageDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Accepted by the base because the factory returns a subclass of the base message
			// type.
			MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			return string.Format("[AccessControlGroupsMessageDataContract: Added='{0}', Changed='{1}', Removed='{2}']", _AddedHasValue ? Convert.ToString(_Added) : "<not set>", _ChangedHasValue ? Convert.ToString(_Changed) : "<not set>", _RemovedHasValue ? Convert.ToString(_Removed) : "<not set>");
		}
	}
}
