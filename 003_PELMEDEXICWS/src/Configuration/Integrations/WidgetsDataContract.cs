/*
 * Wraps a list of widget entries under a single items key, using the same flag-tracked pattern as
 * WidgetDataContract for reading and writing. Parsing runs from CreateFromJson to ConvertFromJson,
 * which dispatches on the type name through this type's own subtype registry. Each list element is
 * handed to WidgetDataContract.ConvertFromJson, so element-level subtypes are resolved there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Integrations
{
    /// <summary>
    /// A set of integration hosted widgets.
    /// </summary>
    public class WidgetsDataContract
        : DataContractBase
    {
        #region Constants

        private const string _ItemsPropertyName = "items";

        #endregion

        #region Public Constructors

        /// <summary>
        /// A set of integration hosted widgets.
        /// </summary>
        public WidgetsDataContract()
            : base()
        {
        }

        #endregion

        #region Protected Constructors

        protected WidgetsDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Unlike the members of WidgetDataContract, this SetValue call passes no
            // JsonBuilderOptions argument, so it gets whatever default the method declares.
            json.SetValue<List<WidgetDataContract>>(_ItemsPropertyName, v => Items = v, v => JsonConverters.ToList(v, j => JsonConverters.ToObject(j, WidgetDataContract.ConvertFromJson)), contractName: "WidgetsDataContract");
        }

        #endregion

        #region Public Instance Properties

        /// <summary>
        /// A set of integration hosted Widgets.
        /// </summary>
        public List<WidgetDataContract> Items
        {
            get {
                return _Items; }
            set {
                _Items = value;
                // Assigning the list, even to null, raises ItemsHasValue; adding elements to a
                // list that is already assigned does not touch the flag.
                _ItemsHasValue = true;
            }
        }
        private List<WidgetDataContract> _Items;
        private bool _ItemsHasValue = false;
        /// <summary>
        /// <b>True</b> if the <see cref="Items"/> property or field has been assigned a value, otherwise <b>False</b>.
        /// </summary>
        public bool ItemsHasValue
        {
            get { return _ItemsHasValue; }
        }

        #endregion

        #region Protected Instance Methods

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            // Like the read path, this call omits a JsonBuilderOptions argument. Elements are
            // written one by one through SerializeDataContract.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, serializer: list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        #endregion

        #region Public Static Methods

        public static WidgetsDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static WidgetsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, WidgetsDataContract> factory;
            // When there is no type name, or no factory registered under it, a plain
            // WidgetsDataContract is built from the dictionary.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            else
                return new WidgetsDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, WidgetsDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, WidgetsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, WidgetsDataContract>>();

        #endregion

        #region ToString

        public override string ToString()
        {
            // Items prints as the list type's name when assigned, empty when assigned null, and
            // <not set> otherwise.
            return string.Format("[WidgetsDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }

        #endregion
    }
}
