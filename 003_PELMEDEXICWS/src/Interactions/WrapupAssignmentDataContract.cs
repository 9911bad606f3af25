using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Interactions
{
    /// <summary>
    /// Assigned codes and segment information for workflow wrap-up
    /// </summary>
    public class WrapupAssignmentDataContract : DataContractBase
    {
        /// <summary>
        /// These are the JSON keys. The constructor and AddMembers both depend on them, so a rename
        /// has to change the two together.
        /// </summary>
        private const string _CodePropertyName = "code";
        private const string _SegmentIdPropertyName = "segmentId";
        private const string _TimePropertyName = "time";
        private const string _UserPropertyName = "user";
        private const string _SourceInteractionIdPropertyName = "sourceInteractionId";

        /// <summary>
        /// Every field has a HasValue flag. This lets value types such as SegmentId 0 or a default
        /// DateTime be told apart from values that are absent.
        /// </summary>
        private string _Code;
        private bool _CodeHasValue;
        /// <summary>
        /// SegmentId defaults to 0, so SegmentIdHasValue is needed to know whether 0 was actually
        /// received.
        /// </summary>
        private int _SegmentId;
        private bool _SegmentIdHasValue;
        /// <summary>
        /// An unset Time holds DateTime.MinValue; check TimeHasValue rather than comparing against
        /// it.
        /// </summary>
        private DateTime _Time;
        private bool _TimeHasValue;
        private string _User;
        private bool _UserHasValue;
        private string _SourceInteractionId;
        private bool _SourceInteractionIdHasValue;

        /// <summary>
        /// Default constructor
        /// </summary>
        public WrapupAssignmentDataContract()
        {
        }

        /// <summary>
        /// <para>Initializes the data contract from the properties in the provided dictionary.</para>
        /// NOTE: This constructor may be part of a subtype implementation, in which case this base
        /// constructor should principally be called by the subtype's equivalent JSON constructor.
        /// </summary>
        /// <param name="json">The dictionary of properties to use to set the initial property values</param>
        protected WrapupAssignmentDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Every field is read through its setter with options None, so the HasValue flags show
            // exactly which keys the JSON supplied.
            json.SetValue(_CodePropertyName, v => Code = v, JsonConverters.ToString, JsonBuilderOptions.None, "WrapupAssignmentDataContract");
            json.SetValue(_SegmentIdPropertyName, v => SegmentId = v, JsonConverters.ToInt32, JsonBuilderOptions.None, "WrapupAssignmentDataContract");
            // Time is parsed by JsonConverters.ToDateTime and written by SerializeDateTime;
            // changing either one alone would break round-trips.
            json.SetValue(_TimePropertyName, v => Time = v, JsonConverters.ToDateTime, JsonBuilderOptions.None, "WrapupAssignmentDataContract");
            json.SetValue(_UserPropertyName, v => User = v, JsonConverters.ToString, JsonBuilderOptions.None, "WrapupAssignmentDataContract");
            json.SetValue(_SourceInteractionIdPropertyName, v => SourceInteractionId = v, JsonConverters.ToString, JsonBuilderOptions.None, "WrapupAssignmentDataContract");
        }

        /// <summary>
        /// Get or set the wrap-up code string, containing one or more comma-separated wrap-up codes
        /// </summary>
        public string Code
        {
            get
            {
                return _Code;
            }
            set
            {
                // Code is stored as one string; any comma-separated codes are not split here.
                _Code = value;
                _CodeHasValue = true;
            }
        }

        /// <summary>
        /// True if Code value has been set.
        /// </summary>
        public bool CodeHasValue
        {
            get
            {
                return _CodeHasValue;
            }
        }

        /// <summary>
        /// Get or set the segment that the wrap-up operation was applied to
        /// </summary>
        public int SegmentId
        {
            get
            {
                return _SegmentId;
            }
            set
            {
                _SegmentId = value;
                _SegmentIdHasValue = true;
            }
        }

        /// <summary>
        /// True if SegmentId value has been set.
        /// </summary>
        public bool SegmentIdHasValue
        {
            get
            {
                return _SegmentIdHasValue;
            }
        }

        /// <summary>
        /// Get or set the time that the wrap-up operation was assigned
        /// </summary>
        public DateTime Time
        {
            get
            {
                return _Time;
            }
            set
            {
                // Assigning any DateTime, including the default, marks Time as set.
                _Time = value;
                _TimeHasValue = true;
            }
        }

        /// <summary>
        /// True if Time value has been set.
        /// </summary>
        public bool TimeHasValue
        {
            get
            {
                return _TimeHasValue;
            }
        }

        /// <summary>
        /// Get or set the user that assigned the wrap-up operation
        /// </summary>
        public string User
        {
            get
            {
                return _User;
            }
            set
            {
                _User = value;
                _UserHasValue = true;
            }
        }

        /// <summary>
        /// True if User value has been set.
        /// </summary>
        public bool UserHasValue
        {
            get
            {
                return _UserHasValue;
            }
        }

        /// <summary>
        /// Get or set will be present if the wrap-up operation originated from a different interaction. See
        /// WrapupSettingsDataContract.inheritFrom for more information about wrap-up assignment.
        /// 
        /// </summary>
        public string SourceInteractionId
        {
            get
            {
                return _SourceInteractionId;
            }
            set
            {
                // Setting SourceInteractionId to null still marks it as set.
                _SourceInteractionId = value;
                _SourceInteractionIdHasValue = true;
            }
        }

        /// <summary>
        /// True if SourceInteractionId value has been set.
        /// </summary>
        public bool SourceInteractionIdHasValue
        {
            get
            {
                return _SourceInteractionIdHasValue;
            }
        }

        /// <summary>
        /// Used during serialization to add all the members of the data contract to the provided builder
        /// </summary>
        /// <param name="builder">The builder to add the data contract members to</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Fields are written in declaration order after the base members, each gated by its
            // HasValue flag.
            builder.AddMember(_CodePropertyName, _Code, _CodeHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_SegmentIdPropertyName, _SegmentId, _SegmentIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeInt);
            // The serializer must match the format ToDateTime accepts, or Time will not read back.
            builder.AddMember(_TimePropertyName, _Time, _TimeHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDateTime);
            builder.AddMember(_UserPropertyName, _User, _UserHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_SourceInteractionIdPropertyName, _SourceInteractionId, _SourceInteractionIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// <para>Initializes a new WrapupAssignmentDataContract with the property values specified in the provided JSON string.</para>
        /// <para>NOTE: If no type name is indicated in the JSON itself, this method cannot detect the correct subtype to instantiate
        /// and will simply build a type of its own type (never "Derived" any subtype).</para>
        /// </summary>
        /// <param name="json">The JSON string defining the data contract properties</param>
        /// <returns>The deserialized WrapupAssignmentDataContract</returns>
        public static WrapupAssignmentDataContract CreateFromJson(string json)
        {
            // The parsed JSON must be an object; anything else fails in ParseObject.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        /// <summary>
        /// Converts a dictionary of property values, such as one parsed from a JSON string, into an instance of WrapupAssignmentDataContract.
        /// </summary>
        /// <param name="json">The dictionary of property values</param>
        /// <returns>A strongly-typed instance of WrapupAssignmentDataContract</returns>
        public static WrapupAssignmentDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A subtype factory runs only when the JSON carries a registered type name; otherwise
            // the base type is built.
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null)
            {
                Func<IDictionary<string, object>, WrapupAssignmentDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory(json);
                }
            }
            return new WrapupAssignmentDataContract(json);
        }

        /// <summary>
        /// Registers a subtype factory <see cref="Func{IDictionary{string, object}, WrapupAssignmentDataContract}"/> delegate
        /// for a given type name.
        /// </summary>
        /// <param name="typeName">The value of the type name annotation associated with the subtype, which will be named by the
        /// "$type" property in its JSON representation</param>
        /// <param name="factory">A static factory method (e.g., "ConvertFromJson"), or equivalent delegate
        /// or lambda expression, which takes a dictionary of property values (such as one parsed from a JSON string)
        /// and converts it to an instance of the subtype (possibly by deferring to the subtype's own JSON constructor).
        /// </param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, WrapupAssignmentDataContract> factory)
        {
            // A duplicate name overwrites the earlier factory; the static map has no locking, so
            // it is best registered at startup.
            _SubtypeFactories[typeName] = factory;
        }
        private static readonly Dictionary<string, Func<IDictionary<string, object>, WrapupAssignmentDataContract>> _SubtypeFactories
            = new Dictionary<string, Func<IDictionary<string, object>, WrapupAssignmentDataContract>>();

        /// <summary>
        /// Generates a user-friendly string representation of the WrapupAssignmentDataContract object and its properties.
        /// </summary>
        /// <returns>The string representation of the data contract</returns>
        public override string ToString()
        {
            // Time is formatted with Convert.ToString, so its text follows the current culture,
            // not the JSON format. Unset fields show "<not set>".
            return String.Format("[WrapupAssignmentDataContract: Code='{0}', SegmentId='{1}', Time='{2}', User='{3}', SourceInteractionId='{4}']",
                _CodeHasValue ? Convert.ToString(_Code) : "<not set>",
                _SegmentIdHasValue ? Convert.ToString(_SegmentId) : "<not set>",
                _TimeHasValue ? Convert.ToString(_Time) : "<not set>",
                _UserHasValue ? Convert.ToString(_User) : "<not set>",
                _SourceInteractionIdHasValue ? Convert.ToString(_SourceInteractionId) : "<not set>");
        }
    }
}
