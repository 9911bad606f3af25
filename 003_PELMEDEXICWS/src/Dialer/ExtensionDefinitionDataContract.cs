/*
 * Describes an extension entry by three string members, object name, extension and object type,
 * and maps them to and from a JSON object. The protected constructor reads each key through its
 * property setter, AddMembers writes them back with the same option and a string serializer, and
 * ToString prints them with <not set> for absent ones. ConvertFromJson, which
 * FormDefinitionDataContract calls for each element of its extensions list, chooses a registered
 * subtype factory by type name before falling back to this class.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
    public class ExtensionDefinitionDataContract
        : DataContractBase
    {
        /// <summary>
        /// All three members are read as strings with the Unformatted option, the same option
        /// AddMembers passes when writing them. A member whose setter is never invoked keeps its
        /// flag false.
        /// </summary>
        protected ExtensionDefinitionDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_ObjectNamePropertyName, (v) => ObjectName = v, JsonConverters.ToString, JsonBuilderOptions.Unformatted, "ExtensionDefinitionDataContract");
            json.SetValue(_ExtensionPropertyName, (v) => Extension = v, JsonConverters.ToString, JsonBuilderOptions.Unformatted, "ExtensionDefinitionDataContract");
            json.SetValue(_ObjectTypePropertyName, (v) => ObjectType = v, JsonConverters.ToString, JsonBuilderOptions.Unformatted, "ExtensionDefinitionDataContract");
        }

        /// <summary>
        /// Assigning any value, including null or an empty string, marks ObjectName present.
        /// </summary>
        public string ObjectName
        {
            get { return _ObjectName; }
            set
            {
                _ObjectName = value;
                _ObjectNameHasValue = true;
            }
        }

        public Boolean ObjectNameHasValue
        {
            get { return _ObjectNameHasValue; }
        }

        public string Extension
        {
            get { return _Extension; }
            set
            {
                _Extension = value;
                _ExtensionHasValue = true;
            }
        }

        public Boolean ExtensionHasValue
        {
            get { return _ExtensionHasValue; }
        }

        public string ObjectType
        {
            get { return _ObjectType; }
            set
            {
                _ObjectType = value;
                _ObjectTypeHasValue = true;
            }
        }

        public Boolean ObjectTypeHasValue
        {
            get { return _ObjectTypeHasValue; }
        }

        /// <summary>
        /// Writes base members first, then the three keys in declaration order, each with its
        /// HasValue flag so the builder sees which were set.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            builder.AddMember(_ObjectNamePropertyName, _ObjectName, _ObjectNameHasValue, JsonBuilderOptions.Unformatted, JsonBuilder.SerializeString);
            builder.AddMember(_ExtensionPropertyName, _Extension, _ExtensionHasValue, JsonBuilderOptions.Unformatted, JsonBuilder.SerializeString);
            builder.AddMember(_ObjectTypePropertyName, _ObjectType, _ObjectTypeHasValue, JsonBuilderOptions.Unformatted, JsonBuilder.SerializeString);
        }

        public static ExtensionDefinitionDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Without a type name in the JSON, or with one not registered, the base class is built. A
        /// registered name hands the whole dictionary to that factory instead.
        /// </summary>
        public static ExtensionDefinitionDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ExtensionDefinitionDataContract> factory;
            if (typeName != null
                && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);

            return new ExtensionDefinitionDataContract(json);
        }

        /// <summary>
        /// Uses the indexer, so a second registration under the same name replaces the first. The
        /// registry is static and shared with every later conversion, including the per-element
        /// conversions done for form definitions.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ExtensionDefinitionDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, ExtensionDefinitionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ExtensionDefinitionDataContract>>();


        /// <summary>
        /// An ObjectName explicitly set to null prints as '', while one never set prints &lt;not
        /// set&gt;.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[ExtensionDefinitionDataContract: ObjectName='{0}', Extension='{1}', ObjectType='{2}']", _ObjectNameHasValue ? Convert.ToString(_ObjectName) : "<not set>", _ExtensionHasValue ? Convert.ToString(_Extension) : "<not set>", _ObjectTypeHasValue ? Convert.ToString(_ObjectType) : "<not set>");
        }


        private const string _ObjectNamePropertyName = "objectName";
        private string _ObjectName;
        private Boolean _ObjectNameHasValue;
        private const string _ExtensionPropertyName = "extension";
        private string _Extension;
        private Boolean _ExtensionHasValue;
        private const string _ObjectTypePropertyName = "objectType";
        private string _ObjectType;
        private Boolean _ObjectTypeHasValue;
        public ExtensionDefinitionDataContract()
        {
        }
    }
}
