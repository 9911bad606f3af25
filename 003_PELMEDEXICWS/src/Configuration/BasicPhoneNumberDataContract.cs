namespace PELMEDEX.ICWS.Configuration 
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// Represents a simple phone number, not from the Number Plan tables.
    /// </summary>
    [DebuggerDisplay("{DebuggerValue,nq}")]
    public class BasicPhoneNumberDataContract : DataContractBase
    {
        /// <summary>
        /// Each field is paired with a HasValue flag. Only fields whose flag is set are serialized,
        /// which lets a partial update omit members.
        /// </summary>
        private const string _NumberPropertyName = "number";
        private string _Number;
        private bool _NumberHasValue;
        private const string _ExtensionPropertyName = "extension";
        private string _Extension;
        private bool _ExtensionHasValue;
        private const string _DialExtensionAutomaticallyPropertyName = "dialExtensionAutomatically";
        private bool? _DialExtensionAutomatically;
        private bool _DialExtensionAutomaticallyHasValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="BasicPhoneNumberDataContract" /> class.
        /// </summary>
        public BasicPhoneNumberDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BasicPhoneNumberDataContract" /> class.
        /// </summary>
        /// <param name="json">The json.</param>
        protected BasicPhoneNumberDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_NumberPropertyName, v => this.Number = v, JsonConverters.ToString, JsonBuilderOptions.None, "BasicPhoneNumberDataContract");
            json.SetValue(_ExtensionPropertyName, v => this.Extension = v, JsonConverters.ToString, JsonBuilderOptions.IgnoredIfReadOnly, "BasicPhoneNumberDataContract");
            // The conversion is nullable, so a JSON null becomes a null bool that is still marked
            // as set. This differs from a key that is absent.
            json.SetValue(_DialExtensionAutomaticallyPropertyName, v => this.DialExtensionAutomatically = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.IgnoredIfReadOnly, "BasicPhoneNumberDataContract");
        }

        /// <summary>
        /// Gets or sets the value of <see cref="BasicPhoneNumberDataContract.Number" />.
        /// </summary>
        public string Number
        {
            get
            {
                return this._Number;
            }

            set
            {
                this._Number = value;
                this._NumberHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether <see cref="BasicPhoneNumberDataContract.Number" /> has been set.
        /// </summary>
        public bool NumberHasValue
        {
            get
            {
                return this._NumberHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the value of <see cref="BasicPhoneNumberDataContract.Extension" />.
        /// </summary>
        /// <remarks>
        /// This str used to be a boolean, and DialExtensionAutomatically was a str. Now, this str is the actual extension, and DialExtensionAutomatically is a boolean.
        /// </remarks>
        public string Extension
        {
            get
            {
                return this._Extension;
            }

            set
            {
                this._Extension = value;
                this._ExtensionHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether <see cref="BasicPhoneNumberDataContract.Extension" /> has been set.
        /// </summary>
        public bool ExtensionHasValue
        {
            get
            {
                return this._ExtensionHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the value of <see cref="BasicPhoneNumberDataContract.DialExtensionAutomatically" />.
        /// </summary>
        public bool? DialExtensionAutomatically
        {
            get
            {
                return this._DialExtensionAutomatically;
            }

            // Setting null marks the property as set, so it is serialized as an explicit JSON
            // null.
            set
            {
                this._DialExtensionAutomatically = value;
                this._DialExtensionAutomaticallyHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether <see cref="BasicPhoneNumberDataContract.DialExtensionAutomatically" /> has been set.
        /// </summary>
        public bool DialExtensionAutomaticallyHasValue
        {
            get
            {
                return this._DialExtensionAutomaticallyHasValue;
            }
        }

        /// <summary>
        /// Serializes the instance into JSON.
        /// </summary>
        /// <param name="builder">The <see cref="JsonBuilder" />.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_NumberPropertyName, this._Number, this._NumberHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_ExtensionPropertyName, this._Extension, this._ExtensionHasValue, JsonBuilderOptions.IgnoredIfReadOnly, JsonBuilder.SerializeString);
            // The nullable bool is passed to SerializeBoolean, so a set null value goes through
            // the same path as true or false.
            builder.AddMember(_DialExtensionAutomaticallyPropertyName, this._DialExtensionAutomatically, this._DialExtensionAutomaticallyHasValue, JsonBuilderOptions.IgnoredIfReadOnly, JsonBuilder.SerializeBoolean);
        }

        /// <summary>
        /// Creates a new instance from JSON.
        /// </summary>
        /// <param name="json">JSON that represents a <see cref="BasicPhoneNumberDataContract" /> object.</param>
        /// <returns>A new <see cref="BasicPhoneNumberDataContract" /> object.</returns>
        public static BasicPhoneNumberDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts the given state to an object of the correct type.
        /// </summary>
        /// <param name="json">JSON that represents an unconverted object.</param>
        /// <returns>The decoded object.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "json", Justification = "Generated code")]
        public static BasicPhoneNumberDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // An unknown or missing type name falls back to constructing
            // BasicPhoneNumberDataContract itself.
            string typeName = DictionaryExtensions.GetTypeNameOrNull(json);
            Func<IDictionary<string, object>, BasicPhoneNumberDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new BasicPhoneNumberDataContract(json);
        }

        /// <summary>
        /// Registrations are shared for the whole process and the dictionary is not synchronized.
        /// Register subtypes before parsing on several threads.
        /// </summary>
        private static readonly IDictionary<string, Func<IDictionary<string, object>, BasicPhoneNumberDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, BasicPhoneNumberDataContract>>();

        /// <summary>
        /// Registers a subtype.
        /// </summary>
        /// <param name="typeName">String containing the name of the type.</param>
        /// <param name="factory">Factory function that creates a new instance.</param>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "json", Justification = "Generated code")]
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BasicPhoneNumberDataContract> factory)
        {
            // Registering a duplicate name overwrites the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // A set null prints as an empty string, while an unset member prints as "<not set>".
            return string.Format("[BasicPhoneNumberDataContract: Number='{0}', Extension='{1}', DialExtensionAutomatically='{2}']", (this._NumberHasValue ? Convert.ToString(this._Number) : "<not set>"), (this._ExtensionHasValue ? Convert.ToString(this._Extension) : "<not set>"), (this._DialExtensionAutomaticallyHasValue ? Convert.ToString(this._DialExtensionAutomatically) : "<not set>"));
        }
    }
}
