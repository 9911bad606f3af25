using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Messaging;

namespace PELMEDEX.ICWS.Dialer
{
    /// <summary>
    /// A message that places a campaign's form definition into the system so that it is available to the attendant client.
    /// </summary>
    public class SetFormDefinitionMessageDataContract : MessageDataContract
    {
        private const string _CampaignIdPropertyName = "campaignId";
        private const string _FormDefinitionPropertyName = "formDefinition";

        /// <summary>
        /// Initializes a new instance of the <see cref="SetFormDefinitionMessageDataContract"/> class.
        /// </summary>
        public SetFormDefinitionMessageDataContract()
        {
            // Only the parameterless constructor stamps the "__type" value. The JSON constructor
            // leaves it to the base, which reads it from the incoming dictionary.
            __TypeValue = "urn:pelmedex.com:dialer:setFormDefinitionMessage";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetFormDefinitionMessageDataContract"/> class from a JSON dictionary structure.
        /// </summary>
        /// <param name="json">The JSON dictionary structure used to initialize this instance.</param>
        protected SetFormDefinitionMessageDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Both members use None, so either one may be absent or null in an incoming message
            // without raising an error.
            json.SetValue(_CampaignIdPropertyName, v => CampaignId = v, JsonConverters.ToString, JsonBuilderOptions.None, "SetFormDefinitionMessageDataContract");
            // The nested form goes through FormDefinitionDataContract.ConvertFromJson, so that
            // type's registered subtypes apply to it as well.
            json.SetValue(_FormDefinitionPropertyName, v => FormDefinition = v, o0 => JsonConverters.ToObject<FormDefinitionDataContract>(o0, FormDefinitionDataContract.ConvertFromJson), JsonBuilderOptions.None, "SetFormDefinitionMessageDataContract");
        }

        /// <summary>
        /// Gets and sets the CampaignId.
        /// </summary>
        public string CampaignId
        {
            get
            {
                return _CampaignId;
            }

            set
            {
                _CampaignId = value;
                _CampaignIdHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether the CampaignId has been set.
        /// </summary>
        public bool CampaignIdHasValue
        {
            get
            {
                return _CampaignIdHasValue;
            }
        }

        /// <summary>
        /// Gets and sets the FormDefinition.
        /// </summary>
        public FormDefinitionDataContract FormDefinition
        {
            get
            {
                return _FormDefinition;
            }

            set
            {
                _FormDefinition = value;
                _FormDefinitionHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether the FormDefinition has been set.
        /// </summary>
        public bool FormDefinitionHasValue
        {
            get
            {
                return _FormDefinitionHasValue;
            }
        }

        /// <summary>
        /// Adds all of the serializable members to the specified <see cref="JsonBuilder"/>.
        /// </summary>
        /// <param name="builder">The <see cref="JsonBuilder"/> to add the serializable members to.</param>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = "The built-in code generator does not generate argument checks.")]
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Members are written in declaration order after the base members. Unset members are
            // skipped entirely.
            builder.AddMember(_CampaignIdPropertyName, _CampaignId, _CampaignIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_FormDefinitionPropertyName, _FormDefinition, _FormDefinitionHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="SetFormDefinitionMessageDataContract"/> class from a JSON structure.
        /// </summary>
        /// <param name="json">A <see cref="String"/> containing the JSON structure to create the instance from.</param>
        /// <returns>A new instance of the <see cref="SetFormDefinitionMessageDataContract"/> class.</returns>
        public static SetFormDefinitionMessageDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates a new instance of the <see cref="SetFormDefinitionMessageDataContract"/> class from a JSON dictionary structure.
        /// </summary>
        /// <param name="json">An <see cref="IDictionary{TKey, TValue}"/> containing a JSON dictionary structure to initialize the instance with.</param>
        /// <returns>A new instance of the <see cref="SetFormDefinitionMessageDataContract"/> class.</returns>
        public static SetFormDefinitionMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, SetFormDefinitionMessageDataContract> factory;
            // The lookup is in this class's own table. Registering through RegisterSubtype also
            // fills the MessageDataContract table below.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);

            return new SetFormDefinitionMessageDataContract(json);
        }

        /// <summary>
        /// Registers a factory function that can be used to create an instance of a sub-type of the <see cref="SetFormDefinitionMessageDataContract"/> type (or an override of the <see cref="CreateFromJson(string)"/> 
        /// method for this type) based on the value of the "__type" member of the JSON dictionary structure.
        /// </summary>
        /// <param name="typeName">The value of the "__type" member that indicates that <paramref name="factory"/> should be used to create an instance.</param>
        /// <param name="factory">The factory function to create an instance of a sub-type that is identified by type name <paramref name="typeName"/>.</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SetFormDefinitionMessageDataContract> factory)
        {
            // The `new` modifier hides the base registration method. This local table serves calls
            // made directly on this type.
            _SubtypeFactories[typeName] = factory;
            // The factory is also registered with MessageDataContract so a generic message parse
            // can dispatch to it by "__type". Dropping this line would leave such messages built
            // as the base message type.
            MessageDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Gets a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
        public override string ToString()
        {
            // Each member shows "<not set>" independently, so a partially filled message is still
            // readable in logs.
            return string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "[SetFormDefinitionMessageDataContract: CampaignId='{0}', FormDefinition='{1}']", _CampaignIdHasValue ? Convert.ToString(_CampaignId) : "<not set>", _FormDefinitionHasValue ? Convert.ToString(_FormDefinition) : "<not set>");
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, SetFormDefinitionMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SetFormDefinitionMessageDataContract>>();
        private string _CampaignId;
        private bool _CampaignIdHasValue;
        private FormDefinitionDataContract _FormDefinition;
        private bool _FormDefinitionHasValue;
    }
}
