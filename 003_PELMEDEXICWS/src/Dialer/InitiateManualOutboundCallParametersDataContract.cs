/*
 * Models the request for an agent-initiated outbound dialer call as a JSON data contract with
 * thirteen members, each paired with a flag that records whether it was assigned. Campaign, agent,
 * identity and number type are handed to the JSON helpers as Required; the number value and eight
 * ignore switches are Optional. Reading runs CreateFromJson, then ConvertFromJson, then either a
 * registered subtype factory or the protected constructor, which pushes every bag entry through
 * the public setters. AddMembers writes the same members, keys and options back out in the same
 * order. The static factory table is shared process-wide.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
	public class InitiateManualOutboundCallParametersDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		/// <summary>
		/// Wire keys here are all lower case, for example campaignid rather than the campaignId
		/// used by the log-in and form definition contracts. Reading and writing share these
		/// constants, so changing one affects both directions.
		/// </summary>
		private const string _CampaignidPropertyName = "campaignid";
		private const string _AgentidPropertyName = "agentid";
		private const string _IdentityPropertyName = "identity";
		private const string _TypePropertyName = "type";
		private const string _NumbervaluePropertyName = "numbervalue";
		private const string _IgnorefilterPropertyName = "ignorefilter";
		private const string _IgnorequeryfilterPropertyName = "ignorequeryfilter";
		private const string _IgnorezoneblockingPropertyName = "ignorezoneblocking";
		private const string _IgnoreskillsPropertyName = "ignoreskills";
		private const string _IgnoredailylimitPropertyName = "ignoredailylimit";
		private const string _IgnoreminimumspacingPropertyName = "ignoreminimumspacing";
		private const string _IgnoredncscrubPropertyName = "ignoredncscrub";
		private const string _IgnorecampaignownershipPropertyName = "ignorecampaignownership";
		/// <summary>
		/// Each value field is paired with a HasValue field that only its property setter ever sets
		/// to true, and nothing in this class resets it.
		/// </summary>
		private string _Campaignid;
		private bool _CampaignidHasValue;
		private string _Agentid;
		private bool _AgentidHasValue;
		private string _Identity;
		private bool _IdentityHasValue;
		/// <summary>
		/// This field is enum-typed, so before assignment it holds the enum's zero value;
		/// TypeHasValue is the only way to tell that it was supplied.
		/// </summary>
		private ManualCallNumberTypeDataContract _Type;
		private bool _TypeHasValue;
		private string _Numbervalue;
		private bool _NumbervalueHasValue;
		/// <summary>
		/// For the ignore switches, false and unset look identical through the bool property alone,
		/// and only the paired flag tells them apart.
		/// </summary>
		private bool _Ignorefilter;
		private bool _IgnorefilterHasValue;
		private bool _Ignorequeryfilter;
		private bool _IgnorequeryfilterHasValue;
		private bool _Ignorezoneblocking;
		private bool _IgnorezoneblockingHasValue;
		private bool _Ignoreskills;
		private bool _IgnoreskillsHasValue;
		private bool _Ignoredailylimit;
		private bool _IgnoredailylimitHasValue;
		private bool _Ignoreminimumspacing;
		private bool _IgnoreminimumspacingHasValue;
		private bool _Ignoredncscrub;
		private bool _IgnoredncscrubHasValue;
		private bool _Ignorecampaignownership;
		private bool _IgnorecampaignownershipHasValue;
		
		/// <summary>Default parameterless constructor.</summary>
		public InitiateManualOutboundCallParametersDataContract()
		{
		}
		
		/// <summary>Constructs an object from a property bag.</summary>
		protected InitiateManualOutboundCallParametersDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
		{
			// The four reads marked Required here match the four members marked Required in
			// AddMembers, which keeps both directions under the same options.
			json.SetValue(_CampaignidPropertyName, v => Campaignid = v, JsonConverters.ToString, JsonBuilderOptions.Required, "InitiateManualOutboundCallParametersDataContract");
			json.SetValue(_AgentidPropertyName, v => Agentid = v, JsonConverters.ToString, JsonBuilderOptions.Required, "InitiateManualOutboundCallParametersDataContract");
			json.SetValue(_IdentityPropertyName, v => Identity = v, JsonConverters.ToString, JsonBuilderOptions.Required, "InitiateManualOutboundCallParametersDataContract");
			// Uses the serialized-enum converter rather than the string converter to turn the bag
			// entry into ManualCallNumberTypeDataContract; its counterpart on write is
			// JsonSerializedEnumConverters.Serialize.
			json.SetValue(_TypePropertyName, v => Type = v, JsonSerializedEnumConverters.ToManualCallNumberTypeDataContract, JsonBuilderOptions.Required, "InitiateManualOutboundCallParametersDataContract");
			// From here on every member is Optional.
			json.SetValue(_NumbervaluePropertyName, v => Numbervalue = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "InitiateManualOutboundCallParametersDataContract");
			// Boolean members go through ToBoolean, and the setter lambda flags them as set even
			// when the value read is false.
			json.SetValue(_IgnorefilterPropertyName, v => Ignorefilter = v, JsonConverters.ToBoolean, JsonBuilderOptions.Optional, "InitiateManualOutboundCallParametersDataContract");
			json.SetValue(_IgnorequeryfilterPropertyName, v => Ignorequeryfilter = v, JsonConverters.ToBoolean, JsonBuilderOptions.Optional, "InitiateManualOutboundCallParametersDataContract");
			json.SetValue(_IgnorezoneblockingPropertyName, v => Ignorezoneblocking = v, JsonConverters.ToBoolean, JsonBuilderOptions.Optional, "InitiateManualOutboundCallParametersDataContract");
			json.SetValue(_IgnoreskillsPropertyName, v => Ignoreskills = v, JsonConverters.ToBoolean, JsonBuilderOptions.Optional, "InitiateManualOutboundCallParametersDataContract");
			json.SetValue(_IgnoredailylimitPropertyName, v => Ignoredailylimit = v, JsonConverters.ToBoolean, JsonBuilderOptions.Optional, "InitiateManualOutboundCallParametersDataContract");
			json.SetValue(_IgnoreminimumspacingPropertyName, v => Ignoreminimumspacing = v, JsonConverters.ToBoolean, JsonBuilderOptions.Optional, "InitiateManualOutboundCallParametersDataContract");
			json.SetValue(_IgnoredncscrubPropertyName, v => Ignoredncscrub = v, JsonConverters.ToBoolean, JsonBuilderOptions.Optional, "InitiateManualOutboundCallParametersDataContract");
			// This is the last read. Every SetValue call passes the same class-name literal as its
			// final argument.
			json.SetValue(_IgnorecampaignownershipPropertyName, v => Ignorecampaignownership = v, JsonConverters.ToBoolean, JsonBuilderOptions.Optional, "InitiateManualOutboundCallParametersDataContract");
		}
		
		public string Campaignid
		{
			get { return _Campaignid; }
			set
			{
				// Assigning null still counts as an assignment: the flag goes true, and ToString
				// prints nothing between the quotes rather than <not set>.
				_Campaignid = value;
				_CampaignidHasValue = true;
			}
		}
		
		/// <summary>
		/// Read-only; only the Campaignid setter can make it true.
		/// </summary>
		public bool CampaignidHasValue
		{
			get { return _CampaignidHasValue; }
		}
		
		public string Agentid
		{
			get { return _Agentid; }
			set
			{
				_Agentid = value;
				_AgentidHasValue = true;
			}
		}
		
		public bool AgentidHasValue
		{
			get { return _AgentidHasValue; }
		}
		
		public string Identity
		{
			get { return _Identity; }
			set
			{
				_Identity = value;
				_IdentityHasValue = true;
			}
		}
		
		public bool IdentityHasValue
		{
			get { return _IdentityHasValue; }
		}
		
		public ManualCallNumberTypeDataContract Type
		{
			get { return _Type; }
			set
			{
				_Type = value;
				_TypeHasValue = true;
			}
		}
		
		public bool TypeHasValue
		{
			get { return _TypeHasValue; }
		}
		
		/// <summary>
		/// Numbervalue is optional on both read and write, unlike the four identifying members
		/// above it.
		/// </summary>
		public string Numbervalue
		{
			get { return _Numbervalue; }
			set
			{
				_Numbervalue = value;
				_NumbervalueHasValue = true;
			}
		}
		
		public bool NumbervalueHasValue
		{
			get { return _NumbervalueHasValue; }
		}
		
		/// <summary>
		/// Example: after Ignorefilter = false, Ignorefilter is false and IgnorefilterHasValue is
		/// true, so AddMembers passes the pair (false, true) to the builder and ToString shows
		/// Ignorefilter='False'.
		/// </summary>
		public bool Ignorefilter
		{
			get { return _Ignorefilter; }
			set
			{
				_Ignorefilter = value;
				_IgnorefilterHasValue = true;
			}
		}
		
		public bool IgnorefilterHasValue
		{
			get { return _IgnorefilterHasValue; }
		}
		
		public bool Ignorequeryfilter
		{
			get { return _Ignorequeryfilter; }
			set
			{
				_Ignorequeryfilter = value;
				_IgnorequeryfilterHasValue = true;
			}
		}
		
		public bool IgnorequeryfilterHasValue
		{
			get { return _IgnorequeryfilterHasValue; }
		}
		
		public bool Ignorezoneblocking
		{
			get { return _Ignorezoneblocking; }
			set
			{
				_Ignorezoneblocking = value;
				_IgnorezoneblockingHasValue = true;
			}
		}
		
		public bool IgnorezoneblockingHasValue
		{
			get { return _IgnorezoneblockingHasValue; }
		}
		
		public bool Ignoreskills
		{
			get { return _Ignoreskills; }
			set
			{
				_Ignoreskills = value;
				_IgnoreskillsHasValue = true;
			}
		}
		
		public bool IgnoreskillsHasValue
		{
			get { return _IgnoreskillsHasValue; }
		}
		
		public bool Ignoredailylimit
		{
			get { return _Ignoredailylimit; }
			set
			{
				_Ignoredailylimit = value;
				_IgnoredailylimitHasValue = true;
			}
		}
		
		public bool IgnoredailylimitHasValue
		{
			get { return _IgnoredailylimitHasValue; }
		}
		
		public bool Ignoreminimumspacing
		{
			get { return _Ignoreminimumspacing; }
			set
			{
				_Ignoreminimumspacing = value;
				_IgnoreminimumspacingHasValue = true;
			}
		}
		
		public bool IgnoreminimumspacingHasValue
		{
			get { return _IgnoreminimumspacingHasValue; }
		}
		
		public bool Ignoredncscrub
		{
			get { return _Ignoredncscrub; }
			set
			{
				_Ignoredncscrub = value;
				_IgnoredncscrubHasValue = true;
			}
		}
		
		public bool IgnoredncscrubHasValue
		{
			get { return _IgnoredncscrubHasValue; }
		}
		
		public bool Ignorecampaignownership
		{
			get { return _Ignorecampaignownership; }
			set
			{
				_Ignorecampaignownership = value;
				_IgnorecampaignownershipHasValue = true;
			}
		}
		
		public bool IgnorecampaignownershipHasValue
		{
			get { return _IgnorecampaignownershipHasValue; }
		}
		
		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			// Base members are added before this type's own, and the calls below keep the
			// constructor's member order.
			base.AddMembers(builder);
			// Each call passes the raw field and its flag, leaving the builder to act on the flag
			// and the options.
			builder.AddMember<string>(_CampaignidPropertyName, _Campaignid, _CampaignidHasValue, JsonBuilderOptions.Required, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember<string>(_AgentidPropertyName, _Agentid, _AgentidHasValue, JsonBuilderOptions.Required, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember<string>(_IdentityPropertyName, _Identity, _IdentityHasValue, JsonBuilderOptions.Required, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			// The generic argument is the enum type, serialized by
			// JsonSerializedEnumConverters.Serialize rather than by the builder's own string or
			// boolean serializers.
			builder.AddMember<ManualCallNumberTypeDataContract>(_TypePropertyName, _Type, _TypeHasValue, JsonBuilderOptions.Required, JsonSerializedEnumConverters.Serialize);
			builder.AddMember<string>(_NumbervaluePropertyName, _Numbervalue, _NumbervalueHasValue, JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			// All eight ignore switches use SerializeBoolean with Optional, mirroring the
			// ToBoolean reads in the constructor.
			builder.AddMember<bool>(_IgnorefilterPropertyName, _Ignorefilter, _IgnorefilterHasValue, JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean);
			builder.AddMember<bool>(_IgnorequeryfilterPropertyName, _Ignorequeryfilter, _IgnorequeryfilterHasValue, JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean);
			builder.AddMember<bool>(_IgnorezoneblockingPropertyName, _Ignorezoneblocking, _IgnorezoneblockingHasValue, JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean);
			builder.AddMember<bool>(_IgnoreskillsPropertyName, _Ignoreskills, _IgnoreskillsHasValue, JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean);
			builder.AddMember<bool>(_IgnoredailylimitPropertyName, _Ignoredailylimit, _IgnoredailylimitHasValue, JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean);
			builder.AddMember<bool>(_IgnoreminimumspacingPropertyName, _Ignoreminimumspacing, _IgnoreminimumspacingHasValue, JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean);
			builder.AddMember<bool>(_IgnoredncscrubPropertyName, _Ignoredncscrub, _IgnoredncscrubHasValue, JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean);
			builder.AddMember<bool>(_IgnorecampaignownershipPropertyName, _Ignorecampaignownership, _IgnorecampaignownershipHasValue, JsonBuilderOptions.Optional, global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean);
		}
		
		/// <summary>Constructs an object from a JSON string.</summary>
		public static InitiateManualOutboundCallParametersDataContract CreateFromJson(string json)
		{
			// Parses the text into a property bag and delegates, so string input and bag input
			// follow the same subtype dispatch.
			return ConvertFromJson(global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}
		
		/// <summary>Constructs an object from a property bag.</summary>
		public static InitiateManualOutboundCallParametersDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			// The type name read from the bag selects a subtype factory when one is registered.
			string typeName = json.GetTypeNameOrNull();
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InitiateManualOutboundCallParametersDataContract> factory;
			// The null check guards the lookup, since Dictionary throws on a null key. Unknown or
			// absent names fall through to the base constructor.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) return factory(json);
			// The protected constructor calls base(json) before reading the thirteen members.
			return new InitiateManualOutboundCallParametersDataContract(json);
		}
		
		/// <summary>
		/// Each contract class has its own table, filled only by RegisterSubtype and read by
		/// ConvertFromJson. Dictionary's default comparer makes the names case-sensitive.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InitiateManualOutboundCallParametersDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InitiateManualOutboundCallParametersDataContract>>();
		
		/// <summary>Registers a sub-type factory.</summary>
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, InitiateManualOutboundCallParametersDataContract> factory)
		{
			// Registering a name again overwrites the earlier factory, and a null name makes
			// Dictionary throw ArgumentNullException.
			_SubtypeFactories[typeName] = factory;
		}
		
		public override string ToString()
		{
			// The arguments fill placeholders {0} to {12} in order. Every unset member prints as
			// <not set>, and booleans print as True or False.
			return string.Format("[InitiateManualOutboundCallParametersDataContract: Campaignid='{0}', Agentid='{1}', Identity='{2}', Type='{3}', Numbervalue='{4}', Ignorefilter='{5}', Ignorequeryfilter='{6}', Ignorezoneblocking='{7}', Ignoreskills='{8}', Ignoredailylimit='{9}', Ignoreminimumspacing='{10}', Ignoredncscrub='{11}', Ignorecampaignownership='{12}']", _CampaignidHasValue ? global::System.Convert.ToString(_Campaignid) : "<not set>", _AgentidHasValue ? global::System.Convert.ToString(_Agentid) : "<not set>", _IdentityHasValue ? global::System.Convert.ToString(_Identity) : "<not set>", _TypeHasValue ? global::System.Convert.ToString(_Type) : "<not set>", _NumbervalueHasValue ? global::System.Convert.ToString(_Numbervalue) : "<not set>", _IgnorefilterHasValue ? global::System.Convert.ToString(_Ignorefilter) : "<not set>", _IgnorequeryfilterHasValue ? global::System.Convert.ToString(_Ignorequeryfilter) : "<not set>", _IgnorezoneblockingHasValue ? global::System.Convert.ToString(_Ignorezoneblocking) : "<not set>", _IgnoreskillsHasValue ? global::System.Convert.ToString(_Ignoreskills) : "<not set>", _IgnoredailylimitHasValue ? global::System.Convert.ToString(_Ignoredailylimit) : "<not set>", _IgnoreminimumspacingHasValue ? global::System.Convert.ToString(_Ignoreminimumspacing) : "<not set>", _IgnoredncscrubHasValue ? global::System.Convert.ToString(_Ignoredncscrub) : "<not set>", _IgnorecampaignownershipHasValue ? global::System.Convert.ToString(_Ignorecampaignownership) : "<not set>");
		}
		
	}
}
