/*
 * Extends the common error contract with two optional lists, validation errors and license errors,
 * each holding nested contracts, and converts them to and from JSON. Reading goes through the base
 * constructor first. Each list element is then handed to its element type's ConvertFromJson, so
 * registered subtypes of those element types are resolved too. Writing calls the base AddMembers
 * and then serializes each element as a data contract. Subtype registration is mirrored into the
 * base error registry, so parsing through either class finds the same factories.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration
{
    public class ConfigurationErrorDataContract:PELMEDEX.ICWS.Common.ErrorDataContract
    {
        private const string _ValidationErrorsPropertyName = "validationErrors";
        private const string _LicenseErrorsPropertyName = "licenseErrors";
        
        private List<ValidationErrorDataContract> _ValidationErrors;
        private bool _ValidationErrorsHasValue;
        private List<LicenseErrorDataContract> _LicenseErrors;
        private bool _LicenseErrorsHasValue;
        
        public ConfigurationErrorDataContract() : base()
        {
            // Only the parameterless constructor sets the inherited type value; the JSON
            // constructor leaves it to whatever base(json) reads.
            __TypeValue = "urn:pelmedex.com:configuration:configurationError";
        }
        
        /// <summary>
        /// Both lists are read with DoNotChangeReferenceValues, and AddMembers passes the same
        /// option again, keeping the read and write settings matched.
        /// </summary>
        protected ConfigurationErrorDataContract(IDictionary<string, object> json) : base(json)
        {
            // Assign data from json
            
            json.SetValue(_ValidationErrorsPropertyName, v => ValidationErrors = v, o0 => JsonConverters.ToList<ValidationErrorDataContract>(o0, o1 => JsonConverters.ToObject<ValidationErrorDataContract>(o1, ValidationErrorDataContract.ConvertFromJson)), JsonBuilderOptions.DoNotChangeReferenceValues, "ConfigurationErrorDataContract");
            
            json.SetValue(_LicenseErrorsPropertyName, v => LicenseErrors = v, o0 => JsonConverters.ToList<LicenseErrorDataContract>(o0, o1 => JsonConverters.ToObject<LicenseErrorDataContract>(o1, LicenseErrorDataContract.ConvertFromJson)), JsonBuilderOptions.DoNotChangeReferenceValues, "ConfigurationErrorDataContract");
        }
        
        /// <summary>
        /// Setting null still marks the member as having a value.
        /// </summary>
        public List<ValidationErrorDataContract> ValidationErrors
        {
            get
            {
                return _ValidationErrors;
            }
            set
            {
                _ValidationErrors = value;
                _ValidationErrorsHasValue = true;
            }
        }
        
        public bool ValidationErrorsHasValue
        {
            get
            {
                return _ValidationErrorsHasValue;
            }
        }
        
        public List<LicenseErrorDataContract> LicenseErrors
        {
            get
            {
                return _LicenseErrors;
            }
            set
            {
                _LicenseErrors = value;
                _LicenseErrorsHasValue = true;
            }
        }
        
        public bool LicenseErrorsHasValue
        {
            get
            {
                return _LicenseErrorsHasValue;
            }
        }
        
        /// <summary>
        /// Inherited error members are added to the output before the two lists.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            
            builder.AddMember(_ValidationErrorsPropertyName, _ValidationErrors, _ValidationErrorsHasValue, JsonBuilderOptions.DoNotChangeReferenceValues, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            
            builder.AddMember(_LicenseErrorsPropertyName, _LicenseErrors, _LicenseErrorsHasValue, JsonBuilderOptions.DoNotChangeReferenceValues, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }
        
        /// <summary>
        /// Declared new to hide the base static of the same name, so calls through this class
        /// return this type; calls through ErrorDataContract still go to the base version.
        /// </summary>
        public new static ConfigurationErrorDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Looks up this class's own registry; an unregistered or missing type name yields a plain
        /// ConfigurationErrorDataContract.
        /// </summary>
        public new static ConfigurationErrorDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();

            if (typeName != null)
            {
                Func<IDictionary<string, object>, ConfigurationErrorDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory(json);
                }
            }
            
            return new ConfigurationErrorDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, ConfigurationErrorDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ConfigurationErrorDataContract>>();
        
        /// <summary>
        /// Writes the factory to both this registry and the base ErrorDataContract registry, which
        /// accepts it because a factory returning this type also returns an ErrorDataContract.
        /// After registering "x", a payload typed "x" is built by the factory whether it is parsed
        /// through this class or the base one.
        /// </summary>
        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ConfigurationErrorDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            PELMEDEX.ICWS.Common.ErrorDataContract.RegisterSubtype(typeName, factory);
        }
        
        /// <summary>
        /// Only this class's two members are printed; inherited error members do not appear.
        /// </summary>
        public override string ToString()
        {
            return string.Format(@"[ConfigurationErrorDataContract: ValidationErrors='{0}', LicenseErrors='{1}']", _ValidationErrorsHasValue ? Convert.ToString(_ValidationErrors) : "<not set>", _LicenseErrorsHasValue ? Convert.ToString(_LicenseErrors) : "<not set>");
        }
    }
}
