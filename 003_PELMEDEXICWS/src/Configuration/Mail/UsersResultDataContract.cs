/*
 * Models a JSON object with one optional "users" array of entries and converts it to and from
 * JSON. A separate flag records whether the list was assigned, so an assigned null is distinct
 * from an absent member. Parsing goes through ConvertFromJson, which may hand the object to a
 * registered subtype factory chosen by its type name.
 */
namespace PELMEDEX.ICWS.Configuration.Mail
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;
    
    public class UsersResultDataContract: DataContractBase
    {
        private const string _UsersPropertyName = "users";
        private List<UsersEntryDataContract> _Users;
        /// <summary>
        /// This flag is set by the Users setter and is never cleared, so the only way to return to
        /// the unset state is to use a new instance.
        /// </summary>
        private bool _UsersHasValue;

        public UsersResultDataContract()
        {
        }
    
        protected UsersResultDataContract(IDictionary<string, object> json) : base(json)
        {
            // Each array element is converted through UsersEntryDataContract.ConvertFromJson, so
            // nested objects also honour their own subtype registrations.
            json.SetValue<List<UsersEntryDataContract>>(_UsersPropertyName, v => Users = v, o0 => JsonConverters.ToList<UsersEntryDataContract>(o0, o1 => JsonConverters.ToObject<UsersEntryDataContract>(o1, UsersEntryDataContract.ConvertFromJson)), JsonBuilderOptions.None, "UsersResultDataContract");
        }
    
        public List<UsersEntryDataContract> Users 
        { 
            get { return _Users; } 

            set
            {
                _Users = value;
                // Assigning null still marks the member as set, so the null is written out instead
                // of being omitted.
                _UsersHasValue = true;
            }
        }
        public bool UsersHasValue
        {
            get { return _UsersHasValue; }
        }
        
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The has-value flag is passed along with the list, so the builder can tell an unset
            // member from a null one.
            builder.AddMember<List<UsersEntryDataContract>>(_UsersPropertyName, _Users, _UsersHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList<UsersEntryDataContract>(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// ParseObject requires the text to parse to a JSON object; a top-level array or scalar
        /// makes it throw ArgumentException.
        /// </summary>
        public static UsersResultDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static UsersResultDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, UsersResultDataContract> factory;
            // An unknown or missing type name falls back to constructing this base class.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new UsersResultDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, UsersResultDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, UsersResultDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UsersResultDataContract> factory)
        {
            // The registry is static and shared. Registering a name that already exists replaces
            // the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }
        
        public override string ToString()
        {
            return string.Format(
                "[UsersResultDataContract: Users='{0}']",
                _UsersHasValue ? Convert.ToString(_Users) : "<not set>");
        }
    }
}
