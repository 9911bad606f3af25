using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer {
	/// <summary><p> A parameter representing the call id to mark as finishing</p></summary>
	public class MarkCallForFinishingParametersDataContract : PELMEDEX.WebServices.Core.DataContractBase {
		/// <summary><p> Constructs an empty instance.</p></summary>
		public MarkCallForFinishingParametersDataContract() { }

		/// <summary><p> Protected constructor used to parse a dictionary into an instance.</p></summary>
		protected MarkCallForFinishingParametersDataContract(IDictionary<string, object> json) : base(json) {
			// As in the other contracts, a key present in the JSON sets CallIdHasValue even when
			// its value is null.
			json.SetValue(_CallIdPropertyName, v => CallId = v, JsonConverters.ToString, contractName: "MarkCallForFinishingParametersDataContract");
			// CallAttributes is read with the Raw option and each value converted to a string,
			// giving a string-to-string map of customer attribute updates.
			json.SetValue(_CallAttributesPropertyName, v => CallAttributes = v, o0 => JsonConverters.ToDictionary(o0, JsonConverters.ToString), JsonBuilderOptions.Raw, contractName: "MarkCallForFinishingParametersDataContract");
			json.SetValue(_CampaignIdPropertyName, v => CampaignId = v, JsonConverters.ToString, contractName: "MarkCallForFinishingParametersDataContract");
		}

		private const string _CallIdPropertyName = @"callId";
		/// <summary><p> Call ID to mark as finishing</p></summary>
		public string CallId {
			get { return _CallId; }
			set {
				_CallId = value;
				_CallIdHasValue = true;
			}
		}
		private string _CallId;

		/// <summary><p> Indicates whether CallId was set.
		/// <p> Properties that are not required for the serialization
		/// along with the <see cref="JsonBuilderOptions.DoNotSerializeNullOrEmpty"/> option and
		/// the equvalent option provided to the JSON client libraries will be ommitted.  There are cases when an explicit NULL or empty needs to be
		/// parsed on the server.  This property is true only if an explicit value was set on the instance.
		/// </p></p>
		/// </summary>
		public bool CallIdHasValue { get { return _CallIdHasValue; } }
		private bool _CallIdHasValue;

		private const string _CallAttributesPropertyName = @"callAttributes";
		/// <summary><p> Optional attribute updates for the customer</p></summary>
		public Dictionary<string, string> CallAttributes {
			get { return _CallAttributes; }
			// The dictionary reference is stored as given, so later changes to the caller's
			// dictionary show up when this instance is serialized.
			set {
				_CallAttributes = value;
				_CallAttributesHasValue = true;
			}
		}
		private Dictionary<string, string> _CallAttributes;

		/// <summary><p> Indicates whether CallAttributes was set.
		/// <p> Properties that are not required for the serialization
		/// along with the <see cref="JsonBuilderOptions.DoNotSerializeNullOrEmpty"/> option and
		/// the equvalent option provided to the JSON client libraries will be ommitted.  There are cases when an explicit NULL or empty needs to be
		/// parsed on the server.  This property is true only if an explicit value was set on the instance.
		/// </p></p>
		/// </summary>
		public bool CallAttributesHasValue { get { return _CallAttributesHasValue; } }
		private bool _CallAttributesHasValue;

		private const string _CampaignIdPropertyName = @"campaignId";
		/// <summary><p> The campaign id for the session.</p></summary>
		public string CampaignId {
			get { return _CampaignId; }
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

		/// <summary><p> Adds the members of this instance to the JSON builder.</p></summary>
		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			builder.AddMember(_CallIdPropertyName, _CallId, _CallIdHasValue, serializer: JsonBuilder.SerializeString);
			// The attribute map is written with the Raw option to match the option used when it is
			// parsed, so the keys go out as given.
			builder.AddMember(_CallAttributesPropertyName, _CallAttributes, _CallAttributesHasValue, serializer: dict0 => JsonBuilder.SerializeDictionary(dict0, JsonBuilder.SerializeString), options: JsonBuilderOptions.Raw);
			builder.AddMember(_CampaignIdPropertyName, _CampaignId, _CampaignIdHasValue, serializer: JsonBuilder.SerializeString);
		}

		/// <summary><p> Parses a JSON string and returns an instance of this type.</p></summary>
		public static MarkCallForFinishingParametersDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary><p> Converts a dictionary that has been parsed from a JSON string into an instance of this type .</summary>
		public static MarkCallForFinishingParametersDataContract ConvertFromJson(IDictionary<string, object> json) {
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, MarkCallForFinishingParametersDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) return factory(json);
			return new MarkCallForFinishingParametersDataContract(json);
		}

		/// <summary><p> Registers a custom subtype in the JSON conversion.</summary>
		/// <param name="typeName"><p> The tye URI for the subtype.</p></param>
		/// <param name="factory"><p> Factory lambda for the custom subtype.</p></param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, MarkCallForFinishingParametersDataContract> factory) { _SubtypeFactories[typeName] = factory; }

		private static readonly Dictionary<string, Func<IDictionary<string, object>, MarkCallForFinishingParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, MarkCallForFinishingParametersDataContract>>();

		/// <summary><p> Returns a string representation of this instance.</p></summary>
		public override string ToString() {
			// Convert.ToString on a Dictionary prints its type name rather than its entries, so
			// CallAttributes contents are not visible in this output.
			return string.Format(@"[MarkCallForFinishingParametersDataContract: CallId='{0}', CallAttributes='{1}', CampaignId='{2}']", _CallIdHasValue ? Convert.ToString(_CallId) : @"<not set>", _CallAttributesHasValue ? Convert.ToString(_CallAttributes) : @"<not set>", _CampaignIdHasValue ? Convert.ToString(_CampaignId) : @"<not set>");
		}
	}
}
