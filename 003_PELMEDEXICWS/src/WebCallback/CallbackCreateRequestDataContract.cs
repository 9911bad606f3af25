using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.WebCallback
{
	/// <summary>
	/// Provides a data contract for the object representing a request to callback, provide details for contacting a callback.
	/// </summary>
	public class CallbackCreateRequestDataContract : CallbackBaseDataContract
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CallbackCreateRequestDataContract" /> class.
		/// </summary>
		public CallbackCreateRequestDataContract()
		{
			// Marks the object type so serialized output identifies itself and
			// CallbackBaseDataContract.ConvertFromJson can route it back to this class.
			__TypeValue = "urn:pelmedex.com:webCallback:callbackCreateRequest";
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CallbackCreateRequestDataContract" /> class.
		/// </summary>
		/// <param name="json">The JSON dictionary that represents the contents of this data contract.</param>
		/// <remarks>This constructor should only be used by the CallbackCreateRequestDataContract.ConvertFromJson method.</remarks>
		protected CallbackCreateRequestDataContract(IDictionary<string, object> json) : base(json)
		{
			// The first four members use JsonBuilderOptions.None while Subject uses NoEmit, so
			// Subject is the only member treated as optional here.
			json.SetValue(_TargetQueuePropertyName, x => TargetQueue = x, JsonConverters.ToString, JsonBuilderOptions.None, "CallbackCreateRequestDataContract");
			json.SetValue(_TargetQueueTypePropertyName, x => TargetQueueType = x, JsonConverters.ToString, JsonBuilderOptions.None, "CallbackCreateRequestDataContract");
			json.SetValue(_TelephonePropertyName, x => Telephone = x, JsonConverters.ToString, JsonBuilderOptions.None, "CallbackCreateRequestDataContract");
			json.SetValue(_NamePropertyName, x => Name = x, JsonConverters.ToString, JsonBuilderOptions.None, "CallbackCreateRequestDataContract");
			json.SetValue(_SubjectPropertyName, x => Subject = x, JsonConverters.ToString, JsonBuilderOptions.NoEmit, "CallbackCreateRequestDataContract");
		}
		
		#endregion


		#region TargetQueue property

		private const string _TargetQueuePropertyName = "targetQueue";

		private string _TargetQueue;

		private bool _TargetQueueHasValue;

		/// <summary>
		/// The queue name to where the callback request must be sent. Gets or sets the value.
		/// </summary>
		public string TargetQueue
		{
			get
			{
				return _TargetQueue;
			}
			set
			{
				// Assigning null still sets the HasValue flag, so a null is then serialized by
				// AddMember rather than dropped.
				_TargetQueue = value;
				_TargetQueueHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the TargetQueue property has been set.
		/// </summary>
		public bool TargetQueueHasValue
		{
			get
			{
				return _TargetQueueHasValue;
			}
		}

		#endregion

		#region TargetQueueType property

		private const string _TargetQueueTypePropertyName = "targetQueueType";

		private string _TargetQueueType;

		private bool _TargetQueueTypeHasValue;

		/// <summary>
		/// The type of queue to where the callback request must be sent. This value is used for verification only and must be appropriate for the QueueName property.
		/// Gets or sets the value.
		/// </summary>
		public string TargetQueueType
		{
			get
			{
				return _TargetQueueType;
			}
			set
			{
				_TargetQueueType = value;
				_TargetQueueTypeHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the TargetQueueType property has been set.
		/// </summary>
		public bool TargetQueueTypeHasValue
		{
			get
			{
				return _TargetQueueTypeHasValue;
			}
		}

		#endregion

		#region Telephone property

		private const string _TelephonePropertyName = "telephone";

		private string _Telephone;

		private bool _TelephoneHasValue;

		/// <summary>
		/// The telephone number used for the callback. Gets or sets the value.
		/// </summary>
		public string Telephone
		{
			get
			{
				return _Telephone;
			}
			set
			{
				_Telephone = value;
				_TelephoneHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the Telephone property has been set.
		/// </summary>
		public bool TelephoneHasValue
		{
			get
			{
				return _TelephoneHasValue;
			}
		}

		#endregion

		#region Name property

		private const string _NamePropertyName = "name";

		private string _Name;

		private bool _NameHasValue;

		/// <summary>
		/// The name of the caller. Gets or sets the value.
		/// </summary>
		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				_Name = value;
				_NameHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the Name property has been set.
		/// </summary>
		public bool NameHasValue
		{
			get
			{
				return _NameHasValue;
			}
		}

		#endregion

		#region Subject property

		private const string _SubjectPropertyName = "subject";

		private string _Subject;

		private bool _SubjectHasValue;

		/// <summary>
		/// The subject of the callback request. Gets or sets the value.
		/// </summary>
		public string Subject
		{
			get
			{
				return _Subject;
			}
			set
			{
				_Subject = value;
				_SubjectHasValue = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the Subject property has been set.
		/// </summary>
		public bool SubjectHasValue
		{
			get
			{
				return _SubjectHasValue;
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
			// Member order here only fixes the output order; it must list the same names as the
			// constructor so a value survives a round trip.
			builder.AddMember(_TargetQueuePropertyName, _TargetQueue, _TargetQueueHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_TargetQueueTypePropertyName, _TargetQueueType, _TargetQueueTypeHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_TelephonePropertyName, _Telephone, _TelephoneHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
			builder.AddMember(_SubjectPropertyName, _Subject, _SubjectHasValue, JsonBuilderOptions.NoEmit, JsonBuilder.SerializeString);
		}

		/// <summary>
		/// Creates a new CallbackCreateRequest object instance from a JSON object string.
		/// </summary>
		/// <param name="json">The JSON object string to parse.</param>
		/// <returns>A new CallbackCreateRequest object instance representing the JSON object.</returns>
		public static new CallbackCreateRequestDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Creates a new CallbackCreateRequest object instance from a JSON dictionary object.
		/// </summary>
		/// <param name="json">The JSON dictionary object represent the CallbackCreateRequest object.</param>
		/// <returns>A new CallbackCreateRequest object instance representing the JSON dictionary object.</returns>
		public static new CallbackCreateRequestDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, CallbackCreateRequestDataContract> factory;
			// The lookup uses this class's own table, so only subtypes registered through this
			// class are found here, not ones registered only on the base.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new CallbackCreateRequestDataContract(json);
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, CallbackCreateRequestDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, CallbackCreateRequestDataContract>>();

		/// <summary>
		/// Registers a factory for a subtype of this CallbackCreateRequest data contract.
		/// </summary>
		/// <param name="typeName">The name of the object's type as specified in the objectType JSON member.</param>
		/// <param name="factory">A factory that creates an instance of this type from a JSON dictionary of the object.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CallbackCreateRequestDataContract> factory)
		{
			// Registering in both tables lets either
			// CallbackCreateRequestDataContract.ConvertFromJson or the base ConvertFromJson build
			// the subtype; a duplicate name overwrites in both.
			_SubtypeFactories[typeName] = factory;
			CallbackBaseDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>
		/// A string that represents the current object.
		/// </returns>
		public override string ToString()
		{
			// Unset members show as "<not set>" while a set null shows as empty, which tells the
			// two cases apart when logging.
			return string.Format("[CallbackCreateRequestDataContract: TargetQueue='{0}', TargetQueueType='{1}', Telephone='{2}', Name='{3}', Subject='{4}']",
				_TargetQueueHasValue ? Convert.ToString(_TargetQueue) : "<not set>",
				_TargetQueueTypeHasValue ? Convert.ToString(_TargetQueueType) : "<not set>",
				_TelephoneHasValue ? Convert.ToString(_Telephone) : "<not set>",
				_NameHasValue ? Convert.ToString(_Name) : "<not set>",
				_SubjectHasValue ? Convert.ToString(_Subject) : "<not set>");
		}
	}
}
