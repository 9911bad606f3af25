/*
 * Maps an organization contact to and from a JSON object. It adds two booleans to what
 * BaseContactDataContract carries, and each boolean has a flag that records whether it was ever
 * assigned. Parsed data enters through ConvertFromJson, which either calls a registered subtype
 * factory or runs the protected JSON constructor. Output leaves through AddMembers, which appends
 * these two members after the base members.
 */
namespace PELMEDEX.ICWS.Journeymap
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;
    
    public class OrganizationContactDataContract : BaseContactDataContract
    {
        private const string _IsDefForIndivPropertyName = "isDefForIndiv";
        
        private const string _IsDefForLocPropertyName = "isDefForLoc";
        
        /// <summary>
        /// Static registry shared by every instance and keyed by type name, using the default
        /// case-sensitive ordinal string comparison. RegisterSubtype writes to it and
        /// ConvertFromJson reads it.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, OrganizationContactDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, OrganizationContactDataContract>>();
        
        private bool _IsDefForIndiv;
        
        private bool _IsDefForIndivHasValue;
        
        private bool _IsDefForLoc;
        
        private bool _IsDefForLocHasValue;
        
        public OrganizationContactDataContract() : 
                base()
        {
            // Only this parameterless constructor assigns the type value; the JSON constructor
            // below does not set it here.
            __TypeValue = "urn:pelmedex.com:journeymap:organizationContact";
        }
        
        protected OrganizationContactDataContract(IDictionary<string, object> json) : 
                base(json)
        {
            // The setter lambda goes through the public property, so whenever SetValue invokes it
            // the matching HasValue flag also becomes true.
            json.SetValue(_IsDefForIndivPropertyName, v => IsDefForIndiv = v, JsonConverters.ToBoolean, JsonBuilderOptions.AllowNull, "OrganizationContactDataContract");
            json.SetValue(_IsDefForLocPropertyName, v => IsDefForLoc = v, JsonConverters.ToBoolean, JsonBuilderOptions.AllowNull, "OrganizationContactDataContract");
        }
        
        public bool IsDefForIndiv
        {
            get
            {
                return this._IsDefForIndiv;
            }
            set
            {
                // Any assignment, even false, marks the member as set. Nothing clears the flag, so
                // an instance never returns to the unset state.
                this._IsDefForIndiv = value;
                _IsDefForIndivHasValue = true;
            }
        }
        
        public bool IsDefForIndivHasValue
        {
            get
            {
                return this._IsDefForIndivHasValue;
            }
        }
        
        public bool IsDefForLoc
        {
            get
            {
                return this._IsDefForLoc;
            }
            set
            {
                this._IsDefForLoc = value;
                _IsDefForLocHasValue = true;
            }
        }
        
        public bool IsDefForLocHasValue
        {
            get
            {
                return this._IsDefForLocHasValue;
            }
        }
        
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The HasValue flag is passed with the value because the field alone cannot tell an
            // explicit false from one never assigned: both read as false.
            builder.AddMember(_IsDefForIndivPropertyName, _IsDefForIndiv, _IsDefForIndivHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_IsDefForLocPropertyName, _IsDefForLoc, _IsDefForLocHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeBoolean);
        }
        
        public static new OrganizationContactDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        public static new OrganizationContactDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var type = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, OrganizationContactDataContract> factory;
            // A null type name, or one with no registered factory, falls through to building this
            // class itself. A type name that was passed to RegisterSubtype calls that factory with
            // the same dictionary.
            if (type != null && _SubtypeFactories.TryGetValue(type, out factory)) {
                return factory(json);
            }
            return new OrganizationContactDataContract(json);
        }
        
        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, OrganizationContactDataContract> factory)
        {
            // Indexer assignment, so registering a name twice keeps only the latest factory.
            _SubtypeFactories[typeName] = factory;
            // The same factory is also handed to the base registry. The compiler accepts it there
            // because a function returning this class also returns its base class.
            BaseContactDataContract.RegisterSubtype(typeName, factory);
        }
        
        public override string ToString()
        {
            // Unset members print as "<not set>". Set ones print as "True" or "False".
            return string.Format("[OrganizationContactDataContract: IsDefForIndiv='{0}', IsDefForLoc='{1}']", _IsDefForIndivHasValue ? Convert.ToString(_IsDefForIndiv) : "<not set>", _IsDefForLocHasValue ? Convert.ToString(_IsDefForLoc) : "<not set>");
        }
    }
}
