/*
 * Describes a status subscription as two string lists: the users to watch and the status
 * properties wanted for them. The JSON constructor converts each array with
 * JsonConverters.ToString per element and assigns through the setters, which sets the matching
 * flags. AddMembers writes both lists back with SerializeString per element, keeping userIds
 * Optional and userStatusProperties Required. Creation from JSON goes through ConvertFromJson,
 * which prefers a registered subtype factory and otherwise builds this class.
 */
namespace PELMEDEX.ICWS.Status
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    public class UserStatusSubscriptionDataContract: DataContractBase
    {
            public UserStatusSubscriptionDataContract()
            {
            }
            protected UserStatusSubscriptionDataContract(IDictionary<string, object> json) : base(json)
            {
                // Both lists use the same converter pair: ToList walks the array and ToString
                // converts each element, so ["a","b"] becomes a two-item List<string>.
                json.SetValue(_UserIdsPropertyName, v => UserIds = v, o0 => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.Optional, "UserStatusSubscriptionDataContract");
                // The only Required member here, matching the Required option used in AddMembers.
                json.SetValue(_UserStatusPropertiesPropertyName, v => UserStatusProperties = v, o0 => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.Required, "UserStatusSubscriptionDataContract");
            }
            private const string _UserIdsPropertyName = "userIds";
            private const string _UserStatusPropertiesPropertyName = "userStatusProperties";
            private List<string> _UserIds;
            /// <summary>
            /// Stays false until UserIds is assigned; assigning null or an empty list still sets
            /// it.
            /// </summary>
            private bool _UserIdsHasValue;
            private List<string> _UserStatusProperties;
            private bool _UserStatusPropertiesHasValue;
                public List<string> UserIds
                {
                    get { return _UserIds; }
                    set
                    {
                        // Stores the caller's list itself, so later edits to that list show up in
                        // the next serialization.
                        _UserIds = value;
                        _UserIdsHasValue = true;
                    }
                }
                public bool UserIdsHasValue
                {
                    get { return _UserIdsHasValue; }
                }
                public List<string> UserStatusProperties
                {
                    get { return _UserStatusProperties; }
                    set
                    {
                        _UserStatusProperties = value;
                        _UserStatusPropertiesHasValue = true;
                    }
                }
                public bool UserStatusPropertiesHasValue
                {
                    get { return _UserStatusPropertiesHasValue; }
                }
            protected override void AddMembers(JsonBuilder builder) {
                base.AddMembers(builder);
                builder.AddMember(_UserIdsPropertyName, _UserIds, _UserIdsHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
                // Written after the base members and after userIds, in the order the fields are
                // declared.
                builder.AddMember(_UserStatusPropertiesPropertyName, _UserStatusProperties, _UserStatusPropertiesHasValue, JsonBuilderOptions.Required, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
            }
            /// <summary>
            /// Creates an instance of UserStatusSubscriptionDataContract from JSON.
            /// </summary>
            /// <param name="json">The JSON string.</param>
            public static UserStatusSubscriptionDataContract CreateFromJson(string json)
            {
                return ConvertFromJson(JsonParser.ParseObject(json));
            }
            /// <summary>
            /// Creates an instance of UserStatusSubscriptionDataContract from an already-parsed JSON object.
            /// </summary>
            /// <param name="json">The JSON object.</param>
            public static UserStatusSubscriptionDataContract ConvertFromJson(IDictionary<string, object> json)
            {
                var typeName = json.GetTypeNameOrNull();
                Func<IDictionary<string, object>, UserStatusSubscriptionDataContract> factory;
                // With no type name, or with a name nobody registered, the result is an instance
                // of this exact class built by the protected constructor.
                if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory(json);
                }
                return new UserStatusSubscriptionDataContract(json);
            }
            private static readonly Dictionary<string, Func<IDictionary<string, object>, UserStatusSubscriptionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, UserStatusSubscriptionDataContract>>();
            public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UserStatusSubscriptionDataContract> factory)
            {
                // Registering a name again replaces its earlier factory.
                _SubtypeFactories[typeName] = factory;
            }
            public override string ToString()
            {
                // Each list prints as its type name when set, since List<T> does not override
                // ToString, and as "<not set>" otherwise.
                return string.Format(
                    "[UserStatusSubscriptionDataContract: UserIds='{0}', UserStatusProperties='{1}']",
                    _UserIdsHasValue ? global::System.Convert.ToString(_UserIds) : "<not set>",
                    _UserStatusPropertiesHasValue ? global::System.Convert.ToString(_UserStatusProperties) : "<not set>");
            }
    }
}
