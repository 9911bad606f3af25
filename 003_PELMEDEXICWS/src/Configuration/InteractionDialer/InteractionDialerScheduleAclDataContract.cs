/*
 * Represents one schedule ACL entry with a single configuration id, and converts it between JSON
 * and objects. ConvertFromJson is used directly or through CreateFromJson. It returns the object
 * built by a factory registered under the JSON type name, or else an instance from the protected
 * dictionary constructor. That constructor sets ConfigurationId through its setter, and AddMembers
 * emits the base members and then "configurationId" together with its has-value flag.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Configuration.InteractionDialer {
	public class InteractionDialerScheduleAclDataContract: DataContractBase {
		/// <summary>
		/// Leaves ConfigurationId null and unflagged, so ToString reports &lt;not set&gt; until the
		/// property is assigned.
		/// </summary>
		public InteractionDialerScheduleAclDataContract() 
		{
			
		}
		
		protected InteractionDialerScheduleAclDataContract(IDictionary<string, object> json): base(json) {
		// The converter builds the nested id with ConfigurationIdDataContract.ConvertFromJson. The
		// setter lambda goes through the property, so the flag is raised along with the value.
		json.SetValue<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, (v => {  ConfigurationId = v; }), v => JsonConverters.ToObject<ConfigurationIdDataContract>(v, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.AllowDataContractWhenNotRequired, "InteractionDialerScheduleAclDataContract");
		}
			
			
		private const string _ConfigurationIdPropertyName = "configurationId";
		private ConfigurationIdDataContract _ConfigurationId;
		private bool _ConfigurationIdHasValue;
		
		public ConfigurationIdDataContract ConfigurationId
		{
			get { return _ConfigurationId; }
			set { _ConfigurationId = value; _ConfigurationIdHasValue = true; }
		}
		
		public bool ConfigurationIdHasValue
		{
			get { return _ConfigurationIdHasValue; }
		}
				
		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, options: JsonBuilderOptions.AllowDataContractWhenNotRequired, serializer: JsonBuilder.SerializeDataContract);
		}

		public static InteractionDialerScheduleAclDataContract CreateFromJson(string json)
		{
			return InteractionDialerScheduleAclDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		public static InteractionDialerScheduleAclDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, InteractionDialerScheduleAclDataContract> factory;
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				return factory(json);
			}
			return new InteractionDialerScheduleAclDataContract(json);
		}
		
		private static readonly Dictionary<string, Func<IDictionary<string, object>, InteractionDialerScheduleAclDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InteractionDialerScheduleAclDataContract>>();
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InteractionDialerScheduleAclDataContract> factory)
		{
			// Registering the same type name twice keeps only the later factory.
			_SubtypeFactories[typeName] = factory;
		}
		
		public override string ToString() {
			return string.Format("[InteractionDialerScheduleAclDataContract: ConfigurationId='{0}']", _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>");
		}
	}

}
