namespace PELMEDEX.ICWS.Configuration.Transaction
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics.CodeAnalysis;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// The transaction request response.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506", Justification = "This is a generated data contract whose coupling is determined by the complexity of the implemented web service interface, and is out of the generator's control.")]
    public class TransactionResponseDataContract : DataContractBase
    {
        /// <summary>
        /// The JSON property name of the transactionId value returned by /configuration/transaction.
        /// </summary>
        private const string _IdPropertyName = "id";

        /// <summary>
        /// The transactionId value returned by /configuration/transaction.
        /// </summary>
        private string _Id;

        /// <summary>
        /// True when the _Id member has been assigned a value.
        /// </summary>
        private bool _IdHasValue;

        /// <summary>
        /// Initializes a new instance of the TransactionResponseDataContract class.
        /// </summary>
        public TransactionResponseDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TransactionResponseDataContract"/> class.
        /// </summary>
        /// <param name="json">The JSON dictionary.</param>
        protected TransactionResponseDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Deserialize _Id
            json.SetValue(_IdPropertyName, v => this.Id = v, JsonConverters.ToString, JsonBuilderOptions.None, "TransactionResponseDataContract");
        }

        /// <summary>
        /// Gets or sets Id.<br />
        /// Is readable = True<br />
        /// Is writable = True
        /// </summary>
        public string Id
        {
            get
            {
                // A null Id can be either unset or explicitly null; IdHasValue tells the two
                // apart.
                return this._Id;
            }

            set
            {
                // Assigning null still marks the Id as set, which is how an explicit null is
                // distinguished from an absent one.
                this._Id = value;
                this._IdHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Id property has been set.
        /// </summary>
        public bool IdHasValue
        {
            get
            {
                return this._IdHasValue;
            }
        }

        /// <summary>
        /// Method used to add fields for this data contract.
        /// </summary>
        /// <param name="builder">JsonBuilder used to create the data contract.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The has-value flag is passed along so the builder can tell an unset Id from one set
            // to null.
            builder.AddMember(_IdPropertyName, this._Id, this._IdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Creates an instance of the <see cref="TransactionResponseDataContract"/> class from JSON.
        /// </summary>
        /// <param name="json">The JSON string.</param>
        /// <returns>An instance of the <see cref="TransactionResponseDataContract"/> class.</returns>
        public static new TransactionResponseDataContract CreateFromJson(string json)
        {
            // Parses the text into a JSON object and then routes it through ConvertFromJson, so
            // registered subtypes are honored here too.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts an instance of the <see cref="TransactionResponseDataContract"/> class from JSON.
        /// </summary>
        /// <param name="json">The JSON dictionary.</param>
        /// <returns>An instance of the <see cref="TransactionResponseDataContract"/> class.</returns>
        public new static TransactionResponseDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            Func<IDictionary<string, object>, TransactionResponseDataContract> factory;
            // When a type name is present and has a registered factory, that factory builds the
            // object; otherwise the base type is used. An unknown type name falls back to the base
            // type rather than failing.
            var typeName = json.GetTypeNameOrNull();
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new TransactionResponseDataContract(json);
        }

        /// <summary>
        /// Registers a subtype deserialization for polymorphism.
        /// </summary>
        /// <param name="typeName">The type to serialize into.</param>
        /// <param name="factory">The factory method to create the subtype.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, TransactionResponseDataContract> factory)
        {
            // Registering a type name that already exists replaces the earlier factory instead of
            // throwing.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Overridden ToString to print the data contract values.
        /// </summary>
        /// <returns>Text representation of this class.</returns>
        public override string ToString()
        {
            // Prints "<not set>" for an Id that was never assigned, so it reads differently from
            // an Id assigned as null or as an empty string.
            return string.Format("[TransactionResponseDataContract: Id='{0}']", this._IdHasValue ? Convert.ToString(this._Id) : "<not set>");
        }

        /// <summary>
        /// The registered subtype factories, keyed by type name.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, TransactionResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, TransactionResponseDataContract>>();
    }
}
