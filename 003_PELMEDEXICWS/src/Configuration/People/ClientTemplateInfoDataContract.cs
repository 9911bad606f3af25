using System;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// A client template's ID and additional information.
    /// </summary>
    public class ClientTemplateInfoDataContract : DataContractBase
    {
        /// <summary>
        /// Constructs an instance.
        /// </summary>
        public ClientTemplateInfoDataContract() { }

        /// <summary>
        /// Used internally for polymorphic deserialization. Prefer the 'new' operator and property initialization.
        /// </summary>
        /// <param name="json">The JSON representation to parse.</param>
        protected ClientTemplateInfoDataContract(IDictionary<string,object> json)
            : base(json)
        {
            // These members use None rather than IncludeNullValues, so unlike
            // ClientTemplateDataContract a JSON null is not written back out as null.
            json.SetValue(_IdPropertyName, v => { Id = v; }, o => JsonConverters.ToObject(o, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.None, "ClientTemplateInfoDataContract");
            json.SetValue(_ApplicationIdPropertyName, v => { ApplicationId = v; }, o => JsonConverters.ToString(o), JsonBuilderOptions.None, "ClientTemplateInfoDataContract");
            // PublishedDate is a non-nullable DateTime, so an unset value reads as
            // DateTime.MinValue; check PublishedDateHasValue before trusting it.
            json.SetValue(_PublishedDatePropertyName, v => { PublishedDate = v; }, o => JsonConverters.ToDateTime(o), JsonBuilderOptions.None, "ClientTemplateInfoDataContract");
        }

        /// <summary>
        /// Used to uniquely identify the client template.
        /// </summary>
        public ConfigurationIdDataContract Id
        {
            get { return _Id; }
            set { _Id = value; _IdHasValue = true; }
        }
        private ConfigurationIdDataContract _Id;
        private bool _IdHasValue;
        private const string _IdPropertyName = "id";
        /// <summary>
        /// Specifies whether <see cref="Id" /> has been set.
        /// </summary>
        public bool IdHasValue { get { return _IdHasValue; } }

        /// <summary>
        /// The ID of the ICWS application this template is intended for.
        /// </summary>
        public string ApplicationId
        {
            get { return _ApplicationId; }
            set { _ApplicationId = value; _ApplicationIdHasValue = true; }
        }
        private string _ApplicationId;
        private bool _ApplicationIdHasValue;
        private const string _ApplicationIdPropertyName = "applicationId";
        /// <summary>
        /// Specifies whether <see cref="ApplicationId" /> has been set.
        /// </summary>
        public bool ApplicationIdHasValue { get { return _ApplicationIdHasValue; } }

        /// <summary>
        /// When the template is published in UTC. This value is read-only.
        /// </summary>
        public DateTime PublishedDate
        {
            get { return _PublishedDate; }
            // Because the type is not nullable, the setter always stores a real date, and setting
            // it marks the field as present even when the value is default.
            set { _PublishedDate = value; _PublishedDateHasValue = true; }
        }
        private DateTime _PublishedDate;
        private bool _PublishedDateHasValue;
        private const string _PublishedDatePropertyName = "publishedDate";
        /// <summary>
        /// Specifies whether <see cref="PublishedDate" /> has been set.
        /// </summary>
        public bool PublishedDateHasValue { get { return _PublishedDateHasValue; } }

        /// <summary>
        /// Appends JSON to the specified builder.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_IdPropertyName, _Id, _IdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ApplicationIdPropertyName, _ApplicationId, _ApplicationIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            // The date is emitted whenever the flag is set, including a default DateTime, because
            // the value type cannot hold null.
            builder.AddMember(_PublishedDatePropertyName, _PublishedDate, _PublishedDateHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDateTime);
        }

        /// <summary>
        /// Returns a new instance from a JSON string. This method should be called only on this type. For deserializing subtypes, use their CreateFromJson method (that of the most-derived subtype).
        /// </summary>
        /// <param name="json">The JSON representation to parse.</param>
        public static ClientTemplateInfoDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Calls the parameterized constructor for the most-derived subtype of <paramref name="json" />. This method should be called only on this type. For deserializing subtypes, use their ConvertFromJson method (that of the most-derived subtype).
        /// </summary>
        /// <param name="json">The JSON representation to parse.</param>
        public static ClientTemplateInfoDataContract ConvertFromJson(IDictionary<string,object> json)
        {
            string typeName;
            Func<IDictionary<string,object>,ClientTemplateInfoDataContract> factory;
            // A type name with no factory falls back to this base type, so an unregistered subtype
            // loses only the members the base does not read.
            if ((typeName = json.GetTypeNameOrNull()) != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            else
                return new ClientTemplateInfoDataContract(json);
        }

        /// <summary>
        /// This registry is separate from the ones on the other contracts, so a subtype registered
        /// here does not affect ClientTemplateDataContract or the other records.
        /// </summary>
        private static readonly Dictionary<string,Func<IDictionary<string,object>,ClientTemplateInfoDataContract>> _SubtypeFactories = new Dictionary<string,Func<IDictionary<string,object>,ClientTemplateInfoDataContract>>();
        /// <summary>
        /// Registers a subtype. Used internally when calling <see cref="CreateFromJson(string)" />.
        /// </summary>
        /// <param name="typeName">The datacontract type name</param>
        /// <param name="factory">The <see cref="Func{T,T2}" /> that calls the subtype's parameterized constructor</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string,object>,ClientTemplateInfoDataContract> factory)
        {
            // A later registration under the same name silently replaces the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return string.Format("[ClientTemplateInfoDataContract: Id='{0}', ApplicationId='{1}', PublishedDate='{2}']", _IdHasValue ? Convert.ToString(_Id) : "<not set>", _ApplicationIdHasValue ? Convert.ToString(_ApplicationId) : "<not set>", _PublishedDateHasValue ? Convert.ToString(_PublishedDate) : "<not set>");
        }
    }
}
