using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Statistics
{
    /// <summary>
    /// Describes the parameter types a report section needs, and whether they are hidden.
    /// </summary>
    public class RequiredParametersDefinitionDataContract : DataContractBase
    {
        /// <summary>
        /// The ordered list keeps the JSON array order; the order is part of the contract.
        /// </summary>
        private const string _OrderedParameterTypeListPropertyName = "orderedParameterTypeList";
        private const string _ShouldBeSuppressedPropertyName = "shouldBeSuppressed";

        private List<string> _OrderedParameterTypeList;
        private Boolean _OrderedParameterTypeListHasValue;
        private Boolean _ShouldBeSuppressed;
        private Boolean _ShouldBeSuppressedHasValue;

        /// <summary>
        /// Static registry of subtype factories; registration is not thread safe.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, RequiredParametersDefinitionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, RequiredParametersDefinitionDataContract>>();

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RequiredParametersDefinitionDataContract"/> class.
        /// </summary>
        public RequiredParametersDefinitionDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RequiredParametersDefinitionDataContract"/> class.
        /// </summary>
        /// <param name="json">The json.</param>
        protected RequiredParametersDefinitionDataContract(IDictionary<string, object> json) : base(json)
        {
            // Each array entry is converted with JsonConverters.ToString into a list of type
            // names.
            json.SetValue(_OrderedParameterTypeListPropertyName, v => OrderedParameterTypeList = v, o => JsonConverters.ToList(o, JsonConverters.ToString), JsonBuilderOptions.ExcludeEmptyNonValueTypes, "RequiredParametersDefinitionDataContract");
            // Unlike the int count in the results contract, this bool uses
            // ExcludeEmptyNonValueTypes. How a false value is treated follows that option in
            // JsonBuilder.
            json.SetValue(_ShouldBeSuppressedPropertyName, v => ShouldBeSuppressed = v, JsonConverters.ToBoolean, JsonBuilderOptions.ExcludeEmptyNonValueTypes, "RequiredParametersDefinitionDataContract");
        }

        #endregion

        #region Properties

        /// <summary>
        /// A list of parameter types needed by this section.
        /// </summary>
        public List<string> OrderedParameterTypeList
        {
            get { return _OrderedParameterTypeList; }
            set
            {
                _OrderedParameterTypeList = value;
                _OrderedParameterTypeListHasValue = true;
            }
        }
        /// <summary>
        /// Gets a value indicating whether OrderedParameterTypeList has a value.
        /// </summary>
        public Boolean OrderedParameterTypeListHasValue
        {
            get { return _OrderedParameterTypeListHasValue; }
        }

        /// <summary>
        /// Indicates that all of these parameters should always be suppressed.
        /// </summary>
        public Boolean ShouldBeSuppressed
        {
            get { return _ShouldBeSuppressed; }
            set
            {
                _ShouldBeSuppressed = value;
                // Assigning false still sets the flag, so an explicit false is distinct from
                // unset.
                _ShouldBeSuppressedHasValue = true;
            }
        }
        /// <summary>
        /// Gets a value indicating whether ShouldBeSuppressed has a value.
        /// </summary>
        public Boolean ShouldBeSuppressedHasValue
        {
            get { return _ShouldBeSuppressedHasValue; }
        }

        #endregion

        /// <summary>
        /// Adds the members.
        /// </summary>
        /// <param name="builder">The builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The type list is written only if it was assigned.
            builder.AddMember(_OrderedParameterTypeListPropertyName, _OrderedParameterTypeList, _OrderedParameterTypeListHasValue, JsonBuilderOptions.ExcludeEmptyNonValueTypes, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
            // The flag is written only after an assignment; an unset flag is left out rather than
            // sent as false.
            builder.AddMember(_ShouldBeSuppressedPropertyName, _ShouldBeSuppressed, _ShouldBeSuppressedHasValue, JsonBuilderOptions.ExcludeEmptyNonValueTypes, JsonBuilder.SerializeBoolean);
        }

        /// <summary>
        /// Creates an instance from JSON.
        /// </summary>
        /// <param name="json">The JSON.</param>
        /// <returns>Returns an instance created from the given JSON.</returns>
        public static RequiredParametersDefinitionDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts the given JSON object to a new instance.
        /// </summary>
        /// <param name="json">The JSON.</param>
        /// <returns>Returns an instance created from the given JSON IDictionary.</returns>
        public static RequiredParametersDefinitionDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, RequiredParametersDefinitionDataContract> factory;
            // Without a registered match for the type name, a base definition is returned.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new RequiredParametersDefinitionDataContract(json);
        }

        /// <summary>
        /// Registers the subtype.
        /// </summary>
        /// <param name="typeName">The type name.</param>
        /// <param name="factory">The factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, RequiredParametersDefinitionDataContract> factory)
        {
            // Re-registering a name silently replaces the factory.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
        public override string ToString()
        {
            // An unset field prints "<not set>"; the list shows only its type name.
            return string.Format("[RequiredParametersDefinitionDataContract: OrderedParameterTypeList='{0}', ShouldBeSuppressed='{1}']", _OrderedParameterTypeListHasValue ? Convert.ToString(_OrderedParameterTypeList) : "<not set>", _ShouldBeSuppressedHasValue ? Convert.ToString(_ShouldBeSuppressed) : "<not set>");
        }
    }
}
