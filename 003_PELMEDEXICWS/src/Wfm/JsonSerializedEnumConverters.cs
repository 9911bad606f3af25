/*
 * Converts each data-contract enum used by these contracts to and from its integer form in JSON.
 * For every enum there are three methods: Serialize for the plain value, Serialize for the
 * nullable value, and a To method that reads a parsed object back. The contracts pass these
 * methods to JsonBuilder.AddMember and to SetValue, so one enum always travels as a bare number in
 * both directions. Every pair in the class follows the same pattern, so a change to one type's
 * encoding should be made in all of its three methods together.
 */
using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Wfm
{
    public static class JsonSerializedEnumConverters
    {
        /// <summary>
        /// The cast writes the enum's numeric value, not its name, so renumbering the enum changes
        /// the JSON that is produced.
        /// </summary>
        public static String Serialize(ActivityTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        /// <summary>
        /// A null nullable writes JSON null through SerializeNull; otherwise it uses the same
        /// integer path as the plain overload.
        /// </summary>
        public static String Serialize(ActivityTypeDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value.Value);
        }

        /// <summary>
        /// Convert.ToInt32 accepts a boxed integer, a numeric string or a floating value, which it
        /// rounds to even, so 2.5 becomes 2 and 3.5 becomes 4. A null input gives 0, and a number
        /// outside the Int32 range throws OverflowException.
        /// </summary>
        public static ActivityTypeDataContract ToActivityTypeDataContract(Object input)
        {
            var converted = Convert.ToInt32(input);
            // Casting an int to an enum performs no check, so a number that no member names still
            // comes back as that raw value.
            return (ActivityTypeDataContract)converted;
        }
        public static String Serialize(DayOfWeekDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        public static String Serialize(DayOfWeekDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value.Value);
        }

        /// <summary>
        /// The same conversion applies here, so an input of "4" or 4 both yield
        /// (DayOfWeekDataContract)4, whatever that enum assigns to it.
        /// </summary>
        public static DayOfWeekDataContract ToDayOfWeekDataContract(Object input)
        {
            var converted = Convert.ToInt32(input);
            return (DayOfWeekDataContract)converted;
        }
        public static String Serialize(DenyReasonDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        public static String Serialize(DenyReasonDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value.Value);
        }

        /// <summary>
        /// A null input does not fail here but returns (DenyReasonDataContract)0.
        /// </summary>
        public static DenyReasonDataContract ToDenyReasonDataContract(Object input)
        {
            var converted = Convert.ToInt32(input);
            return (DenyReasonDataContract)converted;
        }
        public static String Serialize(PerformTradeStatusDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        public static String Serialize(PerformTradeStatusDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value.Value);
        }

        /// <summary>
        /// An integer from JSON passes through unchanged, so an out-of-range status is returned
        /// rather than rejected.
        /// </summary>
        public static PerformTradeStatusDataContract ToPerformTradeStatusDataContract(Object input)
        {
            var converted = Convert.ToInt32(input);
            return (PerformTradeStatusDataContract)converted;
        }
        public static String Serialize(TimeOffRequestStateDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        public static String Serialize(TimeOffRequestStateDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value.Value);
        }

        /// <summary>
        /// Input that cannot be parsed as a number, such as a non-numeric string, throws
        /// FormatException from Convert.ToInt32 before any cast takes place.
        /// </summary>
        public static TimeOffRequestStateDataContract ToTimeOffRequestStateDataContract(Object input)
        {
            var converted = Convert.ToInt32(input);
            return (TimeOffRequestStateDataContract)converted;
        }
        public static String Serialize(TimeOffRequestTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        public static String Serialize(TimeOffRequestTypeDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value.Value);
        }

        /// <summary>
        /// The result always comes from the numeric value and never from a member name, so text
        /// such as a member name given as a string throws instead of matching.
        /// </summary>
        public static TimeOffRequestTypeDataContract ToTimeOffRequestTypeDataContract(Object input)
        {
            var converted = Convert.ToInt32(input);
            return (TimeOffRequestTypeDataContract)converted;
        }
        public static String Serialize(TradeMatchStateDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        public static String Serialize(TradeMatchStateDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value.Value);
        }

        /// <summary>
        /// The same rounding applies, so a parsed 1.0 gives (TradeMatchStateDataContract)1.
        /// </summary>
        public static TradeMatchStateDataContract ToTradeMatchStateDataContract(Object input)
        {
            var converted = Convert.ToInt32(input);
            return (TradeMatchStateDataContract)converted;
        }
        public static String Serialize(TradeRequestStateDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        public static String Serialize(TradeRequestStateDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value.Value);
        }

        /// <summary>
        /// This round-trips with the Serialize overloads above: writing value n and reading it back
        /// yields n again.
        /// </summary>
        public static TradeRequestStateDataContract ToTradeRequestStateDataContract(Object input)
        {
            var converted = Convert.ToInt32(input);
            return (TradeRequestStateDataContract)converted;
        }
        public static String Serialize(WaitlistReasonDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        public static String Serialize(WaitlistReasonDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value.Value);
        }

        /// <summary>
        /// This is the last reader; its nullable writer above emits null for a missing value, but
        /// this method turns a null input into 0 and not into null.
        /// </summary>
        public static WaitlistReasonDataContract ToWaitlistReasonDataContract(Object input)
        {
            var converted = Convert.ToInt32(input);
            return (WaitlistReasonDataContract)converted;
        }
    }
}
