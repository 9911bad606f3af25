/*
 * Wraps a list of history items as a message: a MessageDataContract subclass whose only extra
 * field, InteractionHistory, maps to the "interactionHistory" JSON key. Reading converts each list
 * element with HistoryItemDataContract.ConvertFromJson, so item subtypes registered there are
 * honored. Writing serializes each element as a data contract. Subtype registration is recorded
 * both here and in MessageDataContract's registry.
 */
#pragma warning disable 1591

using System;
using PELMEDEX.WebServices.Core;
using HistoryItemDataContractList = global::System.Collections.Generic.List<global::PELMEDEX.ICWS.Interactions.HistoryItemDataContract>;

namespace PELMEDEX.ICWS.Interactions
{
	public class HistoryMessageDataContract
		: global::PELMEDEX.ICWS.Messaging.MessageDataContract
	{
		// Constructors

		public HistoryMessageDataContract()
		{
			// Only the parameterless constructor assigns this urn to the inherited __TypeValue;
			// the json constructor leaves it alone.
			__TypeValue = "urn:pelmedex.com:interactions:historyMessage";
		}
		
		protected HistoryMessageDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
			: base(json)
		{

			// The converter nests two steps: ToList over the JSON array, then ToObject on each
			// element with HistoryItemDataContract.ConvertFromJson as the factory.
			json.SetValue(
				_InteractionHistoryPropertyName,
				v => InteractionHistory = v,
				o0 => global::PELMEDEX.WebServices.Core.JsonConverters.ToList(o0,
					o1 => global::PELMEDEX.WebServices.Core.JsonConverters.ToObject(o1,
	HistoryItemDataContract.ConvertFromJson)),
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				"HistoryMessageDataContract");
		}

		// Instance Properties

		public HistoryItemDataContractList InteractionHistory
		{
			get
			{
				return _InteractionHistory;
			}
			// Assigning replaces the list reference and raises the flag, even when the list is
			// null or empty.
			set
			{
				_InteractionHistory = value;
				_InteractionHistoryHasValue = true;
			}
		}

		public bool InteractionHistoryHasValue
		{
			get
			{
				return _InteractionHistoryHasValue;
			}
		}

		// Instance Methods

		protected override void AddMembers(global::PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			// Base members are written first; the list is then serialized element by element with
			// SerializeDataContract.
			base.AddMembers(builder);
			builder.AddMember(
				_InteractionHistoryPropertyName,
				_InteractionHistory,
				_InteractionHistoryHasValue,
				global::PELMEDEX.WebServices.Core.JsonBuilderOptions.IgnoreNull,
				list0 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeList(list0,
					global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
		}

		// Static Methods

		public static new HistoryMessageDataContract CreateFromJson(global::System.String json)
		{
			return ConvertFromJson(
				global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}
		
		public static new HistoryMessageDataContract ConvertFromJson(
			global::System.Collections.Generic.IDictionary<string, object> json)
		{
			string typeName = DictionaryExtensions.GetTypeNameOrNull(json);
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>,
				HistoryMessageDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				return factory(json);
			}
			return new HistoryMessageDataContract(json);
		}

		public static new void RegisterSubtype(
			string typeName,
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>,
				HistoryMessageDataContract> factory)
		{
			// The factory is stored in this class's table and also passed to
			// MessageDataContract.RegisterSubtype. This works because Func is covariant in its
			// result type. A name registered here can then be resolved through either class's
			// ConvertFromJson.
			_SubtypeFactories[typeName] = factory;
			PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
		}

		// Overrides

		public override string ToString()
		{
			// Convert.ToString on a List returns its type name, not its items.
			return string.Format("[HistoryMessageDataContract: " +
				"InteractionHistory='{0}']",
				_InteractionHistoryHasValue ? Convert.ToString(_InteractionHistory) : "<not set>");
		}

		// Members

		private const string _InteractionHistoryPropertyName = "interactionHistory";

		private HistoryItemDataContractList _InteractionHistory;
		private bool _InteractionHistoryHasValue;

		private static readonly global::System.Collections.Generic.Dictionary<string,
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, HistoryMessageDataContract>>
			_SubtypeFactories = new global::System.Collections.Generic.Dictionary<string,
				global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, HistoryMessageDataContract>>();
	}
}
