using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Common
{
    /// <summary>
    /// Contains contact number data including name, phone type and number details.
    /// </summary>
    public class EditablePhoneNumberDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        private const string _BaseNumberPropertyName = "baseNumber";
        private const string _ExtensionPropertyName = "extension";
        private const string _AutoDialablePropertyName = "autoDialable";
        private string _BaseNumber;
        private bool _BaseNumberHasValue = false;
        private string _Extension;
        private bool _ExtensionHasValue = false;
        /// <summary>
        /// A bool defaults to false, so the HasValue flag is the only way to tell "false" apart
        /// from "not given".
        /// </summary>
        private bool _AutoDialable;
        private bool _AutoDialableHasValue = false;

        /// <summary>
        /// Required for schema subtype support. Default constructor.
        /// </summary>
        public EditablePhoneNumberDataContract()
        {
        }

        /// <summary>
        /// Required for schema subtype support. Constructor for property population. Will be called for JSON parsed from server responses and can be called by subtypes.
        /// </summary>
        /// <param name="json">JSON used to populate the object properties.</param>
        protected EditablePhoneNumberDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {
            // All three members allow null, so any of them may be absent from the JSON.
            json.SetValue(_BaseNumberPropertyName, v => BaseNumber = v, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.AllowNull, "EditablePhoneNumberDataContract");
            json.SetValue(_ExtensionPropertyName, v => Extension = v, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.AllowNull, "EditablePhoneNumberDataContract");
            // ToBoolean converts the JSON value; the setter then marks AutoDialable as present
            // even when it is false.
            json.SetValue(_AutoDialablePropertyName, v => AutoDialable = v, PELMEDEX.WebServices.Core.JsonConverters.ToBoolean, PELMEDEX.WebServices.Core.JsonBuilderOptions.AllowNull, "EditablePhoneNumberDataContract");
        }
    
        /// <summary>
        /// Optional. Complete phone number without extension.
        /// </summary>
        public string BaseNumber
        {
            get 
            {
                return _BaseNumber;
            }

            set 
            {
                // Setting null still flags the member as present, so null is written out instead
                // of the member being left out.
                this._BaseNumber = value;
                this._BaseNumberHasValue = true;
            }
        }

        /// <summary>
        /// Indicates whether BaseNumber has been set or has a default value.
        /// </summary>
        public bool BaseNumberHasValue
        {
            get 
            {
                return _BaseNumberHasValue;
            }
        }

        /// <summary>
        /// Optional. The phone extension (e.g., 12345).
        /// </summary>
        public string Extension
        {
            get 
            {
                return _Extension;
            }

            set 
            {
                this._Extension = value;
                this._ExtensionHasValue = true;
            }
        }

        /// <summary>
        /// Indicates whether Extension has been set or has a default value.
        /// </summary>
        public bool ExtensionHasValue
        {
            get 
            {
                return _ExtensionHasValue;
            }
        }

        /// <summary>
        /// Optional. Indicates whether the server should attempt to auto dial the number.
        /// </summary>
        public bool AutoDialable
        {
            get 
            {
                return _AutoDialable;
            }

            set 
            {
                // Setting false also marks the member as present, so an explicit false is sent
                // rather than left out.
                this._AutoDialable = value;
                this._AutoDialableHasValue = true;
            }
        }

        /// <summary>
        /// Indicates whether AutoDialable has been set or has a default value.
        /// </summary>
        public bool AutoDialableHasValue
        {
            get 
            {
                return _AutoDialableHasValue;
            }
        }

        /// <summary>
        /// Required for schema subtype support. Adds members to the data contract.
        /// </summary>
        /// <param name="builder">Builder used to construct the data contract.</param>
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Members that were never set are left out, so the server can tell an unchanged field
            // from a value that was cleared.
            builder.AddMember<string>(_BaseNumberPropertyName, this._BaseNumber, this._BaseNumberHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.AllowNull, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember<string>(_ExtensionPropertyName, this._Extension, this._ExtensionHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.AllowNull, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            // The bool uses SerializeBoolean; its flag, not its value, decides whether it is
            // written.
            builder.AddMember<bool>(_AutoDialablePropertyName, this._AutoDialable, this._AutoDialableHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.AllowNull, PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean);
        }
    
        /// <summary>
        /// Creates an instance of this class from JSON.
        /// </summary>
        /// <param name="json">JSON representation of the object. Not null.</param>
        /// <returns>Object populated from the JSON.</returns>
        public static EditablePhoneNumberDataContract CreateFromJson(string json)
        {
            // ParseObject requires the top-level JSON to be an object.
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }
    
        /// <summary>
        /// Creates an instance (or its subtype) of this class from JSON.
        /// </summary>
        /// <param name="json">JSON representation of the object. Not null.</param>
        /// <returns>Object populated from the JSON.</returns>
        public static EditablePhoneNumberDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, EditablePhoneNumberDataContract> factory;
            // No subtypes are seeded, so the base type is built unless RegisterSubtype was called
            // for the discriminator.
            if ((typeName != null) && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            return new EditablePhoneNumberDataContract(json);
        }
    
        /// <summary>
        /// Registers a factory for a subtype of this data contract.
        /// </summary>
        /// <param name="typeName">Value of the type discriminator property in JSON that identifies the subtype. Cannot be null.</param>
        /// <param name="factory">Delegate to a function that can convert the json into the subtype.</param>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, EditablePhoneNumberDataContract> factory)
        {
            // The indexer overwrites an existing entry with the same name; the dictionary is
            // unsynchronized.
            _SubtypeFactories[typeName] = factory;
        }
    
        /// <summary>
        /// Gets a string representation of this object.
        /// </summary>
        /// <returns>String representation of this object.</returns>
        public override string ToString()
        {
            // Unset members print as "<not set>", and a set AutoDialable prints as True or False.
            return string.Format(
                "[EditablePhoneNumberDataContract: BaseNumber='{0}', Extension='{1}', AutoDialable='{2}']",
                this._BaseNumberHasValue ? global::System.Convert.ToString(_BaseNumber) : "<not set>",
                this._ExtensionHasValue ? global::System.Convert.ToString(_Extension) : "<not set>",
                this._AutoDialableHasValue ? global::System.Convert.ToString(_AutoDialable) : "<not set>");
        }

        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, EditablePhoneNumberDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, EditablePhoneNumberDataContract>>();
    }
}
