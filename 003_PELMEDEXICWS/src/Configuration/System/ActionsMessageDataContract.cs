using System;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.ICWS.Messaging;
using PELMEDEX.WebServices.Core;





namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
	/// A data contract that represents a message for actions.
	/// </summary>
	public class ActionsMessageDataContract : MultipleSubscriptionMessageDataContract
	{
		private const string _AddedPropertyName = "added";
		private const string _ChangedPropertyName = "changed";
		private const string _RemovedPropertyName = "removed";
		
		private static readonly Dictionary<string, Func<IDictionary<string, object>, ActionsMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ActionsMessageDataContract>>();
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ActionsMessageDataContract"/> class.
		/// </summary>
		public ActionsMessageDataContract()
		{
			// Only the parameterless constructor sets the type marker; the JSON constructor leaves
			// it to the base reading it from the input.
			__TypeValue = "urn:pelmedex.com:configuration.system:actionsMessage";
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ActionsMessageDataContract"/> class
		/// with values from a JSON object. Derived types should call the base constructor
		/// with the JSON object to ensure proper deserialization of the derived type.
		/// </summary>
		protected ActionsMessageDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Added and Changed hold full action records, while Removed holds only string
			// identifiers, so a removed action cannot be rebuilt from the message.
			json.SetValue(_AddedPropertyName, v => Added = v, (o0) => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, ActionDataContract.ConvertFromJson)), JsonBuilderOptions.OmitWhenNull, "ActionsMessageDataContract");
			json.SetValue(_ChangedPropertyName, v => Changed = v, (o0) => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, ActionDataContract.ConvertFromJson)), JsonBuilderOptions.OmitWhenNull, "ActionsMessageDataContract");
			// Each list is optional; a message may carry any combination of added, changed and
			// removed.
			json.SetValue(_RemovedPropertyName, v => Removed = v, (o0) => JsonConverters.ToList(o0, JsonConverters.ToString), JsonBuilderOptions.OmitWhenNull, "ActionsMessageDataContract");
		}
		
		private List<ActionDataContract> _Added;
		private bool _AddedHasValue;
		
		/// <summary>
		/// A list of actions that were added.
		/// </summary>
		public List<ActionDataContract> Added
		{
			get
			{
				return _Added;
			}
			set
			{
				_Added = value;
				_AddedHasValue = true;
			}
		}
		
		/// <summary>
		/// Determines if the <see cref="Added"/> has been set to a value.
		/// </summary>
		public bool AddedHasValue
		{
			get
			{
				return _AddedHasValue;
			}
		}
		
		private List<ActionDataContract> _Changed;
		private bool _ChangedHasValue;
		
		/// <summary>
		/// A list of actions that were changed.
		/// </summary>
		public List<ActionDataContract> Changed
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
		
		/// <summary>
		/// Determines if the <see cref="Changed"/> has been set to a value.
		/// </summary>
		public bool ChangedHasValue
		{
			get
			{
				return _ChangedHasValue;
			}
		}
		
		private List<string> _Removed;
		private bool _RemovedHasValue;
		
		/// <summary>
		/// A list of IDs for actions that were removed.
		/// </summary>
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
		
		/// <summary>
		/// Determines if the <see cref="Removed"/> has been set to a value.
		/// </summary>
		public bool RemovedHasValue
		{
			get
			{
				return _RemovedHasValue;
			}
		}
		
		/// <summary>
		/// A hook that allows subclasses to add members from this data contract in addition
		/// to the base members from <see cref="PELMEDEX.WebServices.Core.DataContractBase.AddMembers(JsonBuilder)"/>.
		/// The default implementation adds members with values set, and calls the base implementation.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// With OmitWhenNull, a list set to null is left out entirely, while an empty list is
			// still written.
			builder.AddMember(_AddedPropertyName, _Added, _AddedHasValue, JsonBuilderOptions.OmitWhenNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_ChangedPropertyName, _Changed, _ChangedHasValue, JsonBuilderOptions.OmitWhenNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_RemovedPropertyName, _Removed, _RemovedHasValue, JsonBuilderOptions.OmitWhenNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
		}
		
		/// <summary>
		/// Creates an <see cref="ActionsMessageDataContract"/> from a JSON string.
		/// </summary>
		public static new ActionsMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Creates an <see cref="ActionsMessageDataContract"/> from a JSON object.
		/// </summary>
		public static new ActionsMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// Subtype lookup uses only this class's registry, which RegisterSubtype below fills as
			// well.
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ActionsMessageDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new ActionsMessageDataContract(json);
		}
		
		/// <summary>
		/// Registers a factory method for a specific type name.
		/// </summary>
		/// <param name="typeName">The value of the "_type" member for the wire format.</param>
		/// <param name="factory">The factory function that converts a JSON object into the C# type.</param>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ActionsMessageDataContract> factory)
		{
			// Registration is made here and on the base message type, so messages parsed through
			// either class reach the same factory.
			_SubtypeFactories[typeName] = factory;
			// Without this call, a message parsed through the base message type would not become
			// this subtype.
			MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
		}
		
		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		public override string ToString()
		{
			// List members print their type name rather than their contents.
			return String.Format("[ActionsMessageDataContract: Added='{0}', Changed='{1}', Removed='{2}']",
				(_AddedHasValue ? Convert.ToString(_Added) : "<not set>"),
				(_ChangedHasValue ? Convert.ToString(_Changed) : "<not set>"),
				(_RemovedHasValue ? Convert.ToString(_Removed) : "<not set>"));
		}
	}
}
