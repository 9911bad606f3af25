using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// A data contract for pelmedex.com:ipa:dataDefinitionsList used in Interaction Process Automation.
    /// </summary>
	public class DataDefinitionsListDataContract : DataContractBase
	{
		/// <summary>
		/// Json member names, shared by the reading constructor and AddMembers.
		/// </summary>
		private const string _MetaPropertyName = "meta";
		private const string _DefinitionsPropertyName = "definitions";
		
		/// <summary>
		/// Each value is paired with a HasValue flag, which decides whether the member is
		/// serialized.
		/// </summary>
		private DataDefinitionsListMetaDataContract _Meta;
		private bool _MetaHasValue;
		private List<BaseTypeDefDataContract> _Definitions;
		private bool _DefinitionsHasValue;
		
        /// <summary>
        /// Constructor.
        /// </summary>
		public DataDefinitionsListDataContract()
		{
		}
		
        /// <summary>
        /// Constructor with json.
        /// </summary>
		protected DataDefinitionsListDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Meta is converted through its own ConvertFromJson, so meta subtypes registered there
			// are honored.
			json.SetValue<DataDefinitionsListMetaDataContract>(_MetaPropertyName, v => Meta = v, o0 => JsonConverters.ToObject<DataDefinitionsListMetaDataContract>(o0, DataDefinitionsListMetaDataContract.ConvertFromJson), JsonBuilderOptions.None, "DataDefinitionsListDataContract");
			// Each definition element dispatches through BaseTypeDefDataContract.ConvertFromJson,
			// which lets a list hold mixed subtypes.
			json.SetValue<List<BaseTypeDefDataContract>>(_DefinitionsPropertyName, v => Definitions = v, o0 => JsonConverters.ToList<BaseTypeDefDataContract>(o0, o1 => JsonConverters.ToObject<BaseTypeDefDataContract>(o1, BaseTypeDefDataContract.ConvertFromJson)), JsonBuilderOptions.Lazy, "DataDefinitionsListDataContract");
		}



		#region Properties

		/// <summary>
		/// Meta's value.
		/// </summary>
		public DataDefinitionsListMetaDataContract Meta
		{
			get
			{
				return _Meta;
			}
			set
			{
				_Meta = value;
				_MetaHasValue = true;
			}
		}
		
		/// <summary>
		/// Whether Meta has a value or not.
		/// </summary>
		public bool MetaHasValue
		{
			get
			{
				return _MetaHasValue;
			}
		}

		/// <summary>
		/// Definitions's value.
		/// </summary>
		public List<BaseTypeDefDataContract> Definitions
		{
			get
			{
				return _Definitions;
			}
			set
			{
				_Definitions = value;
				_DefinitionsHasValue = true;
			}
		}
		
		/// <summary>
		/// Whether Definitions has a value or not.
		/// </summary>
		public bool DefinitionsHasValue
		{
			get
			{
				return _DefinitionsHasValue;
			}
		}
		#endregion

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_MetaPropertyName, _Meta, _MetaHasValue, JsonBuilderOptions.None, o => JsonBuilder.SerializeDataContract(o));
			// The list is written only when DefinitionsHasValue is true. An empty list that is set
			// is still written.
			builder.AddMember(_DefinitionsPropertyName, _Definitions, _DefinitionsHasValue, JsonBuilderOptions.Lazy, list0 => JsonBuilder.SerializeList<BaseTypeDefDataContract>(list0, o => JsonBuilder.SerializeDataContract(o)));
		}
		
        /// <summary>
        /// Creates an instance of the object from the json string.
        /// </summary>
		public static DataDefinitionsListDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

        /// <summary>
        /// Creates an instance of the object from the json dictionary.
        /// </summary>
		public static new DataDefinitionsListDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// Falls back to this class when the type name is missing or not registered.
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, DataDefinitionsListDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new DataDefinitionsListDataContract(json);
		}

		/// <summary>
		/// Registers a subtype with the given type name and factory.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DataDefinitionsListDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}


		#region object overrides
        /// <inheritdoc/>
        public override string ToString()
        {
        	return String.Format("[DataDefinitionsListDataContract: Meta='{0}', Definitions='{1}']", _MetaHasValue ? Convert.ToString(_Meta) : "<not set>", _DefinitionsHasValue ? Convert.ToString(_Definitions) : "<not set>");
        }
		#endregion

		private static readonly Dictionary<string, Func<IDictionary<string, object>, DataDefinitionsListDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DataDefinitionsListDataContract>>();
	}
}
