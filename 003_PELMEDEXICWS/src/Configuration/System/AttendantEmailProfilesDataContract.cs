using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using System.Runtime.Serialization;

namespace PELMEDEX.ICWS.Configuration.System
{
    #region Data model

    /// <summary>
    /// Data contract holding a list of e-mail profiles under the JSON member "items"; the list is
    /// only written out when it was explicitly assigned.
    /// </summary>
    [DataContract(Name = "AttendantEmailProfilesDataContract", Namespace = IcConstants.ConfigurationSystemNamespace)]
    public class AttendantEmailProfilesDataContract : DataContractBase
    {
        #region Members

        private const string _ItemsPropertyName = "items";
        /// <summary>
        /// The JSON key and the data contract member name share this constant, so renaming it
        /// changes both wire formats at once.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false, Name = _ItemsPropertyName)]
        private List<AttendantEmailProfileDataContract> _Items;
        /// <summary>
        /// Tracks whether Items was assigned, so an unset list and a list explicitly set to null
        /// can be told apart when serializing.
        /// </summary>
        private bool _ItemsHasValue;

        #endregion Members

        #region Constructors

        /// <summary>
        /// Creates a new instance of the <see cref="AttendantEmailProfilesDataContract"/> class.
        /// </summary>
        public AttendantEmailProfilesDataContract() : base()
        {
        }

        /// <summary>
		/// Creates a new instance of the <see cref="AttendantEmailProfilesDataContract"/> class from the specified JSON object.
		/// </summary>
		/// <param name="json">The raw JSON object.</param>
        protected AttendantEmailProfilesDataContract(IDictionary<string, object> json) : base(json)
        {
            // Items is assigned through the property setter, so ItemsHasValue becomes true
            // whenever the "items" key is applied from the JSON. Each element goes through the
            // element type's ConvertFromJson, so registered element subtypes are honoured.
            json.SetValue(
                _ItemsPropertyName,
                value => { Items = value; },
                value => value.ToList(item => item.ToObject(AttendantEmailProfileDataContract.ConvertFromJson)),
                default(JsonBuilderOptions),
                "AttendantEmailProfilesDataContract"
            );
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
		/// Gets or sets the value of <see cref="Items"/> and stores whether the value is set.
		/// </summary>
		public List<AttendantEmailProfileDataContract> Items
        {
            get { return _Items; }
            // Any assignment, including null, marks the value as set; there is no way to clear the
            // flag again.
            set
            {
                _Items = value;
                _ItemsHasValue = true;
            }
        }
        public bool ItemsHasValue { get { return _ItemsHasValue; } }

        #endregion Public Properties

        #region Private Methods

        /// <summary>
        /// Adds the member key-value pairs to the specified <see cref="JsonBuilder" />.
        /// </summary>
        /// <param name="builder">The <see cref="JsonBuilder" />.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written first, so this type's members follow them in the output.
            base.AddMembers(builder);

            // The set flag, not a null check, decides whether "items" is emitted, and each element
            // is serialized as a data contract.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, default(JsonBuilderOptions), list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeDataContract));

        }

        #endregion Private Methods
        
        #region Factory

        /// <summary>
		/// Main factory method for instantiating an <see cref="AttendantEmailProfilesDataContract"/> object from the specified JSON string.
		/// </summary>
		/// <param name="json">The JSON string.</param>
        /// <returns>The new instance.</returns>
        public static AttendantEmailProfilesDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
		/// Converts the specified JSON object into an <see cref="AttendantEmailProfilesDataContract"/> object.
		/// </summary>
		/// <param name="json">The JSON to convert.</param>
        /// <returns>The new instance.</returns>
        public static AttendantEmailProfilesDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A registered factory for the document's $type wins; otherwise this base type is
            // built. Unknown or missing type names fall back silently.
            Func<IDictionary<string, object>, AttendantEmailProfilesDataContract> factory;
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            return new AttendantEmailProfilesDataContract(json);
        }

        /// <summary>
		/// Registers a specific <see cref="AttendantEmailProfilesDataContract"/> subtype from a $type within a JSON document
		/// </summary>
		/// <param name="typeName">The type name.</param>
        /// <param name="factory">The subtype's factory method.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AttendantEmailProfilesDataContract> factory)
        {
            // Registering the same type name again replaces the earlier factory. The dictionary
            // has no locking, so registration should finish before concurrent parsing starts.
            _SubtypeFactories[typeName] = factory;
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, AttendantEmailProfilesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AttendantEmailProfilesDataContract>>();
            
        #endregion Factory

        #region Overrides

        /// <summary>
        /// Returns a <see cref="string" /> that represents this instance for debugging purposes.
        /// </summary>
        /// <returns>
        /// A <see cref="string" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // "<not set>" marks an unassigned value, so it reads differently from an assigned
            // null, which prints as empty.
            return
                "[AttendantEmailProfilesDataContract: " +
                    @"Items='" + (_ItemsHasValue ? Convert.ToString(_Items) : "<not set>") + @"'" +
                "]";
        }

        #endregion Overrides

    }
    #endregion Data model
}
