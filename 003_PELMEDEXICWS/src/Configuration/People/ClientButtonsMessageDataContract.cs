/*
 * Carries a subscription message that reports changes to client buttons as three optional lists:
 * added and changed buttons as full ClientButtonDataContract objects, and removed entries as plain
 * strings. Parsing and writing follow the same pattern as the other data contracts. The dictionary
 * constructor fills each list through its property setter, and AddMembers emits the lists after
 * the base class's members. RegisterSubtype keeps this class's factory table and the base message
 * class's table in step, so a subtype resolves from either entry point.
 */
#pragma warning disable 1591

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
	public partial class ClientButtonsMessageDataContract
		: PELMEDEX.ICWS.Messaging.MultipleSubscriptionMessageDataContract
	{
		public ClientButtonsMessageDataContract()
			: base()
		{
			// Only the parameterless constructor assigns this URN. Instances built from JSON get
			// whatever the base dictionary constructor sets.
			__TypeValue = "urn:pelmedex.com:configuration.people:clientButtonsMessage"; // ClientButtonsMessageDataContract
		}
	
		protected ClientButtonsMessageDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
			: base(json)
		{
            // All three members use NullableAndOptional, so the converter lambdas receive whatever
            // "added", "changed" and "removed" hold in the message.
            json.SetValue(_AddedPropertyName, v => Added = v, o => o.ToList(o0 => o0.ToObject(ClientButtonDataContract.ConvertFromJson)), JsonBuilderOptions.NullableAndOptional, "ClientButtonsMessageDataContract"); // ClientButtonsMessageDataContract
			json.SetValue(_ChangedPropertyName, v => Changed = v, o => o.ToList(o0 => o0.ToObject(ClientButtonDataContract.ConvertFromJson)), JsonBuilderOptions.NullableAndOptional, "ClientButtonsMessageDataContract"); // ClientButtonsMessageDataContract
			// Removed entries are converted one by one with JsonConverters.ToString, unlike Added
			// and Changed, which build full button objects.
			json.SetValue(_RemovedPropertyName, v => Removed = v, o => o.ToList(JsonConverters.ToString), JsonBuilderOptions.NullableAndOptional, "ClientButtonsMessageDataContract"); // ClientButtonsMessageDataContract
		}
	
		#region Properties
		
		/// <summary>
		/// Like every property here, the setter marks AddedHasValue true even when the assigned
		/// list is null.
		/// </summary>
		public global::System.Collections.Generic.List<ClientButtonDataContract> Added
		{
			get { return _Added; }
			set
			{
				_Added = value;
				_AddedHasValue = true;
			}
		}
	
		public bool AddedHasValue
		{
			get { return _AddedHasValue; }
		}
		
		public global::System.Collections.Generic.List<ClientButtonDataContract> Changed
		{
			get { return _Changed; }
			set
			{
				_Changed = value;
				_ChangedHasValue = true;
			}
		}
	
		public bool ChangedHasValue
		{
			get { return _ChangedHasValue; }
		}
		
		public global::System.Collections.Generic.List<string> Removed
		{
			get { return _Removed; }
			set
			{
				_Removed = value;
				_RemovedHasValue = true;
			}
		}
	
		public bool RemovedHasValue
		{
			get { return _RemovedHasValue; }
		}
		
		#endregion
	
		#region Core Implementation
        	
		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
            base.AddMembers(builder);
            // The order added, changed, removed matches the constructor, and Removed is written
            // with SerializeString to mirror its string parsing.
            builder
			.AddMember(_AddedPropertyName, _Added, _AddedHasValue, JsonBuilderOptions.NullableAndOptional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract))
			.AddMember(_ChangedPropertyName, _Changed, _ChangedHasValue, JsonBuilderOptions.NullableAndOptional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract))
			.AddMember(_RemovedPropertyName, _Removed, _RemovedHasValue, JsonBuilderOptions.NullableAndOptional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString))
			;
		}

		public static new ClientButtonsMessageDataContract CreateFromJson(string json)
		{
			return ClientButtonsMessageDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}
	
		/// <summary>
		/// Declared with new, so it hides the base class's ConvertFromJson. Callers typed as the
		/// base class reach the base version instead.
		/// </summary>
		public static new ClientButtonsMessageDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ClientButtonsMessageDataContract> factory;
			// A registered subtype factory takes precedence over this class's own constructor.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			else
			{
				return new ClientButtonsMessageDataContract(json);
			}
		}
		
		public static new void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ClientButtonsMessageDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// The factory is also handed to the base class's registry. Delegate covariance lets a
			// function returning this class stand in for one returning the base type.
			PELMEDEX.ICWS.Messaging.MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
		}
	
		public override string ToString()
		{
			// Each list prints "<not set>" until assigned. An assigned list prints through
			// Convert.ToString, so null shows as ''.
			return string.Format("[{0}: " +
				"Added='{1}'" +
				", Changed='{2}'" +
				", Removed='{3}'" +
				"]",
				"ClientButtonsMessageDataContract",
				_AddedHasValue ? global::System.Convert.ToString(_Added) : "<not set>",
				_ChangedHasValue ? global::System.Convert.ToString(_Changed) : "<not set>",
				_RemovedHasValue ? global::System.Convert.ToString(_Removed) : "<not set>"
			);
		}
		
		#endregion
	
		private const string _AddedPropertyName = "added";
		private const string _ChangedPropertyName = "changed";
		private const string _RemovedPropertyName = "removed";
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ClientButtonsMessageDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ClientButtonsMessageDataContract>>();
	
		private global::System.Collections.Generic.List<ClientButtonDataContract> _Added;
		private bool _AddedHasValue;
		private global::System.Collections.Generic.List<ClientButtonDataContract> _Changed;
		private bool _ChangedHasValue;
		private global::System.Collections.Generic.List<string> _Removed;
		private bool _RemovedHasValue;
	}
}
#pragma warning restore 1591
