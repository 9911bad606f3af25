/*
 * Holds an id and display name for a field definition, moved to and from a JSON object under the
 * keys "id" and "displayName". Each property is paired with a has-value flag that its setter
 * raises, so a property set to null differs from one never set. Parsing enters through
 * CreateFromJson or ConvertFromJson, which hand the dictionary to a registered subtype factory
 * when its type name matches, or else to the protected constructor. AddMembers writes the values
 * back and passes each flag to the builder.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    public class SecureInputFormFieldDefinitionDataContract : DataContractBase
    {
        #region Data Members
        public SecureInputFormFieldDefinitionDataContract()
        {
        }

        /// <summary>
        /// Runs the base constructor first, then assigns through the public setters, so any value
        /// SetValue delivers also raises its has-value flag.
        /// </summary>
        protected SecureInputFormFieldDefinitionDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue<string>(_IdPropertyName, v => Id = v, JsonConverters.ToString, JsonBuilderOptions.None, "SecureInputFormFieldDefinitionDataContract");
            json.SetValue<string>(_DisplayNamePropertyName, v => DisplayName = v, JsonConverters.ToString, JsonBuilderOptions.None, "SecureInputFormFieldDefinitionDataContract");
        }

        public string Id
        {
            get { return _Id; }
            // Setting the property marks it as present, even when the value is null.
            set { _Id = value; _IdHasValue = true; }
        }
        public bool IdHasValue
        {
            get { return _IdHasValue; }
        }
        public string DisplayName
        {
            get { return _DisplayName; }
            set { _DisplayName = value; _DisplayNameHasValue = true; }
        }
        public bool DisplayNameHasValue
        {
            get { return _DisplayNameHasValue; }
        }
        #endregion

        #region IDataContract Overrides
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Base members are added first; each member passes its has-value flag alongside the
            // value.
            builder.AddMember<string>(_IdPropertyName, _Id, _IdHasValue, JsonBuilderOptions.None, v => JsonBuilder.SerializeString(v));
            builder.AddMember<string>(_DisplayNamePropertyName, _DisplayName, _DisplayNameHasValue, JsonBuilderOptions.None, v => JsonBuilder.SerializeString(v));
        }
        #endregion

        #region From Json Methods
        
        public static SecureInputFormFieldDefinitionDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        public static SecureInputFormFieldDefinitionDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json);
            Func<IDictionary<string, object>, SecureInputFormFieldDefinitionDataContract> factory;
            // The null check matters because Dictionary.TryGetValue throws ArgumentNullException
            // on a null key, so objects with no type name go straight to this class's constructor.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                 return factory(json);
            }
            return new SecureInputFormFieldDefinitionDataContract(json);
        }
        
        #endregion

        #region Subtype Handling

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SecureInputFormFieldDefinitionDataContract> factory)
        {
            // Uses the indexer, so registering the same type name again replaces the earlier
            // factory instead of throwing.
            _SubtypeFactories[typeName] = factory;
        }

        #endregion
        
        #region Overrides
        public override string ToString()
        {
            // An unset member prints "<not set>", while a member set to null prints as empty
            // quotes: Convert.ToString returns null, and String.Format renders null as nothing.
            return String.Format("[SecureInputFormFieldDefinitionDataContract: Id='{0}', DisplayName='{1}']", _IdHasValue ? Convert.ToString(_Id) : "<not set>", _DisplayNameHasValue ? Convert.ToString(_DisplayName) : "<not set>");
        }
        #endregion
        
        private const string _IdPropertyName = "id";
        private const string _DisplayNamePropertyName = "displayName";
        
        /// <summary>
        /// Static, so every conversion of this type in the process shares these registrations.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, SecureInputFormFieldDefinitionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SecureInputFormFieldDefinitionDataContract>>();
        
        private string _Id;
        private bool _IdHasValue;
        private string _DisplayName;
        private bool _DisplayNameHasValue;
    }
}
