using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Configuration
{
    /// <summary>
    /// A single time zone entry that pairs a timeZone value with its displayName. Each of the two
    /// properties tracks separately whether it was set.
    /// </summary>
    public class TimeZonesEntryDataContract : DataContractBase 
    {
        //
        // Some code style constants
        //

        private const string _TimeZonePropertyName = "timeZone";
        private const string _DisplayNamePropertyName = "displayName";

        /// <summary>
        /// This registry is static and shared by every caller. Registering the same type name again
        /// replaces the earlier factory without complaint.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, TimeZonesEntryDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, TimeZonesEntryDataContract>>();

        /* Default Constructor. */
        public TimeZonesEntryDataContract()
             {
        }

        
        /* JSON Deserializing Constructor. */
        protected TimeZonesEntryDataContract(IDictionary<string, object> json) : base(json)  {
            // Both members are read with JsonBuilderOptions.None, not the NotNull option that
            // SystemDataContract uses.
            json.SetValue<string>(_TimeZonePropertyName, o0 => /* timeZone */ TimeZone = o0, JsonConverters.ToString, JsonBuilderOptions.None, "TimeZonesEntryDataContract");
            json.SetValue<string>(_DisplayNamePropertyName, o0 => /* displayName */ DisplayName = o0, JsonConverters.ToString, JsonBuilderOptions.None, "TimeZonesEntryDataContract");
        }

        /// <summary>
        /// Assigning a value, null included, marks the member as set, so it will be serialized.
        /// </summary>
        public string TimeZone { get { return _TimeZone; } set { _TimeZone = value; _TimeZoneHasValue = true; } }
        private string _TimeZone;
        private bool _TimeZoneHasValue = false;

        public bool TimeZoneHasValue { get { return _TimeZoneHasValue; } }

        public string DisplayName { get { return _DisplayName; } set { _DisplayName = value; _DisplayNameHasValue = true; } }
        private string _DisplayName;
        private bool _DisplayNameHasValue = false;

        public bool DisplayNameHasValue { get { return _DisplayNameHasValue; } }

        /// <summary>
        /// The base members are written first. A member that was never assigned is left out of the
        /// JSON entirely, not written as null.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            
            // Adding member: timeZone
            builder.AddMember<string>(_TimeZonePropertyName, _TimeZone, _TimeZoneHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);

            
            // Adding member: displayName
            builder.AddMember<string>(_DisplayNamePropertyName, _DisplayName, _DisplayNameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);

        }

        /* JSON Deserializing Factory Methods. */
        public static TimeZonesEntryDataContract CreateFromJson(string json) { return ConvertFromJson(JsonParser.ParseObject(json)); }
        /// Returns an instance of TimeZonesEntryDataContract or a class that inherits from 
        /// TimeZonesEntryDataContract based on the value of the '_type' property of the given 
        /// IDictionary<string, object>.
        public static TimeZonesEntryDataContract ConvertFromJson(IDictionary<string, object> json) {
            string type = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, TimeZonesEntryDataContract> factoryMethod;
            // The factory is tried only when the '_type' names a registered subtype. Otherwise the
            // base entry type is built.
            if (type != null && _SubtypeFactories.TryGetValue(type, out factoryMethod)) {
                return factoryMethod(json);
            }
            return new TimeZonesEntryDataContract(json);
        }

        /// Allows custom classes that inherit from TimeZonesEntryDataContract to register themselves 
        /// in such a way that subsequent calls to TimeZonesEntryDataContract.ConvertFromJson will return 
        /// custom subclasses of TimeZonesEntryDataContract based on the type name.
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, TimeZonesEntryDataContract> factory) { _SubtypeFactories[typeName] = factory; }

        /// <summary>
        /// Only the two members shown here are printed. Members added by the base class do not
        /// appear in this output.
        /// </summary>
        public override string ToString() {
            return string.Format("[TimeZonesEntryDataContract: TimeZone='{0}', DisplayName='{1}']"
            , _TimeZoneHasValue ? Convert.ToString(_TimeZone) : "<not set>"
            , _DisplayNameHasValue ? Convert.ToString(_DisplayName) : "<not set>"
            );
        }

    }
}
