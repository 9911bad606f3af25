using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer {
	/// <summary><p> Message used to publish status messages when using a manual outbound campaign</p></summary>
	public class ManualOutboundCallStatusMessageDataContract : PELMEDEX.ICWS.Messaging.MessageDataContract {
		/// <summary><p> Constructs an empty instance.</p></summary>
		public ManualOutboundCallStatusMessageDataContract() {
			// The type URI is set only here, so instances built by the parsing constructor keep
			// whatever the base reads from the JSON rather than this fixed value.
			__TypeValue = "urn:pelmedex.com:dialer:manualOutboundCallStatusMessage";
		}

		/// <summary><p> Protected constructor used to parse a dictionary into an instance.</p></summary>
		protected ManualOutboundCallStatusMessageDataContract(IDictionary<string, object> json)
			: base(json) {
			// Each SetValue call goes through the property setter, so a key present in the JSON
			// marks its HasValue flag true even when the value is null; an absent key leaves the
			// flag false.
			json.SetValue(_CampaignIdPropertyName, v => CampaignId = v, JsonConverters.ToString, contractName: "ManualOutboundCallStatusMessageDataContract");
			json.SetValue(_AgentIdPropertyName, v => AgentId = v, JsonConverters.ToString, contractName: "ManualOutboundCallStatusMessageDataContract");
			json.SetValue(_IdentityPropertyName, v => Identity = v, JsonConverters.ToString, contractName: "ManualOutboundCallStatusMessageDataContract");
			// Status is parsed by the shared enum converter, so the wire text must match a name
			// that converter knows for ManualOutboundCallStatusDataContract.
			json.SetValue(_StatusPropertyName, v => Status = v, JsonSerializedEnumConverters.ToManualOutboundCallStatusDataContract, contractName: "ManualOutboundCallStatusMessageDataContract");
			// The blocked flags are plain bools, so an absent key reads as false; only the
			// matching HasValue flag tells "not blocked" apart from "not sent".
			json.SetValue(_FilterblockedPropertyName, v => Filterblocked = v, JsonConverters.ToBoolean, contractName: "ManualOutboundCallStatusMessageDataContract");
			json.SetValue(_ZoneblockedPropertyName, v => Zoneblocked = v, JsonConverters.ToBoolean, contractName: "ManualOutboundCallStatusMessageDataContract");
			json.SetValue(_SkillblockedPropertyName, v => Skillblocked = v, JsonConverters.ToBoolean, contractName: "ManualOutboundCallStatusMessageDataContract");
			json.SetValue(_DailylimitblockedPropertyName, v => Dailylimitblocked = v, JsonConverters.ToBoolean, contractName: "ManualOutboundCallStatusMessageDataContract");
			json.SetValue(_MinimumspacingblockedPropertyName, v => Minimumspacingblocked = v, JsonConverters.ToBoolean, contractName: "ManualOutboundCallStatusMessageDataContract");
			json.SetValue(_CampaignownershipblockedPropertyName, v => Campaignownershipblocked = v, JsonConverters.ToBoolean, contractName: "ManualOutboundCallStatusMessageDataContract");
			json.SetValue(_DonotcallblockedPropertyName, v => Donotcallblocked = v, JsonConverters.ToBoolean, contractName: "ManualOutboundCallStatusMessageDataContract");
			json.SetValue(_QuerytimefilterblockedPropertyName, v => Querytimefilterblocked = v, JsonConverters.ToBoolean, contractName: "ManualOutboundCallStatusMessageDataContract");
			json.SetValue(_PreviouslydialedPropertyName, v => Previouslydialed = v, JsonConverters.ToBoolean, contractName: "ManualOutboundCallStatusMessageDataContract");
			// Uncallablestatus is a string, unlike the other blocked flags, so it can carry detail
			// text rather than just true or false.
			json.SetValue(_UncallablestatusPropertyName, v => Uncallablestatus = v, JsonConverters.ToString, contractName: "ManualOutboundCallStatusMessageDataContract");
		}

		/// <summary>
		/// The JSON key names are fixed wire names; renaming a constant changes the message format
		/// that both sides read.
		/// </summary>
		private const string _CampaignIdPropertyName = @"campaignId";
		/// <summary><p> The campaign ID the call was for.</p></summary>
		public string CampaignId {
			get { return _CampaignId; }
			// Every setter also raises the HasValue flag, and nothing in this class ever clears
			// it, so assigning null or false still counts as set and will be written out.
			set {
				_CampaignId = value;
				_CampaignIdHasValue = true;
			}
		}
		private string _CampaignId;

		/// <summary><p> Indicates whether CampaignId was set.
		/// <p> Properties that are not required for the serialization
		/// along with the <see cref="JsonBuilderOptions.DoNotSerializeNullOrEmpty"/> option and
		/// the equvalent option provided to the JSON client libraries will be ommitted.  There are cases when an explicit NULL or empty needs to be
		/// parsed on the server.  This property is true only if an explicit value was set on the instance.
		/// </p></p>
		/// </summary>
		public bool CampaignIdHasValue { get { return _CampaignIdHasValue; } }
		private bool _CampaignIdHasValue;

		private const string _AgentIdPropertyName = @"agentId";
		/// <summary><p> The agent ID the call was for.</p></summary>
		public string AgentId {
			get { return _AgentId; }
			set {
				_AgentId = value;
				_AgentIdHasValue = true;
			}
		}
		private string _AgentId;

		/// <summary><p> Indicates whether AgentId was set.
		/// <p> Properties that are not required for the serialization
		/// along with the <see cref="JsonBuilderOptions.DoNotSerializeNullOrEmpty"/> option and
		/// the equvalent option provided to the JSON client libraries will be ommitted.  There are cases when an explicit NULL or empty needs to be
		/// parsed on the server.  This property is true only if an explicit value was set on the instance.
		/// </p></p>
		/// </summary>
		public bool AgentIdHasValue { get { return _AgentIdHasValue; } }
		private bool _AgentIdHasValue;

		private const string _IdentityPropertyName = @"identity";
		/// <summary><p> The phone number or address dialed.</p></summary>
		public string Identity {
			get { return _Identity; }
			set {
				_Identity = value;
				_IdentityHasValue = true;
			}
		}
		private string _Identity;

		/// <summary><p> Indicates whether Identity was set.
		/// <p> Properties that are not required for the serialization
		/// along with the <see cref="JsonBuilderOptions.DoNotSerializeNullOrEmpty"/> option and
		/// the equvalent option provided to the JSON client libraries will be ommitted.  There are cases when an explicit NULL or empty needs to be
		/// parsed on the server.  This property is true only if an explicit value was set on the instance.
		/// </p></p>
		/// </summary>
		public bool IdentityHasValue { get { return _IdentityHasValue; } }
		private bool _IdentityHasValue;

		/// <summary>
		/// Status is a value type here only if ManualOutboundCallStatusDataContract is an enum;
		/// either way an unset Status reads as its default, so check StatusHasValue before trusting
		/// it.
		/// </summary>
		private const string _StatusPropertyName = @"status";
		/// <summary><p> The status to report concerning whether the call may be dialed.</p></summary>
		public ManualOutboundCallStatusDataContract Status {
			get { return _Status; }
			set {
				_Status = value;
				_StatusHasValue = true;
			}
		}
		private ManualOutboundCallStatusDataContract _Status;

		/// <summary><p> Indicates whether Status was set.
		/// <p> Properties that are not required for the serialization
		/// along with the <see cref="JsonBuilderOptions.DoNotSerializeNullOrEmpty"/> option and
		/// the equvalent option provided to the JSON client libraries will be ommitted.  There are cases when an explicit NULL or empty needs to be
		/// parsed on the server.  This property is true only if an explicit value was set on the instance.
		/// </p></p>
		/// </summary>
		public bool StatusHasValue { get { return _StatusHasValue; } }
		private bool _StatusHasValue;

		/// <summary>
		/// The following bool properties all follow one rule: the value alone cannot show whether
		/// it was sent, so readers and writers must pair it with its HasValue flag.
		/// </summary>
		private const string _FilterblockedPropertyName = @"filterblocked";
		/// <summary><p> Indicates whether the call did not pass one or more filter clauses.</p></summary>
		public bool Filterblocked {
			get { return _Filterblocked; }
			set {
				_Filterblocked = value;
				_FilterblockedHasValue = true;
			}
		}
		private bool _Filterblocked;

		/// <summary><p> Indicates whether Filterblocked was set.
		/// <p> Properties that are not required for the serialization
		/// along with the <see cref="JsonBuilderOptions.DoNotSerializeNullOrEmpty"/> option and
		/// the equvalent option provided to the JSON client libraries will be ommitted.  There are cases when an explicit NULL or empty needs to be
		/// parsed on the server.  This property is true only if an explicit value was set on the instance.
		/// </p></p>
		/// </summary>
		public bool FilterblockedHasValue { get { return _FilterblockedHasValue; } }
		private bool _FilterblockedHasValue;

		private const string _ZoneblockedPropertyName = @"zoneblocked";
		/// <summary><p> Indicates whether the call violated zone rules.</p></summary>
		public bool Zoneblocked {
			get { return _Zoneblocked; }
			set {
				_Zoneblocked = value;
				_ZoneblockedHasValue = true;
			}
		}
		private bool _Zoneblocked;

		/// <summary><p> Indicates whether Zoneblocked was set.
		/// <p> Properties that are not required for the serialization
		/// along with the <see cref="JsonBuilderOptions.DoNotSerializeNullOrEmpty"/> option and
		/// the equvalent option provided to the JSON client libraries will be ommitted.  There are cases when an explicit NULL or empty needs to be
		/// parsed on the server.  This property is true only if an explicit value was set on the instance.
		/// </p></p>
		/// </summary>
		public bool ZoneblockedHasValue { get { return _ZoneblockedHasValue; } }
		private bool _ZoneblockedHasValue;

		private const string _SkillblockedPropertyName = @"skillblocked";
		/// <summary><p> Indicates whether the call violated skill rules.</p></summary>
		public bool Skillblocked {
			get { return _Skillblocked; }
			set {
				_Skillblocked = value;
				_SkillblockedHasValue = true;
			}
		}
		private bool _Skillblocked;

		/// <summary><p> Indicates whether Skillblocked was set.
		/// <p> Properties that are not required for the serialization
		/// along with the <see cref="JsonBuilderOptions.DoNotSerializeNullOrEmpty"/> option and
		/// the equvalent option provided to the JSON client libraries will be ommitted.  There are cases when an explicit NULL or empty needs to be
		/// parsed on the server.  This property is true only if an explicit value was set on the instance.
		/// </p></p>
		/// </summary>
		public bool SkillblockedHasValue { get { return _SkillblockedHasValue; } }
		private bool _SkillblockedHasValue;

		private const string _DailylimitblockedPropertyName = @"dailylimitblocked";
		/// <summary><p> Indicates whether the call violated daily limit rules.</p></summary>
		public bool Dailylimitblocked {
			get { return _Dailylimitblocked; }
			set {
				_Dailylimitblocked = value;
				_DailylimitblockedHasValue = true;
			}
		}
		private bool _Dailylimitblocked;

		/// <summary><p> Indicates whether Dailylimitblocked was set.
		/// <p> Properties that are not required for the serialization
		/// along with the <see cref="JsonBuilderOptions.DoNotSerializeNullOrEmpty"/> option and
		/// the equvalent option provided to the JSON client libraries will be ommitted.  There are cases when an explicit NULL or empty needs to be
		/// parsed on the server.  This property is true only if an explicit value was set on the instance.
		/// </p></p>
		/// </summary>
		public bool DailylimitblockedHasValue { get { return _DailylimitblockedHasValue; } }
		private bool _DailylimitblockedHasValue;

		private const string _MinimumspacingblockedPropertyName = @"minimumspacingblocked";
		/// <summary><p> Indicates whether the call violated minimum spacing rules.</p></summary>
		public bool Minimumspacingblocked {
			get { return _Minimumspacingblocked; }
			set {
				_Minimumspacingblocked = value;
				_MinimumspacingblockedHasValue = true;
			}
		}
		private bool _Minimumspacingblocked;

		/// <summary><p> Indicates whether Minimumspacingblocked was set.
		/// <p> Properties that are not required for the serialization
		/// along with the <see cref="JsonBuilderOptions.DoNotSerializeNullOrEmpty"/> option and
		/// the equvalent option provided to the JSON client libraries will be ommitted.  There are cases when an explicit NULL or empty needs to be
		/// parsed on the server.  This property is true only if an explicit value was set on the instance.
		/// </p></p>
		/// </summary>
		public bool MinimumspacingblockedHasValue { get { return _MinimumspacingblockedHasValue; } }
		private bool _MinimumspacingblockedHasValue;

		private const string _CampaignownershipblockedPropertyName = @"campaignownershipblocked";
		/// <summary><p> Indicates whether the call violated ownership rules.</p></summary>
		public bool Campaignownershipblocked {
			get { return _Campaignownershipblocked; }
			set {
				_Campaignownershipblocked = value;
				_CampaignownershipblockedHasValue = true;
			}
		}
		private bool _Campaignownershipblocked;

		/// <summary><p> Indicates whether Campaignownershipblocked was set.
		/// <p> Properties that are not required for the serialization
		/// along with the <see cref="JsonBuilderOptions.DoNotSerializeNullOrEmpty"/> option and
		/// the equvalent option provided to the JSON client libraries will be ommitted.  There are cases when an explicit NULL or empty needs to be
		/// parsed on the server.  This property is true only if an explicit value was set on the instance.
		/// </p></p>
		/// </summary>
		public bool CampaignownershipblockedHasValue { get { return _CampaignownershipblockedHasValue; } }
		private bool _CampaignownershipblockedHasValue;

		private const string _DonotcallblockedPropertyName = @"donotcallblocked";
		/// <summary><p> Indicates whether the call was blocked because it is on a DNC list.</p></summary>
		public bool Donotcallblocked {
			get { return _Donotcallblocked; }
			set {
				_Donotcallblocked = value;
				_DonotcallblockedHasValue = true;
			}
		}
		private bool _Donotcallblocked;

		/// <summary><p> Indicates whether Donotcallblocked was set.
		/// <p> Properties that are not required for the serialization
		/// along with the <see cref="JsonBuilderOptions.DoNotSerializeNullOrEmpty"/> option and
		/// the equvalent option provided to the JSON client libraries will be ommitted.  There are cases when an explicit NULL or empty needs to be
		/// parsed on the server.  This property is true only if an explicit value was set on the instance.
		/// </p></p>
		/// </summary>
		public bool DonotcallblockedHasValue { get { return _DonotcallblockedHasValue; } }
		private bool _DonotcallblockedHasValue;

		private const string _QuerytimefilterblockedPropertyName = @"querytimefilterblocked";
		/// <summary><p> Indicates whether the call was blocked by the query time filter for the CallProbe.</p></summary>
		public bool Querytimefilterblocked {
			get { return _Querytimefilterblocked; }
			set {
				_Querytimefilterblocked = value;
				_QuerytimefilterblockedHasValue = true;
			}
		}
		private bool _Querytimefilterblocked;

		/// <summary><p> Indicates whether Querytimefilterblocked was set.
		/// <p> Properties that are not required for the serialization
		/// along with the <see cref="JsonBuilderOptions.DoNotSerializeNullOrEmpty"/> option and
		/// the equvalent option provided to the JSON client libraries will be ommitted.  There are cases when an explicit NULL or empty needs to be
		/// parsed on the server.  This property is true only if an explicit value was set on the instance.
		/// </p></p>
		/// </summary>
		public bool QuerytimefilterblockedHasValue { get { return _QuerytimefilterblockedHasValue; } }
		private bool _QuerytimefilterblockedHasValue;

		private const string _PreviouslydialedPropertyName = @"previouslydialed";
		/// <summary><p> Indicates whether the number has been previously dialed.</p></summary>
		public bool Previouslydialed {
			get { return _Previouslydialed; }
			set {
				_Previouslydialed = value;
				_PreviouslydialedHasValue = true;
			}
		}
		private bool _Previouslydialed;

		/// <summary><p> Indicates whether Previouslydialed was set.
		/// <p> Properties that are not required for the serialization
		/// along with the <see cref="JsonBuilderOptions.DoNotSerializeNullOrEmpty"/> option and
		/// the equvalent option provided to the JSON client libraries will be ommitted.  There are cases when an explicit NULL or empty needs to be
		/// parsed on the server.  This property is true only if an explicit value was set on the instance.
		/// </p></p>
		/// </summary>
		public bool PreviouslydialedHasValue { get { return _PreviouslydialedHasValue; } }
		private bool _PreviouslydialedHasValue;

		private const string _UncallablestatusPropertyName = @"uncallablestatus";
		/// <summary><p> Indicates whether the call violated the uncallable status rules with additional information.</p></summary>
		public string Uncallablestatus {
			get { return _Uncallablestatus; }
			set {
				_Uncallablestatus = value;
				_UncallablestatusHasValue = true;
			}
		}
		private string _Uncallablestatus;

		/// <summary><p> Indicates whether Uncallablestatus was set.
		/// <p> Properties that are not required for the serialization
		/// along with the <see cref="JsonBuilderOptions.DoNotSerializeNullOrEmpty"/> option and
		/// the equvalent option provided to the JSON client libraries will be ommitted.  There are cases when an explicit NULL or empty needs to be
		/// parsed on the server.  This property is true only if an explicit value was set on the instance.
		/// </p></p>
		/// </summary>
		public bool UncallablestatusHasValue { get { return _UncallablestatusHasValue; } }
		private bool _UncallablestatusHasValue;

		/// <summary><p> Adds the members of this instance to the JSON builder.</p></summary>
		protected override void AddMembers(JsonBuilder builder) {
			// Base members are written first so the type information from the message base comes
			// before this class's fields in the output.
			base.AddMembers(builder);
			// The HasValue flag passed with each member lets the builder skip fields never
			// assigned, so a default false or null is not sent unless it was set on purpose.
			builder.AddMember(_CampaignIdPropertyName, _CampaignId, _CampaignIdHasValue, serializer: JsonBuilder.SerializeString);
			builder.AddMember(_AgentIdPropertyName, _AgentId, _AgentIdHasValue, serializer: JsonBuilder.SerializeString);
			builder.AddMember(_IdentityPropertyName, _Identity, _IdentityHasValue, serializer: JsonBuilder.SerializeString);
			// Status uses the enum serializer to match the enum converter used when parsing, so a
			// value round-trips with the same text.
			builder.AddMember(_StatusPropertyName, _Status, _StatusHasValue, serializer: JsonSerializedEnumConverters.Serialize);
			builder.AddMember(_FilterblockedPropertyName, _Filterblocked, _FilterblockedHasValue, serializer: JsonBuilder.SerializeBoolean);
			builder.AddMember(_ZoneblockedPropertyName, _Zoneblocked, _ZoneblockedHasValue, serializer: JsonBuilder.SerializeBoolean);
			builder.AddMember(_SkillblockedPropertyName, _Skillblocked, _SkillblockedHasValue, serializer: JsonBuilder.SerializeBoolean);
			builder.AddMember(_DailylimitblockedPropertyName, _Dailylimitblocked, _DailylimitblockedHasValue, serializer: JsonBuilder.SerializeBoolean);
			builder.AddMember(_MinimumspacingblockedPropertyName, _Minimumspacingblocked, _MinimumspacingblockedHasValue, serializer: JsonBuilder.SerializeBoolean);
			builder.AddMember(_CampaignownershipblockedPropertyName, _Campaignownershipblocked, _CampaignownershipblockedHasValue, serializer: JsonBuilder.SerializeBoolean);
			builder.AddMember(_DonotcallblockedPropertyName, _Donotcallblocked, _DonotcallblockedHasValue, serializer: JsonBuilder.SerializeBoolean);
			builder.AddMember(_QuerytimefilterblockedPropertyName, _Querytimefilterblocked, _QuerytimefilterblockedHasValue, serializer: JsonBuilder.SerializeBoolean);
			builder.AddMember(_PreviouslydialedPropertyName, _Previouslydialed, _PreviouslydialedHasValue, serializer: JsonBuilder.SerializeBoolean);
			builder.AddMember(_UncallablestatusPropertyName, _Uncallablestatus, _UncallablestatusHasValue, serializer: JsonBuilder.SerializeString);
		}

		/// <summary><p> Parses a JSON string and returns an instance of this type.</p></summary>
		public static ManualOutboundCallStatusMessageDataContract CreateFromJson(string json) {
			// ParseObject expects a JSON object at the top level; the dictionary it yields is
			// handed to ConvertFromJson so registered subtypes are honoured.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary><p> Converts a dictionary that has been parsed from a JSON string into an instance of this type .</summary>
		public static ManualOutboundCallStatusMessageDataContract ConvertFromJson(IDictionary<string, object> json) {
			// A missing type name returns null, which falls through to the plain constructor
			// below.
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ManualOutboundCallStatusMessageDataContract> factory;
			// A registered subtype factory takes priority over this class, so JSON carrying a
			// subtype's URI becomes that subtype instance.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) return factory(json);
			return new ManualOutboundCallStatusMessageDataContract(json);
		}

		/// <summary><p> Registers a custom subtype in the JSON conversion.</summary>
		/// <param name="typeName"><p> The tye URI for the subtype.</p></param>
		/// <param name="factory"><p> Factory lambda for the custom subtype.</p></param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ManualOutboundCallStatusMessageDataContract> factory) {
			// The indexer overwrites, so registering the same type URI twice keeps only the last
			// factory.
			_SubtypeFactories[typeName] = factory;
			// The factory is also registered with the message base, so parsing through the general
			// message type can produce this subtype as well.
			PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// This registry is static and shared by all instances, and the Dictionary is not
		/// synchronised, so registration should finish before parsing begins on other threads.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, ManualOutboundCallStatusMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ManualOutboundCallStatusMessageDataContract>>();

		/// <summary><p> Returns a string representation of this instance.</p></summary>
		public override string ToString() {
			// Unset fields print as "<not set>" so log output separates never-assigned fields from
			// ones set to null, empty or false.
			return string.Format(@"[ManualOutboundCallStatusMessageDataContract: CampaignId='{0}', AgentId='{1}', Identity='{2}', Status='{3}', Filterblocked='{4}', Zoneblocked='{5}', Skillblocked='{6}', Dailylimitblocked='{7}', Minimumspacingblocked='{8}', Campaignownershipblocked='{9}', Donotcallblocked='{10}', Querytimefilterblocked='{11}', Previouslydialed='{12}', Uncallablestatus='{13}']", _CampaignIdHasValue ? Convert.ToString(_CampaignId) : @"<not set>", _AgentIdHasValue ? Convert.ToString(_AgentId) : @"<not set>", _IdentityHasValue ? Convert.ToString(_Identity) : @"<not set>", _StatusHasValue ? Convert.ToString(_Status) : @"<not set>", _FilterblockedHasValue ? Convert.ToString(_Filterblocked) : @"<not set>", _ZoneblockedHasValue ? Convert.ToString(_Zoneblocked) : @"<not set>", _SkillblockedHasValue ? Convert.ToString(_Skillblocked) : @"<not set>", _DailylimitblockedHasValue ? Convert.ToString(_Dailylimitblocked) : @"<not set>", _MinimumspacingblockedHasValue ? Convert.ToString(_Minimumspacingblocked) : @"<not set>", _CampaignownershipblockedHasValue ? Convert.ToString(_Campaignownershipblocked) : @"<not set>", _DonotcallblockedHasValue ? Convert.ToString(_Donotcallblocked) : @"<not set>", _QuerytimefilterblockedHasValue ? Convert.ToString(_Querytimefilterblocked) : @"<not set>", _PreviouslydialedHasValue ? Convert.ToString(_Previouslydialed) : @"<not set>", _UncallablestatusHasValue ? Convert.ToString(_Uncallablestatus) : @"<not set>");
		}
	}
}
