using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Encapsulates information pertaining to raw process instance attributes.
    /// </summary>
    public class RuntimeDataValuesListMetaDataContract : BasePageAndDataMetaDataContract
    {
        private static readonly Dictionary<string, Func<IDictionary<string, object>, RuntimeDataValuesListMetaDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, RuntimeDataValuesListMetaDataContract>>();

        #region Constructors

        /// <summary>
        /// Default constructor called by json deserialization
        /// </summary>
        public RuntimeDataValuesListMetaDataContract()
        {
            // Only the parameterless constructor fills __TypeValue; an instance built from JSON
            // keeps whatever the base constructor read.
            __TypeValue = @"urn:pelmedex.com:ipa:runtimeDataValuesListMeta";
        }

        /// <summary>
        /// Constructor called by json deserialization that also takes in the json
        /// data being deserialized.
        /// </summary>
        protected RuntimeDataValuesListMetaDataContract(IDictionary<string, object> json)
            : base(json)
        {
        }

        #endregion

        /// <summary>
        /// Add serializable members. This is used by ToJson to create the serializable json dictionary instance.
        /// </summary>
        /// <param name="builder">Json builder that can be added to</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Adds no members of its own; all serialized content comes from
            // BasePageAndDataMetaDataContract.
            base.AddMembers(builder);
        }

        /// <summary>
        /// Create a RuntimeDataValuesListMetaDataContract instance from a json string
        /// </summary>
        /// <param name="json">json string representing an instance</param>
        /// <returns>instance</returns>
        public static new RuntimeDataValuesListMetaDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Create a RuntimeDataValuesListMetaDataContract (or subtype) instance from a json dictionary.
        /// </summary>
        /// <param name="json">json dictionary</param>
        /// <returns>instance</returns>
        public static RuntimeDataValuesListMetaDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A registered type name picks a subtype factory; any other or missing name yields
            // this type.
            var subtype = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, RuntimeDataValuesListMetaDataContract> factory;
            if (subtype != null && _SubtypeFactories.TryGetValue(subtype, out factory))
            {
                return factory(json);
            }
            return new RuntimeDataValuesListMetaDataContract(json);
        }

        /// <summary>
        /// Register a sub-type with a factory.
        /// </summary>
        /// <param name="typeName">type name, this will be the value of the json "__type" property</param>
        /// <param name="factory">factory callback that will create an instance of type T given an IDictionary(string, object) instance.</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, RuntimeDataValuesListMetaDataContract> factory)
        {
            // Registers in this class and in the base class, so both this type's ConvertFromJson
            // and the base type's lookup build the subtype for the same "__type" value.
            _SubtypeFactories[typeName] = factory;
            // Without this step, parsing through the base type would not find a subtype registered
            // here.
            BasePageAndDataMetaDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Overridden ToString()
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            // Prints only the type name; inherited paging values do not appear.
            return @"[RuntimeDataValuesListMetaDataContract]";
        }
    }
}
