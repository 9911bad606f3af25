using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;
using Json = PELMEDEX.WebServices.Core.JsonConverters;

namespace PELMEDEX.ICWS.Ipa
{
	// @cond PELMEDEX-ICWS-NonCustomerDocumented
	/// <summary>
	/// Type definition for attributes that hold user queues.
	/// </summary>
	// @endcond
	public class UserQueueTypeDefDataContract : BaseTypeDefDataContract, ISpgInitialValuesForUserQueue
	{
		// @cond PELMEDEX-ICWS-NonCustomerDocumented
		// Property metadata
		private const string _InitialValuesPropertyName = "initialValues";
		private const string _RulesPropertyName = "rules";
		// Property variables
		private List<UserQueueValueDataContract> _InitialValues;
		/// <summary>
		/// Each HasValue flag separates "never set" from "set to null". AddMembers writes a field
		/// only when its flag is true.
		/// </summary>
		private bool _InitialValuesHasValue = false;
		private UserQueueDataValidationRulesDataContract _Rules;
		private bool _RulesHasValue = false;
		// @endcond
		
		/// <summary>
		/// Parameterless constructor.
		/// Constructs an empty data contract.
		/// </summary>
		public UserQueueTypeDefDataContract()
		{
			// Only the parameterless constructor sets this discriminator. New instances therefore
			// serialize as this type. The JSON constructor leaves the discriminator to the base.
			__TypeValue = "urn:pelmedex.com:ipa:userQueueTypeDef";
		}

		// @cond PELMEDEX-ICWS-Internal
		// "Dictionary" constructor for deserialization
		protected UserQueueTypeDefDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// InitialValues
			json.SetValue(_InitialValuesPropertyName, v => InitialValues = v, value =>
				Json.ToList(value, b => Json.ToObject(b, UserQueueValueDataContract.ConvertFromJson)),
				JsonBuilderOptions.AllowNull, "UserQueueTypeDefDataContract");
			// Rules
			json.SetValue(_RulesPropertyName, v => Rules = v, value => Json.ToObject(value, UserQueueDataValidationRulesDataContract.ConvertFromJson),
				JsonBuilderOptions.AllowNull, "UserQueueTypeDefDataContract");
		}
		// @endcond

		/// <summary>
		/// Gets or sets the initial values.
		/// </summary>
		public List<UserQueueValueDataContract> InitialValues
		{
			get { return _InitialValues; }
			set
			{
				_InitialValues = value;
				// Assigning null still marks the field as set. Because the member allows null, it
				// is then written as null instead of being left out.
				_InitialValuesHasValue = true;
			}
		}

		/// <summary>
		/// Determines if the InitialValues property has been set.
		/// </summary>
		public bool InitialValuesHasValue
		{
			get { return _InitialValuesHasValue; }
		}

		/// <summary>
		/// Gets or sets the validation rules.
		/// </summary>
		public UserQueueDataValidationRulesDataContract Rules
		{
			get { return _Rules; }
			set
			{
				_Rules = value;
				_RulesHasValue = true;
			}
		}

		/// <summary>
		/// Determines if the Rules property has been set.
		/// </summary>
		public bool RulesHasValue
		{
			get { return _RulesHasValue; }
		}
		
		// @cond PELMEDEX-ICWS-Internal
		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members are added first, so this type's members follow them in the output.
			base.AddMembers(builder);
			// InitialValues
			builder.AddMember(_InitialValuesPropertyName, _InitialValues, _InitialValuesHasValue, JsonBuilderOptions.AllowNull,
				list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			// Rules
			builder.AddMember(_RulesPropertyName, _Rules, _RulesHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeDataContract);
		}
		// @endcond

		// @cond PELMEDEX-ICWS-Internal
		/// <summary>
		/// Creates a new instance of the <see cref="UserQueueTypeDefDataContract"/> class from the JSON string.
		/// </summary>
		public static new UserQueueTypeDefDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		// Dictionary factory method
		public static new UserQueueTypeDefDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// A factory registered for the JSON type name takes precedence. If the name is absent
			// or not registered, the code falls back to this class instead of failing.
			var subtypeName = json.GetTypeNameOrNull();
			if (subtypeName != null)
			{
				Func<IDictionary<string, object>, UserQueueTypeDefDataContract> factory;
				if (_SubtypeFactories.TryGetValue(subtypeName, out factory))
					return factory(json);
			}
			return new UserQueueTypeDefDataContract(json);
		}

		/// <summary>
		/// Registers a subtype of this data contract.
		/// Allows the <see cref="UserQueueTypeDefDataContract"/> type method deserializers to correctly create the proper .NET
		/// types when encountering a JSON discriminator value.
		/// </summary>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UserQueueTypeDefDataContract> factory)
		{
			// Indexer assignment replaces an earlier factory with the same name instead of
			// throwing. The base registration lets parsing through the base type also produce the
			// subtype.
			_SubtypeFactories[typeName] = factory;
			BaseTypeDefDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// This map is static, so a registration affects every later parse in the process.
		/// </summary>
		static readonly Dictionary<string, Func<IDictionary<string, object>, UserQueueTypeDefDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, UserQueueTypeDefDataContract>>();
		// @endcond

		/// <summary>
		/// Overriding implementation of <see cref="System.Object.ToString"/> to display <see cref="UserQueueTypeDefDataContract"/>
		/// property values.
		/// </summary>
		public override string ToString()
		{
			// "<not set>" marks an unset field. A field set to null prints as an empty string,
			// because that is what Convert.ToString returns for null. A list prints its type name,
			// not its items.
			return string.Format("[UserQueueTypeDefDataContract: " +
				                     "InitialValues='{0}', " +
				                     "Rules='{1}']",
				_InitialValuesHasValue ? Convert.ToString(_InitialValues) : "<not set>",
				_RulesHasValue ? Convert.ToString(_Rules) : "<not set>");
		}
	}
}
