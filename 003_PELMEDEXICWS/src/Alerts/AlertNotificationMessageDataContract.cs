using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using PELMEDEX.ICWS.Messaging;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
	/// <summary>
	/// Notification containing a list of alerts.
	/// </summary>
	public class AlertNotificationMessageDataContract : MessageDataContract
	{
		private const string _AlertNotificationListPropertyName = "alertNotificationList";

		private List<AlertNotificationDataContract> _AlertNotificationList;
		private bool _AlertNotificationListHasValue;

		/// <summary>
		/// Each list element is parsed through AlertNotificationDataContract.ConvertFromJson, so
		/// alert subtypes registered there are built inside this list too.
		/// </summary>
		private static Converter<List<AlertNotificationDataContract>> _ToAlertNotificationList = delegate (object o0) { return JsonConverters.ToList<AlertNotificationDataContract>(o0, delegate (object o1) { return JsonConverters.ToObject<AlertNotificationDataContract>(o1, AlertNotificationDataContract.ConvertFromJson); }); };
		/// <summary>
		/// Converts a single element on its own; the list converter above builds its own inline
		/// delegate rather than this one.
		/// </summary>
		private static Converter<AlertNotificationDataContract> _ToAlertNotificationList_ = delegate (object o1) { return JsonConverters.ToObject<AlertNotificationDataContract>(o1, AlertNotificationDataContract.ConvertFromJson); };
		private static Func<List<AlertNotificationDataContract>, string> _ToAlertNotificationList__ = delegate (List<AlertNotificationDataContract> list0) { return JsonBuilder.SerializeList<AlertNotificationDataContract>(list0, JsonBuilder.SerializeDataContract<AlertNotificationDataContract>); };

		/// <summary>
		/// Creates a new instance of this data contract.
		/// </summary>
		public AlertNotificationMessageDataContract()
        {
			// The type URN is set only for instances built in code; the JSON constructor leaves
			// the type to whatever the base reads from the JSON.
			__TypeValue = "urn:pelmedex.com:alerts:alertNotificationMessage";
        }

		/// <summary>
		/// Creates a new instance of this data contract from a JSON dictionary.
		/// </summary>
		/// <param name="json">JSON dictionary containing the serialized data contract.</param>
		protected AlertNotificationMessageDataContract(IDictionary<string, object> json) : base(json)
        {
			// The list is optional, so a message with no "alertNotificationList" member keeps
			// AlertNotificationListHasValue false and the list null.
			json.SetValue( _AlertNotificationListPropertyName, v => AlertNotificationList = v, _ToAlertNotificationList, JsonBuilderOptions.None, "AlertNotificationMessageDataContract");
		}

		/// <summary>
		/// The list of alert notifications.
		/// </summary>
		public List<AlertNotificationDataContract> AlertNotificationList
		{
			get { return _AlertNotificationList; }
			set
			{
				_AlertNotificationList = value;
				_AlertNotificationListHasValue = true;
			}
		}

		/// <summary>
		/// Flag indicating whether or not the AlertNotificationList property has been assigned a value.
		/// </summary>
		public bool AlertNotificationListHasValue
		{
			get { return _AlertNotificationListHasValue; }
		}

		/// <summary>
		/// Adds data members to the JSON builder.
		/// </summary>
		/// <param name="builder">JSON Builder.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Only the list itself is flagged; changing its contents after assignment still
			// serializes, because the flag tracks assignment, not contents.
			builder.AddMember( _AlertNotificationListPropertyName, _AlertNotificationList, _AlertNotificationListHasValue, JsonBuilderOptions.None, _ToAlertNotificationList__);
		}

		/// <summary>
		/// Creates a new instance from deserialized JSON.
		/// </summary>
		/// <param name="json">JSON string containing the serialized object.</param>
		/// <returns>Newly created instance of this object.</returns>
		public static new AlertNotificationMessageDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts a JSON object into an instance of this data contract.
		/// </summary>
		/// <param name="json">Dictionary containing a parsed JSON object.</param>
		/// <returns>Newly created instance of this object.</returns>
		public static new AlertNotificationMessageDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out Func<IDictionary<string, object>, AlertNotificationMessageDataContract> f))
				return f(json);
			return new AlertNotificationMessageDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, AlertNotificationMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AlertNotificationMessageDataContract>>();

		/// <summary>
		/// Registers a subtype for this data contract.
		/// </summary>
		/// <param name="typeName">Name of subtype.</param>
		/// <param name="factory">Factory function for creating an instance of the subtype.</param>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AlertNotificationMessageDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// Registering here also registers the factory with MessageDataContract, so a message
			// parsed through the general message path turns into this subtype as well.
			MessageDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// String representation of this data contract.
		/// </summary>
		/// <returns>String representation of this data contract.</returns>
		public override string ToString()
		{
			// Convert.ToString on a List prints the list's type name, not its elements.
			return String.Format(CultureInfo.InvariantCulture, "[AlertNotificationMessageDataContract: AlertNotificationList='{0}']", _AlertNotificationListHasValue ? Convert.ToString(_AlertNotificationList) : "<not set>");
		}

	}
}
