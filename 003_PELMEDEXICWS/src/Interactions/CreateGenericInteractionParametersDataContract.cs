/*
 * Holds the parameters for creating a generic interaction and converts them to and from JSON
 * objects. It extends the shared interaction-creation parameters with a queue, an initial state, a
 * direction, and local and remote party details. Every value keeps a field plus a flag raised only
 * by its setter, so unassigned values are told apart from null or default ones when writing JSON
 * and in ToString. The JSON constructor fills values through the setters after the base type has
 * read its own, and AddMembers writes them after the base type's members. ConvertFromJson
 * dispatches on the object's type name, and RegisterSubtype puts a factory in both this class's
 * registry and the base type's.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
	public class CreateGenericInteractionParametersDataContract : CreateInteractionParametersDataContract
	{
		/// <summary>
		/// JSON keys used for both reading and writing; this type spells the queue key queueId,
		/// while the consult parameters use queueID.
		/// </summary>
		const string _QueueIdPropertyName = "queueId";
		const string _InitialStatePropertyName = "initialState";
		const string _InteractionDirectionPropertyName = "interactionDirection";
		const string _LocalPartyTypePropertyName = "localPartyType";
		const string _LocalLocationPropertyName = "localLocation";
		const string _RemotePartyTypePropertyName = "remotePartyType";
		const string _RemoteIdPropertyName = "remoteId";
		const string _RemoteNamePropertyName = "remoteName";
		/// <summary>
		/// Value fields, each paired with a HasValue flag that starts false and is set only by the
		/// matching property setter.
		/// </summary>
		PELMEDEX.ICWS.Queues.QueueIdDataContract _QueueId;
		bool _QueueIdHasValue;
		InteractionStateDataContract _InitialState;
		bool _InitialStateHasValue;
		InteractionDirectionDataContract _InteractionDirection;
		bool _InteractionDirectionHasValue;
		InteractionPartyTypeDataContract _LocalPartyType;
		bool _LocalPartyTypeHasValue;
		string _LocalLocation;
		bool _LocalLocationHasValue;
		InteractionPartyTypeDataContract _RemotePartyType;
		bool _RemotePartyTypeHasValue;
		string _RemoteId;
		bool _RemoteIdHasValue;
		string _RemoteName;
		bool _RemoteNameHasValue;

		/// <summary>
		/// Stamps the inherited type identifier with this type's URN; the JSON constructor does not
		/// assign it here.
		/// </summary>
		public CreateGenericInteractionParametersDataContract()
			: base()
		{
			__TypeValue = "urn:pelmedex.com:interactions:createGenericInteractionParameters";
		}

		/// <summary>
		/// The base constructor reads the shared members from the same dictionary before this one
		/// reads its eight keys in order. Only queueId is passed JsonBuilderOptions.Required; the
		/// rest use FailIfExistingValue, as in the consult parameters. Values reach the fields
		/// through the public setters, so each stored value also raises its HasValue flag.
		/// </summary>
		protected CreateGenericInteractionParametersDataContract(IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue(_QueueIdPropertyName,
			              v => QueueId = v,
			              o0 => JsonConverters.ToObject<PELMEDEX.ICWS.Queues.QueueIdDataContract>(o0, PELMEDEX.ICWS.Queues.QueueIdDataContract.ConvertFromJson),
			              JsonBuilderOptions.Required,
			              "CreateGenericInteractionParametersDataContract");
			// The state, the direction and both party types go through
			// JsonSerializedEnumConverters, while the three string members go through
			// JsonConverters.ToString.
			json.SetValue(_InitialStatePropertyName,
			              v => InitialState = v,
			              JsonSerializedEnumConverters.ToInteractionStateDataContract,
			              JsonBuilderOptions.FailIfExistingValue,
			              "CreateGenericInteractionParametersDataContract");
			json.SetValue(_InteractionDirectionPropertyName,
			              v => InteractionDirection = v,
			              JsonSerializedEnumConverters.ToInteractionDirectionDataContract,
			              JsonBuilderOptions.FailIfExistingValue,
			              "CreateGenericInteractionParametersDataContract");
			json.SetValue(_LocalPartyTypePropertyName,
			              v => LocalPartyType = v,
			              JsonSerializedEnumConverters.ToInteractionPartyTypeDataContract,
			              JsonBuilderOptions.FailIfExistingValue,
			              "CreateGenericInteractionParametersDataContract");
			json.SetValue(_LocalLocationPropertyName,
			              v => LocalLocation = v,
			              JsonConverters.ToString,
			              JsonBuilderOptions.FailIfExistingValue,
			              "CreateGenericInteractionParametersDataContract");
			json.SetValue(_RemotePartyTypePropertyName,
			              v => RemotePartyType = v,
			              JsonSerializedEnumConverters.ToInteractionPartyTypeDataContract,
			              JsonBuilderOptions.FailIfExistingValue,
			              "CreateGenericInteractionParametersDataContract");
			json.SetValue(_RemoteIdPropertyName,
			              v => RemoteId = v,
			              JsonConverters.ToString,
			              JsonBuilderOptions.FailIfExistingValue,
			              "CreateGenericInteractionParametersDataContract");
			json.SetValue(_RemoteNamePropertyName,
			              v => RemoteName = v,
			              JsonConverters.ToString,
			              JsonBuilderOptions.FailIfExistingValue,
			              "CreateGenericInteractionParametersDataContract");
		}

		/// <summary>
		/// Setting any property, null included, marks it as set; no code here clears a flag once it
		/// is raised.
		/// </summary>
		public PELMEDEX.ICWS.Queues.QueueIdDataContract QueueId
		{
			get
			{
				return _QueueId;
			}
			set
			{
				_QueueId = value;
				_QueueIdHasValue = true;
			}
		}

		public bool QueueIdHasValue
		{
			get
			{
				return _QueueIdHasValue;
			}
		}

		public InteractionStateDataContract InitialState
		{
			get
			{
				return _InitialState;
			}
			set
			{
				_InitialState = value;
				_InitialStateHasValue = true;
			}
		}

		public bool InitialStateHasValue
		{
			get
			{
				return _InitialStateHasValue;
			}
		}

		public InteractionDirectionDataContract InteractionDirection
		{
			get
			{
				return _InteractionDirection;
			}
			set
			{
				_InteractionDirection = value;
				_InteractionDirectionHasValue = true;
			}
		}

		public bool InteractionDirectionHasValue
		{
			get
			{
				return _InteractionDirectionHasValue;
			}
		}

		public InteractionPartyTypeDataContract LocalPartyType
		{
			get
			{
				return _LocalPartyType;
			}
			set
			{
				_LocalPartyType = value;
				_LocalPartyTypeHasValue = true;
			}
		}

		public bool LocalPartyTypeHasValue
		{
			get
			{
				return _LocalPartyTypeHasValue;
			}
		}

		public string LocalLocation
		{
			get
			{
				return _LocalLocation;
			}
			set
			{
				_LocalLocation = value;
				_LocalLocationHasValue = true;
			}
		}

		public bool LocalLocationHasValue
		{
			get
			{
				return _LocalLocationHasValue;
			}
		}

		public InteractionPartyTypeDataContract RemotePartyType
		{
			get
			{
				return _RemotePartyType;
			}
			set
			{
				_RemotePartyType = value;
				_RemotePartyTypeHasValue = true;
			}
		}

		public bool RemotePartyTypeHasValue
		{
			get
			{
				return _RemotePartyTypeHasValue;
			}
		}

		public string RemoteId
		{
			get
			{
				return _RemoteId;
			}
			set
			{
				_RemoteId = value;
				_RemoteIdHasValue = true;
			}
		}

		public bool RemoteIdHasValue
		{
			get
			{
				return _RemoteIdHasValue;
			}
		}

		public string RemoteName
		{
			get
			{
				return _RemoteName;
			}
			set
			{
				_RemoteName = value;
				_RemoteNameHasValue = true;
			}
		}

		public bool RemoteNameHasValue
		{
			get
			{
				return _RemoteNameHasValue;
			}
		}

		/// <summary>
		/// Base members go first, then the eight members here in key order. queueId is again passed
		/// Required, matching the reading constructor. Each value is handed over with its flag, so
		/// the builder can tell which ones were never set.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_QueueIdPropertyName, _QueueId, _QueueIdHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeDataContract);
			builder.AddMember(_InitialStatePropertyName, _InitialState, _InitialStateHasValue, JsonBuilderOptions.FailIfExistingValue,
			                  v0 => JsonSerializedEnumConverters.Serialize(v0));
			builder.AddMember(_InteractionDirectionPropertyName, _InteractionDirection, _InteractionDirectionHasValue, JsonBuilderOptions.FailIfExistingValue,
			                  v0 => JsonSerializedEnumConverters.Serialize(v0));
			builder.AddMember(_LocalPartyTypePropertyName, _LocalPartyType, _LocalPartyTypeHasValue, JsonBuilderOptions.FailIfExistingValue,
			                  v0 => JsonSerializedEnumConverters.Serialize(v0));
			builder.AddMember(_LocalLocationPropertyName, _LocalLocation, _LocalLocationHasValue, JsonBuilderOptions.FailIfExistingValue, JsonBuilder.SerializeString);
			builder.AddMember(_RemotePartyTypePropertyName, _RemotePartyType, _RemotePartyTypeHasValue, JsonBuilderOptions.FailIfExistingValue,
			                  v0 => JsonSerializedEnumConverters.Serialize(v0));
			builder.AddMember(_RemoteIdPropertyName, _RemoteId, _RemoteIdHasValue, JsonBuilderOptions.FailIfExistingValue, JsonBuilder.SerializeString);
			builder.AddMember(_RemoteNamePropertyName, _RemoteName, _RemoteNameHasValue, JsonBuilderOptions.FailIfExistingValue, JsonBuilder.SerializeString);
		}

		public static CreateGenericInteractionParametersDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Reads the type name from the JSON object. A name registered here selects its factory,
		/// while a missing or unregistered name builds this class directly, so a subtype's own
		/// fields are read only if its factory was registered first.
		/// </summary>
		public static CreateGenericInteractionParametersDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, CreateGenericInteractionParametersDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new CreateGenericInteractionParametersDataContract(json);
		}

		/// <summary>
		/// Registry shared across all instances, keyed by type name and filled only through
		/// RegisterSubtype.
		/// </summary>
		static readonly Dictionary<string, Func<IDictionary<string, object>, CreateGenericInteractionParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, CreateGenericInteractionParametersDataContract>>();

		/// <summary>
		/// Writing through the indexer replaces any earlier factory under the same name. Because
		/// Func is covariant in its result, the same factory also fits the base type's registry, so
		/// it is registered there under the same name as well.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CreateGenericInteractionParametersDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			CreateInteractionParametersDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Members never set print as &lt;not set&gt;; set ones go through Convert.ToString, so a
		/// string member set to null prints as an empty string rather than &lt;not set&gt;.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[CreateGenericInteractionParametersDataContract: QueueId='{0}', InitialState='{1}', InteractionDirection='{2}', LocalPartyType='{3}', LocalLocation='{4}', RemotePartyType='{5}', RemoteId='{6}', RemoteName='{7}']",
			                     _QueueIdHasValue ? Convert.ToString(_QueueId) : "<not set>", _InitialStateHasValue ? Convert.ToString(_InitialState) : "<not set>", _InteractionDirectionHasValue ? Convert.ToString(_InteractionDirection) : "<not set>", _LocalPartyTypeHasValue ? Convert.ToString(_LocalPartyType) : "<not set>", _LocalLocationHasValue ? Convert.ToString(_LocalLocation) : "<not set>", _RemotePartyTypeHasValue ? Convert.ToString(_RemotePartyType) : "<not set>", _RemoteIdHasValue ? Convert.ToString(_RemoteId) : "<not set>", _RemoteNameHasValue ? Convert.ToString(_RemoteName) : "<not set>");
		}
	}
}
