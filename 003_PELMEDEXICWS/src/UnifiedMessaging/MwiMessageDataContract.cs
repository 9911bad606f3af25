using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.UnifiedMessaging
{
	/// <summary>
	/// Message-waiting notice carrying a count of waiting messages.
	/// </summary>
	public class MwiMessageDataContract 
		: PELMEDEX.ICWS.Messaging.MessageDataContract
	{
		#region Members and Constructors
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, MwiMessageDataContract>> _SubtypeFactories 
			= new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, MwiMessageDataContract>>();

		/// <summary>
		/// JSON member name for the waiting count; it must match the service field exactly.
		/// </summary>
		private const string _MessagesWaitingPropertyName = "messagesWaiting";

		private int _MessagesWaiting;
		private bool _MessagesWaitingHasValue;


		/// <summary>
		/// Creates an instance of MwiMessageDataContract.
		/// </summary>
		public MwiMessageDataContract ()
		{
			__TypeValue = "urn:pelmedex.com:unifiedMessaging:mwiMessage";
		}

		/// <summary>
		/// Converts from a json object to MwiMessageDataContract.
		/// </summary>
		protected MwiMessageDataContract (global::System.Collections.Generic.IDictionary<string, object> json)
			: base(json)
		{
			// Only set when messagesWaiting is present; otherwise MessagesWaiting stays 0 with
			// MessagesWaitingHasValue false, so a real count of 0 is told apart by the flag.
			json.SetValue(_MessagesWaitingPropertyName, v => MessagesWaiting = v, JsonConverters.ToInt32, JsonBuilderOptions.None, "MwiMessageDataContract");
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets MessagesWaiting.
		/// </summary>
		public int MessagesWaiting
		{
			get
			{
				return _MessagesWaiting;
			}
			// Assigning 0 still marks the count as set, so it will be written as 0.
			set
			{
				_MessagesWaiting = value;
				_MessagesWaitingHasValue = true;
			}
		}
		/// <summary>
		/// Gets whether MessagesWaiting has been set.
		/// </summary>
		public bool MessagesWaitingHasValue
		{
			get
			{
				return _MessagesWaitingHasValue;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Serializes MwiMessageDataContract to JSON.
		/// </summary>
		protected override void AddMembers (PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);

			// The count is left out of the JSON when never set, rather than written as 0.
			builder.AddMember(_MessagesWaitingPropertyName, _MessagesWaiting, _MessagesWaitingHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeInt);
		}

		/// <summary>
		/// Creates an instance of MwiMessageDataContract from a json string.
		/// </summary>
		public static new MwiMessageDataContract CreateFromJson(string json)
		{
			var jsonObject = JsonParser.ParseObject(json);
			return ConvertFromJson(jsonObject);
		}
		/// <summary>
		/// Converts from a json object to MwiMessageDataContract.
		/// </summary>
		public static new MwiMessageDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			// Falls back to MwiMessageDataContract when no subtype matches the type name.
			var type = json.GetTypeNameOrNull();
			Func<global::System.Collections.Generic.IDictionary<string, object>, MwiMessageDataContract> factory;
			if (type != null && _SubtypeFactories.TryGetValue(type, out factory))
			{
				return factory(json);
			}

			return new MwiMessageDataContract(json);
		}
		/// <summary>
		/// Registers a subtype factory of MwiMessageDataContract.
		/// </summary>
		public static new void RegisterSubtype(string typeName, Func<global::System.Collections.Generic.IDictionary<string, object>, MwiMessageDataContract> factory)
		{
			// Also registered with MessageDataContract so base-level parsing can reach this
			// factory.
			_SubtypeFactories[typeName] = factory;
			PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns the string representation of MwiMessageDataContract.
		/// </summary>
		public override string ToString ()
		{
			return string.Format(@"[MwiMessageDataContract: MessagesWaiting='{0}']",
				_MessagesWaitingHasValue ? global::System.Convert.ToString(_MessagesWaiting) : "<not set>"
			);
		}
		#endregion
	}
}
