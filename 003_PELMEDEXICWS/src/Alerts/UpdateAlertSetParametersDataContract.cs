using System;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
    /// <summary>
    /// Defines a named collection of alert definitions to update.
    /// </summary>
    public class UpdateAlertSetParametersDataContract : BaseAlertSetDataContract
    {
        /// <summary>
        /// These member names are used both by the JSON constructor and by AddMembers.
        /// </summary>
        private const string _AlertDefinitionsPropertyName = "alertDefinitions";
        private const string _AlertSetIdPropertyName = "alertSetId";

        private List<AlertDefinitionRequestDataContract> _AlertDefinitions;
        /// <summary>
        /// Set flag for the list; a null list that was assigned still counts as present.
        /// </summary>
        private bool _AlertDefinitionsHasValue;
        private string _AlertSetId;
        private bool _AlertSetIdHasValue;

        public UpdateAlertSetParametersDataContract()
            : base()
        {
            // Type discriminator written for this parameters object; subclass constructors can
            // replace it.
            __TypeValue = "urn:pelmedex.com:alerts:updateAlertSetParameters";
        }

        protected UpdateAlertSetParametersDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Each list element goes through AlertDefinitionRequestDataContract.ConvertFromJson,
            // so registered definition subtypes are produced according to each element's type
            // name.
            json.SetValue(_AlertDefinitionsPropertyName, v => AlertDefinitions = v, obj0 => JsonConverters.ToList(obj0, obj1 => JsonConverters.ToObject(obj1, AlertDefinitionRequestDataContract.ConvertFromJson)), contractName: "UpdateAlertSetParametersDataContract");
            // AlertSetId is read with the same converter and without the Optional option, like
            // AlertDefinitions.
            json.SetValue(_AlertSetIdPropertyName, v => AlertSetId = v, JsonConverters.ToString, contractName: "UpdateAlertSetParametersDataContract");
        }

        public List<AlertDefinitionRequestDataContract> AlertDefinitions
        {
            get
            {
                return _AlertDefinitions;
            }
            set
            {
                // The list is stored as given, so later changes made through the caller's
                // reference are seen here.
                _AlertDefinitions = value;
                _AlertDefinitionsHasValue = true;
            }
        }

        public bool AlertDefinitionsHasValue
        {
            get
            {
                return _AlertDefinitionsHasValue;
            }
        }

        public string AlertSetId
        {
            get
            {
                return _AlertSetId;
            }
            set
            {
                _AlertSetId = value;
                _AlertSetIdHasValue = true;
            }
        }

        public bool AlertSetIdHasValue
        {
            get
            {
                return _AlertSetIdHasValue;
            }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Each definition is serialized as a data contract and so writes its own members,
            // including its type discriminator.
            builder.AddMember(_AlertDefinitionsPropertyName, _AlertDefinitions, _AlertDefinitionsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_AlertSetIdPropertyName, _AlertSetId, _AlertSetIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Construct a new object from JSON.
        /// </summary>
        /// <param name="json">JSON representation of an instance of this class.</param>
        /// <returns>A new instance who's members were initialized from the JSON data.</returns>
        public static UpdateAlertSetParametersDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Construct a new object from JSON.
        /// </summary>
        /// <param name="json">JSON representation of an instance of this class.</param>
        /// <returns>A new instance who's members were initialized from the JSON data.</returns>
        public static UpdateAlertSetParametersDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, UpdateAlertSetParametersDataContract> factory;

            // Type names that are absent or not registered fall back to this class itself.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            else
            {
                return new UpdateAlertSetParametersDataContract(json);
            }
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, UpdateAlertSetParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, UpdateAlertSetParametersDataContract>>();

        /// <summary>
        /// Register a subtype with the UpdateAlertSetParametersDataContract type.
        /// </summary>
        /// <param name="typeName">The 'type' name for this subtype.</param>
        /// <param name="factory">A factory method returning constructed subtypes given a JSON object.</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UpdateAlertSetParametersDataContract> factory)
        {
            // Registering a type name again replaces its earlier factory without warning.
            _SubtypeFactories[typeName] = factory;
            // Registration is forwarded upward so that parsing through BaseAlertSetDataContract
            // also yields this subtype.
            BaseAlertSetDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// For debugging purposes.
        /// </summary>
        public override string ToString()
        {
            // The list is formatted with Convert.ToString, which gives the list's type name rather
            // than its contents.
            return String.Format(
                "[UpdateAlertSetParametersDataContract: AlertDefinitions='{0}', AlertSetId='{1}']",
                _AlertDefinitionsHasValue ? Convert.ToString(_AlertDefinitions) : "<not set>",
                _AlertSetIdHasValue ? Convert.ToString(_AlertSetId) : "<not set>");
        }
    }
}
