/*
 * Represents one custom attribute as an optional name and value, both strings, and round-trips it
 * through JSON. The JSON constructor assigns both through their setters after base(json).
 * AddMembers emits them after the base members. ConvertFromJson dispatches to a registered subtype
 * factory when the payload's type name matches one.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration
{
    public class CustomAttributeDataContract:DataContractBase
    {
        private const string _NamePropertyName = "name";
        private const string _ValuePropertyName = "value";
        
        /// <summary>
        /// Each field has a flag set only by its property setter, so the flag stays false until the
        /// first assignment and is true after any assignment, including null.
        /// </summary>
        private string _Name;
        private bool _NameHasValue;
        private string _Value;
        private bool _ValueHasValue;
        
        public CustomAttributeDataContract() : base()
        {
        }
        
        /// <summary>
        /// Both members are read as strings with JsonBuilderOptions.None, the same option
        /// AddMembers uses when writing them.
        /// </summary>
        protected CustomAttributeDataContract(IDictionary<string, object> json) : base(json)
        {
            // Assign data from json
            
            json.SetValue(_NamePropertyName, v => Name = v, JsonConverters.ToString, JsonBuilderOptions.None, "CustomAttributeDataContract");
            
            json.SetValue(_ValuePropertyName, v => Value = v, JsonConverters.ToString, JsonBuilderOptions.None, "CustomAttributeDataContract");
        }
        
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                _NameHasValue = true;
            }
        }
        
        public bool NameHasValue
        {
            get
            {
                return _NameHasValue;
            }
        }
        
        public string Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
                _ValueHasValue = true;
            }
        }
        
        public bool ValueHasValue
        {
            get
            {
                return _ValueHasValue;
            }
        }
        
        /// <summary>
        /// Passing the flag with each value lets the builder see whether Name and Value were ever
        /// assigned, not just whether they are null.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            
            builder.AddMember(_ValuePropertyName, _Value, _ValueHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }
        
        public static CustomAttributeDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Falls back to this class when the type name is absent or has no registered factory.
        /// </summary>
        public static CustomAttributeDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();

            if (typeName != null)
            {
                Func<IDictionary<string, object>, CustomAttributeDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory(json);
                }
            }
            
            return new CustomAttributeDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, CustomAttributeDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, CustomAttributeDataContract>>();
        
        /// <summary>
        /// Replaces any factory already stored under the same name; it must run before parsing to
        /// take effect.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, CustomAttributeDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// Unassigned members show &lt;not set&gt;, which sets them apart from an assigned null or
        /// empty string, both shown as ''.
        /// </summary>
        public override string ToString()
        {
            return string.Format(@"[CustomAttributeDataContract: Name='{0}', Value='{1}']", _NameHasValue ? Convert.ToString(_Name) : "<not set>", _ValueHasValue ? Convert.ToString(_Value) : "<not set>");
        }
    }
}
