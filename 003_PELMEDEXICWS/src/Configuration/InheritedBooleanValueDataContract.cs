/*
 * Holds a single boolean inherited value, together with the configuration id it came from and that
 * source's object type. Each of the three members has a value field and a has-value flag raised
 * only by its setter. The protected constructor fills the members from a parsed dictionary,
 * AddMembers writes them back, and ConvertFromJson picks a registered subtype factory or this
 * class by JSON type name. Unlike the inheritable property contracts, every member here is passed
 * JsonBuilderOptions.None rather than AllowNullValue.
 */
#pragma warning disable 1591

namespace PELMEDEX.ICWS.Configuration
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;

	public class InheritedBooleanValueDataContract : DataContractBase
	{
		private const string _FromPropertyName = "from";
		private const string _ObjectTypePropertyName = "objectType";
		private const string _ValuesPropertyName = "values";
		
		/// <summary>
		/// This is null until it is assigned. When read from JSON, it is built through
		/// ConfigurationIdDataContract.ConvertFromJson.
		/// </summary>
		private ConfigurationIdDataContract _From;
		private bool _FromHasValue = false;
		
		private InheritedFromTypeDataContract _ObjectType;
		private bool _ObjectTypeHasValue = false;
		
		/// <summary>
		/// A plain bool defaults to false, so only ValuesHasValue tells an unset member apart from
		/// one explicitly set to false.
		/// </summary>
		private bool _Values;
		private bool _ValuesHasValue = false;
		
		
		public InheritedBooleanValueDataContract() : base()
		{}

		/// <summary>
		/// Runs base(json) first, then reads from, objectType and values through their setters so
		/// each flag is raised. Each member is read with JsonBuilderOptions.None.
		/// </summary>
		protected InheritedBooleanValueDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
{
			json.SetValue(_FromPropertyName, v => { this.From = v; }, json0 => JsonConverters.ToObject<ConfigurationIdDataContract>(json0, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.None, "InheritedBooleanValueDataContract");
			json.SetValue(_ObjectTypePropertyName, v => { this.ObjectType = v; }, JsonSerializedEnumConverters.ToInheritedFromTypeDataContract, JsonBuilderOptions.None, "InheritedBooleanValueDataContract");
			json.SetValue(_ValuesPropertyName, v => { this.Values = v; }, JsonConverters.ToBoolean, JsonBuilderOptions.None, "InheritedBooleanValueDataContract");
		}

		public ConfigurationIdDataContract From
		{
			get
			{
				return _From;
			}
			set
			{
				_From = value;
				_FromHasValue = true;
			}
		}
		
		public bool FromHasValue
		{
			get
			{
				return _FromHasValue;
			}
		}
		
		public InheritedFromTypeDataContract ObjectType
		{
			get
			{
				return _ObjectType;
			}
			set
			{
				_ObjectType = value;
				_ObjectTypeHasValue = true;
			}
		}
		
		public bool ObjectTypeHasValue
		{
			get
			{
				return _ObjectTypeHasValue;
			}
		}
		
		/// <summary>
		/// Assigning false still raises the flag. After Values = false, ValuesHasValue is true and
		/// ToString shows Values='False'.
		/// </summary>
		public bool Values
		{
			get
			{
				return _Values;
			}
			set
			{
				_Values = value;
				_ValuesHasValue = true;
			}
		}
		
		public bool ValuesHasValue
		{
			get
			{
				return _ValuesHasValue;
			}
		}
		

		/// <summary>
		/// The base members go first, then from, objectType and values, in that order, each with
		/// its flag. ObjectType is written by JsonSerializedEnumConverters.Serialize.
		/// </summary>
		protected override void AddMembers(global::PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_FromPropertyName, _From, _FromHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
			builder.AddMember(_ObjectTypePropertyName, _ObjectType, _ObjectTypeHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
			builder.AddMember(_ValuesPropertyName, _Values, _ValuesHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
		}

		public static InheritedBooleanValueDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// This is shared static state. Factories registered under a JSON type name apply to every
		/// later ConvertFromJson call.
		/// </summary>
		private static readonly Dictionary<string, Func<global::System.Collections.Generic.IDictionary<string, object>, InheritedBooleanValueDataContract>> _SubtypeFactories = new Dictionary<string, Func<global::System.Collections.Generic.IDictionary<string, object>, InheritedBooleanValueDataContract>>();

		/// <summary>
		/// Example: type name "Y" registered means Y's factory builds the object, while a null or
		/// unknown name builds this class from the same dictionary.
		/// </summary>
		public static InheritedBooleanValueDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<global::System.Collections.Generic.IDictionary<string, object>, InheritedBooleanValueDataContract> factory;
			if ((typeName != null) && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}

			return new InheritedBooleanValueDataContract(json);
		}

		/// <summary>
		/// The Dictionary indexer replaces an earlier factory registered under the same name and
		/// throws on a null name.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<global::System.Collections.Generic.IDictionary<string, object>, InheritedBooleanValueDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Each member prints as &lt;not set&gt; while its flag is false. Otherwise
		/// Convert.ToString renders its value.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[InheritedBooleanValueDataContract: From='{0}', ObjectType='{1}', Values='{2}']", _FromHasValue ? Convert.ToString(_From) : "<not set>", _ObjectTypeHasValue ? Convert.ToString(_ObjectType) : "<not set>", _ValuesHasValue ? Convert.ToString(_Values) : "<not set>");
		}
	}
}
#pragma warning restore 1591
