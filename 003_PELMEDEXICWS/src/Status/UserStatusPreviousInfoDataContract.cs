/*
 * Holds three string fields (status id, notes and forward number) as a JSON-backed data contract,
 * and pairs each with a flag that records whether it was ever assigned. Parsing enters through
 * CreateFromJson or ConvertFromJson, which either hand the parsed object to a registered subtype
 * factory or call the protected JSON constructor. That constructor fills the fields through the
 * public setters, so it sets the flag of every member it assigns. Serialization runs the other way
 * through AddMembers, which passes each value with its flag to the builder, and ToString prints
 * "<not set>" for any field whose flag is still false.
 */
namespace PELMEDEX.ICWS.Status
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    public class UserStatusPreviousInfoDataContract: DataContractBase
    {
            public UserStatusPreviousInfoDataContract()
            {
            }
            /// <summary>
            /// Runs the base constructor first, then copies each key through its property setter
            /// rather than into the field, so the matching HasValue flag is set along with the
            /// value.
            /// </summary>
            protected UserStatusPreviousInfoDataContract(IDictionary<string, object> json) : base(json)
            {
                json.SetValue(_StatusIdPropertyName, v => StatusId = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "UserStatusPreviousInfoDataContract");
                json.SetValue(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "UserStatusPreviousInfoDataContract");
                // forwardNumber is the only member marked Required here; statusId and notes are
                // Optional, and AddMembers uses the same split when writing.
                json.SetValue(_ForwardNumberPropertyName, v => ForwardNumber = v, JsonConverters.ToString, JsonBuilderOptions.Required, "UserStatusPreviousInfoDataContract");
            }
            private const string _StatusIdPropertyName = "statusId";
            private const string _NotesPropertyName = "notes";
            private const string _ForwardNumberPropertyName = "forwardNumber";
            /// <summary>
            /// Each value field has a HasValue companion that starts false, and only the setter
            /// turns it true; nothing here resets it, so assigning null still counts as set.
            /// </summary>
            private string _StatusId;
            private bool _StatusIdHasValue;
            private string _Notes;
            private bool _NotesHasValue;
            private string _ForwardNumber;
            private bool _ForwardNumberHasValue;
                public string StatusId
                {
                    get { return _StatusId; }
                    set
                    {
                        _StatusId = value;
                        _StatusIdHasValue = true;
                    }
                }
                public bool StatusIdHasValue
                {
                    get { return _StatusIdHasValue; }
                }
                public string Notes
                {
                    get { return _Notes; }
                    set
                    {
                        _Notes = value;
                        _NotesHasValue = true;
                    }
                }
                public bool NotesHasValue
                {
                    get { return _NotesHasValue; }
                }
                public string ForwardNumber
                {
                    get { return _ForwardNumber; }
                    set
                    {
                        _ForwardNumber = value;
                        _ForwardNumberHasValue = true;
                    }
                }
                public bool ForwardNumberHasValue
                {
                    get { return _ForwardNumberHasValue; }
                }
            /// <summary>
            /// Base members are written first, then the three fields in declaration order; each
            /// flag goes with its value, so the builder sees whether a field was assigned and not
            /// only whether it is null.
            /// </summary>
            protected override void AddMembers(JsonBuilder builder) {
                base.AddMembers(builder);
                builder.AddMember(_StatusIdPropertyName, _StatusId, _StatusIdHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
                builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
                builder.AddMember(_ForwardNumberPropertyName, _ForwardNumber, _ForwardNumberHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
            }
            /// <summary>
            /// Creates an instance of UserStatusPreviousInfoDataContract from JSON.
            /// </summary>
            /// <param name="json">The JSON string.</param>
            public static UserStatusPreviousInfoDataContract CreateFromJson(string json)
            {
                return ConvertFromJson(JsonParser.ParseObject(json));
            }
            /// <summary>
            /// Creates an instance of UserStatusPreviousInfoDataContract from an already-parsed JSON object.
            /// </summary>
            /// <param name="json">The JSON object.</param>
            public static UserStatusPreviousInfoDataContract ConvertFromJson(IDictionary<string, object> json)
            {
                // A null type name, or one with no registered factory, falls through to a plain
                // instance of this class.
                var typeName = json.GetTypeNameOrNull();
                Func<IDictionary<string, object>, UserStatusPreviousInfoDataContract> factory;
                if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory(json);
                }
                return new UserStatusPreviousInfoDataContract(json);
            }
            private static readonly Dictionary<string, Func<IDictionary<string, object>, UserStatusPreviousInfoDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, UserStatusPreviousInfoDataContract>>();
            public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, UserStatusPreviousInfoDataContract> factory)
            {
                // The indexer overwrites, so registering the same name twice keeps the later
                // factory; a null name makes Dictionary throw ArgumentNullException.
                _SubtypeFactories[typeName] = factory;
            }
            public override string ToString()
            {
                // Convert.ToString returns a null string unchanged and string.Format renders null
                // as empty, so a Notes set to null prints Notes='' while an unassigned one prints
                // Notes='<not set>'.
                return string.Format(
                    "[UserStatusPreviousInfoDataContract: StatusId='{0}', Notes='{1}', ForwardNumber='{2}']",
                    _StatusIdHasValue ? global::System.Convert.ToString(_StatusId) : "<not set>",
                    _NotesHasValue ? global::System.Convert.ToString(_Notes) : "<not set>",
                    _ForwardNumberHasValue ? global::System.Convert.ToString(_ForwardNumber) : "<not set>");
            }
    }
}
