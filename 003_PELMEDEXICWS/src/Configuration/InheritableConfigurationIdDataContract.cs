/*
 * Holds one configuration setting as single ConfigurationIdDataContract values for the actual,
 * effective and inherited value, plus a list of inheritedFrom entries, and converts it to and from
 * JSON objects. Parsing goes through CreateFromJson and ConvertFromJson, which picks a registered
 * subtype factory by type name before falling back to the protected constructor. Has-value flags,
 * raised by the setters, decide what ToString reports as set and are handed to the builder when
 * writing.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration
{
	public class InheritableConfigurationIdDataContract
		: DataContractBase
	{
		/// <summary>
		/// A static table shared by every call, filled only through RegisterSubtype. A subclass
		/// registered here is what ConvertFromJson returns for its type name.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, InheritableConfigurationIdDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InheritableConfigurationIdDataContract>>();
		
		/// <summary>
		/// The constructor and AddMembers use the same names, so reading and writing stay in step.
		/// </summary>
		private const string _ActualValuePropertyName = "actualValue";
		private const string _EffectiveValuePropertyName = "effectiveValue";
		private const string _InheritedValuePropertyName = "inheritedValue";
		private const string _InheritedFromPropertyName = "inheritedFrom";
		
		private ConfigurationIdDataContract _ActualValue = null;
		/// <summary>
		/// Set by the setter whether or not the stored value is null. This flag, not the value,
		/// records whether the member was assigned.
		/// </summary>
		private bool _ActualValueHasValue;
		
		private ConfigurationIdDataContract _EffectiveValue = null;
		private bool _EffectiveValueHasValue;
		
		private ConfigurationIdDataContract _InheritedValue = null;
		private bool _InheritedValueHasValue;
		
		private List<InheritedConfigurationIdDataContract> _InheritedFrom = null;
		private bool _InheritedFromHasValue;
		
		/// <summary>
		/// Starts with every member unset and every flag false.
		/// </summary>
		public InheritableConfigurationIdDataContract()
		{
		}
		
		/// <summary>
		/// The base part is read first, then each member is assigned through its setter, so its
		/// flag is raised too. The three single values are converted with
		/// ConfigurationIdDataContract.ConvertFromJson, and inheritedFrom elements with
		/// InheritedConfigurationIdDataContract.ConvertFromJson.
		/// </summary>
		protected InheritableConfigurationIdDataContract(IDictionary<string, object> json)
			:base(json)
		{
			json.SetValue(_ActualValuePropertyName, v => ActualValue = v, o0 => o0.ToObject(ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.JsonBuilderOptionReject, "InheritableConfigurationIdDataContract");
			json.SetValue(_EffectiveValuePropertyName, v => EffectiveValue = v, o0 => o0.ToObject(ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.JsonBuilderOptionReject, "InheritableConfigurationIdDataContract");
			json.SetValue(_InheritedValuePropertyName, v => InheritedValue = v, o0 => o0.ToObject(ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.JsonBuilderOptionReject, "InheritableConfigurationIdDataContract");
			json.SetValue(_InheritedFromPropertyName, v => InheritedFrom = v, o0 => o0.ToList(o1 => o1.ToObject(InheritedConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.JsonBuilderOptionReject, "InheritableConfigurationIdDataContract");
		}
		
		public ConfigurationIdDataContract ActualValue
		{
			get { return _ActualValue; }
			// A null assignment still counts as set, and the flag cannot be lowered afterwards.
			set
			{
				_ActualValue = value;
				_ActualValueHasValue = true;
			}
		}
		
		public bool ActualValueHasValue
		{
			get { return _ActualValueHasValue; }
		}
		
		public ConfigurationIdDataContract EffectiveValue
		{
			get { return _EffectiveValue; }
			set
			{
				_EffectiveValue = value;
				_EffectiveValueHasValue = true;
			}
		}
		
		public bool EffectiveValueHasValue
		{
			get { return _EffectiveValueHasValue; }
		}
		
		public ConfigurationIdDataContract InheritedValue
		{
			get { return _InheritedValue; }
			set
			{
				_InheritedValue = value;
				_InheritedValueHasValue = true;
			}
		}
		
		public bool InheritedValueHasValue
		{
			get { return _InheritedValueHasValue; }
		}
		
		public List<InheritedConfigurationIdDataContract> InheritedFrom
		{
			get { return _InheritedFrom; }
			set
			{
				_InheritedFrom = value;
				_InheritedFromHasValue = true;
			}
		}
		
		public bool InheritedFromHasValue
		{
			get { return _InheritedFromHasValue; }
		}
		
		/// <summary>
		/// Base members come first, then the three single values are written directly as data
		/// contracts, and inheritedFrom is written element by element. Each flag travels with its
		/// value.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			
			builder.AddMember<ConfigurationIdDataContract>(_ActualValuePropertyName, _ActualValue, _ActualValueHasValue, JsonBuilderOptions.JsonBuilderOptionReject, JsonBuilder.SerializeDataContract);
			
			builder.AddMember<ConfigurationIdDataContract>(_EffectiveValuePropertyName, _EffectiveValue, _EffectiveValueHasValue, JsonBuilderOptions.JsonBuilderOptionReject, JsonBuilder.SerializeDataContract);
			
			builder.AddMember<ConfigurationIdDataContract>(_InheritedValuePropertyName, _InheritedValue, _InheritedValueHasValue, JsonBuilderOptions.JsonBuilderOptionReject, JsonBuilder.SerializeDataContract);
			
			builder.AddMember<List<InheritedConfigurationIdDataContract>>(_InheritedFromPropertyName, _InheritedFrom, _InheritedFromHasValue, JsonBuilderOptions.JsonBuilderOptionReject, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}
		
		
		public static InheritableConfigurationIdDataContract CreateFromJson(String json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Dispatch order: a type name found in the table uses its factory. A missing or
		/// unregistered name falls through to this class.
		/// </summary>
		public static InheritableConfigurationIdDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			
			if(typeName != null)
			{
				Func<IDictionary<string, object>, InheritableConfigurationIdDataContract> factory;
				if(_SubtypeFactories.TryGetValue(typeName, out factory))
					return factory(json);
			}
			
			return new InheritableConfigurationIdDataContract(json);
		}
		
		/// <summary>
		/// Registering a name twice keeps only the later factory.
		/// </summary>
		public static void RegisterSubtype(String typeName, Func<IDictionary<string, object>, InheritableConfigurationIdDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		/// <summary>
		/// Shows "&lt;not set&gt;" for unflagged members, and empty text for members explicitly set
		/// to null.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[InheritableConfigurationIdDataContract: " + 
			                     "ActualValue='{0}', " +
			                     "EffectiveValue='{1}', " +
			                     "InheritedValue='{2}', " +
			                     "InheritedFrom='{3}'" +
			                     "]", 
			                     _ActualValueHasValue ? Convert.ToString(_ActualValue) : "<not set>", 
			                     _EffectiveValueHasValue ? Convert.ToString(_EffectiveValue) : "<not set>", 
			                     _InheritedValueHasValue ? Convert.ToString(_InheritedValue) : "<not set>", 
			                     _InheritedFromHasValue ? Convert.ToString(_InheritedFrom) : "<not set>"
			                    );
		}
	}
}
