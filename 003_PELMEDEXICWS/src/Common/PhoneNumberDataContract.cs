namespace PELMEDEX.ICWS.Common 
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// Basic information about a phone number
    /// </summary>
    [DebuggerDisplay("{DebuggerValue,nq}")]
    public class PhoneNumberDataContract : DataContractBase
    {
        /// <summary>
        /// Each property keeps a JSON name, a value and a flag that records whether the value was
        /// ever assigned. The flag, not a null or default value, decides whether the member is
        /// written to JSON.
        /// </summary>
        private const string _StandardizedNumberPropertyName = "standardizedNumber";
        private string _StandardizedNumber;
        private bool _StandardizedNumberHasValue;
        private const string _DisplayStringPropertyName = "displayString";
        private string _DisplayString;
        private bool _DisplayStringHasValue;
        private const string _NumberInfoPropertyName = "numberInfo";
        private EditablePhoneNumberDataContract _NumberInfo;
        private bool _NumberInfoHasValue;
        private const string _EditNumberPropertyName = "editNumber";
        private string _EditNumber;
        private bool _EditNumberHasValue;
        private const string _DialablePropertyName = "dialable";
        private bool _Dialable;
        private bool _DialableHasValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="PhoneNumberDataContract" /> class.
        /// </summary>
        public PhoneNumberDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PhoneNumberDataContract" /> class.
        /// </summary>
        /// <param name="json">The json.</param>
        protected PhoneNumberDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // A key that is absent from the JSON leaves the property untouched, so its HasValue
            // flag stays false and the member is not echoed back on serialization.
            json.SetValue(_StandardizedNumberPropertyName, v => this.StandardizedNumber = v, JsonConverters.ToString, JsonBuilderOptions.None, "PhoneNumberDataContract");
            json.SetValue(_DisplayStringPropertyName, v => this.DisplayString = v, JsonConverters.ToString, JsonBuilderOptions.None, "PhoneNumberDataContract");
            // The nested object goes through the ConvertFromJson of
            // EditablePhoneNumberDataContract, so a subtype registered there is honored here too.
            json.SetValue(_NumberInfoPropertyName, v => this.NumberInfo = v, o0 => JsonConverters.ToObject(o0, EditablePhoneNumberDataContract.ConvertFromJson), JsonBuilderOptions.IgnoredIfReadOnly, "PhoneNumberDataContract");
            json.SetValue(_EditNumberPropertyName, v => this.EditNumber = v, JsonConverters.ToString, JsonBuilderOptions.IgnoredIfReadOnly, "PhoneNumberDataContract");
            // Dialable is a plain bool, so an unset value reads as false. Use DialableHasValue to
            // tell "not sent" apart from "false".
            json.SetValue(_DialablePropertyName, v => this.Dialable = v, JsonConverters.ToBoolean, JsonBuilderOptions.IgnoredIfReadOnly, "PhoneNumberDataContract");
        }

        /// <summary>
        /// Gets or sets the value of <see cref="PhoneNumberDataContract.StandardizedNumber" />.
        /// </summary>
        /// <remarks>
        /// The standard northern American formatting for phone numbers was established by the North American Numbering Plan(http://en.wikipedia.org/wiki/North_American_Numbering_Plan) and allows for easy dialing of numbers that are within numbering plan.
        /// </remarks>
        public string StandardizedNumber
        {
            get
            {
                return this._StandardizedNumber;
            }

            // Assigning null still counts as set. The member is then written with a null value
            // instead of being left out.
            set
            {
                this._StandardizedNumber = value;
                this._StandardizedNumberHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether <see cref="PhoneNumberDataContract.StandardizedNumber" /> has been set.
        /// </summary>
        public bool StandardizedNumberHasValue
        {
            get
            {
                return this._StandardizedNumberHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the value of <see cref="PhoneNumberDataContract.DisplayString" />.
        /// </summary>
        /// <remarks>
        /// A pretty, string representing the phone number, including any character deletions or specifying areas outside of the northern American numbering plan.
        /// </remarks>
        public string DisplayString
        {
            get
            {
                return this._DisplayString;
            }

            set
            {
                this._DisplayString = value;
                this._DisplayStringHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether <see cref="PhoneNumberDataContract.DisplayString" /> has been set.
        /// </summary>
        public bool DisplayStringHasValue
        {
            get
            {
                return this._DisplayStringHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the value of <see cref="PhoneNumberDataContract.NumberInfo" />.
        /// </summary>
        public EditablePhoneNumberDataContract NumberInfo
        {
            get
            {
                return this._NumberInfo;
            }

            // Assigning null here also marks NumberInfo as set.
            set
            {
                this._NumberInfo = value;
                this._NumberInfoHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether <see cref="PhoneNumberDataContract.NumberInfo" /> has been set.
        /// </summary>
        public bool NumberInfoHasValue
        {
            get
            {
                return this._NumberInfoHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the value of <see cref="PhoneNumberDataContract.EditNumber" />.
        /// </summary>
        /// <remarks>
        /// The number that can be dialed, including any outside lines that are dialed to free up a line from the switch
        /// </remarks>
        public string EditNumber
        {
            get
            {
                return this._EditNumber;
            }

            set
            {
                this._EditNumber = value;
                this._EditNumberHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether <see cref="PhoneNumberDataContract.EditNumber" /> has been set.
        /// </summary>
        public bool EditNumberHasValue
        {
            get
            {
                return this._EditNumberHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the value of <see cref="PhoneNumberDataContract.Dialable" />.
        /// </summary>
        /// <remarks>
        /// Required for sending the number to the phone switch over the standard numbering plan
        /// </remarks>
        public bool Dialable
        {
            get
            {
                return this._Dialable;
            }

            // Writing false still sets the flag, so false is serialized explicitly.
            set
            {
                this._Dialable = value;
                this._DialableHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether <see cref="PhoneNumberDataContract.Dialable" /> has been set.
        /// </summary>
        public bool DialableHasValue
        {
            get
            {
                return this._DialableHasValue;
            }
        }

        /// <summary>
        /// Serializes the instance into JSON.
        /// </summary>
        /// <param name="builder">The <see cref="JsonBuilder" />.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members are written first so that the members of this type follow them in
            // the output.
            base.AddMembers(builder);
            builder.AddMember(_StandardizedNumberPropertyName, this._StandardizedNumber, this._StandardizedNumberHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_DisplayStringPropertyName, this._DisplayString, this._DisplayStringHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            // The last three members carry IgnoredIfReadOnly, just as they do in the constructor.
            // Keep the options on both sides in step when you change one.
            builder.AddMember(_NumberInfoPropertyName, this._NumberInfo, this._NumberInfoHasValue, JsonBuilderOptions.IgnoredIfReadOnly, JsonBuilder.SerializeDataContract);
            builder.AddMember(_EditNumberPropertyName, this._EditNumber, this._EditNumberHasValue, JsonBuilderOptions.IgnoredIfReadOnly, JsonBuilder.SerializeString);
            builder.AddMember(_DialablePropertyName, this._Dialable, this._DialableHasValue, JsonBuilderOptions.IgnoredIfReadOnly, JsonBuilder.SerializeBoolean);
        }

        /// <summary>
        /// Creates a new instance from JSON.
        /// </summary>
        /// <param name="json">JSON that represents a <see cref="PhoneNumberDataContract" /> object.</param>
        /// <returns>A new <see cref="PhoneNumberDataContract" /> object.</returns>
        public static PhoneNumberDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts the given state to an object of the correct type.
        /// </summary>
        /// <param name="json">JSON that represents an unconverted object.</param>
        /// <returns>The decoded object.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "json", Justification = "Generated code")]
        public static PhoneNumberDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // Dispatch happens on the type name embedded in the JSON. A missing name, or one with
            // no registered factory, falls back to this base type.
            string typeName = DictionaryExtensions.GetTypeNameOrNull(json);
            Func<IDictionary<string, object>, PhoneNumberDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new PhoneNumberDataContract(json);
        }

        /// <summary>
        /// This registry is a plain Dictionary with no locking. Register subtypes before any
        /// concurrent parsing begins.
        /// </summary>
        private static readonly IDictionary<string, Func<IDictionary<string, object>, PhoneNumberDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PhoneNumberDataContract>>();

        /// <summary>
        /// Registers a subtype.
        /// </summary>
        /// <param name="typeName">String containing the name of the type.</param>
        /// <param name="factory">Factory function that creates a new instance.</param>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "json", Justification = "Generated code")]
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PhoneNumberDataContract> factory)
        {
            // Registering the same name again replaces the earlier factory instead of throwing.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // Unset members print as "<not set>". A member that was set to null prints as an empty
            // string, because Convert.ToString(null) returns empty.
            return string.Format("[PhoneNumberDataContract: StandardizedNumber='{0}', DisplayString='{1}', NumberInfo='{2}', EditNumber='{3}', Dialable='{4}']", this._StandardizedNumberHasValue ? Convert.ToString(this._StandardizedNumber) : "<not set>", this._DisplayStringHasValue ? Convert.ToString(this._DisplayString) : "<not set>", this._NumberInfoHasValue ? Convert.ToString(this._NumberInfo) : "<not set>", this._EditNumberHasValue ? Convert.ToString(this._EditNumber) : "<not set>", this._DialableHasValue ? Convert.ToString(this._Dialable) : "<not set>");
        }
    }
}
