using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Statistics
{
    /// <summary>
    /// Request body naming the parameter value items the caller wants resolved.
    /// </summary>
    public class ParameterValuesRequestDataContract : DataContractBase
    {
        private const string _ParameterValueItemsPropertyName = "parameterValueItems";

        private List<ParameterValueItemDataContract> _ParameterValueItems;
        private Boolean _ParameterValueItemsHasValue;

        /// <summary>
        /// Subtype registry for this request type. It is static and unsynchronised, so it is meant
        /// to be filled during startup.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ParameterValuesRequestDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ParameterValuesRequestDataContract>>();

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterValuesRequestDataContract"/> class.
        /// </summary>
        public ParameterValuesRequestDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterValuesRequestDataContract"/> class.
        /// </summary>
        /// <param name="json">The json.</param>
        protected ParameterValuesRequestDataContract(IDictionary<string, object> json) : base(json)
        {
            // Each item is parsed with ParameterValueItemDataContract.ConvertFromJson. If the
            // member is absent, the list stays null and unflagged.
            json.SetValue(_ParameterValueItemsPropertyName, v => ParameterValueItems = v, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject(o1, ParameterValueItemDataContract.ConvertFromJson)), JsonBuilderOptions.ExcludeEmptyNonValueTypes, "ParameterValuesRequestDataContract");
        }

        #endregion

        #region Properties

        /// <summary>
        /// An array of success category names, allowing the caller to request the parameters to retrieve
        /// </summary>
        public List<ParameterValueItemDataContract> ParameterValueItems
        {
            get { return _ParameterValueItems; }
            set
            {
                _ParameterValueItems = value;
                // Marks the items as present even when the assigned list is null or empty.
                _ParameterValueItemsHasValue = true;
            }
        }
        /// <summary>
        /// Gets a value indicating whether ParameterValueItems has a value.
        /// </summary>
        public Boolean ParameterValueItemsHasValue
        {
            get { return _ParameterValueItemsHasValue; }
        }

        #endregion

        /// <summary>
        /// Adds the members.
        /// </summary>
        /// <param name="builder">The builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Items that were never assigned are left out of the request JSON entirely.
            builder.AddMember(_ParameterValueItemsPropertyName, _ParameterValueItems, _ParameterValueItemsHasValue, JsonBuilderOptions.ExcludeEmptyNonValueTypes, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Creates an instance from JSON.
        /// </summary>
        /// <param name="json">The JSON.</param>
        /// <returns>Returns an instance created from the given JSON.</returns>
        public static ParameterValuesRequestDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts the given JSON object to a new instance.
        /// </summary>
        /// <param name="json">The JSON.</param>
        /// <returns>Returns an instance created from the given JSON IDictionary.</returns>
        public static ParameterValuesRequestDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ParameterValuesRequestDataContract> factory;
            // The type name chooses a registered subclass factory; otherwise the base request
            // class is built.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new ParameterValuesRequestDataContract(json);
        }

        /// <summary>
        /// Registers the subtype.
        /// </summary>
        /// <param name="typeName">The type name.</param>
        /// <param name="factory">The factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ParameterValuesRequestDataContract> factory)
        {
            // Later registrations for the same type name win.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
        public override string ToString()
        {
            // Shows "<not set>" when unassigned, or the list type name when assigned.
            return string.Format("[ParameterValuesRequestDataContract: ParameterValueItems='{0}']", _ParameterValueItemsHasValue ? Convert.ToString(_ParameterValueItems) : "<not set>");
        }
    }
}
