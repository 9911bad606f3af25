/*
 * Carries a change notice for secure input forms, made up of forms added, forms changed, and the
 * string identifiers of forms removed. Each part has its own JSON key and its own has-value flag.
 * The class extends MultipleSubscriptionMessageDataContract, and its public constructor stamps the
 * message type URN. Parsing and writing both run the base class's members first, then these three
 * lists, all with IncludePartial instead of None. RegisterSubtype fills both this class's factory
 * table and the base class's, so a subtype is found whichever ConvertFromJson is called.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Messaging;

namespace PELMEDEX.ICWS.Configuration.People
{
    public class SecureInputFormsMessageDataContract : MultipleSubscriptionMessageDataContract
    {
        #region Data Members
        public SecureInputFormsMessageDataContract()
        {
    		// Only this constructor sets the type URN; the JSON constructor does not set it here.
    		__TypeValue = "urn:pelmedex.com:configuration.people:secureInputFormsMessage";
        }

        protected SecureInputFormsMessageDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Added and Changed elements each go through
            // SecureInputFormDataContract.ConvertFromJson, so registered form subtypes are kept.
            json.SetValue<List<SecureInputFormDataContract>>(_AddedPropertyName, v => Added = v, o0 => o0.ToList(o1 => o1.ToObject<SecureInputFormDataContract>(SecureInputFormDataContract.ConvertFromJson)), JsonBuilderOptions.IncludePartial, "SecureInputFormsMessageDataContract");
            json.SetValue<List<SecureInputFormDataContract>>(_ChangedPropertyName, v => Changed = v, o0 => o0.ToList(o1 => o1.ToObject<SecureInputFormDataContract>(SecureInputFormDataContract.ConvertFromJson)), JsonBuilderOptions.IncludePartial, "SecureInputFormsMessageDataContract");
            // Removed holds plain strings, each converted with JsonConverters.ToString rather than
            // parsed as a full form object.
            json.SetValue<List<string>>(_RemovedPropertyName, v => Removed = v, o0 => o0.ToList<string>(JsonConverters.ToString), JsonBuilderOptions.IncludePartial, "SecureInputFormsMessageDataContract");
        }

        public List<SecureInputFormDataContract> Added
        {
            get { return _Added; }
            // Any assignment, null included, raises AddedHasValue; Changed and Removed behave the
            // same way.
            set { _Added = value; _AddedHasValue = true; }
        }
        public bool AddedHasValue
        {
            get { return _AddedHasValue; }
        }
        public List<SecureInputFormDataContract> Changed
        {
            get { return _Changed; }
            set { _Changed = value; _ChangedHasValue = true; }
        }
        public bool ChangedHasValue
        {
            get { return _ChangedHasValue; }
        }
        public List<string> Removed
        {
            get { return _Removed; }
            set { _Removed = value; _RemovedHasValue = true; }
        }
        public bool RemovedHasValue
        {
            get { return _RemovedHasValue; }
        }
        #endregion

        #region IDataContract Overrides
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written first, then added, changed and removed, in that order.
            base.AddMembers(builder);
            builder.AddMember<List<SecureInputFormDataContract>>(_AddedPropertyName, _Added, _AddedHasValue, JsonBuilderOptions.IncludePartial, list0 => JsonBuilder.SerializeList<SecureInputFormDataContract>(list0, v => JsonBuilder.SerializeDataContract(v)));
            builder.AddMember<List<SecureInputFormDataContract>>(_ChangedPropertyName, _Changed, _ChangedHasValue, JsonBuilderOptions.IncludePartial, list0 => JsonBuilder.SerializeList<SecureInputFormDataContract>(list0, v => JsonBuilder.SerializeDataContract(v)));
            builder.AddMember<List<string>>(_RemovedPropertyName, _Removed, _RemovedHasValue, JsonBuilderOptions.IncludePartial, list0 => JsonBuilder.SerializeList<string>(list0, v => JsonBuilder.SerializeString(v)));
        }
        #endregion

        #region From Json Methods
        
        public static SecureInputFormsMessageDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        public static SecureInputFormsMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json);
            Func<IDictionary<string, object>, SecureInputFormsMessageDataContract> factory;
            // As in the other contracts, a null type name bypasses TryGetValue, which would throw
            // on a null key.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                 return factory(json);
            }
            return new SecureInputFormsMessageDataContract(json);
        }
        
        #endregion

        #region Subtype Handling

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SecureInputFormsMessageDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // Registering with the base table too lets base-level conversion build this subtype.
            // Func is covariant in its result, so this factory converts implicitly to the base
            // delegate type.
            MultipleSubscriptionMessageDataContract.RegisterSubtype(typeName, factory);
        }

        #endregion
        
        #region Overrides
        public override string ToString()
        {
            // A set list prints its type name, because List<T> keeps object.ToString; an unset
            // list prints "<not set>".
            return String.Format("[SecureInputFormsMessageDataContract: Added='{0}', Changed='{1}', Removed='{2}']", _AddedHasValue ? Convert.ToString(_Added) : "<not set>", _ChangedHasValue ? Convert.ToString(_Changed) : "<not set>", _RemovedHasValue ? Convert.ToString(_Removed) : "<not set>");
        }
        #endregion
        
        private const string _AddedPropertyName = "added";
        private const string _ChangedPropertyName = "changed";
        private const string _RemovedPropertyName = "removed";
        
        /// <summary>
        /// Static and separate from the base class's table, so entries reach the base only through
        /// RegisterSubtype above.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, SecureInputFormsMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SecureInputFormsMessageDataContract>>();
        
        private List<SecureInputFormDataContract> _Added;
        private bool _AddedHasValue;
        private List<SecureInputFormDataContract> _Changed;
        private bool _ChangedHasValue;
        private List<string> _Removed;
        private bool _RemovedHasValue;
    }
}
