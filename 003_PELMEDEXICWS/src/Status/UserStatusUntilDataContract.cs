/*
 * Describes the end point of a status as a date-time plus two flags that say which of its parts
 * apply. All three members are value types, so each has a HasValue companion; without it the
 * default DateTime and false could not be told apart from values that were really sent. The JSON
 * constructor assigns through the setters so the companions are set, and AddMembers hands each
 * value with its companion to the builder. ToString shows "<not set>" for anything never assigned.
 */
namespace PELMEDEX.ICWS.Status
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    public class UserStatusUntilDataContract: DataContractBase
    {
            public UserStatusUntilDataContract()
            {
            }
            protected UserStatusUntilDataContract(IDictionary<string, object> json) : base(json)
            {
                // Parsed with ToDateTime and written back with SerializeDateTime, so those two
                // must agree on format for a round trip to return the same value.
                json.SetValue(_UntilDateTimePropertyName, v => UntilDateTime = v, JsonConverters.ToDateTime, JsonBuilderOptions.Optional, "UserStatusUntilDataContract");
                json.SetValue(_HasDatePropertyName, v => HasDate = v, JsonConverters.ToBoolean, JsonBuilderOptions.Optional, "UserStatusUntilDataContract");
                json.SetValue(_HasTimePropertyName, v => HasTime = v, JsonConverters.ToBoolean, JsonBuilderOptions.Optional, "UserStatusUntilDataContract");
            }
            private const string _UntilDateTimePropertyName = "untilDateTime";
            private const string _HasDatePropertyName = "hasDate";
            private const string _HasTimePropertyName = "hasTime";
            /// <summary>
            /// Starts as default(DateTime), that is DateTime.MinValue, and UntilDateTimeHasValue is
            /// what separates that default from a parsed minimum date.
            /// </summary>
            private global::System.DateTime _UntilDateTime;
            private bool _UntilDateTimeHasValue;
            /// <summary>
            /// HasDate and HasTime are independent of UntilDateTime; nothing here checks them
            /// against each other or against whether a date-time was set.
            /// </summary>
            private bool _HasDate;
            private bool _HasDateHasValue;
            private bool _HasTime;
            private bool _HasTimeHasValue;
                public global::System.DateTime UntilDateTime
                {
                    get { return _UntilDateTime; }
                    set
                    {
                        _UntilDateTime = value;
                        _UntilDateTimeHasValue = true;
                    }
                }
                public bool UntilDateTimeHasValue
                {
                    get { return _UntilDateTimeHasValue; }
                }
                public bool HasDate
                {
                    get { return _HasDate; }
                    set
                    {
                        // Assigning false still sets the companion, so a "hasDate": false that was
                        // sent stays distinct from an absent key.
                        _HasDate = value;
                        _HasDateHasValue = true;
                    }
                }
                public bool HasDateHasValue
                {
                    get { return _HasDateHasValue; }
                }
                public bool HasTime
                {
                    get { return _HasTime; }
                    set
                    {
                        _HasTime = value;
                        _HasTimeHasValue = true;
                    }
                }
                public bool HasTimeHasValue
                {
                    get { return _HasTimeHasValue; }
                }
            protected override void AddMembers(JsonBuilder builder) {
                base.AddMembers(builder);
                // All three members are written as Optional, matching the options used when
                // parsing, and each goes with its HasValue flag.
                builder.AddMember(_UntilDateTimePropertyName, _UntilDateTime, _UntilDateTimeHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDateTime);
                builder.AddMember(_HasDatePropertyName, _HasDate, _HasDateHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
                builder.AddMember(_HasTimePropertyName, _HasTime, _HasTimeHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
            }
            /// <summary>
            /// Creates an instance of UserStatusUntilDataContract from JSON.
            /// </summary>
            /// <param name="json">The JSON string.</param>
            public static UserStatusUntilDataContract CreateFromJson(string json)
            {
                return ConvertFromJson(JsonParser.ParseObject(json));
            }
            /// <summary>
            /// Creates an instance of UserStatusUntilDataContract from an already-parsed JSON object.
            /// </summary>
            /// <param name="json">The JSON object.</param>
            public static UserStatusUntilDataContract ConvertFromJson(IDictionary<string, object> json)
            {
                var typeName = json.GetTypeNameOrNull();
                Func<IDictionary<string, object>, UserStatusUntilDataContract> factory;
                if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory(json);
                }
                // Reached whenever no subtype factory matches, including JSON that carries no type
                // name.
                return new UserStatusUntilDataContract(json);
            }
            private static readonly Dictionary<string, Func<IDictionary<string, object>, UserStatusUntilDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, UserStatusUntilDataContract>>();
            public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UserStatusUntilDataContract> factory)
            {
                // The last registration for a name wins, and it affects only this class's
                // ConvertFromJson.
                _SubtypeFactories[typeName] = factory;
            }
            public override string ToString()
            {
                // Convert.ToString formats the DateTime with the current culture and prints the
                // flags as True or False, so a fully set instance reads like
                // UntilDateTime='<culture date>', HasDate='True', HasTime='False'.
                return string.Format(
                    "[UserStatusUntilDataContract: UntilDateTime='{0}', HasDate='{1}', HasTime='{2}']",
                    _UntilDateTimeHasValue ? global::System.Convert.ToString(_UntilDateTime) : "<not set>",
                    _HasDateHasValue ? global::System.Convert.ToString(_HasDate) : "<not set>",
                    _HasTimeHasValue ? global::System.Convert.ToString(_HasTime) : "<not set>");
            }
    }
}
