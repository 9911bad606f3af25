using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Statistics
{
    /// <summary>
    /// Parameter value that also names its parameter type. It derives from
    /// ParameterValueDataContract, so it can appear wherever plain values are listed.
    /// </summary>
    public class QualifiedParameterValueDataContract : ParameterValueDataContract
    {
        private const string _ParameterTypeIdPropertyName = "parameterTypeId";

        private string _ParameterTypeId;
        private Boolean _ParameterTypeIdHasValue;

        /// <summary>
        /// Registry for further subtypes of the qualified value.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, QualifiedParameterValueDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, QualifiedParameterValueDataContract>>();

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="QualifiedParameterValueDataContract"/> class.
        /// </summary>
        public QualifiedParameterValueDataContract()
        {
            // The default constructor sets the type URN so that serialized output identifies this
            // subtype; the JSON constructor takes the type from the input instead.
            __TypeValue = "urn:pelmedex.com:statistics:qualifiedParameterValue";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="QualifiedParameterValueDataContract"/> class.
        /// </summary>
        /// <param name="json">The json.</param>
        protected QualifiedParameterValueDataContract(IDictionary<string, object> json) : base(json)
        {
            // Base members are read first by base(json); only parameterTypeId is read here.
            json.SetValue(_ParameterTypeIdPropertyName, v => ParameterTypeId = v, JsonConverters.ToString, JsonBuilderOptions.ExcludeEmptyNonValueTypes, "QualifiedParameterValueDataContract");
        }

        #endregion

        #region Properties

        /// <summary>
        /// The parameter type name
        /// </summary>
        public string ParameterTypeId
        {
            get { return _ParameterTypeId; }
            set
            {
                _ParameterTypeId = value;
                // Setting null still marks the id as present.
                _ParameterTypeIdHasValue = true;
            }
        }
        /// <summary>
        /// Gets a value indicating whether ParameterTypeId has a value.
        /// </summary>
        public Boolean ParameterTypeIdHasValue
        {
            get { return _ParameterTypeIdHasValue; }
        }

        #endregion

        /// <summary>
        /// Adds the members.
        /// </summary>
        /// <param name="builder">The builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // base.AddMembers runs first, so the inherited members and type come before
            // parameterTypeId in the output.
            builder.AddMember(_ParameterTypeIdPropertyName, _ParameterTypeId, _ParameterTypeIdHasValue, JsonBuilderOptions.ExcludeEmptyNonValueTypes, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Creates an instance from JSON.
        /// </summary>
        /// <param name="json">The JSON.</param>
        /// <returns>Returns an instance created from the given JSON.</returns>
        public static QualifiedParameterValueDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts the given JSON object to a new instance.
        /// </summary>
        /// <param name="json">The JSON.</param>
        /// <returns>Returns an instance created from the given JSON IDictionary.</returns>
        public static QualifiedParameterValueDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, QualifiedParameterValueDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            // With no matching registered subtype, a qualified value is built even if the type
            // name is absent.
            return new QualifiedParameterValueDataContract(json);
        }

        /// <summary>
        /// Registers the subtype.
        /// </summary>
        /// <param name="typeName">The type name.</param>
        /// <param name="factory">The factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, QualifiedParameterValueDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // Also registered with the base class, so lists parsed as ParameterValueDataContract
            // reach this factory too; registering only here would leave base parsing unaware of
            // it.
            ParameterValueDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
        public override string ToString()
        {
            // Lists only ParameterTypeId; inherited members are not shown.
            return string.Format("[QualifiedParameterValueDataContract: ParameterTypeId='{0}']", _ParameterTypeIdHasValue ? Convert.ToString(_ParameterTypeId) : "<not set>");
        }
    }
}
