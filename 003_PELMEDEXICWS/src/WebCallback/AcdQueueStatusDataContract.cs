using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.WebCallback
{
	/// <summary>
	/// Provides a data contract for the object representing acd queue status information.
	/// </summary>
	public class AcdQueueStatusDataContract : DataContractBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="AcdQueueStatusDataContract" /> class.
		/// </summary>
		public AcdQueueStatusDataContract()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AcdQueueStatusDataContract" /> class.
		/// </summary>
		/// <param name="json">The JSON dictionary that represents the contents of this data contract.</param>
		/// <remarks>This constructor should only be used by the AcdQueueStatusDataContract.ConvertFromJson method.</remarks>
		protected AcdQueueStatusDataContract(IDictionary<string, object> json) : base(json)
		{
			// Both members are read with NoEmit; a member absent from the JSON leaves its HasValue
			// flag false and the value 0.
			json.SetValue(_QueueWaitTimePropertyName, x => QueueWaitTime = x, JsonConverters.ToInt32, JsonBuilderOptions.NoEmit, "AcdQueueStatusDataContract");
			json.SetValue(_QueuePositionPropertyName, x => QueuePosition = x, JsonConverters.ToInt32, JsonBuilderOptions.NoEmit, "AcdQueueStatusDataContract");
		}
		
		#endregion


		#region QueueWaitTime property

		private const string _QueueWaitTimePropertyName = "queueWaitTime";

		private int _QueueWaitTime;

		private bool _QueueWaitTimeHasValue;

		/// <summary>
		/// The amount of time in minutes that the current call has been waiting in the queue. Gets or sets the value.
		/// </summary>
		public int QueueWaitTime
		{
			get
			{
				return _QueueWaitTime;
			}
			set
			{
				// Any assignment, even of 0, marks the value as set, so set means assigned, not
				// nonzero.
				_QueueWaitTime = value;
				_QueueWaitTimeHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the QueueWaitTime property has been set.
		/// </summary>
		public bool QueueWaitTimeHasValue
		{
			get
			{
				return _QueueWaitTimeHasValue;
			}
		}

		#endregion

		#region QueuePosition property

		private const string _QueuePositionPropertyName = "queuePosition";

		private int _QueuePosition;

		private bool _QueuePositionHasValue;

		/// <summary>
		/// Position this queue is in the ACD switch. Use this value when prioritizing queues to call if callbacks are waiting. Gets or sets the value.
		/// </summary>
		public int QueuePosition
		{
			get
			{
				return _QueuePosition;
			}
			set
			{
				_QueuePosition = value;
				_QueuePositionHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the QueuePosition property has been set.
		/// </summary>
		public bool QueuePositionHasValue
		{
			get
			{
				return _QueuePositionHasValue;
			}
		}

		#endregion

		/// <summary>
		/// Adds the members for this data contract instance.
		/// </summary>
		/// <param name="builder">The builder used to add the object members</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Each HasValue flag decides whether its member is written, so an unset value is left
			// out rather than written as 0.
			builder.AddMember(_QueueWaitTimePropertyName, _QueueWaitTime, _QueueWaitTimeHasValue, JsonBuilderOptions.NoEmit, JsonBuilder.SerializeInt);
			builder.AddMember(_QueuePositionPropertyName, _QueuePosition, _QueuePositionHasValue, JsonBuilderOptions.NoEmit, JsonBuilder.SerializeInt);
		}

		/// <summary>
		/// Creates a new AcdQueueStatus object instance from a JSON object string.
		/// </summary>
		/// <param name="json">The JSON object string to parse.</param>
		/// <returns>A new AcdQueueStatus object instance representing the JSON object.</returns>
		public static AcdQueueStatusDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Creates a new AcdQueueStatus object instance from a JSON dictionary object.
		/// </summary>
		/// <param name="json">The JSON dictionary object represent the AcdQueueStatus object.</param>
		/// <returns>A new AcdQueueStatus object instance representing the JSON dictionary object.</returns>
		public static AcdQueueStatusDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// An objectType naming a registered subtype is built by that factory; unknown or
			// missing types fall back to this base class.
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, AcdQueueStatusDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new AcdQueueStatusDataContract(json);
		}

		/// <summary>
		/// Starts empty and is filled only by RegisterSubtype; Dictionary is not thread-safe, so
		/// registration should finish before parsing starts on other threads.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, AcdQueueStatusDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AcdQueueStatusDataContract>>();

		/// <summary>
		/// Registers a factory for a subtype of this AcdQueueStatus data contract.
		/// </summary>
		/// <param name="typeName">The name of the object's type as specified in the objectType JSON member.</param>
		/// <param name="factory">A factory that creates an instance of this type from a JSON dictionary of the object.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AcdQueueStatusDataContract> factory)
		{
			// Registering the same type name again replaces the earlier factory instead of
			// throwing.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>
		/// A string that represents the current object.
		/// </returns>
		public override string ToString()
		{
			return string.Format("[AcdQueueStatusDataContract: QueueWaitTime='{0}', QueuePosition='{1}']",
				_QueueWaitTimeHasValue ? Convert.ToString(_QueueWaitTime) : "<not set>",
				_QueuePositionHasValue ? Convert.ToString(_QueuePosition) : "<not set>");
		}
	}
}
