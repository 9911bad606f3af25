/*
 * Holds the data pop payload (interaction and campaign ids, a string attribute map, two boolean
 * flags and a disposition list) and moves it to and from JSON dictionaries. ConvertFromJson reads
 * the type name and dispatches to a subtype factory; the static constructor registers two of
 * these, for the data pop and preview pop URNs. Otherwise it runs the protected JSON constructor,
 * which pushes each member through SetValue into the public setters. AddMembers writes the members
 * back in the same order, and each member carries a HasValue flag that only its setter raises.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
	public class BaseDataPopDataContract : DataContractBase
	{
		/// <summary>
		/// Member names used both when reading in the constructor and when writing in AddMembers.
		/// </summary>
		private const string _InteractionIdPropertyName = "interactionId";
		private const string _CampaignIdPropertyName = "campaignId";
		private const string _AttributesPropertyName = "attributes";
		private const string _AutoDisconnectOnDispositionPropertyName = "autoDisconnectOnDisposition";
		private const string _AllowAgentCallbacksPropertyName = "allowAgentCallbacks";
		private const string _DispositionsPropertyName = "dispositions";

		/// <summary>
		/// Every field pairs with a HasValue flag raised only by its public setter, so a null
		/// string or dictionary assigned through the setter still counts as set.
		/// </summary>
		private string _InteractionId;
		private bool _InteractionIdHasValue;
		private string _CampaignId;
		private bool _CampaignIdHasValue;
		private Dictionary<string, string> _Attributes;
		private bool _AttributesHasValue;
		/// <summary>
		/// Both booleans read as false when unset; only their HasValue flags separate that from an
		/// explicit false.
		/// </summary>
		private bool _AutoDisconnectOnDisposition;
		private bool _AutoDisconnectOnDispositionHasValue;
		private bool _AllowAgentCallbacks;
		private bool _AllowAgentCallbacksHasValue;
		private List<DispositionDataContract> _Dispositions;
		private bool _DispositionsHasValue;

		/// <summary>
		/// Runs once before the type is first used. The _SubtypeFactories initializer, though
		/// declared further down, runs before this body, so the dictionary already exists here.
		/// </summary>
		static BaseDataPopDataContract()
		{
			// These lambdas call each subtype's own ConvertFromJson, so a JSON object typed with
			// either URN becomes that subtype rather than this class; RegisterSubtype can replace
			// either entry.
			_SubtypeFactories["urn:pelmedex.com:dialer:dataPop"] = (json) => DataPopDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:dialer:previewPop"] = (json) => PreviewPopDataContract.ConvertFromJson(json);
		}

		/// <summary>
		/// Protected, so only subclasses create an empty instance; outside code gets instances from
		/// CreateFromJson or ConvertFromJson.
		/// </summary>
		protected BaseDataPopDataContract() { }

		protected BaseDataPopDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// All six members are read with JsonBuilderOptions.None; each converted value passes
			// through the public setter, which also raises its HasValue flag.
			json.SetValue(
				_InteractionIdPropertyName, 
				(v) => InteractionId = v, 
				JsonConverters.ToString,
				JsonBuilderOptions.None,
				"BaseDataPopDataContract");
			
			json.SetValue(
				_CampaignIdPropertyName, 
				(v) => CampaignId = v, 
				JsonConverters.ToString,
				JsonBuilderOptions.None,
				"BaseDataPopDataContract");
			
			// Every attribute value is converted with JsonConverters.ToString, giving a
			// string-to-string map.
			json.SetValue(
				_AttributesPropertyName, 
				(v) => Attributes = v, 
				o => o.ToDictionary(JsonConverters.ToString),
				JsonBuilderOptions.None,
				"BaseDataPopDataContract");
			json.SetValue(
				_AutoDisconnectOnDispositionPropertyName, 
				(v) => AutoDisconnectOnDisposition = v, 
				JsonConverters.ToBoolean,
				JsonBuilderOptions.None,
				"BaseDataPopDataContract");
			
			json.SetValue(
				_AllowAgentCallbacksPropertyName, 
				(v) => AllowAgentCallbacks = v, 
				JsonConverters.ToBoolean,
				JsonBuilderOptions.None,
				"BaseDataPopDataContract");
			
			// Each array element becomes a DispositionDataContract through that type's own
			// ConvertFromJson.
			json.SetValue(
				_DispositionsPropertyName,
				(v) => Dispositions = v,
				o => o.ToList(
					o2 => o2.ToObject(DispositionDataContract.ConvertFromJson)),
				JsonBuilderOptions.None,
				"BaseDataPopDataContract");
		}

		public string InteractionId
		{
			get
			{
				return _InteractionId;
			}
			set
			{
				_InteractionId = value;
				_InteractionIdHasValue = true;
			}
		}

		public bool InteractionIdHasValue
		{
			get
			{
				return _InteractionIdHasValue;
			}
		}

		public string CampaignId
		{
			get
			{
				return _CampaignId;
			}
			set
			{
				_CampaignId = value;
				_CampaignIdHasValue = true;
			}
		}

		public bool CampaignIdHasValue
		{
			get
			{
				return _CampaignIdHasValue;
			}
		}

		public Dictionary<string, string> Attributes
		{
			get
			{
				return _Attributes;
			}
			set
			{
				_Attributes = value;
				_AttributesHasValue = true;
			}
		}

		public bool AttributesHasValue
		{
			get
			{
				return _AttributesHasValue;
			}
		}

		public bool AutoDisconnectOnDisposition
		{
			get
			{
				return _AutoDisconnectOnDisposition;
			}
			set
			{
				_AutoDisconnectOnDisposition = value;
				_AutoDisconnectOnDispositionHasValue = true;
			}
		}

		public bool AutoDisconnectOnDispositionHasValue
		{
			get
			{
				return _AutoDisconnectOnDispositionHasValue;
			}
		}

		public bool AllowAgentCallbacks
		{
			get
			{
				return _AllowAgentCallbacks;
			}
			set
			{
				_AllowAgentCallbacks = value;
				_AllowAgentCallbacksHasValue = true;
			}
		}

		public bool AllowAgentCallbacksHasValue
		{
			get
			{
				return _AllowAgentCallbacksHasValue;
			}
		}

		public List<DispositionDataContract> Dispositions
		{
			get
			{
				return _Dispositions;
			}
			set
			{
				_Dispositions = value;
				_DispositionsHasValue = true;
			}
		}

		public bool DispositionsHasValue
		{
			get
			{
				return _DispositionsHasValue;
			}
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members are written first, then these six in the order the constructor reads
			// them.
			base.AddMembers(builder);
			
			// Each member is handed to the builder together with its HasValue flag.
			builder.AddMember(
				_InteractionIdPropertyName, 
				_InteractionId, 
				_InteractionIdHasValue, 
				JsonBuilderOptions.None, 
				JsonBuilder.SerializeString);
			
			builder.AddMember(
				_CampaignIdPropertyName, 
				_CampaignId, 
				_CampaignIdHasValue, 
				JsonBuilderOptions.None, 
				JsonBuilder.SerializeString);
			
			// The attribute map is written as a dictionary whose values are serialized as strings.
			builder.AddMember(
				_AttributesPropertyName, 
				_Attributes, 
				_AttributesHasValue, 
				JsonBuilderOptions.None, 
				dict0 => JsonBuilder.SerializeDictionary(
					dict0, 
					JsonBuilder.SerializeString));
			
			builder.AddMember(
				_AutoDisconnectOnDispositionPropertyName, 
				_AutoDisconnectOnDisposition, 
				_AutoDisconnectOnDispositionHasValue, 
				JsonBuilderOptions.None, 
				JsonBuilder.SerializeBoolean);
			
			builder.AddMember(
				_AllowAgentCallbacksPropertyName, 
				_AllowAgentCallbacks, 
				_AllowAgentCallbacksHasValue, 
				JsonBuilderOptions.None, 
				JsonBuilder.SerializeBoolean);
			
			builder.AddMember(
				_DispositionsPropertyName, 
				_Dispositions, 
				_DispositionsHasValue,
				JsonBuilderOptions.None, 
				list0 => JsonBuilder.SerializeList(
					list0, 
					JsonBuilder.SerializeDataContract));
		}


		public static BaseDataPopDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}


		public static BaseDataPopDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// For example, the preview pop URN finds the factory registered in the static
			// constructor and returns the result of PreviewPopDataContract.ConvertFromJson; a
			// missing or unknown name builds a plain BaseDataPopDataContract.
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, BaseDataPopDataContract> factory;
			if (typeName != null)
			{
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			return new BaseDataPopDataContract(json);
		}

		/// <summary>
		/// The indexer replaces any existing entry, including the two from the static constructor;
		/// unlike the message contract, nothing is passed on to a base registry.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BaseDataPopDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, BaseDataPopDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, BaseDataPopDataContract>>();

		public override string ToString()
		{
			// Unset members print as <not set>; the dictionary and list print through
			// Convert.ToString, which gives their type names rather than their contents.
			return string.Format(
				"[BaseDataPopDataContract: "
				+"InteractionId='{0}'"
				+", CampaignId='{1}'"
				+", Attributes='{2}'"
				+", AutoDisconnectOnDisposition='{3}'"
				+", AllowAgentCallbacks='{4}'"
				+", Dispositions='{5}']"
			,
				_InteractionIdHasValue ? Convert.ToString(_InteractionId) : "<not set>"
				, _CampaignIdHasValue ? Convert.ToString(_CampaignId) : "<not set>"
				, _AttributesHasValue ? Convert.ToString(_Attributes) : "<not set>"
				, _AutoDisconnectOnDispositionHasValue ? Convert.ToString(_AutoDisconnectOnDisposition) : "<not set>"
				, _AllowAgentCallbacksHasValue ? Convert.ToString(_AllowAgentCallbacks) : "<not set>"
				, _DispositionsHasValue ? Convert.ToString(_Dispositions) : "<not set>"
			)
			;
		}
	}
}
