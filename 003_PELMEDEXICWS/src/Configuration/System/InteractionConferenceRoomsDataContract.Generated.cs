namespace PELMEDEX.ICWS.Configuration.System {

	using global::System.Linq;
	using global::System.Collections.Generic;
	using global::System;


	/// <summary>
	/// A list of conference rooms
	/// </summary>
	public  class InteractionConferenceRoomsDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		#region Fields

		/// <summary>
		/// Factories are keyed by the JSON type name and shared by every caller in the process.
		/// Registering the same name again replaces the earlier factory.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, InteractionConferenceRoomsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InteractionConferenceRoomsDataContract>>();

		private const string _ItemsPropertyName = "items";
		private List<InteractionConferenceRoomDataContract> _Items;
		private bool _ItemsHasValue;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public InteractionConferenceRoomsDataContract()
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name = "json">
		/// The JSON values to initialize this model.
		/// </param>
		protected InteractionConferenceRoomsDataContract(IDictionary<string, object> json) : base(json)
		{
			// The items list is read only when the key is present, and each element goes through
			// the room contract's own ConvertFromJson, so subtype factories registered there apply
			// per element.
			PELMEDEX.WebServices.Core.DictionaryExtensions.SetValue(json, _ItemsPropertyName, v => this.Items = v, o => PELMEDEX.WebServices.Core.JsonConverters.ToList(o, o1 => PELMEDEX.WebServices.Core.JsonConverters.ToObject<InteractionConferenceRoomDataContract>(o1, InteractionConferenceRoomDataContract.ConvertFromJson)), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "InteractionConferenceRoomsDataContract");
		}

		#endregion

		#region Properties

		/// <summary>
		/// The list of conference rooms
		/// </summary>
		public List<InteractionConferenceRoomDataContract> Items
		{
			get
			{
				return _Items;
			}
			// Any assignment, including null, marks Items as set, so an explicitly assigned null
			// is still written out by AddMembers.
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
			// The has-value flag rather than a null check decides whether "items" is emitted. A
			// never-assigned list is left out, while an assigned one, even empty, is written.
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
		public static InteractionConferenceRoomsDataContract CreateFromJson(string json)
		{
			// ParseObject only yields a dictionary, so JSON whose top level is not an object
			// fails there with ArgumentException instead of yielding an instance.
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
		public static InteractionConferenceRoomsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json);
			Func<IDictionary<string, object>, InteractionConferenceRoomsDataContract> factory;
			// A missing type name, or one with no registered factory, falls back to this base
			// type, so unknown subtypes still parse with only the fields known here.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new InteractionConferenceRoomsDataContract(json);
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
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InteractionConferenceRoomsDataContract> factory)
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
			// "<not set>" separates an unassigned list from an assigned null. The list itself
			// prints as its type name, not its elements.
			return string.Format("[InteractionConferenceRoomsDataContract: Items='{0}']", _ItemsHasValue ? global::System.Convert.ToString(_Items) : "<not set>");
		}
		#endregion
	}

}
