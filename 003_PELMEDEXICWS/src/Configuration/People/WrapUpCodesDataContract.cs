using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// Wrapper for a list of wrap-up codes. The items member is required, not optional, unlike the
    /// fields of a single code.
    /// </summary>
    public class
        WrapUpCodesDataContract : DataContractBase
    {
        private const string _ItemsPropertyName = "items";

        private List<WrapUpCodeDataContract> _Items;

        public WrapUpCodesDataContract()
        {
        }

        protected WrapUpCodesDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Items uses None rather than Optional, so a missing items member is treated as
            // required by the JSON helper. Each element goes through
            // WrapUpCodeDataContract.ConvertFromJson, so registered subtypes apply per item.
            json.SetValue(_ItemsPropertyName, v => Items = v, o => o.ToList(o1 => o1.ToObject(WrapUpCodeDataContract.ConvertFromJson)), JsonBuilderOptions.None, "WrapUpCodesDataContract");
        }

        /// <summary>
        /// Gets or sets the wrap-up codes defined in the service.
        /// </summary>
        /// <remarks>Gets or sets the wrap-up codes defined in the service.
        /// </remarks>
        public List<WrapUpCodeDataContract> Items
        {
            get
            {
                return _Items;
            }
            set
            {
                _Items = value;
                ItemsHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Items value has a value. This value is not returned to the server and is for informational purposes only.
        /// </summary>
        /// <remarks>Gets a value indicating whether the Items value has a value. This value is not returned to
        /// the server and is for informational purposes only.
        /// </remarks>
        public bool ItemsHasValue
        {
            get;
            private set;
        }

        /// <summary>
        /// Override this method to add members to _builder.
        /// </summary>
        /// <param name="builder">The JSON builder to add members to.</param>
        /// <remarks>Override this method to add members to <paramref name="builder" />.
        /// </remarks>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Items is written only when ItemsHasValue is true; a new wrapper with no items
            // assigned sends no items member.
            builder.AddMember(_ItemsPropertyName, Items, ItemsHasValue, JsonBuilderOptions.None, list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Creates a new instance of this type from JSON.
        /// </summary>
        /// <param name="json"></param>
        public static WrapUpCodesDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a parsed JSON object into an instance of this type.
        /// </summary>
        /// <param name="json"></param>
        public static WrapUpCodesDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, WrapUpCodesDataContract> createInstance;
            // Falls back to this type when the type name is absent or has no registered factory.
            if (typeName != null &&
                _SubtypeFactories.TryGetValue(typeName, out createInstance))
                return createInstance(json);

            return new WrapUpCodesDataContract(json);
        }

        /// <summary>
        /// Registers a factory method for creating specific subtypes from JSON.
        /// </summary>
        /// <param name="typeName"></param>
        /// <param name="factory"></param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, WrapUpCodesDataContract> factory)
        {
            // Re-registering a type name overwrites the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            return string.Format("[WrapUpCodesDataContract: Items='{0}']", ItemsHasValue ? Convert.ToString(Items) : "<not set>");
        }

        /// <summary>
        /// Process-wide registry with no locking. It is separate from the one on
        /// WrapUpCodeDataContract.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, WrapUpCodesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, WrapUpCodesDataContract>>();
    }
}
