/*
 * Converts a message carrying three column-change lists (Added, Changed, Removed) between a parsed
 * JSON object and typed properties. Each property setter also raises a matching HasValue flag, and
 * both serialization and ToString read that flag to tell a never-assigned member from an assigned
 * one. Parsing runs CreateFromJson, then ConvertFromJson, then either a registered subtype factory
 * or the protected JSON constructor. The static subtype table is shared by every caller, so
 * RegisterSubtype must run before a payload with that type name is converted for the factory to be
 * chosen.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People {
	public class QueueColumnsMessageDataContract : PELMEDEX.ICWS.Messaging.MultipleSubscriptionMessageDataContract {
		const string _AddedPropertyName = "added";
		const string _ChangedPropertyName = "changed";
		const string _RemovedPropertyName = "removed";

		/// <summary>
		/// Only this constructor stamps the message type identifier; the JSON constructor does not
		/// set __TypeValue itself.
		/// </summary>
		public QueueColumnsMessageDataContract() {
			__TypeValue = "urn:pelmedex.com:configuration.people:queueColumnsMessage";
		}
		/// <summary>
		/// Each SetValue call gets the member name, a setter lambda, a converter and an option.
		/// Assigning through the property rather than the field means any value stored here also
		/// raises its HasValue flag. Column items go through
		/// QueueColumnDataContract.ConvertFromJson, so that class's own subtype registrations apply
		/// to each element.
		/// </summary>
		protected QueueColumnsMessageDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json) {
			json.SetValue<global::System.Collections.Generic.List<QueueColumnDataContract>>(_AddedPropertyName, v => Added = v, o => JsonConverters.ToList<QueueColumnDataContract>(o, o0 => JsonConverters.ToObject<QueueColumnDataContract>(o0, QueueColumnDataContract.ConvertFromJson)), JsonBuilderOptions.ThrowIfCannotConvert, "QueueColumnsMessageDataContract");
			json.SetValue<global::System.Collections.Generic.List<QueueColumnDataContract>>(_ChangedPropertyName, v => Changed = v, o => JsonConverters.ToList<QueueColumnDataContract>(o, o0 => JsonConverters.ToObject<QueueColumnDataContract>(o0, QueueColumnDataContract.ConvertFromJson)), JsonBuilderOptions.ThrowIfCannotConvert, "QueueColumnsMessageDataContract");
			json.SetValue<global::System.Collections.Generic.List<string>>(_RemovedPropertyName, v => Removed = v, o => JsonConverters.ToList<string>(o, JsonConverters.ToString), JsonBuilderOptions.ThrowIfCannotConvert, "QueueColumnsMessageDataContract");
		}

		global::System.Collections.Generic.List<QueueColumnDataContract> _Added;
		/// <summary>
		/// Stays false until the setter runs. Assigning null still sets it to true, so "set to
		/// null" and "never set" remain distinct.
		/// </summary>
		bool _AddedHasValue;

		public global::System.Collections.Generic.List<QueueColumnDataContract> Added {
			get { return _Added; }
			set { _Added = value; _AddedHasValue = true; }
		}

		public bool AddedHasValue { get { return _AddedHasValue; } }

		global::System.Collections.Generic.List<QueueColumnDataContract> _Changed;
		bool _ChangedHasValue;

		public global::System.Collections.Generic.List<QueueColumnDataContract> Changed {
			get { return _Changed; }
			set { _Changed = value; _ChangedHasValue = true; }
		}

		public bool ChangedHasValue { get { return _ChangedHasValue; } }

		global::System.Collections.Generic.List<string> _Removed;
		bool _RemovedHasValue;

		public global::System.Collections.Generic.List<string> Removed {
			get { return _Removed; }
			set { _Removed = value; _RemovedHasValue = true; }
		}

		public bool RemovedHasValue { get { return _RemovedHasValue; } }

		/// <summary>
		/// The base members are added first, then the three lists in this order. Each call passes
		/// the HasValue flag next to the field, so the builder receives both.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			builder.AddMember<global::System.Collections.Generic.List<QueueColumnDataContract>>(_AddedPropertyName,_Added,_AddedHasValue,JsonBuilderOptions.ThrowIfCannotConvert,list0 => JsonBuilder.SerializeList<QueueColumnDataContract>(list0, item0 => JsonBuilder.SerializeDataContract(item0)));
			builder.AddMember<global::System.Collections.Generic.List<QueueColumnDataContract>>(_ChangedPropertyName,_Changed,_ChangedHasValue,JsonBuilderOptions.ThrowIfCannotConvert,list0 => JsonBuilder.SerializeList<QueueColumnDataContract>(list0, item0 => JsonBuilder.SerializeDataContract(item0)));
			builder.AddMember<global::System.Collections.Generic.List<string>>(_RemovedPropertyName,_Removed,_RemovedHasValue,JsonBuilderOptions.ThrowIfCannotConvert,list0 => JsonBuilder.SerializeList<string>(list0, item0 => JsonBuilder.SerializeString(item0)));
		}

		public static QueueColumnsMessageDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Dispatches on the JSON type name. If the name is missing or not registered, the result
		/// is a plain QueueColumnsMessageDataContract built by the JSON constructor. If the name
		/// was registered with a factory, that factory's result is returned instead.
		/// </summary>
		public static QueueColumnsMessageDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out var subtypeFactory))
				return subtypeFactory(json);
			return new QueueColumnsMessageDataContract(json);
		}

		/// <summary>
		/// Static, so one table serves all instances and all conversions of this class.
		/// </summary>
		static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object> , QueueColumnsMessageDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object> , QueueColumnsMessageDataContract>>();

		/// <summary>
		/// The indexer assignment replaces any factory already registered under the same name
		/// instead of throwing. The same name and factory are then passed to the base message
		/// class's RegisterSubtype as well.
		/// </summary>
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object> , QueueColumnsMessageDataContract> factory) {
			_SubtypeFactories[typeName] = factory;
			PELMEDEX.ICWS.Messaging.MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Unassigned members print "&lt;not set&gt;". A member set to null prints as empty. A list
		/// prints through Convert.ToString, which gives its type name rather than its items.
		/// </summary>
		public override string ToString() {
			return string.Format("[QueueColumnsMessageDataContract: Added='{0}', Changed='{1}', Removed='{2}']", _AddedHasValue ? global::System.Convert.ToString(_Added) : "<not set>", _ChangedHasValue ? global::System.Convert.ToString(_Changed) : "<not set>", _RemovedHasValue ? global::System.Convert.ToString(_Removed) : "<not set>");
		}
	}
}
