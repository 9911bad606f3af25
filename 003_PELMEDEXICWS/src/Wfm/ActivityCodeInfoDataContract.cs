/*
 * Carries the description of one activity code: its id, its type, its full and short names, its
 * paid and active switches, and a length in minutes. It converts this data between a parsed JSON
 * dictionary and JSON text. Every value has a flag that its setter raises, which lets
 * serialization tell an assigned false, zero or null apart from a value that was never set. The
 * protected constructor fills all seven keys through the property setters. ConvertFromJson picks
 * that constructor or a registered subtype factory, and AddMembers writes the keys back in the
 * same order.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Wfm
{
    public class ActivityCodeInfoDataContract : DataContractBase
    {
		private const String _ActivityCodeIdPropertyName = "activityCodeId";
		private const String _ActivityTypePropertyName = "activityType";
		private const String _ActivityCodeNamePropertyName = "activityCodeName";
		private const String _ShortNamePropertyName = "shortName";
		private const String _IsPaidTimePropertyName = "isPaidTime";
		private const String _IsActivePropertyName = "isActive";
		private const String _LengthInMinutesPropertyName = "lengthInMinutes";

		/// <summary>
		/// The string fields default to null and the others to false or zero, so the companion
		/// flags are the only record of what was actually supplied.
		/// </summary>
		private String _ActivityCodeId;
		private Boolean _ActivityCodeIdHasValue;
		/// <summary>
		/// This is an enum-typed value, which is why it is read and written through
		/// JsonSerializedEnumConverters as a plain integer rather than through JsonConverters.
		/// </summary>
		private ActivityTypeDataContract _ActivityType;
		private Boolean _ActivityTypeHasValue;
		private String _ActivityCodeName;
		private Boolean _ActivityCodeNameHasValue;
		private String _ShortName;
		private Boolean _ShortNameHasValue;
		private Boolean _IsPaidTime;
		private Boolean _IsPaidTimeHasValue;
		private Boolean _IsActive;
		private Boolean _IsActiveHasValue;
		private Int32 _LengthInMinutes;
		private Boolean _LengthInMinutesHasValue;

		public ActivityCodeInfoDataContract()
		{

		}

		/// <summary>
		/// base(json) runs before any key here is read, so whatever DataContractBase takes from the
		/// dictionary is already in place.
		/// </summary>
		protected ActivityCodeInfoDataContract(IDictionary<String, Object> json) : base(json)
		{
            // All seven keys are passed Required, and the class name is passed last, apparently so
            // that a failure can name this contract.
            json.SetValue(_ActivityCodeIdPropertyName, v => ActivityCodeId = v, JsonConverters.ToString, JsonBuilderOptions.Required, "ActivityCodeInfoDataContract");
            // The raw value is turned into an int and cast to the enum, so a number such as 3
            // becomes (ActivityTypeDataContract)3 whether or not a member has that value.
            json.SetValue(_ActivityTypePropertyName, v => ActivityType = v, JsonSerializedEnumConverters.ToActivityTypeDataContract, JsonBuilderOptions.Required, "ActivityCodeInfoDataContract");
            json.SetValue(_ActivityCodeNamePropertyName, v => ActivityCodeName = v, JsonConverters.ToString, JsonBuilderOptions.Required, "ActivityCodeInfoDataContract");
            json.SetValue(_ShortNamePropertyName, v => ShortName = v, JsonConverters.ToString, JsonBuilderOptions.Required, "ActivityCodeInfoDataContract");
            json.SetValue(_IsPaidTimePropertyName, v => IsPaidTime = v, JsonConverters.ToBoolean, JsonBuilderOptions.Required, "ActivityCodeInfoDataContract");
            json.SetValue(_IsActivePropertyName, v => IsActive = v, JsonConverters.ToBoolean, JsonBuilderOptions.Required, "ActivityCodeInfoDataContract");
            // JsonConverters.ToInt32 supplies the minutes; the value is stored exactly as
            // converted, with no range check here.
            json.SetValue(_LengthInMinutesPropertyName, v => LengthInMinutes = v, JsonConverters.ToInt32, JsonBuilderOptions.Required, "ActivityCodeInfoDataContract");
		}

        public String ActivityCodeId
        {
            get
            {
                return _ActivityCodeId;
            }
            // Assigning null still marks the id as present, so HasValue means the property was
            // set, not that it holds a non-null string.
            set
            {
                _ActivityCodeId = value;
                _ActivityCodeIdHasValue = true;
            }
        }

        public Boolean ActivityCodeIdHasValue
        {
            get
            {
                return _ActivityCodeIdHasValue;
            }
        }

        public ActivityTypeDataContract ActivityType
        {
            get
            {
                return _ActivityType;
            }
            set
            {
                _ActivityType = value;
                _ActivityTypeHasValue = true;
            }
        }

        public Boolean ActivityTypeHasValue
        {
            get
            {
                return _ActivityTypeHasValue;
            }
        }

        public String ActivityCodeName
        {
            get
            {
                return _ActivityCodeName;
            }
            set
            {
                _ActivityCodeName = value;
                _ActivityCodeNameHasValue = true;
            }
        }

        public Boolean ActivityCodeNameHasValue
        {
            get
            {
                return _ActivityCodeNameHasValue;
            }
        }

        public String ShortName
        {
            get
            {
                return _ShortName;
            }
            set
            {
                _ShortName = value;
                _ShortNameHasValue = true;
            }
        }

        public Boolean ShortNameHasValue
        {
            get
            {
                return _ShortNameHasValue;
            }
        }

        public Boolean IsPaidTime
        {
            get
            {
                return _IsPaidTime;
            }
            set
            {
                _IsPaidTime = value;
                _IsPaidTimeHasValue = true;
            }
        }

        public Boolean IsPaidTimeHasValue
        {
            get
            {
                return _IsPaidTimeHasValue;
            }
        }

        public Boolean IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                // As with every flag here, false assigned on purpose sets IsActiveHasValue to
                // true, which is how an explicit false is told apart from the default.
                _IsActive = value;
                _IsActiveHasValue = true;
            }
        }

        public Boolean IsActiveHasValue
        {
            get
            {
                return _IsActiveHasValue;
            }
        }

        public Int32 LengthInMinutes
        {
            get
            {
                return _LengthInMinutes;
            }
            set
            {
                _LengthInMinutes = value;
                _LengthInMinutesHasValue = true;
            }
        }

        public Boolean LengthInMinutesHasValue
        {
            get
            {
                return _LengthInMinutesHasValue;
            }
        }

        /// <summary>
        /// The base members are written first and then the seven keys, in the same order the
        /// constructor reads them.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_ActivityCodeIdPropertyName, _ActivityCodeId, _ActivityCodeIdHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
            // JsonSerializedEnumConverters.Serialize emits the enum's integer value, which matches
            // the reader in the constructor.
            builder.AddMember(_ActivityTypePropertyName, _ActivityType, _ActivityTypeHasValue, JsonBuilderOptions.Required, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_ActivityCodeNamePropertyName, _ActivityCodeName, _ActivityCodeNameHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
            builder.AddMember(_ShortNamePropertyName, _ShortName, _ShortNameHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
            builder.AddMember(_IsPaidTimePropertyName, _IsPaidTime, _IsPaidTimeHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeBoolean);
            builder.AddMember(_IsActivePropertyName, _IsActive, _IsActiveHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeBoolean);
            // Zero minutes is written whenever the flag is set, so an explicit 0 is never dropped
            // as a default.
            builder.AddMember(_LengthInMinutesPropertyName, _LengthInMinutes, _LengthInMinutesHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeInt);
        }

        public static ActivityCodeInfoDataContract CreateFromJson(String json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        private static readonly Dictionary<String, Func<IDictionary<String, Object>, ActivityCodeInfoDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<String, Object>, ActivityCodeInfoDataContract>>();

        public static ActivityCodeInfoDataContract ConvertFromJson(IDictionary<String, Object> json)
        {
            var subtypeName = json.GetTypeNameOrNull();
            Func<IDictionary<String, Object>, ActivityCodeInfoDataContract> factory;
            // When the type name is missing, or no factory is registered under it, the dictionary
            // is read as this exact class.
            if (subtypeName != null && _SubtypeFactories.TryGetValue(subtypeName, out factory))
            {
                return factory.Invoke(json);
            }
            return new ActivityCodeInfoDataContract(json);
        }

        public static void RegisterSubtype( String typeName, Func<IDictionary<String, Object>, ActivityCodeInfoDataContract> factory )
        {
            // A second registration under an existing name silently replaces the first factory.
            _SubtypeFactories[typeName] = factory;
        }


		public override String ToString()
		{
			// Each field is shown only if its flag is set, otherwise as <not set>. A string that
			// was set to null becomes null through Convert.ToString, and String.Format renders it
			// as empty quotes, so it still differs from <not set>.
			return String.Format("[ActivityCodeInfoDataContract: ActivityCodeId='{0}', ActivityType='{1}', ActivityCodeName='{2}', ShortName='{3}', IsPaidTime='{4}', IsActive='{5}', LengthInMinutes='{6}']",
				_ActivityCodeIdHasValue ? Convert.ToString(_ActivityCodeId) : "<not set>",
				_ActivityTypeHasValue ? Convert.ToString(_ActivityType) : "<not set>",
				_ActivityCodeNameHasValue ? Convert.ToString(_ActivityCodeName) : "<not set>",
				_ShortNameHasValue ? Convert.ToString(_ShortName) : "<not set>",
				_IsPaidTimeHasValue ? Convert.ToString(_IsPaidTime) : "<not set>",
				_IsActiveHasValue ? Convert.ToString(_IsActive) : "<not set>",
				_LengthInMinutesHasValue ? Convert.ToString(_LengthInMinutes) : "<not set>");
		}

    }
}
