/*
 * Carries an id and an optional display name as a JSON data contract, using the same parse,
 * register-subtype and build pattern as the other contracts here. ConvertFromJson picks a
 * registered factory by type name, or falls back to the protected constructor. AddMembers writes
 * each field along with the flag that shows whether it was assigned.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Configuration
{
    public class IdDisplayNameDataContract : DataContractBase
    {

        private const string _IdPropertyName = "id";
        private const string _DisplayNamePropertyName = "displayName";

        public IdDisplayNameDataContract()
        { }

        /// <summary>
        /// Id is read with JsonBuilderOptions.None and DisplayName with OmitWhenNullOrEmpty.
        /// AddMembers repeats the same pairing, so change both places together.
        /// </summary>
        protected IdDisplayNameDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_IdPropertyName, (v) => Id = v, JsonConverters.ToString, JsonBuilderOptions.None, "IdDisplayNameDataContract");
            json.SetValue(_DisplayNamePropertyName, (v) => DisplayName = v, JsonConverters.ToString, JsonBuilderOptions.OmitWhenNullOrEmpty, "IdDisplayNameDataContract");
        }

        private string _Id;
        private bool _IdHasValue;

        /// <summary>
        /// Every assignment, including one from the JSON constructor, sets IdHasValue. Nothing
        /// resets it, so the flag means "assigned at some point", not "non-null".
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

        public bool IdHasValue
        {
            get { return _IdHasValue; }
        }

        private string _DisplayName;
        private bool _DisplayNameHasValue;

        public string DisplayName
        {
            get
            {
                return _DisplayName;
            }
            set
            {
                _DisplayName = value;
                _DisplayNameHasValue = true;
            }
        }

        public bool DisplayNameHasValue
        {
            get { return _DisplayNameHasValue; }
        }


        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_IdPropertyName, _Id, _IdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_DisplayNamePropertyName, _DisplayName, _DisplayNameHasValue, JsonBuilderOptions.OmitWhenNullOrEmpty, JsonBuilder.SerializeString);
        }

        public static IdDisplayNameDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// When json carries a registered type name, the registered factory builds the result,
        /// which may be a subclass; otherwise this type's own constructor does. The null test
        /// avoids the exception TryGetValue throws on a null key.
        /// </summary>
        public static IdDisplayNameDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, IdDisplayNameDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);

            return new IdDisplayNameDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, IdDisplayNameDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, IdDisplayNameDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, IdDisplayNameDataContract>>();

        /// <summary>
        /// Example: new IdDisplayNameDataContract { Id = "7" } formats as
        /// [IdDisplayNameDataContract: Id='7', DisplayName='&lt;not set&gt;'].
        /// </summary>
        public override string ToString()
        {
            return string.Format("[IdDisplayNameDataContract: Id='{0}', DisplayName='{1}']", _IdHasValue ? Convert.ToString(_Id) : "<not set>", _DisplayNameHasValue ? Convert.ToString(_DisplayName) : "<not set>");
        }
    }
}
