/*
 * Wraps a list of previous-status entries in a message contract derived from MessageDataContract.
 * An instance made with the parameterless constructor stamps the inherited type value with a fixed
 * URN. The JSON constructor only fills the list and converts each element through
 * UserStatusPreviousInfoDataContract.ConvertFromJson, so entry subtypes registered there are
 * honored. Registering a subtype here also registers it with the base message type.
 */
namespace PELMEDEX.ICWS.Status
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    public class UserStatusPreviousInfoMessageDataContract: PELMEDEX.ICWS.Messaging.MessageDataContract
    {
            public UserStatusPreviousInfoMessageDataContract()
            {
                // Only this parameterless constructor assigns __TypeValue; the JSON constructor
                // below does not set it itself.
                __TypeValue = "urn:pelmedex.com:status:userStatusPreviousInfoMessage";
            }
            protected UserStatusPreviousInfoMessageDataContract(IDictionary<string, object> json) : base(json)
            {
                // The converter is nested: the outer ToList walks the JSON array, and the inner
                // ToObject turns each element into an entry through the entry type's
                // ConvertFromJson, so the subtype is chosen per element.
                json.SetValue(_UserStatusPreviousInfoListPropertyName, v => UserStatusPreviousInfoList = v, o0 => JsonConverters.ToList<UserStatusPreviousInfoDataContract>(o0, o1 => JsonConverters.ToObject<UserStatusPreviousInfoDataContract>(o1, UserStatusPreviousInfoDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "UserStatusPreviousInfoMessageDataContract");
            }
            private const string _UserStatusPreviousInfoListPropertyName = "userStatusPreviousInfoList";
            private List<UserStatusPreviousInfoDataContract> _UserStatusPreviousInfoList;
            private bool _UserStatusPreviousInfoListHasValue;
                public List<UserStatusPreviousInfoDataContract> UserStatusPreviousInfoList
                {
                    get { return _UserStatusPreviousInfoList; }
                    set
                    {
                        // The list is stored by reference, so entries added or removed later
                        // change what AddMembers writes, while the flag records only that the
                        // setter ran.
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
                // Writes the list element by element with SerializeDataContract, mirroring the
                // nested converter used when parsing.
                builder.AddMember(_UserStatusPreviousInfoListPropertyName, _UserStatusPreviousInfoList, _UserStatusPreviousInfoListHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            }
            /// <summary>
            /// Creates an instance of UserStatusPreviousInfoMessageDataContract from JSON.
            /// </summary>
            /// <param name="json">The JSON string.</param>
            public static new UserStatusPreviousInfoMessageDataContract CreateFromJson(string json)
            {
                return ConvertFromJson(JsonParser.ParseObject(json));
            }
            /// <summary>
            /// Creates an instance of UserStatusPreviousInfoMessageDataContract from an already-parsed JSON object.
            /// </summary>
            /// <param name="json">The JSON object.</param>
            public static new UserStatusPreviousInfoMessageDataContract ConvertFromJson(IDictionary<string, object> json)
            {
                var typeName = json.GetTypeNameOrNull();
                Func<IDictionary<string, object>, UserStatusPreviousInfoMessageDataContract> factory;
                if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory(json);
                }
                return new UserStatusPreviousInfoMessageDataContract(json);
            }
            private static readonly Dictionary<string, Func<IDictionary<string, object>, UserStatusPreviousInfoMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, UserStatusPreviousInfoMessageDataContract>>();
            /// <summary>
            /// The new modifier hides the base type's static RegisterSubtype, so a call made
            /// through this class lands here.
            /// </summary>
            public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UserStatusPreviousInfoMessageDataContract> factory)
            {
                // The factory goes into this class's own table and, through Func covariance, into
                // MessageDataContract's table as well, so the name is registered in both places.
                _SubtypeFactories[typeName] = factory;
				PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
            }
            public override string ToString()
            {
                // List<T> does not override ToString, so a list that is set prints as its type
                // name rather than its entries.
                return string.Format(
                    "[UserStatusPreviousInfoMessageDataContract: UserStatusPreviousInfoList='{0}']",
                    _UserStatusPreviousInfoListHasValue ? global::System.Convert.ToString(_UserStatusPreviousInfoList) : "<not set>");
            }
    }
}
