using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
	/// <summary>
	/// Subscription for alert sets. Describes which sets to add or remove from the current subscription.
	/// </summary>
	public class AlertNotificationSubscriptionDataContract : DataContractBase
	{
		private const string _AlertSetsAddedPropertyName = "alertSetsAdded";
		private const string _AlertSetsRemovedPropertyName = "alertSetsRemoved";

		private List<AlertSetKeyDataContract> _AlertSetsAdded;
		private bool _AlertSetsAddedHasValue;
		private List<AlertSetKeyDataContract> _AlertSetsRemoved;
		private bool _AlertSetsRemovedHasValue;

		/// <summary>
		/// The added and removed lists use identical converters but are kept as separate fields,
		/// one per member.
		/// </summary>
		private static Converter<List<AlertSetKeyDataContract>> _ToAlertSetsAdded = delegate (object o0) { return JsonConverters.ToList<AlertSetKeyDataContract>(o0, delegate (object o1) { return JsonConverters.ToObject<AlertSetKeyDataContract>(o1, AlertSetKeyDataContract.ConvertFromJson); }); };
		private static Converter<List<AlertSetKeyDataContract>> _ToAlertSetsRemoved = delegate (object o0) { return JsonConverters.ToList<AlertSetKeyDataContract>(o0, delegate (object o1) { return JsonConverters.ToObject<AlertSetKeyDataContract>(o1, AlertSetKeyDataContract.ConvertFromJson); }); };
		/// <summary>
		/// Single-element converters; the list converters build their own inline element delegate
		/// instead of using these.
		/// </summary>
		private static Converter<AlertSetKeyDataContract> _ToAlertSetsAdded_ = delegate (object o1) { return JsonConverters.ToObject<AlertSetKeyDataContract>(o1, AlertSetKeyDataContract.ConvertFromJson); };
		private static Converter<AlertSetKeyDataContract> _ToAlertSetsRemoved_ = delegate (object o1) { return JsonConverters.ToObject<AlertSetKeyDataContract>(o1, AlertSetKeyDataContract.ConvertFromJson); };
		private static Func<List<AlertSetKeyDataContract>, string> _ToAlertSetsAdded__ = delegate (List<AlertSetKeyDataContract> list0) { return JsonBuilder.SerializeList<AlertSetKeyDataContract>(list0, JsonBuilder.SerializeDataContract<AlertSetKeyDataContract>); };
		private static Func<List<AlertSetKeyDataContract>, string> _ToAlertSetsRemoved__ = delegate (List<AlertSetKeyDataContract> list0) { return JsonBuilder.SerializeList<AlertSetKeyDataContract>(list0, JsonBuilder.SerializeDataContract<AlertSetKeyDataContract>); };

		/// <summary>
		/// Creates a new instance of this data contract.
		/// </summary>
		public AlertNotificationSubscriptionDataContract()
        {
        }

		/// <summary>
		/// Creates a new instance of this data contract from a JSON dictionary.
		/// </summary>
		/// <param name="json">JSON dictionary containing the serialized data contract.</param>
		protected AlertNotificationSubscriptionDataContract(IDictionary<string, object> json) : base(json)
        {
			// Both lists are marked Required, so a subscription message is expected to carry both
			// members even when one has no entries; use an empty list for "nothing to add" or
			// "nothing to remove".
			json.SetValue( _AlertSetsAddedPropertyName, v => AlertSetsAdded = v, _ToAlertSetsAdded, JsonBuilderOptions.Required, "AlertNotificationSubscriptionDataContract");
			json.SetValue( _AlertSetsRemovedPropertyName, v => AlertSetsRemoved = v, _ToAlertSetsRemoved, JsonBuilderOptions.Required, "AlertNotificationSubscriptionDataContract");
		}

		/// <summary>
		/// List of alert sets you want to subscribe to.
		/// </summary>
		public List<AlertSetKeyDataContract> AlertSetsAdded
		{
			get { return _AlertSetsAdded; }
			set
			{
				_AlertSetsAdded = value;
				_AlertSetsAddedHasValue = true;
			}
		}

		/// <summary>
		/// Flag indicating whether or not the AlertSetsAdded property has been assigned a value.
		/// </summary>
		public bool AlertSetsAddedHasValue
		{
			get { return _AlertSetsAddedHasValue; }
		}

		/// <summary>
		/// List of alert sets you want to unsubscribe from.
		/// </summary>
		public List<AlertSetKeyDataContract> AlertSetsRemoved
		{
			// Setting either list to null still raises its HasValue flag, so null gets passed to
			// the list serializer rather than the member being skipped.
			get { return _AlertSetsRemoved; }
			set
			{
				_AlertSetsRemoved = value;
				_AlertSetsRemovedHasValue = true;
			}
		}

		/// <summary>
		/// Flag indicating whether or not the AlertSetsRemoved property has been assigned a value.
		/// </summary>
		public bool AlertSetsRemovedHasValue
		{
			get { return _AlertSetsRemovedHasValue; }
		}

		/// <summary>
		/// Adds data members to the JSON builder.
		/// </summary>
		/// <param name="builder">JSON Builder.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Members are written added first, then removed, matching the order in which the JSON
			// constructor reads them.
			builder.AddMember( _AlertSetsAddedPropertyName, _AlertSetsAdded, _AlertSetsAddedHasValue, JsonBuilderOptions.Required, _ToAlertSetsAdded__);
			builder.AddMember( _AlertSetsRemovedPropertyName, _AlertSetsRemoved, _AlertSetsRemovedHasValue, JsonBuilderOptions.Required, _ToAlertSetsRemoved__);
		}

		/// <summary>
		/// Creates a new instance from deserialized JSON.
		/// </summary>
		/// <param name="json">JSON string containing the serialized object.</param>
		/// <returns>Newly created instance of this object.</returns>
		public static new AlertNotificationSubscriptionDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts a JSON object into an instance of this data contract.
		/// </summary>
		/// <param name="json">Dictionary containing a parsed JSON object.</param>
		/// <returns>Newly created instance of this object.</returns>
		public static new AlertNotificationSubscriptionDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out Func<IDictionary<string, object>, AlertNotificationSubscriptionDataContract> f))
				return f(json);
			return new AlertNotificationSubscriptionDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, AlertNotificationSubscriptionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AlertNotificationSubscriptionDataContract>>();

		/// <summary>
		/// Registers a subtype for this data contract.
		/// </summary>
		/// <param name="typeName">Name of subtype.</param>
		/// <param name="factory">Factory function for creating an instance of the subtype.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AlertNotificationSubscriptionDataContract> factory)
		{
			// Unlike the message contract, registration here only affects this contract's own
			// ConvertFromJson and is not forwarded to any base type.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// String representation of this data contract.
		/// </summary>
		/// <returns>String representation of this data contract.</returns>
		public override string ToString()
		{
			// List members print via Convert.ToString, which shows the list's type name rather
			// than the alert set keys.
			return String.Format(CultureInfo.InvariantCulture, "[AlertNotificationSubscriptionDataContract: AlertSetsAdded='{0}', AlertSetsRemoved='{1}']", _AlertSetsAddedHasValue ? Convert.ToString(_AlertSetsAdded) : "<not set>", _AlertSetsRemovedHasValue ? Convert.ToString(_AlertSetsRemoved) : "<not set>");
		}

	}
}
