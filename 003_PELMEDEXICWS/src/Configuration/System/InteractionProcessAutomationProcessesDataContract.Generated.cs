namespace PELMEDEX.ICWS.Configuration.System {

	using global::System.Collections.Generic;
	using global::System.Linq;
	using global::System;


	/// <summary>
	/// A list of processes
	/// </summary>
	public  class InteractionProcessAutomationProcessesDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		#region Fields

		/// <summary>
		/// A static registry keyed by type name, separate from the one on the single-process
		/// contract.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, InteractionProcessAutomationProcessesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InteractionProcessAutomationProcessesDataContract>>();

		private const string _ItemsPropertyName = "items";
		private List<InteractionProcessAutomationProcessDataContract> _Items;
		private bool _ItemsHasValue;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public InteractionProcessAutomationProcessesDataContract()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name = "json">
		/// The JSON values to initialize this model.
		/// </param>
		protected InteractionProcessAutomationProcessesDataContract(IDictionary<string, object> json) : base(json)
		{
			// Each element is converted through
			// InteractionProcessAutomationProcessDataContract.ConvertFromJson, so every item goes
			// through that contract's Required "configurationId" handling and subtype lookup.
			PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue(json, _ItemsPropertyName, v => this.Items = v, o => PELMEDEX.WebServices.Core.JsonConverters.ToList(o, o1 => PELMEDEX.WebServices.Core.JsonConverters.ToObject<InteractionProcessAutomationProcessDataContract>(o1, InteractionProcessAutomationProcessDataContract.ConvertFromJson)), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "InteractionProcessAutomationProcessesDataContract");
		}

		#endregion

		#region Properties

		/// <summary>
		/// The list of IPA Processes
		/// </summary>
		public List<InteractionProcessAutomationProcessDataContract> Items
		{
			get
			{
				return _Items;
			}
			// Any assignment, including null, marks Items as set and causes "items" to be emitted.
			set
			{
				_Items = value;
				_ItemsHasValue = true;
			}
		}

		/// <summary>
		/// True if Items has been set, or false if Items is null or has not been set.
		/// </summary>
		public bool ItemsHasValue
		{
			get
			{
				return _ItemsHasValue;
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
			// The key is written only when the flag is set. An assigned empty list is still
			// emitted, and each element is serialized as a data contract.
			builder.AddMember(_ItemsPropertyName, this._Items, this._ItemsHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, list0 => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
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
		public static InteractionProcessAutomationProcessesDataContract CreateFromJson(string json)
		{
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
		public static InteractionProcessAutomationProcessesDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json);
			Func<IDictionary<string, object>, InteractionProcessAutomationProcessesDataContract> factory;
			// An unregistered or missing type name falls back to constructing this type directly.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new InteractionProcessAutomationProcessesDataContract(json);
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
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InteractionProcessAutomationProcessesDataContract> factory)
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
			// The list prints via Convert.ToString, which gives its type name rather than its
			// contents. Unassigned lists print "<not set>".
			return string.Format("[InteractionProcessAutomationProcessesDataContract: Items='{0}']", _ItemsHasValue ? global::System.Convert.ToString(_Items) : "<not set>");
		}
		#endregion
	}

}
