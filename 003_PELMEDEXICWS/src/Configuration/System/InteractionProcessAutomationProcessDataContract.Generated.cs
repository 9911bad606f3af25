namespace PELMEDEX.ICWS.Configuration.System {

	using global::System.Collections.Generic;
	using global::System;


	/// <summary>
	/// Interaction data contract for an IPA Process.
	/// </summary>
	public  class InteractionProcessAutomationProcessDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		#region Fields

		/// <summary>
		/// A static registry keyed by type name. A later registration under the same name
		/// overwrites the earlier one.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, InteractionProcessAutomationProcessDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InteractionProcessAutomationProcessDataContract>>();

		private const string _ConfigurationIdPropertyName = "configurationId";
		private ConfigurationIdDataContract _ConfigurationId;
		private bool _ConfigurationIdHasValue;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public InteractionProcessAutomationProcessDataContract()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name = "json">
		/// The JSON values to initialize this model.
		/// </param>
		protected InteractionProcessAutomationProcessDataContract(IDictionary<string, object> json) : base(json)
		{
			// This is the only field passed with Required, unlike the None used for the fields of
			// the other contracts. How an absent "configurationId" is handled depends on that
			// option in SetValue.
			PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue(json, _ConfigurationIdPropertyName, v => this.ConfigurationId = v, o => PELMEDEX.WebServices.Core.JsonConverters.ToObject<ConfigurationIdDataContract>(o, ConfigurationIdDataContract.ConvertFromJson), PELMEDEX.WebServices.Core.JsonBuilderOptions.Required, "InteractionProcessAutomationProcessDataContract");
		}

		#endregion

		#region Properties

		public ConfigurationIdDataContract ConfigurationId
		{
			get
			{
				return _ConfigurationId;
			}
			// Assigning null marks ConfigurationId as set, so it is serialized as whatever the
			// builder writes for a null contract.
			set
			{
				_ConfigurationId = value;
				_ConfigurationIdHasValue = true;
			}
		}

		/// <summary>
		/// True if ConfigurationId has been set, or false if ConfigurationId is null or has not been set.
		/// </summary>
		public bool ConfigurationIdHasValue
		{
			get
			{
				return _ConfigurationIdHasValue;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Adds the members of this instance to the specified builder
		/// </summary>
		/// <param name = "builder">
		/// The object that JSON members are appended to
		/// </param>
		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);
			// The Required option is also passed when writing. The nested value is serialized
			// through its own data contract.
			builder.AddMember(_ConfigurationIdPropertyName, this._ConfigurationId, this._ConfigurationIdHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.Required, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract);
		}

		/// <summary>
		/// Parses a JSON string to create a new instance of this type.
		/// </summary>
		/// <param name = "json">
		/// The JSON to parse.
		/// </param>
		/// <returns>
		/// A new instance of this type.
		/// </returns>
		public static InteractionProcessAutomationProcessDataContract CreateFromJson(string json)
		{
			// A non-object top-level JSON value fails in ParseObject before conversion.
			return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts a JSON dictionary to a new instance of this type.
		/// </summary>
		/// <param name = "json">
		/// The JSON to convert.
		/// </param>
		/// <returns>
		/// A new instance of this type.
		/// </returns>
		public static InteractionProcessAutomationProcessDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json);
			Func<IDictionary<string, object>, InteractionProcessAutomationProcessDataContract> factory;
			// Without a registered factory for the type name, the plain process contract is built,
			// so Required checking runs in this type's constructor.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new InteractionProcessAutomationProcessDataContract(json);
		}

		/// <summary>
		/// Registers a factory method for creating instances of unknown subtypes.
		/// </summary>
		/// <param name = "typeName">
		/// The name of the unknown subtype or one of its base types.
		/// </param>
		/// <param name = "factory">
		/// The delegate to create an instance of the unknown subtype with.
		/// </param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InteractionProcessAutomationProcessDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Gets the JSON data contracts as a friendly string.
		/// </summary>
		/// <returns>
		/// The JSON data contracts as a friendly string.
		/// </returns>
		public override string ToString()
		{
			return string.Format("[InteractionProcessAutomationProcessDataContract: ConfigurationId='{0}']", _ConfigurationIdHasValue ? global::System.Convert.ToString(_ConfigurationId) : "<not set>");
		}
		#endregion
	}

}
