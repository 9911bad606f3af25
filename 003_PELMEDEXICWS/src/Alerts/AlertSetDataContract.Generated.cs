namespace PELMEDEX.ICWS.Alerts
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;
    /// <summary>
    /// Data shape for an alert set. Each field keeps a separate flag recording whether it was set,
    /// so an unset field and a field holding its default value (null, false, DateTime.MinValue)
    /// stay distinct on output.
    /// </summary>
    public class AlertSetDataContract : BaseAlertSetDataContract
    {
        private const string _AlertDefinitionsPropertyName = "alertDefinitions";
        private const string _AlertSetIdPropertyName = "alertSetId";
        private const string _CreatedPropertyName = "created";
        private const string _OwnerDisplayNamePropertyName = "ownerDisplayName";
        private const string _ModifiedPropertyName = "modified";
        private const string _ModifiedByPropertyName = "modifiedBy";
        private const string _SubscribedByOtherPropertyName = "subscribedByOther";
        private const string _SubscribedByOwnerPropertyName = "subscribedByOwner";
        private const string _SubscribedByUserPropertyName = "subscribedByUser";
        private List<AlertDefinitionDataContract> _AlertDefinitions;
        private bool _AlertDefinitionsHasValue;
        private string _AlertSetId;
        private bool _AlertSetIdHasValue;
        private global::System.DateTime _Created;
        private bool _CreatedHasValue;
        private string _OwnerDisplayName;
        private bool _OwnerDisplayNameHasValue;
        private global::System.DateTime _Modified;
        private bool _ModifiedHasValue;
        private string _ModifiedBy;
        private bool _ModifiedByHasValue;
        private bool _SubscribedByOther;
        private bool _SubscribedByOtherHasValue;
        private bool _SubscribedByOwner;
        private bool _SubscribedByOwnerHasValue;
        private bool _SubscribedByUser;
        private bool _SubscribedByUserHasValue;
        /// <summary>
        /// Maps a JSON type name to a factory for a subtype. The map is static and shared by every
        /// instance, and it is a plain Dictionary with no locking, so subtypes should be registered
        /// before decoding runs on other threads.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, AlertSetDataContract>> _SubtypeFactories
             = new Dictionary<string, Func<IDictionary<string, object>, AlertSetDataContract>>();
        
        /// <summary>
        /// Initializes a new instance of AlertSetDataContract
        /// </summary>
        public AlertSetDataContract()
        {
            // Only the parameterless constructor stamps the type name. The JSON constructor leaves
            // the stamping to the base constructor it calls.
            this.__TypeValue = "urn:pelmedex.com:alerts:alertSet";
        }
        
        /// <summary>
        /// Initializes a new instance of AlertSetDataContract
        /// </summary>
        /// <param name="json">A deserialized JSON object representing a AlertSetDataContract</param>
        protected AlertSetDataContract(IDictionary<string, object> json) : 
                base(json)
        {
            // Each list element is decoded through AlertDefinitionDataContract.ConvertFromJson, so
            // any subtype registered there is produced per element instead of the base type.
            json.SetValue<List<AlertDefinitionDataContract>>(_AlertDefinitionsPropertyName, v => AlertDefinitions = v, (o0 => JsonConverters.ToList(o0, (o1 => JsonConverters.ToObject(o1, AlertDefinitionDataContract.ConvertFromJson)))), JsonBuilderOptions.None, "AlertSetDataContract");
            json.SetValue<string>(_AlertSetIdPropertyName, v => AlertSetId = v, JsonConverters.ToString, JsonBuilderOptions.None, "AlertSetDataContract");
            json.SetValue<global::System.DateTime>(_CreatedPropertyName, v => Created = v, JsonConverters.ToDateTime, JsonBuilderOptions.None, "AlertSetDataContract");
            json.SetValue<string>(_OwnerDisplayNamePropertyName, v => OwnerDisplayName = v, JsonConverters.ToString, JsonBuilderOptions.None, "AlertSetDataContract");
            json.SetValue<global::System.DateTime>(_ModifiedPropertyName, v => Modified = v, JsonConverters.ToDateTime, JsonBuilderOptions.None, "AlertSetDataContract");
            json.SetValue<string>(_ModifiedByPropertyName, v => ModifiedBy = v, JsonConverters.ToString, JsonBuilderOptions.None, "AlertSetDataContract");
            // The three subscription flags pass AllowOmittedResponseMembers where the other fields
            // pass None. If the option means what its name says, a response that lacks them is
            // accepted, and the flags then stay unset.
            json.SetValue<bool>(_SubscribedByOtherPropertyName, v => SubscribedByOther = v, JsonConverters.ToBoolean, JsonBuilderOptions.AllowOmittedResponseMembers, "AlertSetDataContract");
            json.SetValue<bool>(_SubscribedByOwnerPropertyName, v => SubscribedByOwner = v, JsonConverters.ToBoolean, JsonBuilderOptions.AllowOmittedResponseMembers, "AlertSetDataContract");
            json.SetValue<bool>(_SubscribedByUserPropertyName, v => SubscribedByUser = v, JsonConverters.ToBoolean, JsonBuilderOptions.AllowOmittedResponseMembers, "AlertSetDataContract");
        }
        
        /// <summary>
        /// Gets or sets the AlertDefinitions property
        /// </summary>
        /// <remarks>
        /// If the property has not been set, setting this property will set AlertDefinitionsHasValue to true
        /// </remarks>
        public List<AlertDefinitionDataContract> AlertDefinitions
        {
            get
            {
                return _AlertDefinitions;
            }
            // The setter always marks the field as set, even when the value is null. Assigning
            // null therefore makes AddMembers write the member rather than leave it out.
            set
            {
                _AlertDefinitions = value;
                _AlertDefinitionsHasValue = true;
            }
        }
        
        /// <summary>
        /// A value indicating whether the AlertDefinitions property has been set
        /// </summary>
        public bool AlertDefinitionsHasValue
        {
            get
            {
                return _AlertDefinitionsHasValue;
            }
        }
        
        /// <summary>
        /// Gets or sets the AlertSetId property
        /// </summary>
        /// <remarks>
        /// If the property has not been set, setting this property will set AlertSetIdHasValue to true
        /// </remarks>
        public string AlertSetId
        {
            get
            {
                return _AlertSetId;
            }
            set
            {
                _AlertSetId = value;
                _AlertSetIdHasValue = true;
            }
        }
        
        /// <summary>
        /// A value indicating whether the AlertSetId property has been set
        /// </summary>
        public bool AlertSetIdHasValue
        {
            get
            {
                return _AlertSetIdHasValue;
            }
        }
        
        /// <summary>
        /// Gets or sets the Created property
        /// </summary>
        /// <remarks>
        /// If the property has not been set, setting this property will set CreatedHasValue to true
        /// </remarks>
        public global::System.DateTime Created
        {
            get
            {
                return _Created;
            }
            // Created is a value type, so reading it while CreatedHasValue is false gives
            // DateTime.MinValue rather than null. Check the flag before trusting the value.
            set
            {
                _Created = value;
                _CreatedHasValue = true;
            }
        }
        
        /// <summary>
        /// A value indicating whether the Created property has been set
        /// </summary>
        public bool CreatedHasValue
        {
            get
            {
                return _CreatedHasValue;
            }
        }
        
        /// <summary>
        /// Gets or sets the OwnerDisplayName property
        /// </summary>
        /// <remarks>
        /// If the property has not been set, setting this property will set OwnerDisplayNameHasValue to true
        /// </remarks>
        public string OwnerDisplayName
        {
            get
            {
                return _OwnerDisplayName;
            }
            set
            {
                _OwnerDisplayName = value;
                _OwnerDisplayNameHasValue = true;
            }
        }
        
        /// <summary>
        /// A value indicating whether the OwnerDisplayName property has been set
        /// </summary>
        public bool OwnerDisplayNameHasValue
        {
            get
            {
                return _OwnerDisplayNameHasValue;
            }
        }
        
        /// <summary>
        /// Gets or sets the Modified property
        /// </summary>
        /// <remarks>
        /// If the property has not been set, setting this property will set ModifiedHasValue to true
        /// </remarks>
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                _Modified = value;
                _ModifiedHasValue = true;
            }
        }
        
        /// <summary>
        /// A value indicating whether the Modified property has been set
        /// </summary>
        public bool ModifiedHasValue
        {
            get
            {
                return _ModifiedHasValue;
            }
        }
        
        /// <summary>
        /// Gets or sets the ModifiedBy property
        /// </summary>
        /// <remarks>
        /// If the property has not been set, setting this property will set ModifiedByHasValue to true
        /// </remarks>
        public string ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                _ModifiedBy = value;
                _ModifiedByHasValue = true;
            }
        }
        
        /// <summary>
        /// A value indicating whether the ModifiedBy property has been set
        /// </summary>
        public bool ModifiedByHasValue
        {
            get
            {
                return _ModifiedByHasValue;
            }
        }
        
        /// <summary>
        /// Gets or sets the SubscribedByOther property
        /// </summary>
        /// <remarks>
        /// If the property has not been set, setting this property will set SubscribedByOtherHasValue to true
        /// </remarks>
        public bool SubscribedByOther
        {
            get
            {
                return _SubscribedByOther;
            }
            // Setting false still counts as set. Unlike an unset flag, it is passed to the builder
            // as present.
            set
            {
                _SubscribedByOther = value;
                _SubscribedByOtherHasValue = true;
            }
        }
        
        /// <summary>
        /// A value indicating whether the SubscribedByOther property has been set
        /// </summary>
        public bool SubscribedByOtherHasValue
        {
            get
            {
                return _SubscribedByOtherHasValue;
            }
        }
        
        /// <summary>
        /// Gets or sets the SubscribedByOwner property
        /// </summary>
        /// <remarks>
        /// If the property has not been set, setting this property will set SubscribedByOwnerHasValue to true
        /// </remarks>
        public bool SubscribedByOwner
        {
            get
            {
                return _SubscribedByOwner;
            }
            set
            {
                _SubscribedByOwner = value;
                _SubscribedByOwnerHasValue = true;
            }
        }
        
        /// <summary>
        /// A value indicating whether the SubscribedByOwner property has been set
        /// </summary>
        public bool SubscribedByOwnerHasValue
        {
            get
            {
                return _SubscribedByOwnerHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the SubscribedByUser property
        /// </summary>
        /// <remarks>
        /// If the property has not been set, setting this property will set SubscribedByUserHasValue to true
        /// </remarks>
        public bool SubscribedByUser
        {
            get
            {
                return _SubscribedByUser;
            }
            set
            {
                _SubscribedByUser = value;
                _SubscribedByUserHasValue = true;
            }
        }
        
        /// <summary>
        /// A value indicating whether the SubscribedByUser property has been set
        /// </summary>
        public bool SubscribedByUserHasValue
        {
            get
            {
                return _SubscribedByUserHasValue;
            }
        }
        
        /// <summary>
        /// The base members are added first, and then this class's members in a fixed order. Each
        /// member is passed its HasValue flag, so the builder can tell set members from unset ones.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember<List<AlertDefinitionDataContract>>(_AlertDefinitionsPropertyName, _AlertDefinitions, _AlertDefinitionsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember<string>(_AlertSetIdPropertyName, _AlertSetId, _AlertSetIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember<global::System.DateTime>(_CreatedPropertyName, _Created, _CreatedHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDateTime);
            builder.AddMember<string>(_OwnerDisplayNamePropertyName, _OwnerDisplayName, _OwnerDisplayNameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember<global::System.DateTime>(_ModifiedPropertyName, _Modified, _ModifiedHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDateTime);
            builder.AddMember<string>(_ModifiedByPropertyName, _ModifiedBy, _ModifiedByHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember<bool>(_SubscribedByOtherPropertyName, _SubscribedByOther, _SubscribedByOtherHasValue, JsonBuilderOptions.AllowOmittedResponseMembers, JsonBuilder.SerializeBoolean);
            builder.AddMember<bool>(_SubscribedByOwnerPropertyName, _SubscribedByOwner, _SubscribedByOwnerHasValue, JsonBuilderOptions.AllowOmittedResponseMembers, JsonBuilder.SerializeBoolean);
            builder.AddMember<bool>(_SubscribedByUserPropertyName, _SubscribedByUser, _SubscribedByUserHasValue, JsonBuilderOptions.AllowOmittedResponseMembers, JsonBuilder.SerializeBoolean);
        }
        
        /// <summary>
        /// Converts the given JSON string to a instance of AlertSetDataContract
        /// </summary>
        /// <param name="json">A JSON string representing a AlertSetDataContract</param>
        /// <returns>A new instance of AlertSetDataContract</returns>
        public static AlertSetDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Converts deserialized JSON to an instance of AlertSetDataContract
        /// </summary>
        /// <param name="json">A deserialized JSON object representing a AlertSetDataContract</param>
        /// <returns>A new instance of AlertSetDataContract</returns>
        public static AlertSetDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // If a type name is present and registered, the matching factory builds the object. A
            // missing or unknown type name falls back to building this class.
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null)
            {
                Func<IDictionary<string, object>, AlertSetDataContract> deserialize;
                if (_SubtypeFactories.TryGetValue(typeName, out deserialize))
                {
                    return deserialize(json);
                }
            }
            return new AlertSetDataContract(json);
        }
        
        /// <summary>
        /// Registering the same name again replaces the earlier factory. The factory is also
        /// registered with BaseAlertSetDataContract, so decoding through the base type can produce
        /// this subtype too.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AlertSetDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            BaseAlertSetDataContract.RegisterSubtype(typeName, factory);
        }
        
        /// <summary>
        /// Returns a string that represents the current AlertSetDataContract
        /// </summary>
        /// <returns>A string that represents the current AlertSetDataContract</returns>
        public override string ToString()
        {
            // A field that was never set prints as "<not set>". AlertDefinitions prints through
            // Convert.ToString, which shows the list's type name rather than its elements.
            return string.Format(@"[AlertSetDataContract: AlertDefinitions='{0}', AlertSetId='{1}', Created='{2}', OwnerDisplayName='{3}', Modified='{4}', ModifiedBy='{5}', SubscribedByOther='{6}', SubscribedByOwner='{7}', SubscribedByUser='{8}']", _AlertDefinitionsHasValue ? Convert.ToString(_AlertDefinitions) : "<not set>", _AlertSetIdHasValue ? Convert.ToString(_AlertSetId) : "<not set>", _CreatedHasValue ? Convert.ToString(_Created) : "<not set>", _OwnerDisplayNameHasValue ? Convert.ToString(_OwnerDisplayName) : "<not set>", _ModifiedHasValue ? Convert.ToString(_Modified) : "<not set>", _ModifiedByHasValue ? Convert.ToString(_ModifiedBy) : "<not set>", _SubscribedByOtherHasValue ? Convert.ToString(_SubscribedByOther) : "<not set>", _SubscribedByOwnerHasValue ? Convert.ToString(_SubscribedByOwner) : "<not set>", _SubscribedByUserHasValue ? Convert.ToString(_SubscribedByUser) : "<not set>");
        }
    }
}
