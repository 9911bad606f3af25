/*
 * Carries the subscription id of a queue subscription state message on top of the members
 * inherited from SubscriptionStateMessageDataContract, and converts it to and from JSON. The
 * parameterless constructor stamps a fixed type URN into __TypeValue. The json constructor lets
 * the base read the inherited members first, then assigns SubscriptionId through its setter, which
 * raises SubscriptionIdHasValue. The static CreateFromJson, ConvertFromJson and RegisterSubtype
 * are declared new, hiding the base versions so callers get this type back.
 */
#pragma warning disable 1591

namespace PELMEDEX.ICWS.Queues
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;

	using PELMEDEX.ICWS.Messaging;
	using PELMEDEX.WebServices.Core;

	public class QueueSubscriptionStateMessageDataContract
		: SubscriptionStateMessageDataContract
	{
		public QueueSubscriptionStateMessageDataContract()
		{
			__TypeValue = "urn:pelmedex.com:queues:queueSubscriptionStateMessage";
		}

		protected QueueSubscriptionStateMessageDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Runs after base(json) has finished, so the inherited members are already populated
			// when the subscription id is read.
			json.SetValue(_SubscriptionIdPropertyName, v => SubscriptionId = v, JsonConverters.ToString, JsonBuilderOptions.None, "QueueSubscriptionStateMessageDataContract");
		}

		#region Properties
		public string SubscriptionId
		{
			get
			{
				return _SubscriptionId;
			}
			set
			{
				_SubscriptionId = value;
				_SubscriptionIdHasValue = true;
			}
		}
		public bool SubscriptionIdHasValue
		{
			get
			{
				return _SubscriptionIdHasValue;
			}
		}
		#pragma warning restore 1591
		#endregion Proeprties

		#region Methods

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_SubscriptionIdPropertyName, _SubscriptionId, _SubscriptionIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
		}

		public static new QueueSubscriptionStateMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static new QueueSubscriptionStateMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, QueueSubscriptionStateMessageDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
				return factory(json);
			return new QueueSubscriptionStateMessageDataContract(json);
		}

		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, QueueSubscriptionStateMessageDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Also hands the same name and factory to
			// SubscriptionStateMessageDataContract.RegisterSubtype. Because Func is covariant in
			// its result, a factory returning this type fits the base signature without a cast.
			SubscriptionStateMessageDataContract.RegisterSubtype(typeName, factory);
		}

		public override string ToString()
		{
			// A subscription id set to null prints as '' while one never set prints as <not set>,
			// because the flag, not the value, picks the branch.
			return string.Format("[QueueSubscriptionStateMessageDataContract: SubscriptionId='{0}']", (_SubscriptionIdHasValue ? Convert.ToString(_SubscriptionId) : "<not set>"));
		}
		#pragma warning disable 1591
			#endregion Methods
		

		private static readonly Dictionary<string, Func<IDictionary<string, object>, QueueSubscriptionStateMessageDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, QueueSubscriptionStateMessageDataContract>>();

		private const string _SubscriptionIdPropertyName = "subscriptionId";
		private string _SubscriptionId;
		private bool _SubscriptionIdHasValue;
	}
}

#pragma warning restore 1591
