using System;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// A list of client templates.
    /// </summary>
    public class ClientTemplatesDataContract : DataContractBase
    {
        /// <summary>
        /// Constructs an instance.
        /// </summary>
        public ClientTemplatesDataContract() { }

        /// <summary>
        /// Used internally for polymorphic deserialization. Prefer the 'new' operator and property initialization.
        /// </summary>
        /// <param name="json">The JSON representation to parse.</param>
        protected ClientTemplatesDataContract(IDictionary<string,object> json)
            : base(json)
        {
            // Every element goes through ClientTemplateDataContract.ConvertFromJson, so items are
            // built as the most-derived registered subtype named in each element's JSON.
            json.SetValue(_ItemsPropertyName, v => { Items = v; }, o => JsonConverters.ToList<PELMEDEX.ICWS.Configuration.People.ClientTemplateDataContract>(o, list0 => JsonConverters.ToObject(list0, ClientTemplateDataContract.ConvertFromJson)), JsonBuilderOptions.None, "ClientTemplatesDataContract");
        }

        /// <summary>
        /// The client template list.
        /// </summary>
        public List<ClientTemplateDataContract> Items
        {
            get { return _Items; }
            // Setting Items to null still marks it as set; with the None option the null list may
            // then be left out of the output JSON.
            set { _Items = value; _ItemsHasValue = true; }
        }
        private List<ClientTemplateDataContract> _Items;
        private bool _ItemsHasValue;
        private const string _ItemsPropertyName = "items";
        /// <summary>
        /// Specifies whether <see cref="Items" /> has been set.
        /// </summary>
        public bool ItemsHasValue { get { return _ItemsHasValue; } }

        /// <summary>
        /// Appends JSON to the specified builder.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Each template in the list is serialized with its own AddMembers, so per-item null
            // handling follows ClientTemplateDataContract, not this list's None option.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Returns a new instance from a JSON string. This method should be called only on this type. For deserializing subtypes, use their CreateFromJson method (that of the most-derived subtype).
        /// </summary>
        /// <param name="json">The JSON representation to parse.</param>
        public static ClientTemplatesDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Calls the parameterized constructor for the most-derived subtype of <paramref name="json" />. This method should be called only on this type. For deserializing subtypes, use their ConvertFromJson method (that of the most-derived subtype).
        /// </summary>
        /// <param name="json">The JSON representation to parse.</param>
        public static ClientTemplatesDataContract ConvertFromJson(IDictionary<string,object> json)
        {
            string typeName;
            Func<IDictionary<string,object>,ClientTemplatesDataContract> factory;
            if ((typeName = json.GetTypeNameOrNull()) != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            else
                return new ClientTemplatesDataContract(json);
        }

        private static readonly Dictionary<string,Func<IDictionary<string,object>,ClientTemplatesDataContract>> _SubtypeFactories = new Dictionary<string,Func<IDictionary<string,object>,ClientTemplatesDataContract>>();
        /// <summary>
        /// Registers a subtype. Used internally when calling <see cref="CreateFromJson(string)" />.
        /// </summary>
        /// <param name="typeName">The datacontract type name</param>
        /// <param name="factory">The <see cref="Func{T,T2}" /> that calls the subtype's parameterized constructor</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string,object>,ClientTemplatesDataContract> factory)
        {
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
            // Convert.ToString on a List gives its type name rather than its contents, so this
            // output does not show the individual templates.
            return string.Format("[ClientTemplatesDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
    }
}
