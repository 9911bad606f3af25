namespace PELMEDEX.ICWS.Configuration.System {
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Text;
	using PELMEDEX.ICWS.Messaging;
	using PELMEDEX.WebServices.Core;
	
	/// <summary>
	/// A collection of server parameter(s) and their values
	/// </summary>
	public class ServerParametersMessageDataContract
		: MultipleSubscriptionMessageDataContract {
	
		/// <summary>
		/// These key names are shared by reading and writing; all three lists are optional.
		/// </summary>
		private const string _AddedPropertyName = "added";
		private const string _ChangedPropertyName = "changed";
		private const string _RemovedPropertyName = "removed";
		
		private List<ServerParameterDataContract> _Added;
		private bool _AddedHasValue;
		
		private List<ServerParameterDataContract> _Changed;
		private bool _ChangedHasValue;
		
		/// <summary>
		/// Removed holds only strings, not full parameter objects, unlike Added and Changed.
		/// </summary>
		private List<string> _Removed;
		private bool _RemovedHasValue;
		
		
		/// <summary>
		/// Creates an "empty" instance with no members having values.
		/// </summary>
		public ServerParametersMessageDataContract()
			: base() {
			// Only the default constructor sets this type value; the dictionary constructor leaves
			// it to the base, which reads it from the JSON.
			__TypeValue = "urn:pelmedex.com:configuration.system:serverParametersMessage";
		}
		
		/// <summary>
		/// Constructs an instance from the provided dictionary representation of the JSON.
		/// </summary>
		/// <param name="json">Represents the JSON that has been parsed into key/value pairs</param>
		protected ServerParametersMessageDataContract(IDictionary<String, object> json)
			: base(json) {
			// Added and Changed elements go through ServerParameterDataContract.ConvertFromJson,
			// so parameter subtypes registered there apply to them too.
			json.SetValue(_AddedPropertyName, v => this.Added = v, o => o.ToList(o2 => o2.ToObject(ServerParameterDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "ServerParametersMessageDataContract");
			json.SetValue(_ChangedPropertyName, v => this.Changed = v, o => o.ToList(o2 => o2.ToObject(ServerParameterDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "ServerParametersMessageDataContract");
			// Each entry of removed is converted to text on its own with JsonConverters.ToString.
			json.SetValue(_RemovedPropertyName, v => this.Removed = v, o => o.ToList(o2 => JsonConverters.ToString(o2)), JsonBuilderOptions.Optional, "ServerParametersMessageDataContract");
		}
		
		/// <summary>
		/// A list of all the added server parameter(s) and their values
		/// </summary>
		public List<ServerParameterDataContract> Added {
			get { return _Added; }
			set { _Added = value; _AddedHasValue = true; }
		}
		
		/// <summary>
		/// Indicates whether the 'Added' property has had its value set
		/// </summary>
		public bool AddedHasValue {
			get { return _AddedHasValue; }
		}
		
		/// <summary>
		/// A list of all the changed server parameter(s) and their values
		/// </summary>
		public List<ServerParameterDataContract> Changed {
			get { return _Changed; }
			set { _Changed = value; _ChangedHasValue = true; }
		}
		
		/// <summary>
		/// Indicates whether the 'Changed' property has had its value set
		/// </summary>
		public bool ChangedHasValue {
			get { return _ChangedHasValue; }
		}
		
		/// <summary>
		/// A list of all the removed server parameter(s) and their values
		/// </summary>
		public List<string> Removed {
			get { return _Removed; }
			set { _Removed = value; _RemovedHasValue = true; }
		}
		
		/// <summary>
		/// Indicates whether the 'Removed' property has had its value set
		/// </summary>
		public bool RemovedHasValue {
			get { return _RemovedHasValue; }
		}
		
		/// <summary>
		/// Adds member key/value pairs to the builder
		/// </summary>
		/// <param name="builder">A JSON builder into which the members are added</param>
		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			// A list is written only when its flag is set, so a message can carry any subset of
			// added, changed and removed.
			builder.AddMember(_AddedPropertyName, _Added, _AddedHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_ChangedPropertyName, _Changed, _ChangedHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_RemovedPropertyName, _Removed, _RemovedHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
		}
		
		/// <summary>
		/// Creates an instance from JSON that represents the object.  If the JSON contains a 'uri' key (determined
		/// by calling the CreatedFromJson method), the instance may have been registered as a subtype and can be
		/// initialized by the registered factory.
		/// </summary>
		/// <param name="json">The JSON that represents the object</param>
		/// <returns>An instance of ServerParametersMessageDataContract</returns>
		public static new ServerParametersMessageDataContract CreateFromJson(string json) {
			// The "new" modifier hides the base class factory, so a call through the base type
			// goes to the base registry instead.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Creates an instance from a dictionary of key/value pairs that represent the object.  If the 'uri' key
		/// is present, the instance may have been registered as a subtype and can be initialized by the registered
		/// factory.
		/// </summary>
		/// <param name="json">A dictionary of key/value pairs that represent the object</param>
		/// <returns>An instance of ServerParametersMessageDataContract</returns>
		public static new ServerParametersMessageDataContract ConvertFromJson(IDictionary<string, object> json) {
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ServerParametersMessageDataContract> subtypeFactory;
			
			// When the type name is null or not registered, a plain
			// ServerParametersMessageDataContract is built.
			if ((typeName != null) && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
				return subtypeFactory(json);
			
			return new ServerParametersMessageDataContract(json);
		}
		/// <summary>
		/// This registry belongs to this type alone and is separate from the one in
		/// MultipleSubscriptionMessageDataContract.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, ServerParametersMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ServerParametersMessageDataContract>>();
		
		/// <summary>
		/// Registers a "factory" Func that is run whenever an instance is converted from a dictionary and
		/// may produce an instance of a specialized subtype.
		/// </summary>
		/// <param name="typeName">The type name used to look up and execute the factory</param>
		/// <param name="factory">A Func that can produce a subtype of ServerParametersMessageDataContract from a dictionary and JSON string</param>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ServerParametersMessageDataContract> factory) {
			// Registering the same type name again replaces the earlier factory here and in the
			// base registry.
			_SubtypeFactories[typeName] = factory;
			// The factory is also registered with the base type, so messages parsed through
			// MultipleSubscriptionMessageDataContract.ConvertFromJson resolve to this subtype as
			// well.
			MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
		}
		
		/// <summary>
		/// Returns a string representation of the object
		/// </summary>
		/// <returns>A string representation of the object</returns>
		public override string ToString() {
			return String.Concat("[ServerParametersMessageDataContract: ",
				"Added='", ((_AddedHasValue) ? Convert.ToString(_Added) : "<not set>"), "', ",
				"Changed='", ((_ChangedHasValue) ? Convert.ToString(_Changed) : "<not set>"), "', ",
				"Removed='", ((_RemovedHasValue) ? Convert.ToString(_Removed) : "<not set>"), "']");
		}
	}
}
