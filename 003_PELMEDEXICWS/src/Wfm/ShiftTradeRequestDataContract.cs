/*
 * Holds one shift trade request as a data contract and converts it to and from JSON dictionaries.
 * Every member pairs a backing field with a flag that only its property setter raises, so the
 * class can tell a member that was never assigned from one that holds its type's default value.
 * Reading starts in CreateFromJson or ConvertFromJson: the dictionary goes either to a factory
 * registered through RegisterSubtype under its type name or to the protected constructor, whose
 * SetValue calls assign each member through its property. Writing goes through AddMembers, which
 * lets the base class add its members first and then hands each value, together with its flag, to
 * the JsonBuilder. The factory registry is static, so every caller of ConvertFromJson shares it.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Wfm
{
    /// <summary>
    /// ShiftTradeRequestDataContract
    /// </summary>
    public class ShiftTradeRequestDataContract : DataContractBase
    {
        //==========================================================// Constructors //==========================================================//

        /// <summary>
        /// Initializes a new instance of the ShiftTradeRequestDataContract class.
        /// </summary> 
        public ShiftTradeRequestDataContract()
            :  base() 
        {
            
            
            
            
            
            
            
            
            
            
            
            
            
            
            
            
        }
        
        /// <summary>
        /// Initializes a new instance of the ShiftTradeRequestDataContract class.
        /// </summary>  
        /// <param name="json"></param>
        protected ShiftTradeRequestDataContract(IDictionary<string, object> json)
            : base(json)
        {
            

            // Runs after base(json) has read the base class members. Each SetValue call passes its
            // converter's result to a lambda that assigns through the public property rather than
            // the field, and that is what raises the matching HasValue flag. Writing the field
            // directly would leave the member looking unset to AddMembers and ToString.
            json.SetValue
            (
                _RequestStatePropertyName,
                (v) => RequestState = v,
                JsonSerializedEnumConverters.ToTradeRequestStateDataContract,
                 JsonBuilderOptions.ThrowIfMemberNull,
                "ShiftTradeRequestDataContract"
            );

            

            // This time-window member and the three after it all use JsonConverters.ToDateTime and
            // differ only in key and target property. The key constant is the JSON name both here
            // and in AddMembers, so renaming a JSON member means changing only that constant.
            json.SetValue
            (
                _MinStartTimeGivenUtcPropertyName,
                (v) => MinStartTimeGivenUtc = v,
                JsonConverters.ToDateTime,
                 JsonBuilderOptions.ThrowIfMemberNull,
                "ShiftTradeRequestDataContract"
            );

            

            json.SetValue
            (
                _MinEndTimeGivenUtcPropertyName,
                (v) => MinEndTimeGivenUtc = v,
                JsonConverters.ToDateTime,
                 JsonBuilderOptions.ThrowIfMemberNull,
                "ShiftTradeRequestDataContract"
            );

            

            // The calls run top to bottom. If a converter throws, the exception leaves the
            // constructor, ConvertFromJson returns no instance, and the members after the failing
            // one are never read.
            json.SetValue
            (
                _MaxStartTimeGivenUtcPropertyName,
                (v) => MaxStartTimeGivenUtc = v,
                JsonConverters.ToDateTime,
                 JsonBuilderOptions.ThrowIfMemberNull,
                "ShiftTradeRequestDataContract"
            );

            

            json.SetValue
            (
                _MaxEndTimeGivenUtcPropertyName,
                (v) => MaxEndTimeGivenUtc = v,
                JsonConverters.ToDateTime,
                 JsonBuilderOptions.ThrowIfMemberNull,
                "ShiftTradeRequestDataContract"
            );

            

            // The accepted pair and the offered pair below follow the same DateTime pattern, each
            // with its own key constant and its own flag.
            json.SetValue
            (
                _StartTimeAcceptedUtcPropertyName,
                (v) => StartTimeAcceptedUtc = v,
                JsonConverters.ToDateTime,
                 JsonBuilderOptions.ThrowIfMemberNull,
                "ShiftTradeRequestDataContract"
            );

            

            json.SetValue
            (
                _EndTimeAcceptedUtcPropertyName,
                (v) => EndTimeAcceptedUtc = v,
                JsonConverters.ToDateTime,
                 JsonBuilderOptions.ThrowIfMemberNull,
                "ShiftTradeRequestDataContract"
            );

            

            json.SetValue
            (
                _StartTimeOfferedUtcPropertyName,
                (v) => StartTimeOfferedUtc = v,
                JsonConverters.ToDateTime,
                 JsonBuilderOptions.ThrowIfMemberNull,
                "ShiftTradeRequestDataContract"
            );

            

            json.SetValue
            (
                _EndTimeOfferedUtcPropertyName,
                (v) => EndTimeOfferedUtc = v,
                JsonConverters.ToDateTime,
                 JsonBuilderOptions.ThrowIfMemberNull,
                "ShiftTradeRequestDataContract"
            );

            

            // The list converter nests two lambdas. o0 is the whole JSON value, which ToList turns
            // into a List, and ToObject builds each element o1 with
            // AcceptableStartTimeDataContract.ConvertFromJson, so each element goes through that
            // class's own deserialization rather than this one's.
            json.SetValue
            (
                _AcceptableTimesToTakePropertyName,
                (v) => AcceptableTimesToTake = v,
                (object o0) => JsonConverters.ToList<AcceptableStartTimeDataContract>(o0, (object o1) => JsonConverters.ToObject<AcceptableStartTimeDataContract>(o1, AcceptableStartTimeDataContract.ConvertFromJson)),
                 JsonBuilderOptions.ThrowIfMemberNull,
                "ShiftTradeRequestDataContract"
            );

            

            // The id is read with JsonConverters.ToString and kept as a string; nothing in this
            // class parses it or checks its format.
            json.SetValue
            (
                _ShiftTradeRequestIdPropertyName,
                (v) => ShiftTradeRequestId = v,
                JsonConverters.ToString,
                 JsonBuilderOptions.ThrowIfMemberNull,
                "ShiftTradeRequestDataContract"
            );

            

            // The expiration time is read like the time-window members and sets only its own flag.
            json.SetValue
            (
                _RequestExpirationUtcPropertyName,
                (v) => RequestExpirationUtc = v,
                JsonConverters.ToDateTime,
                 JsonBuilderOptions.ThrowIfMemberNull,
                "ShiftTradeRequestDataContract"
            );

            

            // The two permission members are plain bools. Their HasValue flags are the only way to
            // tell a false read from JSON apart from a member that was never assigned.
            json.SetValue
            (
                _CanEditTradeRequestPropertyName,
                (v) => CanEditTradeRequest = v,
                JsonConverters.ToBoolean,
                 JsonBuilderOptions.ThrowIfMemberNull,
                "ShiftTradeRequestDataContract"
            );

            

            json.SetValue
            (
                _CanCancelTradeRequestPropertyName,
                (v) => CanCancelTradeRequest = v,
                JsonConverters.ToBoolean,
                 JsonBuilderOptions.ThrowIfMemberNull,
                "ShiftTradeRequestDataContract"
            );

            

            // Like RequestState, the match state is read with a JsonSerializedEnumConverters
            // converter rather than a JsonConverters one, and AddMembers writes it back with
            // JsonSerializedEnumConverters.Serialize.
            json.SetValue
            (
                _MatchStatePropertyName,
                (v) => this.MatchState = v,
                JsonSerializedEnumConverters.ToTradeMatchStateDataContract,
                 JsonBuilderOptions.ThrowIfMemberNull,
                "ShiftTradeRequestDataContract"
            );
        }
        //==========================================================// Properties //==========================================================//

        private const string _RequestStatePropertyName = "requestState";

        /// <summary>
        /// Backing field for RequestState; until a value is assigned it holds the default of its
        /// type.
        /// </summary>
        private TradeRequestStateDataContract _RequestState;
        /// <summary>
        /// Starts false and is raised only by the RequestState setter. No member of this class
        /// clears it, so once set it stays true for the life of the instance.
        /// </summary>
        private bool _RequestStateHasValue = false;
        /// <summary>
        /// Gets or sets the request state
        /// </summary>
        public TradeRequestStateDataContract RequestState
        {
            get
            {
                return _RequestState;
            }
            set
            {
                // The flag is raised on every assignment, including assignment of the default
                // value, so setting RequestState to its default still makes the member count as
                // present.
                _RequestState = value;
                _RequestStateHasValue = true;
            }
        }

        /// <summary>
        /// Gets if the RequestState property has been set.
        /// </summary>
        public bool RequestStateHasValue 
        { 
            get 
            {
                return _RequestStateHasValue;
            } 
        }
        private const string _MinStartTimeGivenUtcPropertyName = "minStartTimeGivenUtc";

        /// <summary>
        /// Holds default(DateTime), that is DateTime.MinValue, until assigned. Check
        /// MinStartTimeGivenUtcHasValue before trusting this value, because the field alone can't
        /// show whether MinValue was set or never assigned.
        /// </summary>
        private DateTime _MinStartTimeGivenUtc;
        private bool _MinStartTimeGivenUtcHasValue = false;
        /// <summary>
        /// Gets or sets the min start time given UTC
        /// </summary>
        public DateTime MinStartTimeGivenUtc
        {
            get
            {
                return _MinStartTimeGivenUtc;
            }
            set
            {
                // The setter stores the DateTime exactly as given; no conversion to UTC and no
                // check of its Kind happens here.
                _MinStartTimeGivenUtc = value;
                _MinStartTimeGivenUtcHasValue = true;
            }
        }

        /// <summary>
        /// Gets if the MinStartTimeGivenUtc property has been set.
        /// </summary>
        public bool MinStartTimeGivenUtcHasValue 
        { 
            get 
            {
                return _MinStartTimeGivenUtcHasValue;
            } 
        }
        private const string _MinEndTimeGivenUtcPropertyName = "minEndTimeGivenUtc";

        private DateTime _MinEndTimeGivenUtc;
        private bool _MinEndTimeGivenUtcHasValue = false;
        /// <summary>
        /// Gets or sets the min end time given UTC
        /// </summary>
        public DateTime MinEndTimeGivenUtc
        {
            get
            {
                return _MinEndTimeGivenUtc;
            }
            set
            {
                _MinEndTimeGivenUtc = value;
                _MinEndTimeGivenUtcHasValue = true;
            }
        }

        /// <summary>
        /// Gets if the MinEndTimeGivenUtc property has been set.
        /// </summary>
        public bool MinEndTimeGivenUtcHasValue 
        { 
            get 
            {
                return _MinEndTimeGivenUtcHasValue;
            } 
        }
        private const string _MaxStartTimeGivenUtcPropertyName = "maxStartTimeGivenUtc";

        /// <summary>
        /// The max members bound the time window from above, but nothing in this class compares
        /// them with the min members. A max earlier than its min is stored and serialized
        /// unchanged.
        /// </summary>
        private DateTime _MaxStartTimeGivenUtc;
        private bool _MaxStartTimeGivenUtcHasValue = false;
        /// <summary>
        /// Gets or sets the max start time given UTC
        /// </summary>
        public DateTime MaxStartTimeGivenUtc
        {
            get
            {
                return _MaxStartTimeGivenUtc;
            }
            set
            {
                _MaxStartTimeGivenUtc = value;
                _MaxStartTimeGivenUtcHasValue = true;
            }
        }

        /// <summary>
        /// Gets if the MaxStartTimeGivenUtc property has been set.
        /// </summary>
        public bool MaxStartTimeGivenUtcHasValue 
        { 
            get 
            {
                return _MaxStartTimeGivenUtcHasValue;
            } 
        }
        private const string _MaxEndTimeGivenUtcPropertyName = "maxEndTimeGivenUtc";

        private DateTime _MaxEndTimeGivenUtc;
        private bool _MaxEndTimeGivenUtcHasValue = false;
        /// <summary>
        /// Gets or sets the max end time given UTC
        /// </summary>
        public DateTime MaxEndTimeGivenUtc
        {
            get
            {
                return _MaxEndTimeGivenUtc;
            }
            set
            {
                _MaxEndTimeGivenUtc = value;
                _MaxEndTimeGivenUtcHasValue = true;
            }
        }

        /// <summary>
        /// Gets if the MaxEndTimeGivenUtc property has been set.
        /// </summary>
        public bool MaxEndTimeGivenUtcHasValue 
        { 
            get 
            {
                return _MaxEndTimeGivenUtcHasValue;
            } 
        }
        private const string _StartTimeAcceptedUtcPropertyName = "startTimeAcceptedUtc";

        /// <summary>
        /// The accepted times are stored on their own and are not checked against the min and max
        /// members above.
        /// </summary>
        private DateTime _StartTimeAcceptedUtc;
        private bool _StartTimeAcceptedUtcHasValue = false;
        /// <summary>
        /// Gets or sets the start time accepted UTC
        /// </summary>
        public DateTime StartTimeAcceptedUtc
        {
            get
            {
                return _StartTimeAcceptedUtc;
            }
            set
            {
                _StartTimeAcceptedUtc = value;
                _StartTimeAcceptedUtcHasValue = true;
            }
        }

        /// <summary>
        /// Gets if the StartTimeAcceptedUtc property has been set.
        /// </summary>
        public bool StartTimeAcceptedUtcHasValue 
        { 
            get 
            {
                return _StartTimeAcceptedUtcHasValue;
            } 
        }
        private const string _EndTimeAcceptedUtcPropertyName = "endTimeAcceptedUtc";

        private DateTime _EndTimeAcceptedUtc;
        private bool _EndTimeAcceptedUtcHasValue = false;
        /// <summary>
        /// Gets or sets the end time accepted UTC
        /// </summary>
        public DateTime EndTimeAcceptedUtc
        {
            get
            {
                return _EndTimeAcceptedUtc;
            }
            set
            {
                _EndTimeAcceptedUtc = value;
                _EndTimeAcceptedUtcHasValue = true;
            }
        }

        /// <summary>
        /// Gets if the EndTimeAcceptedUtc property has been set.
        /// </summary>
        public bool EndTimeAcceptedUtcHasValue 
        { 
            get 
            {
                return _EndTimeAcceptedUtcHasValue;
            } 
        }
        private const string _StartTimeOfferedUtcPropertyName = "startTimeOfferedUtc";

        /// <summary>
        /// The offered times follow the same rules: MinValue until assigned, stored without
        /// conversion, and their flags raised only by their setters.
        /// </summary>
        private DateTime _StartTimeOfferedUtc;
        private bool _StartTimeOfferedUtcHasValue = false;
        /// <summary>
        /// Gets or sets the start time offered UTC
        /// </summary>
        public DateTime StartTimeOfferedUtc
        {
            get
            {
                return _StartTimeOfferedUtc;
            }
            set
            {
                _StartTimeOfferedUtc = value;
                _StartTimeOfferedUtcHasValue = true;
            }
        }

        /// <summary>
        /// Gets if the StartTimeOfferedUtc property has been set.
        /// </summary>
        public bool StartTimeOfferedUtcHasValue 
        { 
            get 
            {
                return _StartTimeOfferedUtcHasValue;
            } 
        }
        private const string _EndTimeOfferedUtcPropertyName = "endTimeOfferedUtc";

        private DateTime _EndTimeOfferedUtc;
        private bool _EndTimeOfferedUtcHasValue = false;
        /// <summary>
        /// Gets or sets the end time offered UTC
        /// </summary>
        public DateTime EndTimeOfferedUtc
        {
            get
            {
                return _EndTimeOfferedUtc;
            }
            set
            {
                _EndTimeOfferedUtc = value;
                _EndTimeOfferedUtcHasValue = true;
            }
        }

        /// <summary>
        /// Gets if the EndTimeOfferedUtc property has been set.
        /// </summary>
        public bool EndTimeOfferedUtcHasValue 
        { 
            get 
            {
                return _EndTimeOfferedUtcHasValue;
            } 
        }
        private const string _AcceptableTimesToTakePropertyName = "acceptableTimesToTake";

        /// <summary>
        /// Holds the list reference itself. The getter returns it directly and AddMembers
        /// serializes this same field, so elements added through the returned list show up in later
        /// output without passing through the setter.
        /// </summary>
        private List<AcceptableStartTimeDataContract> _AcceptableTimesToTake;
        private bool _AcceptableTimesToTakeHasValue = false;
        /// <summary>
        /// Gets or sets the acceptable times to take
        /// </summary>
        public List<AcceptableStartTimeDataContract> AcceptableTimesToTake
        {
            get
            {
                return _AcceptableTimesToTake;
            }
            set
            {
                _AcceptableTimesToTake = value;
                // Assigning null still raises the flag, so a null list counts as present and
                // reaches AddMember with its flag set to true.
                _AcceptableTimesToTakeHasValue = true;
            }
        }

        /// <summary>
        /// Gets if the AcceptableTimesToTake property has been set.
        /// </summary>
        public bool AcceptableTimesToTakeHasValue 
        { 
            get 
            {
                return _AcceptableTimesToTakeHasValue;
            } 
        }
        private const string _ShiftTradeRequestIdPropertyName = "shiftTradeRequestId";

        /// <summary>
        /// Null until assigned. Like the list, a null assignment still raises the flag, so a set
        /// but null id is not the same as an unset one.
        /// </summary>
        private string _ShiftTradeRequestId;
        private bool _ShiftTradeRequestIdHasValue = false;
        /// <summary>
        /// Gets or sets the shift trade request id
        /// </summary>
        public string ShiftTradeRequestId
        {
            get
            {
                return _ShiftTradeRequestId;
            }
            set
            {
                _ShiftTradeRequestId = value;
                _ShiftTradeRequestIdHasValue = true;
            }
        }

        /// <summary>
        /// Gets if the ShiftTradeRequestId property has been set.
        /// </summary>
        public bool ShiftTradeRequestIdHasValue 
        { 
            get 
            {
                return _ShiftTradeRequestIdHasValue;
            } 
        }
        private const string _RequestExpirationUtcPropertyName = "requestExpirationUtc";

        /// <summary>
        /// RequestExpirationUtc follows the same DateTime rules as the time-window members:
        /// MinValue until assigned and stored without conversion.
        /// </summary>
        private DateTime _RequestExpirationUtc;
        private bool _RequestExpirationUtcHasValue = false;
        /// <summary>
        /// Gets or sets the request expiration UTC
        /// </summary>
        public DateTime RequestExpirationUtc
        {
            get
            {
                return _RequestExpirationUtc;
            }
            set
            {
                _RequestExpirationUtc = value;
                _RequestExpirationUtcHasValue = true;
            }
        }

        /// <summary>
        /// Gets if the RequestExpirationUtc property has been set.
        /// </summary>
        public bool RequestExpirationUtcHasValue 
        { 
            get 
            {
                return _RequestExpirationUtcHasValue;
            } 
        }
        private const string _CanEditTradeRequestPropertyName = "canEditTradeRequest";

        /// <summary>
        /// AddMembers and ToString read this backing field directly rather than the property, so
        /// both see exactly what the setter stored.
        /// </summary>
        private bool _CanEditTradeRequest;
        private bool _CanEditTradeRequestHasValue = false;
        /// <summary>
        /// Gets or sets the can edit trade request
        /// </summary>
        public bool CanEditTradeRequest
        {
            get
            {
                return _CanEditTradeRequest;
            }
            set
            {
                _CanEditTradeRequest = value;
                _CanEditTradeRequestHasValue = true;
            }
        }

        /// <summary>
        /// Gets if the CanEditTradeRequest property has been set.
        /// </summary>
        public bool CanEditTradeRequestHasValue 
        { 
            get 
            {
                return _CanEditTradeRequestHasValue;
            } 
        }
        private const string _CanCancelTradeRequestPropertyName = "canCancelTradeRequest";

        private bool _CanCancelTradeRequest;
        private bool _CanCancelTradeRequestHasValue = false;
        /// <summary>
        /// Gets or sets the can cancel trade request
        /// </summary>
        public bool CanCancelTradeRequest
        {
            get
            {
                return _CanCancelTradeRequest;
            }
            set
            {
                _CanCancelTradeRequest = value;
                _CanCancelTradeRequestHasValue = true;
            }
        }

        /// <summary>
        /// Gets if the CanCancelTradeRequest property has been set.
        /// </summary>
        public bool CanCancelTradeRequestHasValue 
        { 
            get 
            {
                return _CanCancelTradeRequestHasValue;
            } 
        }
        private const string _MatchStatePropertyName = "matchState";

        /// <summary>
        /// Holds the default of its type until assigned, just as _RequestState does;
        /// _MatchStateHasValue alone tells whether a value was assigned.
        /// </summary>
        private TradeMatchStateDataContract _MatchState;
        private bool _MatchStateHasValue = false;
        /// <summary>
        /// Gets or sets the match state
        /// </summary>
        public TradeMatchStateDataContract MatchState
        {
            get
            {
                return _MatchState;
            }
            set
            {
                _MatchState = value;
                // This is the last flag in the class. Any new member needs its own flag, a
                // SetValue call in the constructor, an AddMember call and a ToString entry, or it
                // will be missing from one of those paths.
                _MatchStateHasValue = true;
            }
        }

        /// <summary>
        /// Gets if the MatchState property has been set.
        /// </summary>
        public bool MatchStateHasValue 
        { 
            get 
            {
                return _MatchStateHasValue;
            } 
        }
        //==========================================================// Methods //==========================================================//

        /// <summary>
        /// Adds members to the serialized JSON object
        /// </summary>     
        protected override void AddMembers(JsonBuilder builder)
        {
            // Calling the base first lets the base class add its members to the builder before any
            // of the members below.
            base.AddMembers(builder);

            // Each AddMember call receives the key, the backing field, its HasValue flag, the
            // option and a serializer lambda. Because the flag travels with the value, the builder
            // learns which members were never assigned instead of receiving only their defaults.
            builder.AddMember(_RequestStatePropertyName, _RequestState, _RequestStateHasValue, JsonBuilderOptions.ThrowIfMemberNull, (TradeRequestStateDataContract value) => { return JsonSerializedEnumConverters.Serialize(value); });
            // All nine DateTime members, the eight time-window ones and RequestExpirationUtc, are
            // written with JsonBuilder.SerializeDateTime, the write-side partner of the
            // JsonConverters.ToDateTime reads in the constructor.
            builder.AddMember(_MinStartTimeGivenUtcPropertyName, _MinStartTimeGivenUtc, _MinStartTimeGivenUtcHasValue, JsonBuilderOptions.ThrowIfMemberNull, (DateTime value) => { return JsonBuilder.SerializeDateTime(value); });
            builder.AddMember(_MinEndTimeGivenUtcPropertyName, _MinEndTimeGivenUtc, _MinEndTimeGivenUtcHasValue, JsonBuilderOptions.ThrowIfMemberNull, (DateTime value) => { return JsonBuilder.SerializeDateTime(value); });
            builder.AddMember(_MaxStartTimeGivenUtcPropertyName, _MaxStartTimeGivenUtc, _MaxStartTimeGivenUtcHasValue, JsonBuilderOptions.ThrowIfMemberNull, (DateTime value) => { return JsonBuilder.SerializeDateTime(value); });
            builder.AddMember(_MaxEndTimeGivenUtcPropertyName, _MaxEndTimeGivenUtc, _MaxEndTimeGivenUtcHasValue, JsonBuilderOptions.ThrowIfMemberNull, (DateTime value) => { return JsonBuilder.SerializeDateTime(value); });
            builder.AddMember(_StartTimeAcceptedUtcPropertyName, _StartTimeAcceptedUtc, _StartTimeAcceptedUtcHasValue, JsonBuilderOptions.ThrowIfMemberNull, (DateTime value) => { return JsonBuilder.SerializeDateTime(value); });
            builder.AddMember(_EndTimeAcceptedUtcPropertyName, _EndTimeAcceptedUtc, _EndTimeAcceptedUtcHasValue, JsonBuilderOptions.ThrowIfMemberNull, (DateTime value) => { return JsonBuilder.SerializeDateTime(value); });
            builder.AddMember(_StartTimeOfferedUtcPropertyName, _StartTimeOfferedUtc, _StartTimeOfferedUtcHasValue, JsonBuilderOptions.ThrowIfMemberNull, (DateTime value) => { return JsonBuilder.SerializeDateTime(value); });
            builder.AddMember(_EndTimeOfferedUtcPropertyName, _EndTimeOfferedUtc, _EndTimeOfferedUtcHasValue, JsonBuilderOptions.ThrowIfMemberNull, (DateTime value) => { return JsonBuilder.SerializeDateTime(value); });
            // Each element is written with JsonBuilder.SerializeDataContract, the partner of the
            // ToObject call that builds the elements when reading.
            builder.AddMember(_AcceptableTimesToTakePropertyName, _AcceptableTimesToTake, _AcceptableTimesToTakeHasValue, JsonBuilderOptions.ThrowIfMemberNull, (List<AcceptableStartTimeDataContract> value) => { return JsonBuilder.SerializeList(value, JsonBuilder.SerializeDataContract); });
            // The id is written with SerializeString, matching the JsonConverters.ToString read.
            builder.AddMember(_ShiftTradeRequestIdPropertyName, _ShiftTradeRequestId, _ShiftTradeRequestIdHasValue, JsonBuilderOptions.ThrowIfMemberNull, (string value) => { return JsonBuilder.SerializeString(value); });
            builder.AddMember(_RequestExpirationUtcPropertyName, _RequestExpirationUtc, _RequestExpirationUtcHasValue, JsonBuilderOptions.ThrowIfMemberNull, (DateTime value) => { return JsonBuilder.SerializeDateTime(value); });
            // Both permission bools use SerializeBoolean, matching the JsonConverters.ToBoolean
            // reads.
            builder.AddMember(_CanEditTradeRequestPropertyName, _CanEditTradeRequest, _CanEditTradeRequestHasValue, JsonBuilderOptions.ThrowIfMemberNull, (bool value) => { return JsonBuilder.SerializeBoolean(value); });
            builder.AddMember(_CanCancelTradeRequestPropertyName, _CanCancelTradeRequest, _CanCancelTradeRequestHasValue, JsonBuilderOptions.ThrowIfMemberNull, (bool value) => { return JsonBuilder.SerializeBoolean(value); });
            // The keys here come from the same constants the constructor reads, so both directions
            // always use the same JSON name for each member.
            builder.AddMember(_MatchStatePropertyName, _MatchState, _MatchStateHasValue, JsonBuilderOptions.ThrowIfMemberNull, (TradeMatchStateDataContract value) => { return JsonSerializedEnumConverters.Serialize(value); });
        }


        /// <summary>
        /// Deserializes JSON into an instance of ShiftTradeRequestDataContract
        /// </summary>
        /// <param name="json"></param> 
        /// <returns>ShiftTradeRequestDataContract</returns> 
        public static ShiftTradeRequestDataContract CreateFromJson(string json)
        {            
            // ParseObject itself rejects JSON whose top level is not an object, so such input fails
            // here with its ArgumentException before any member is deserialized.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Processes IDictionary as an instance of ShiftTradeRequestDataContract
        /// </summary>
        /// <param name="json"></param> 
        /// <returns>ShiftTradeRequestDataContract</returns> 
        public static ShiftTradeRequestDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // The type name read here decides between a registered subtype factory and this
            // class's own constructor.
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ShiftTradeRequestDataContract> factory;
            // Dictionary.TryGetValue throws ArgumentNullException for a null key. The &&
            // short-circuits, so a null type name never reaches the lookup.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                // The factory receives the same dictionary and builds the instance on its own
                // terms. For example, after RegisterSubtype("X", f), JSON whose type name is "X"
                // is built by f, while "x" does not match because the lookup is case-sensitive.
                return factory(json);
            }

            // Reached when the type name is null or has no registered factory, including names of
            // unrelated types, which are then read as this class.
            return new ShiftTradeRequestDataContract(json);
        }

        /// <summary>
        /// A static registry keyed by type name that uses Dictionary's default, case-sensitive
        /// string comparison. It starts empty, so until RegisterSubtype is called every input is
        /// built by the constructor.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ShiftTradeRequestDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ShiftTradeRequestDataContract>>();

        /// <summary>
        /// Registers a subtype for deserialization
        /// </summary>
        /// <param name="typeName">The type name ($type) of the type</param>
        /// <param name="factory">A factory function to create this type</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ShiftTradeRequestDataContract> factory)
        {
            // The indexer adds or replaces, so registering a name twice keeps only the later
            // factory, and a null typeName throws ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns an String that represents the current DataContract
        /// </summary>
        /// <returns>string</returns> 
        public override string ToString()
        {
            // Unset members print as <not set>, and set members go through Convert.ToString. A
            // string set to null prints as empty quotes, the list prints its type name rather than
            // its elements, and DateTime values use the current culture's format. Only this
            // class's members appear; nothing from the base class is shown.
            return $"[ShiftTradeRequestDataContract: RequestState='{(this._RequestStateHasValue ? Convert.ToString(this._RequestState) : "<not set>")}', MinStartTimeGivenUtc='{(this._MinStartTimeGivenUtcHasValue ? Convert.ToString(this._MinStartTimeGivenUtc) : "<not set>")}', MinEndTimeGivenUtc='{(this._MinEndTimeGivenUtcHasValue ? Convert.ToString(this._MinEndTimeGivenUtc) : "<not set>")}', MaxStartTimeGivenUtc='{(this._MaxStartTimeGivenUtcHasValue ? Convert.ToString(this._MaxStartTimeGivenUtc) : "<not set>")}', MaxEndTimeGivenUtc='{(this._MaxEndTimeGivenUtcHasValue ? Convert.ToString(this._MaxEndTimeGivenUtc) : "<not set>")}', StartTimeAcceptedUtc='{(this._StartTimeAcceptedUtcHasValue ? Convert.ToString(this._StartTimeAcceptedUtc) : "<not set>")}', EndTimeAcceptedUtc='{(this._EndTimeAcceptedUtcHasValue ? Convert.ToString(this._EndTimeAcceptedUtc) : "<not set>")}', StartTimeOfferedUtc='{(this._StartTimeOfferedUtcHasValue ? Convert.ToString(this._StartTimeOfferedUtc) : "<not set>")}', EndTimeOfferedUtc='{(this._EndTimeOfferedUtcHasValue ? Convert.ToString(this._EndTimeOfferedUtc) : "<not set>")}', AcceptableTimesToTake='{(this._AcceptableTimesToTakeHasValue ? Convert.ToString(this._AcceptableTimesToTake) : "<not set>")}', ShiftTradeRequestId='{(this._ShiftTradeRequestIdHasValue ? Convert.ToString(this._ShiftTradeRequestId) : "<not set>")}', RequestExpirationUtc='{(this._RequestExpirationUtcHasValue ? Convert.ToString(this._RequestExpirationUtc) : "<not set>")}', CanEditTradeRequest='{(this._CanEditTradeRequestHasValue ? Convert.ToString(this._CanEditTradeRequest) : "<not set>")}', CanCancelTradeRequest='{(this._CanCancelTradeRequestHasValue ? Convert.ToString(this._CanCancelTradeRequest) : "<not set>")}', MatchState='{(this._MatchStateHasValue ? Convert.ToString(this._MatchState) : "<not set>")}']";
        }
    
    }
}
