using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// A data contract for pelmedex.com:ipa:dataDefinitionsListMeta used in Interaction Process Automation.
    /// </summary>
	public class DataDefinitionsListMetaDataContract : BasePageAndDataMetaDataContract
	{
        /// <summary>
        /// Constructor.
        /// </summary>
		public DataDefinitionsListMetaDataContract()
		{
			// Only the type marker distinguishes this class; every member comes from
			// BasePageAndDataMetaDataContract.
			__TypeValue = "urn:pelmedex.com:ipa:dataDefinitionsListMeta";
		}
		
        /// <summary>
        /// Constructor with json.
        /// </summary>
		protected DataDefinitionsListMetaDataContract(IDictionary<string, object> json)
			: base(json)
		{
		}



		protected override void AddMembers(JsonBuilder builder)
		{
			// Adds nothing beyond the base members.
			base.AddMembers(builder);
		}
		
        /// <summary>
        /// Creates an instance of the object from the json string.
        /// </summary>
		public static DataDefinitionsListMetaDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

        /// <summary>
        /// Creates an instance of the object from the json dictionary.
        /// </summary>
		public static new DataDefinitionsListMetaDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// Subtype dispatch for this meta type. An unknown type name yields a plain instance.
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, DataDefinitionsListMetaDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new DataDefinitionsListMetaDataContract(json);
		}

		/// <summary>
		/// Registers a subtype with the given type name and factory.
		/// </summary>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DataDefinitionsListMetaDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			BasePageAndDataMetaDataContract.RegisterSubtype(typeName, factory);
		}


		#region object overrides
        /// <inheritdoc/>
        public override string ToString()
        {
        	// Base members are not part of this text.
        	return String.Format("[DataDefinitionsListMetaDataContract]");
        }
		#endregion

		private static readonly Dictionary<string, Func<IDictionary<string, object>, DataDefinitionsListMetaDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DataDefinitionsListMetaDataContract>>();
	}
}
