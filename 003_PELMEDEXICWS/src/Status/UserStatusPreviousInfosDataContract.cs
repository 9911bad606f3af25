/*
 * Carries one optional list of previous-status entries as a plain data contract. It holds the same
 * payload as the message variant but derives from DataContractBase, sets no type URN, and keeps
 * its subtype registry local to this class. Parsing converts each array element with
 * UserStatusPreviousInfoDataContract.ConvertFromJson, and AddMembers writes the list back element
 * by element with SerializeDataContract.
 */
namespace PELMEDEX.ICWS.Status
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    public class UserStatusPreviousInfosDataContract: DataContractBase
    {
            public UserStatusPreviousInfosDataContract()
            {
            }
            protected UserStatusPreviousInfosDataContract(IDictionary<string, object> json) : base(json)
            {
                // A JSON array of two objects becomes a List with two entries, each made by the
                // entry type's ConvertFromJson, so an element whose type name matches a registered
                // entry subtype comes back as that subtype.
                json.SetValue(_UserStatusPreviousInfoListPropertyName, v => UserStatusPreviousInfoList = v, o0 => JsonConverters.ToList<UserStatusPreviousInfoDataContract>(o0, o1 => JsonConverters.ToObject<UserStatusPreviousInfoDataContract>(o1, UserStatusPreviousInfoDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "UserStatusPreviousInfosDataContract");
            }
            private const string _UserStatusPreviousInfoListPropertyName = "userStatusPreviousInfoList";
            private List<UserStatusPreviousInfoDataContract> _UserStatusPreviousInfoList;
            /// <summary>
            /// Stays false until the setter runs, which lets callers tell an unassigned list apart
            /// from one explicitly set to null or to an empty list.
            /// </summary>
            private bool _UserStatusPreviousInfoListHasValue;
                public List<UserStatusPreviousInfoDataContract> UserStatusPreviousInfoList
                {
                    get { return _UserStatusPreviousInfoList; }
                    set
                    {
                        _UserStatusPreviousInfoList = value;
                        _UserStatusPreviousInfoListHasValue = true;
                    }
                }
                public bool UserStatusPreviousInfoListHasValue
                {
                    get { return _UserStatusPreviousInfoListHasValue; }
                }
            protected override void AddMembers(JsonBuilder builder) {
                base.AddMembers(builder);
                // The HasValue flag travels with the list, so the builder knows whether the member
                // was assigned.
                builder.AddMember(_UserStatusPreviousInfoListPropertyName, _UserStatusPreviousInfoList, _UserStatusPreviousInfoListHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            }
            /// <summary>
            /// Creates an instance of UserStatusPreviousInfosDataContract from JSON.
            /// </summary>
            /// <param name="json">The JSON string.</param>
            public static UserStatusPreviousInfosDataContract CreateFromJson(string json)
            {
                return ConvertFromJson(JsonParser.ParseObject(json));
            }
            /// <summary>
            /// Creates an instance of UserStatusPreviousInfosDataContract from an already-parsed JSON object.
            /// </summary>
            /// <param name="json">The JSON object.</param>
            public static UserStatusPreviousInfosDataContract ConvertFromJson(IDictionary<string, object> json)
            {
                var typeName = json.GetTypeNameOrNull();
                Func<IDictionary<string, object>, UserStatusPreviousInfosDataContract> factory;
                // Checking typeName for null first keeps null out of TryGetValue, which Dictionary
                // rejects with ArgumentNullException.
                if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory(json);
                }
                return new UserStatusPreviousInfosDataContract(json);
            }
            private static readonly Dictionary<string, Func<IDictionary<string, object>, UserStatusPreviousInfosDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, UserStatusPreviousInfosDataContract>>();
            public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UserStatusPreviousInfosDataContract> factory)
            {
                // Unlike the message variant, this registers the factory only in this class's
                // table.
                _SubtypeFactories[typeName] = factory;
            }
            public override string ToString()
            {
                // A list that is set prints as its type name, not its entries, because List<T>
                // keeps object's ToString.
                return string.Format(
                    "[UserStatusPreviousInfosDataContract: UserStatusPreviousInfoList='{0}']",
                    _UserStatusPreviousInfoListHasValue ? global::System.Convert.ToString(_UserStatusPreviousInfoList) : "<not set>");
            }
    }
}
