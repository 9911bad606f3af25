using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// A data contract for pelmedex.com:ipa:dataManifestItem used in Interaction Process Automation.
    /// </summary>
	public class DataManifestItemDataContract : DataContractBase
	{
		/// <summary>
		/// Json member names for the manifest item, used by both the reading and the writing code.
		/// </summary>
		private const string _IdPropertyName = "id";
		private const string _LocalAliasPropertyName = "localAlias";
		
		/// <summary>
		/// The HasValue flags record presence apart from the value, so that null and absent stay
		/// distinct.
		/// </summary>
		private string _Id;
		private bool _IdHasValue;
		private string _LocalAlias;
		private bool _LocalAliasHasValue;
		
        /// <summary>
        /// Constructor.
        /// </summary>
		public DataManifestItemDataContract()
		{
		}
		
        /// <summary>
        /// Constructor with json.
        /// </summary>
		protected DataManifestItemDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Each present member goes through its setter, which marks HasValue even when the json
			// value is null.
			json.SetValue<string>(_IdPropertyName, v => Id = v, JsonConverters.ToString, JsonBuilderOptions.None, "DataManifestItemDataContract");
			json.SetValue<string>(_LocalAliasPropertyName, v => LocalAlias = v, JsonConverters.ToString, JsonBuilderOptions.None, "DataManifestItemDataContract");
		}



		#region Properties

		/// <summary>
		/// Id's value.
		/// </summary>
		public string Id
		{
			get
			{
				return _Id;
			}
			set
			{
				_Id = value;
				_IdHasValue = true;
			}
		}
		
		/// <summary>
		/// Whether Id has a value or not.
		/// </summary>
		public bool IdHasValue
		{
			get
			{
				return _IdHasValue;
			}
		}

		/// <summary>
		/// LocalAlias's value.
		/// </summary>
		public string LocalAlias
		{
			get
			{
				return _LocalAlias;
			}
			set
			{
				_LocalAlias = value;
				_LocalAliasHasValue = true;
			}
		}
		
		/// <summary>
		/// Whether LocalAlias has a value or not.
		/// </summary>
		public bool LocalAliasHasValue
		{
			get
			{
				return _LocalAliasHasValue;
			}
		}
		#endregion

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Each member is written only if its HasValue flag is set.
			builder.AddMember(_IdPropertyName, _Id, _IdHasValue, JsonBuilderOptions.None, o => JsonBuilder.SerializeString(o));
			builder.AddMember(_LocalAliasPropertyName, _LocalAlias, _LocalAliasHasValue, JsonBuilderOptions.None, o => JsonBuilder.SerializeString(o));
		}
		
        /// <summary>
        /// Creates an instance of the object from the json string.
        /// </summary>
		public static DataManifestItemDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

        /// <summary>
        /// Creates an instance of the object from the json dictionary.
        /// </summary>
		public static new DataManifestItemDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// A registered subtype factory is used when the type name matches one. Otherwise a
			// plain DataManifestItemDataContract is built.
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, DataManifestItemDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new DataManifestItemDataContract(json);
		}

		/// <summary>
		/// Registers a subtype with the given type name and factory.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DataManifestItemDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}


		#region object overrides
        /// <inheritdoc/>
        public override string ToString()
        {
        	// Unset members show "<not set>", while members set to null show empty quotes.
        	return String.Format("[DataManifestItemDataContract: Id='{0}', LocalAlias='{1}']", _IdHasValue ? Convert.ToString(_Id) : "<not set>", _LocalAliasHasValue ? Convert.ToString(_LocalAlias) : "<not set>");
        }
		#endregion

		private static readonly Dictionary<string, Func<IDictionary<string, object>, DataManifestItemDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DataManifestItemDataContract>>();
	}
}
