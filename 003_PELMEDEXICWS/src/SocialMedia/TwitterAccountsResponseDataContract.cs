/*
 * Wraps a JSON object whose one member, accounts, is a list of account contracts. Reading converts
 * each list element through TwitterAccountResponseDataContract.ConvertFromJson, so subtypes
 * registered for the account type also apply inside this list. Writing serializes each element
 * back with SerializeDataContract. Subtype dispatch, set/unset flags and key reuse follow the same
 * pattern as the single-account contract.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.SocialMedia {
    public class TwitterAccountsResponseDataContract : DataContractBase {
        public TwitterAccountsResponseDataContract() {}

        protected TwitterAccountsResponseDataContract(IDictionary<string, object> json) : base(json) {
            // The nested lambdas convert the raw value to a list, then convert each element to an
            // account contract through that type's own factory lookup.
            json.SetValue(_AccountsPropertyName, v => { Accounts = v; }, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject(o1, TwitterAccountResponseDataContract.ConvertFromJson)), JsonBuilderOptions.Default, "TwitterAccountsResponseDataContract");
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, TwitterAccountsResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, TwitterAccountsResponseDataContract>>();

        public List<TwitterAccountResponseDataContract> Accounts {
            get { return _Accounts; }
            set {
                // Marks the member as set even when the list is null.
                _Accounts = value;
                _AccountsHasValue = true;
            }
        }

        public bool AccountsHasValue {
            get { return _AccountsHasValue; }
        }

        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            // Elements are written as nested data contracts, so each account's own AddMembers
            // decides which of its members appear.
            builder.AddMember(_AccountsPropertyName, _Accounts, _AccountsHasValue, JsonBuilderOptions.Default, list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeDataContract));
        }

        public static TwitterAccountsResponseDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static TwitterAccountsResponseDataContract ConvertFromJson(IDictionary<string, object> json) {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, TwitterAccountsResponseDataContract> factory;
            // The type name is tested for null first, since TryGetValue rejects a null key; an
            // unknown or missing name produces this class.
            if ((typeName != null) && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }
            else {
                return new TwitterAccountsResponseDataContract(json);
            }
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, TwitterAccountsResponseDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString() {
            // Convert.ToString on a List<T> yields the list's type name, not its elements, so the
            // individual accounts are not shown here.
            return "[TwitterAccountsResponseDataContract: Accounts='" + (_AccountsHasValue ? Convert.ToString(_Accounts) : "<not set>") + "']";
        }

        private const string _AccountsPropertyName = "accounts";

        private List<TwitterAccountResponseDataContract> _Accounts;
        private bool _AccountsHasValue;
    }
}
