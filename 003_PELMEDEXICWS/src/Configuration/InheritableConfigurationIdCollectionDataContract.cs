/*
 * Holds one configuration setting as lists of ConfigurationIdDataContract for its actual,
 * effective and inherited values, plus a list of inheritedFrom entries, and moves it to and from
 * JSON objects. Text goes through CreateFromJson to ConvertFromJson, which calls a registered
 * subtype factory or the protected constructor. Each member has a has-value flag raised by its
 * setter, and AddMembers and ToString read that flag instead of testing for null.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration
{
	public class InheritableConfigurationIdCollectionDataContract
		: DataContractBase
	{
		/// <summary>
		/// Maps a type name to the factory that builds the matching subclass. It is static, so
		/// every ConvertFromJson call shares one table, which only RegisterSubtype fills.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, InheritableConfigurationIdCollectionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InheritableConfigurationIdCollectionDataContract>>();
		
		/// <summary>
		/// These member names are used both when reading in the constructor and when writing in
		/// AddMembers, so renaming one changes both directions.
		/// </summary>
		private const string _ActualValuePropertyName = "actualValue";
		private const string _EffectiveValuePropertyName = "effectiveValue";
		private const string _InheritedValuePropertyName = "inheritedValue";
		private const string _InheritedFromPropertyName = "inheritedFrom";
		
		private List<ConfigurationIdDataContract> _ActualValue = null;
		/// <summary>
		/// Becomes true once the setter runs, even when it stores null, so an explicit null can be
		/// told apart from a member that was never set.
		/// </summary>
		private bool _ActualValueHasValue;
		
		private List<ConfigurationIdDataContract> _EffectiveValue = null;
		private bool _EffectiveValueHasValue;
		
		private List<ConfigurationIdDataContract> _InheritedValue = null;
		private bool _InheritedValueHasValue;
		
		private List<InheritedConfigurationIdArrayEntryDataContract> _InheritedFrom = null;
		private bool _InheritedFromHasValue;
		
		public InheritableConfigurationIdCollectionDataContract()
		{
		}
		
		/// <summary>
		/// ConvertFromJson calls this, and subclasses can reach it through base(json). The base
		/// part is read first. Each member is then assigned through its public setter, so filling
		/// it also raises its flag. Elements are converted one at a time through their contract's
		/// ConvertFromJson, so each element gets its own subtype dispatch.
		/// </summary>
		protected InheritableConfigurationIdCollectionDataContract(IDictionary<string, object> json)
			:base(json)
		{
			json.SetValue(_ActualValuePropertyName, v => ActualValue = v, o0 => o0.ToList(o1 => o1.ToObject(ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.JsonBuilderOptionReject, "InheritableConfigurationIdCollectionDataContract");
			json.SetValue(_EffectiveValuePropertyName, v => EffectiveValue = v, o0 => o0.ToList(o1 => o1.ToObject(ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.JsonBuilderOptionReject, "InheritableConfigurationIdCollectionDataContract");
			json.SetValue(_InheritedValuePropertyName, v => InheritedValue = v, o0 => o0.ToList(o1 => o1.ToObject(ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.JsonBuilderOptionReject, "InheritableConfigurationIdCollectionDataContract");
			json.SetValue(_InheritedFromPropertyName, v => InheritedFrom = v, o0 => o0.ToList(o1 => o1.ToObject(InheritedConfigurationIdArrayEntryDataContract.ConvertFromJson)), JsonBuilderOptions.JsonBuilderOptionReject, "InheritableConfigurationIdCollectionDataContract");
		}
		
		public List<ConfigurationIdDataContract> ActualValue
		{
			get { return _ActualValue; }
			// Assigning null still marks the member as set, and nothing lowers the flag again.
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
		
		public List<ConfigurationIdDataContract> EffectiveValue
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
		
		public List<ConfigurationIdDataContract> InheritedValue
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
		
		public List<InheritedConfigurationIdArrayEntryDataContract> InheritedFrom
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
		/// Writes the base members first and then the four lists in a fixed order. Each flag is
		/// passed alongside its value, and list elements are serialized one by one as data
		/// contracts.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			
			builder.AddMember<List<ConfigurationIdDataContract>>(_ActualValuePropertyName, _ActualValue, _ActualValueHasValue, JsonBuilderOptions.JsonBuilderOptionReject, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			
			builder.AddMember<List<ConfigurationIdDataContract>>(_EffectiveValuePropertyName, _EffectiveValue, _EffectiveValueHasValue, JsonBuilderOptions.JsonBuilderOptionReject, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			
			builder.AddMember<List<ConfigurationIdDataContract>>(_InheritedValuePropertyName, _InheritedValue, _InheritedValueHasValue, JsonBuilderOptions.JsonBuilderOptionReject, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			
			builder.AddMember<List<InheritedConfigurationIdArrayEntryDataContract>>(_InheritedFromPropertyName, _InheritedFrom, _InheritedFromHasValue, JsonBuilderOptions.JsonBuilderOptionReject, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}
		
		
		/// <summary>
		/// Parses the text and then goes through ConvertFromJson, so a top-level string gets the
		/// same subtype dispatch as a nested object.
		/// </summary>
		public static InheritableConfigurationIdCollectionDataContract CreateFromJson(String json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// If the object carries a type name that was registered, that factory's result is
		/// returned. With no name, or an unregistered one, the base type is built instead, so an
		/// unknown name silently yields this class.
		/// </summary>
		public static InheritableConfigurationIdCollectionDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			
			if(typeName != null)
			{
				Func<IDictionary<string, object>, InheritableConfigurationIdCollectionDataContract> factory;
				if(_SubtypeFactories.TryGetValue(typeName, out factory))
					return factory(json);
			}
			
			return new InheritableConfigurationIdCollectionDataContract(json);
		}
		
		/// <summary>
		/// Indexer assignment replaces any factory already stored under that name. A registration
		/// only affects conversions that happen after it.
		/// </summary>
		public static void RegisterSubtype(String typeName, Func<IDictionary<string, object>, InheritableConfigurationIdCollectionDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		/// <summary>
		/// Members whose flag is false print as "&lt;not set&gt;". A member set to null prints as
		/// empty text, because Convert.ToString turns null into an empty string.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[InheritableConfigurationIdCollectionDataContract: " + 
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
