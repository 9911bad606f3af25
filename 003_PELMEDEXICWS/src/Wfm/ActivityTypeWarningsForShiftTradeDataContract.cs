/*
 * Holds a warning tied to an activity type for a shift trade, as an id string and a message
 * string, and converts it between a parsed JSON dictionary and JSON text. Both values are passed
 * JsonBuilderOptions.None, where the other contracts here pass Required, so this contract does not
 * mark either key as required. Setters raise per-field flags that AddMembers hands to the builder.
 * ConvertFromJson chooses between a registered subtype factory and the protected constructor.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Wfm
{
    public class ActivityTypeWarningsForShiftTradeDataContract : DataContractBase
    {
		private const String _ActivityTypeIDPropertyName = "activityTypeID";
		private const String _WarningMessagePropertyName = "warningMessage";

		/// <summary>
		/// The id is kept as a string, not as ActivityTypeDataContract, so no enum conversion is
		/// involved in reading or writing it.
		/// </summary>
		private String _ActivityTypeID;
		private Boolean _ActivityTypeIDHasValue;
		private String _WarningMessage;
		private Boolean _WarningMessageHasValue;

		public ActivityTypeWarningsForShiftTradeDataContract()
		{

		}

		protected ActivityTypeWarningsForShiftTradeDataContract(IDictionary<String, Object> json) : base(json)
		{
            // Whether an absent key is simply skipped under JsonBuilderOptions.None is decided
            // inside SetValue; a key that is skipped leaves its flag false.
            json.SetValue(_ActivityTypeIDPropertyName, v => ActivityTypeID = v, JsonConverters.ToString, JsonBuilderOptions.None, "ActivityTypeWarningsForShiftTradeDataContract");
            json.SetValue(_WarningMessagePropertyName, v => WarningMessage = v, JsonConverters.ToString, JsonBuilderOptions.None, "ActivityTypeWarningsForShiftTradeDataContract");
		}

        public String ActivityTypeID
        {
            get
            {
                return _ActivityTypeID;
            }
            set
            {
                // A null assigned here still counts as set, because the flag is raised
                // unconditionally.
                _ActivityTypeID = value;
                _ActivityTypeIDHasValue = true;
            }
        }

        public Boolean ActivityTypeIDHasValue
        {
            get
            {
                return _ActivityTypeIDHasValue;
            }
        }

        public String WarningMessage
        {
            get
            {
                return _WarningMessage;
            }
            set
            {
                _WarningMessage = value;
                _WarningMessageHasValue = true;
            }
        }

        public Boolean WarningMessageHasValue
        {
            get
            {
                return _WarningMessageHasValue;
            }
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The flag decides presence, so an empty message that was assigned is passed to the
            // builder as present.
            builder.AddMember(_ActivityTypeIDPropertyName, _ActivityTypeID, _ActivityTypeIDHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_WarningMessagePropertyName, _WarningMessage, _WarningMessageHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        public static ActivityTypeWarningsForShiftTradeDataContract CreateFromJson(String json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        private static readonly Dictionary<String, Func<IDictionary<String, Object>, ActivityTypeWarningsForShiftTradeDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<String, Object>, ActivityTypeWarningsForShiftTradeDataContract>>();

        public static ActivityTypeWarningsForShiftTradeDataContract ConvertFromJson(IDictionary<String, Object> json)
        {
            var subtypeName = json.GetTypeNameOrNull();
            Func<IDictionary<String, Object>, ActivityTypeWarningsForShiftTradeDataContract> factory;
            // A null type name goes straight past the lookup, which keeps TryGetValue from being
            // called with a null key.
            if (subtypeName != null && _SubtypeFactories.TryGetValue(subtypeName, out factory))
            {
                return factory.Invoke(json);
            }
            return new ActivityTypeWarningsForShiftTradeDataContract(json);
        }

        public static void RegisterSubtype( String typeName, Func<IDictionary<String, Object>, ActivityTypeWarningsForShiftTradeDataContract> factory )
        {
            // Registering an existing name overwrites the earlier factory without error.
            _SubtypeFactories[typeName] = factory;
        }


		public override String ToString()
		{
			// A message that was never set shows as <not set>, while one set to null shows as
			// empty quotes.
			return String.Format("[ActivityTypeWarningsForShiftTradeDataContract: ActivityTypeID='{0}', WarningMessage='{1}']",
				_ActivityTypeIDHasValue ? Convert.ToString(_ActivityTypeID) : "<not set>",
				_WarningMessageHasValue ? Convert.ToString(_WarningMessage) : "<not set>");
		}

    }
}
