/*
 * Holds four JSON data contracts for statistics traffic, each made of optional members whose
 * setters also raise a matching HasValue flag. Reading starts in CreateFromJson, which parses a
 * string into a dictionary and passes it to ConvertFromJson. ConvertFromJson looks up the object's
 * type name in a per-class table of registered factories, and otherwise calls the protected
 * dictionary constructor. That constructor runs the base constructor first, then copies each known
 * property in through its setter. Writing runs the other way through AddMembers, which adds
 * inherited members before the class's own. Factories registered on a class with a
 * registry-holding parent are also passed up to that parent's table, so the parent's
 * ConvertFromJson can produce them as well.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Statistics
{
	/// <summary>
	/// Boolean statistic value. Its type URN is the key StatisticValueDataContract maps to this
	/// class's ConvertFromJson, so a generic statistic value read with that URN comes back as this
	/// type.
	/// </summary>
	public class StatisticBoolValueDataContract : StatisticValueDataContract
	{
		#region Internals
		private const string _ValuePropertyName = "value";

		/// <summary>
		/// _Value alone cannot tell an unset value from false, since both start as false;
		/// _ValueHasValue records whether Value was ever assigned, and nothing in the class clears
		/// it.
		/// </summary>
		private bool _Value;
		private bool _ValueHasValue;
		#endregion

		#region Constructors
		/// <summary>
		/// Default contructor. Does not initialize collections, collections must be checked if accessing contents directly.
		/// </summary>
		public StatisticBoolValueDataContract()
		{
			// Only the parameterless constructor assigns this URN; the dictionary constructor does
			// not set __TypeValue itself.
			__TypeValue = "urn:pelmedex.com:statistics:statisticBoolValue";
		}

		/// <summary>
		/// base( json ) runs first, so statisticValueType is read before value. The lambda assigns
		/// through the Value property, so whenever SetValue applies a value, ValueHasValue is
		/// raised too.
		/// </summary>
		protected StatisticBoolValueDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
			: base( json )
		{
			json.SetValue( _ValuePropertyName, (v) => Value = v, PELMEDEX.WebServices.Core.JsonConverters.ToBoolean, PELMEDEX.WebServices.Core.JsonBuilderOptions.NONE, "StatisticBoolValueDataContract" );
		}
		#endregion

		#region Getters/Setters/HasValues
		/// <summary>
		/// Value of the <c>value</c> attribute.
		/// </summary>
		public bool Value
		{
			get { return _Value; }
			// Any assignment marks the member as set, including false.
			set { _Value = value; _ValueHasValue = true; }
		}

		/// <summary>
		/// <c>true</c> if the <c>value</c> attribute has a value; otherwise, <c>false</c>.
		/// </summary>
		public bool ValueHasValue
		{
			get { return _ValueHasValue; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Inherited members are added first, then value with its flag and the same NONE option the
		/// constructor reads it with.
		/// </summary>
		protected override void AddMembers( PELMEDEX.WebServices.Core.JsonBuilder builder )
		{
			base.AddMembers( builder );
			builder.AddMember<bool>( _ValuePropertyName, _Value, _ValueHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.NONE, PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean );
		}

		/// <summary>
		/// static new hides the inherited CreateFromJson, so a call through this class name is
		/// typed as this class; the parsed dictionary goes through ConvertFromJson and gets the
		/// same subtype dispatch.
		/// </summary>
		public static new StatisticBoolValueDataContract CreateFromJson( string json )
		{
			return ConvertFromJson( PELMEDEX.WebServices.Core.JsonParser.ParseObject( json ) );
		}

		public static new StatisticBoolValueDataContract ConvertFromJson( global::System.Collections.Generic.IDictionary<string, object> json )
		{
			// A null type name, or one with no entry in this class's own table, falls through to
			// building a plain StatisticBoolValueDataContract.
			string typeName = json.GetTypeNameOrNull();
			if( typeName != null )
			{
				global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticBoolValueDataContract> factory;
				if( _SubtypeFactories.TryGetValue( typeName, out factory ) )
				{
					return factory( json );
				}
			}
			// This class's table starts empty and has no entry for its own URN, so the factory
			// StatisticValueDataContract registers for that URN ends here rather than looping.
			// Example: a value typed with the bool URN, read through
			// StatisticValueDataContract.ConvertFromJson, reaches this method, misses the lookup,
			// and lands here; the base constructor then reads statisticValueType and this one
			// reads value.
			return new PELMEDEX.ICWS.Statistics.StatisticBoolValueDataContract( json );
		}

		/// <summary>
		/// The indexer overwrites any earlier factory under the same name. The factory is also
		/// registered with StatisticValueDataContract, which Func's covariant result type allows,
		/// so registering a name the parent already maps, such as a built-in URN, replaces that
		/// parent entry as well.
		/// </summary>
		public static new void RegisterSubtype( string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticBoolValueDataContract> factory )
		{
			_SubtypeFactories[typeName] = factory;
			PELMEDEX.ICWS.Statistics.StatisticValueDataContract.RegisterSubtype( typeName, factory );
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Unset members print as &lt;not set&gt;, so an assigned false and an absent value read
		/// differently.
		/// </summary>
		public override string ToString()
		{
			return "[StatisticBoolValueDataContract: "
				+ "Value='" + ( _ValueHasValue ? global::System.Convert.ToString(_Value) : "<not set>")
				+ "']";
		}
		#endregion

		/// <summary>
		/// Each class here declares its own private table. A registration on one class reaches
		/// another class's lookup only through the forwarding in RegisterSubtype.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticBoolValueDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticBoolValueDataContract>>();
	}

	/// <summary>
	/// Catalog message carrying a cache tag and two lists; it derives from MessageDataContract and
	/// passes its registrations up to that class's table.
	/// </summary>
	public class StatisticCatalogMessageDataContract : PELMEDEX.ICWS.Messaging.MessageDataContract
	{
		#region Internals
		private const string _StatisticCatalogCacheTagPropertyName = "statisticCatalogCacheTag";
		private const string _StatisticCategoryListPropertyName = "statisticCategoryList";
		private const string _ParameterTypeDefinitionsPropertyName = "parameterTypeDefinitions";

		/// <summary>
		/// Each member pairs with a HasValue flag. Both lists stay null until assigned or read from
		/// JSON.
		/// </summary>
		private string _StatisticCatalogCacheTag;
		private bool _StatisticCatalogCacheTagHasValue;
		private global::System.Collections.Generic.List<PELMEDEX.ICWS.Statistics.StatisticCategoryDataContract> _StatisticCategoryList;
		private bool _StatisticCategoryListHasValue;
		private global::System.Collections.Generic.List<PELMEDEX.ICWS.Statistics.ParameterTypeDefinitionDataContract> _ParameterTypeDefinitions;
		private bool _ParameterTypeDefinitionsHasValue;
		#endregion

		#region Constructors
		/// <summary>
		/// Default contructor. Does not initialize collections, collections must be checked if accessing contents directly.
		/// </summary>
		public StatisticCatalogMessageDataContract()
		{
			__TypeValue = "urn:pelmedex.com:statistics:statisticCatalogMessage";
		}

		protected StatisticCatalogMessageDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
			: base( json )
		{
			// The cache tag is read and written with NON_NULL, and the two lists with NONE.
			json.SetValue( _StatisticCatalogCacheTagPropertyName, (v) => StatisticCatalogCacheTag = v, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.NON_NULL, "StatisticCatalogMessageDataContract" );
			// Every list element is converted through
			// StatisticCategoryDataContract.ConvertFromJson, so elements whose type name is
			// registered with that class come back as the registered subtype.
			json.SetValue( _StatisticCategoryListPropertyName, (v) => StatisticCategoryList = v, (o0) => o0.ToList( (o1) => o1.ToObject( PELMEDEX.ICWS.Statistics.StatisticCategoryDataContract.ConvertFromJson ) ), PELMEDEX.WebServices.Core.JsonBuilderOptions.NONE, "StatisticCatalogMessageDataContract" );
			// Elements are converted the same way through
			// ParameterTypeDefinitionDataContract.ConvertFromJson.
			json.SetValue( _ParameterTypeDefinitionsPropertyName, (v) => ParameterTypeDefinitions = v, (o0) => o0.ToList( (o1) => o1.ToObject( PELMEDEX.ICWS.Statistics.ParameterTypeDefinitionDataContract.ConvertFromJson ) ), PELMEDEX.WebServices.Core.JsonBuilderOptions.NONE, "StatisticCatalogMessageDataContract" );
		}
		#endregion

		#region Getters/Setters/HasValues
		/// <summary>
		/// Value of the <c>statisticCatalogCacheTag</c> attribute.
		/// </summary>
		public string StatisticCatalogCacheTag
		{
			get { return _StatisticCatalogCacheTag; }
			set { _StatisticCatalogCacheTag = value; _StatisticCatalogCacheTagHasValue = true; }
		}

		/// <summary>
		/// <c>true</c> if the <c>statisticCatalogCacheTag</c> attribute has a value; otherwise, <c>false</c>.
		/// </summary>
		public bool StatisticCatalogCacheTagHasValue
		{
			get { return _StatisticCatalogCacheTagHasValue; }
		}

		/// <summary>
		/// Value of the <c>statisticCategoryList</c> attribute.
		/// </summary>
		public global::System.Collections.Generic.List<PELMEDEX.ICWS.Statistics.StatisticCategoryDataContract> StatisticCategoryList
		{
			get { return _StatisticCategoryList; }
			set { _StatisticCategoryList = value; _StatisticCategoryListHasValue = true; }
		}

		/// <summary>
		/// <c>true</c> if the <c>statisticCategoryList</c> attribute has a value; otherwise, <c>false</c>.
		/// </summary>
		public bool StatisticCategoryListHasValue
		{
			get { return _StatisticCategoryListHasValue; }
		}

		/// <summary>
		/// Value of the <c>parameterTypeDefinitions</c> attribute.
		/// </summary>
		public global::System.Collections.Generic.List<PELMEDEX.ICWS.Statistics.ParameterTypeDefinitionDataContract> ParameterTypeDefinitions
		{
			get { return _ParameterTypeDefinitions; }
			set { _ParameterTypeDefinitions = value; _ParameterTypeDefinitionsHasValue = true; }
		}

		/// <summary>
		/// <c>true</c> if the <c>parameterTypeDefinitions</c> attribute has a value; otherwise, <c>false</c>.
		/// </summary>
		public bool ParameterTypeDefinitionsHasValue
		{
			get { return _ParameterTypeDefinitionsHasValue; }
		}
		#endregion

		#region Methods
		protected override void AddMembers( PELMEDEX.WebServices.Core.JsonBuilder builder )
		{
			base.AddMembers( builder );
			builder.AddMember<string>( _StatisticCatalogCacheTagPropertyName, _StatisticCatalogCacheTag, _StatisticCatalogCacheTagHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.NON_NULL, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString );
			// Each list is written element by element with SerializeDataContract, mirroring the
			// per-element ConvertFromJson the constructor uses when reading.
			builder.AddMember<global::System.Collections.Generic.List<PELMEDEX.ICWS.Statistics.StatisticCategoryDataContract>>( _StatisticCategoryListPropertyName, _StatisticCategoryList, _StatisticCategoryListHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.NONE, (list0) => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<PELMEDEX.ICWS.Statistics.StatisticCategoryDataContract>( list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract ) );
			builder.AddMember<global::System.Collections.Generic.List<PELMEDEX.ICWS.Statistics.ParameterTypeDefinitionDataContract>>( _ParameterTypeDefinitionsPropertyName, _ParameterTypeDefinitions, _ParameterTypeDefinitionsHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.NONE, (list0) => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<PELMEDEX.ICWS.Statistics.ParameterTypeDefinitionDataContract>( list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract ) );
		}

		/// <summary>
		/// Hides the MessageDataContract version so string input yields this type after the same
		/// dispatch.
		/// </summary>
		public static new StatisticCatalogMessageDataContract CreateFromJson( string json )
		{
			return ConvertFromJson( PELMEDEX.WebServices.Core.JsonParser.ParseObject( json ) );
		}

		public static new StatisticCatalogMessageDataContract ConvertFromJson( global::System.Collections.Generic.IDictionary<string, object> json )
		{
			// Falls back to constructing this class when the type name is null or has no factory
			// in this class's table.
			string typeName = json.GetTypeNameOrNull();
			if( typeName != null )
			{
				global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticCatalogMessageDataContract> factory;
				if( _SubtypeFactories.TryGetValue( typeName, out factory ) )
				{
					return factory( json );
				}
			}
			return new PELMEDEX.ICWS.Statistics.StatisticCatalogMessageDataContract( json );
		}

		/// <summary>
		/// Registration is forwarded to MessageDataContract.RegisterSubtype, so the message base's
		/// ConvertFromJson can also produce the registered type.
		/// </summary>
		public static new void RegisterSubtype( string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticCatalogMessageDataContract> factory )
		{
			_SubtypeFactories[typeName] = factory;
			PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype( typeName, factory );
		}
		#endregion

		#region Overrides
		public override string ToString()
		{
			// Convert.ToString on a List returns its type name, so the two list members show
			// whether they are set but not their elements.
			return "[StatisticCatalogMessageDataContract: "
				+ "StatisticCatalogCacheTag='" + ( _StatisticCatalogCacheTagHasValue ? global::System.Convert.ToString(_StatisticCatalogCacheTag) : "<not set>")
				+ "', StatisticCategoryList='" + ( _StatisticCategoryListHasValue ? global::System.Convert.ToString(_StatisticCategoryList) : "<not set>")
				+ "', ParameterTypeDefinitions='" + ( _ParameterTypeDefinitionsHasValue ? global::System.Convert.ToString(_ParameterTypeDefinitions) : "<not set>")
				+ "']";
		}
		#endregion

		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticCatalogMessageDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticCatalogMessageDataContract>>();
	}

	/// <summary>
	/// Subscription request holding only the cache tag. It derives from DataContractBase directly
	/// and sets no type URN in its constructor.
	/// </summary>
	public class StatisticCatalogSubscriptionDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		#region Internals
		private const string _StatisticCatalogCacheTagPropertyName = "statisticCatalogCacheTag";

		private string _StatisticCatalogCacheTag;
		private bool _StatisticCatalogCacheTagHasValue;
		#endregion

		#region Constructors
		/// <summary>
		/// Default contructor. Does not initialize collections, collections must be checked if accessing contents directly.
		/// </summary>
		public StatisticCatalogSubscriptionDataContract()
		{
		}

		protected StatisticCatalogSubscriptionDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
			: base( json )
		{
			// The tag is read with NON_NULL, the same option AddMembers writes it with.
			json.SetValue( _StatisticCatalogCacheTagPropertyName, (v) => StatisticCatalogCacheTag = v, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.NON_NULL, "StatisticCatalogSubscriptionDataContract" );
		}
		#endregion

		#region Getters/Setters/HasValues
		/// <summary>
		/// Value of the <c>statisticCatalogCacheTag</c> attribute.
		/// </summary>
		public string StatisticCatalogCacheTag
		{
			get { return _StatisticCatalogCacheTag; }
			set { _StatisticCatalogCacheTag = value; _StatisticCatalogCacheTagHasValue = true; }
		}

		/// <summary>
		/// <c>true</c> if the <c>statisticCatalogCacheTag</c> attribute has a value; otherwise, <c>false</c>.
		/// </summary>
		public bool StatisticCatalogCacheTagHasValue
		{
			get { return _StatisticCatalogCacheTagHasValue; }
		}
		#endregion

		#region Methods
		protected override void AddMembers( PELMEDEX.WebServices.Core.JsonBuilder builder )
		{
			base.AddMembers( builder );
			builder.AddMember<string>( _StatisticCatalogCacheTagPropertyName, _StatisticCatalogCacheTag, _StatisticCatalogCacheTagHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.NON_NULL, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString );
		}

		/// <summary>
		/// Not declared new, since its base shown here is DataContractBase; the parsed dictionary
		/// is dispatched by ConvertFromJson.
		/// </summary>
		public static StatisticCatalogSubscriptionDataContract CreateFromJson( string json )
		{
			return ConvertFromJson( PELMEDEX.WebServices.Core.JsonParser.ParseObject( json ) );
		}

		public static StatisticCatalogSubscriptionDataContract ConvertFromJson( global::System.Collections.Generic.IDictionary<string, object> json )
		{
			string typeName = json.GetTypeNameOrNull();
			if( typeName != null )
			{
				global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticCatalogSubscriptionDataContract> factory;
				if( _SubtypeFactories.TryGetValue( typeName, out factory ) )
				{
					return factory( json );
				}
			}
			return new PELMEDEX.ICWS.Statistics.StatisticCatalogSubscriptionDataContract( json );
		}

		/// <summary>
		/// Stores the factory only in this class's table, replacing any earlier factory under the
		/// same name; no base RegisterSubtype is called.
		/// </summary>
		public static void RegisterSubtype( string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticCatalogSubscriptionDataContract> factory )
		{
			_SubtypeFactories[typeName] = factory;
		}
		#endregion

		#region Overrides
		public override string ToString()
		{
			return "[StatisticCatalogSubscriptionDataContract: "
				+ "StatisticCatalogCacheTag='" + ( _StatisticCatalogCacheTagHasValue ? global::System.Convert.ToString(_StatisticCatalogCacheTag) : "<not set>")
				+ "']";
		}
		#endregion

		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticCatalogSubscriptionDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticCatalogSubscriptionDataContract>>();
	}

	/// <summary>
	/// Subscription response holding one boolean, read and written with the NON_NULL option.
	/// </summary>
	public class StatisticCatalogSubscriptionResponseDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		#region Internals
		private const string _ClientStateIsFreshPropertyName = "clientStateIsFresh";

		/// <summary>
		/// As with the other flags, ClientStateIsFreshHasValue separates an unset member from an
		/// assigned false.
		/// </summary>
		private bool _ClientStateIsFresh;
		private bool _ClientStateIsFreshHasValue;
		#endregion

		#region Constructors
		/// <summary>
		/// Default contructor. Does not initialize collections, collections must be checked if accessing contents directly.
		/// </summary>
		public StatisticCatalogSubscriptionResponseDataContract()
		{
		}

		protected StatisticCatalogSubscriptionResponseDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
			: base( json )
		{
			// The setter lambda raises ClientStateIsFreshHasValue whenever SetValue applies a
			// value.
			json.SetValue( _ClientStateIsFreshPropertyName, (v) => ClientStateIsFresh = v, PELMEDEX.WebServices.Core.JsonConverters.ToBoolean, PELMEDEX.WebServices.Core.JsonBuilderOptions.NON_NULL, "StatisticCatalogSubscriptionResponseDataContract" );
		}
		#endregion

		#region Getters/Setters/HasValues
		/// <summary>
		/// Value of the <c>clientStateIsFresh</c> attribute. <c>null</c> never returned, use the corresponding HasValue method or property to test for a &quot;value&quot; or use a collection in a loop as it will be empty if it has no &quot;values&quot;.
		/// </summary>
		public bool ClientStateIsFresh
		{
			get { return _ClientStateIsFresh; }
			set { _ClientStateIsFresh = value; _ClientStateIsFreshHasValue = true; }
		}

		/// <summary>
		/// <c>true</c> if the <c>clientStateIsFresh</c> attribute has a value; otherwise, <c>false</c>.
		/// </summary>
		public bool ClientStateIsFreshHasValue
		{
			get { return _ClientStateIsFreshHasValue; }
		}
		#endregion

		#region Methods
		protected override void AddMembers( PELMEDEX.WebServices.Core.JsonBuilder builder )
		{
			base.AddMembers( builder );
			builder.AddMember<bool>( _ClientStateIsFreshPropertyName, _ClientStateIsFresh, _ClientStateIsFreshHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.NON_NULL, PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean );
		}

		public static StatisticCatalogSubscriptionResponseDataContract CreateFromJson( string json )
		{
			return ConvertFromJson( PELMEDEX.WebServices.Core.JsonParser.ParseObject( json ) );
		}

		/// <summary>
		/// A null or unregistered type name yields a plain
		/// StatisticCatalogSubscriptionResponseDataContract.
		/// </summary>
		public static StatisticCatalogSubscriptionResponseDataContract ConvertFromJson( global::System.Collections.Generic.IDictionary<string, object> json )
		{
			string typeName = json.GetTypeNameOrNull();
			if( typeName != null )
			{
				global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticCatalogSubscriptionResponseDataContract> factory;
				if( _SubtypeFactories.TryGetValue( typeName, out factory ) )
				{
					return factory( json );
				}
			}
			return new PELMEDEX.ICWS.Statistics.StatisticCatalogSubscriptionResponseDataContract( json );
		}

		/// <summary>
		/// Indexer assignment: a second registration under the same name replaces the first, and
		/// nothing is forwarded to a base class.
		/// </summary>
		public static void RegisterSubtype( string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticCatalogSubscriptionResponseDataContract> factory )
		{
			_SubtypeFactories[typeName] = factory;
		}
		#endregion

		#region Overrides
		public override string ToString()
		{
			return "[StatisticCatalogSubscriptionResponseDataContract: "
				+ "ClientStateIsFresh='" + ( _ClientStateIsFreshHasValue ? global::System.Convert.ToString(_ClientStateIsFresh) : "<not set>")
				+ "']";
		}
		#endregion

		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticCatalogSubscriptionResponseDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StatisticCatalogSubscriptionResponseDataContract>>();
	}
}
