namespace PELMEDEX.ICWS.Configuration.System {
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Text;
	using PELMEDEX.WebServices.Core;
	
	/// <summary>
	/// A collection of server parameter(s) and their values
	/// </summary>
	public class ServerParametersDataContract
		: DataContractBase {
	
		/// <summary>
		/// The key "items" is used both when reading and when writing the list.
		/// </summary>
		private const string _ItemsPropertyName = "items";
		
		private List<ServerParameterDataContract> _Items;
		/// <summary>
		/// This flag records whether Items was assigned, so a null list that was set explicitly can
		/// be told apart from one that was never set.
		/// </summary>
		private bool _ItemsHasValue;
		
		
		/// <summary>
		/// Creates an "empty" instance with no members having values.
		/// </summary>
		public ServerParametersDataContract()
			: base() { }
		
		/// <summary>
		/// Constructs an instance from the provided dictionary representation of the JSON.
		/// </summary>
		/// <param name="json">Represents the JSON that has been parsed into key/value pairs</param>
		protected ServerParametersDataContract(IDictionary<String, object> json)
			: base(json) {
			// Items uses JsonBuilderOptions.None rather than Optional, unlike the members of
			// ServerParameterDataContract, so this member is handled as required when read.
			json.SetValue(_ItemsPropertyName, v => this.Items = v, o => o.ToList(o2 => o2.ToObject(ServerParameterDataContract.ConvertFromJson)), JsonBuilderOptions.None, "ServerParametersDataContract");
		}
		
		/// <summary>
		/// A list of ServerParameters and their value
		/// </summary>
		public List<ServerParameterDataContract> Items {
			get { return _Items; }
			set { _Items = value; _ItemsHasValue = true; }
		}
		
		/// <summary>
		/// Indicates whether the 'Items' property has had its value set
		/// </summary>
		public bool ItemsHasValue {
			get { return _ItemsHasValue; }
		}
		
		/// <summary>
		/// Adds member key/value pairs to the builder
		/// </summary>
		/// <param name="builder">A JSON builder into which the members are added</param>
		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			// Items is also written with JsonBuilderOptions.None, and its elements are serialized
			// as data contracts.
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}
		
		/// <summary>
		/// Creates an instance from JSON that represents the object.  If the JSON contains a 'uri' key (determined
		/// by calling the CreatedFromJson method), the instance may have been registered as a subtype and can be
		/// initialized by the registered factory.
		/// </summary>
		/// <param name="json">The JSON that represents the object</param>
		/// <returns>An instance of ServerParametersDataContract</returns>
		public static ServerParametersDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Creates an instance from a dictionary of key/value pairs that represent the object.  If the 'uri' key
		/// is present, the instance may have been registered as a subtype and can be initialized by the registered
		/// factory.
		/// </summary>
		/// <param name="json">A dictionary of key/value pairs that represent the object</param>
		/// <returns>An instance of ServerParametersDataContract</returns>
		public static ServerParametersDataContract ConvertFromJson(IDictionary<string, object> json) {
			// When the type name is null or not registered, a plain ServerParametersDataContract
			// is built.
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ServerParametersDataContract> subtypeFactory;
			
			if ((typeName != null) && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
				return subtypeFactory(json);
			
			return new ServerParametersDataContract(json);
		}
		/// <summary>
		/// This registry is kept apart from the one in ServerParameterDataContract, so registering
		/// a subtype here has no effect on the elements of the list.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, ServerParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ServerParametersDataContract>>();
		
		/// <summary>
		/// Registers a "factory" Func that is run whenever an instance is converted from a dictionary and
		/// may produce an instance of a specialized subtype.
		/// </summary>
		/// <param name="typeName">The type name used to look up and execute the factory</param>
		/// <param name="factory">A Func that can produce a subtype of ServerParametersDataContract from a dictionary and JSON string</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ServerParametersDataContract> factory) {
			// Registering the same type name again replaces the earlier factory.
			_SubtypeFactories[typeName] = factory;
		}
		
		/// <summary>
		/// Returns a string representation of the object
		/// </summary>
		/// <returns>A string representation of the object</returns>
		public override string ToString() {
			return String.Concat("[ServerParametersDataContract: ",
				"Items='", ((_ItemsHasValue) ? Convert.ToString(_Items) : "<not set>"), "']");
		}
	}
}
