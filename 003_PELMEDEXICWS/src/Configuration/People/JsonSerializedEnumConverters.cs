/*
 * Converts each enum type in this namespace to and from its JSON form, which is the plain
 * underlying integer. Every enum gets the same three methods: a Serialize for the value, a
 * Serialize for the nullable value that writes JSON null when empty, and a To method that reads a
 * parsed JSON value back. No step checks that a number read or written names a declared member, so
 * values pass through as their raw integers.
 */
namespace PELMEDEX.ICWS.Configuration.People
{
    using global::System;
    using PELMEDEX.WebServices.Core;

    public static class JsonSerializedEnumConverters
    {
        /// <summary>
        /// Writes the integer that the cast produces. For example, a member whose value is 2 is
        /// written as 2, not as its name.
        /// </summary>
        public static string Serialize(ActionDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        public static string Serialize(ActionDataContract? value)
        {
            // The HasValue guard must come first, because casting an empty nullable to int throws
            // InvalidOperationException.
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value);
        }
        public static ActionDataContract ToActionDataContract(object input)
        {
            // Convert.ToInt32 accepts any boxed numeric type, so a parser that returns long or
            // double still works. A null input gives 0.
            var enumValue = Convert.ToInt32(input);
            // The cast never validates its input. For example, an input of 99 becomes an enum
            // value of 99 even when no member is declared with that value.
            return (ActionDataContract)enumValue;
        }
        public static string Serialize(AvailabilityDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        public static string Serialize(AvailabilityDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value);
        }
        public static AvailabilityDataContract ToAvailabilityDataContract(object input)
        {
            // A numeric string input is parsed, so "3" gives 3. A string such as "abc" throws
            // FormatException.
            var enumValue = Convert.ToInt32(input);
            return (AvailabilityDataContract)enumValue;
        }
        public static string Serialize(EFaqSearchOptionsDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        public static string Serialize(EFaqSearchOptionsDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value);
        }
        public static EFaqSearchOptionsDataContract ToEFaqSearchOptionsDataContract(object input)
        {
            // A boolean input converts to 1 for true and 0 for false.
            var enumValue = Convert.ToInt32(input);
            return (EFaqSearchOptionsDataContract)enumValue;
        }
        public static string Serialize(InteractionTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        public static string Serialize(InteractionTypeDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value);
        }
        public static InteractionTypeDataContract ToInteractionTypeDataContract(object input)
        {
            // A floating-point input is rounded half to even, so 2.5 gives 2 and 3.5 gives 4.
            var enumValue = Convert.ToInt32(input);
            return (InteractionTypeDataContract)enumValue;
        }
        public static string Serialize(LocationDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        public static string Serialize(LocationDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value);
        }
        public static LocationDataContract ToLocationDataContract(object input)
        {
            // A null input becomes 0, which maps to whichever member has value 0, or to an unnamed
            // 0.
            var enumValue = Convert.ToInt32(input);
            return (LocationDataContract)enumValue;
        }
        public static string Serialize(LyncOptionDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        public static string Serialize(LyncOptionDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value);
        }
        public static LyncOptionDataContract ToLyncOptionDataContract(object input)
        {
            // A value outside the int range, such as 3000000000 boxed as a long, throws
            // OverflowException instead of wrapping.
            var enumValue = Convert.ToInt32(input);
            return (LyncOptionDataContract)enumValue;
        }
        public static string Serialize(MonitoredMailboxTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        public static string Serialize(MonitoredMailboxTypeDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value);
        }
        public static MonitoredMailboxTypeDataContract ToMonitoredMailboxTypeDataContract(object input)
        {
            // An input that does not implement IConvertible throws InvalidCastException, and so
            // does a JSON object or array.
            var enumValue = Convert.ToInt32(input);
            return (MonitoredMailboxTypeDataContract)enumValue;
        }
        public static string Serialize(MwiModeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        public static string Serialize(MwiModeDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value);
        }
        public static MwiModeDataContract ToMwiModeDataContract(object input)
        {
            // The rules here match the other To methods: numbers, numeric strings and booleans
            // convert, and null gives 0.
            var enumValue = Convert.ToInt32(input);
            return (MwiModeDataContract)enumValue;
        }
        public static string Serialize(PatternTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        public static string Serialize(PatternTypeDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value);
        }
        public static PatternTypeDataContract ToPatternTypeDataContract(object input)
        {
            // A negative input such as -1 passes through unchanged, because neither the conversion
            // nor the cast checks the range.
            var enumValue = Convert.ToInt32(input);
            return (PatternTypeDataContract)enumValue;
        }
        public static string Serialize(QueueColumnAttributeTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        public static string Serialize(QueueColumnAttributeTypeDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value);
        }
        public static QueueColumnAttributeTypeDataContract ToQueueColumnAttributeTypeDataContract(object input)
        {
            // The result is whatever integer the conversion yields. Callers that need a declared
            // member must check it themselves, for example with Enum.IsDefined.
            var enumValue = Convert.ToInt32(input);
            return (QueueColumnAttributeTypeDataContract)enumValue;
        }
        public static string Serialize(RelativeDayTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        public static string Serialize(RelativeDayTypeDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value);
        }
        public static RelativeDayTypeDataContract ToRelativeDayTypeDataContract(object input)
        {
            // The integer form is symmetric with Serialize, so any value written by Serialize
            // reads back as the same value here.
            var enumValue = Convert.ToInt32(input);
            return (RelativeDayTypeDataContract)enumValue;
        }
        public static string Serialize(RelativeMonthlyInstanceTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        public static string Serialize(RelativeMonthlyInstanceTypeDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value);
        }
        public static RelativeMonthlyInstanceTypeDataContract ToRelativeMonthlyInstanceTypeDataContract(object input)
        {
            // A double input that is not a whole number is rounded, so 1.6 reads back as 2.
            var enumValue = Convert.ToInt32(input);
            return (RelativeMonthlyInstanceTypeDataContract)enumValue;
        }
        public static string Serialize(SecureInputFormTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        public static string Serialize(SecureInputFormTypeDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value);
        }
        public static SecureInputFormTypeDataContract ToSecureInputFormTypeDataContract(object input)
        {
            // The same conversion and cast rules as the other To methods apply here.
            var enumValue = Convert.ToInt32(input);
            return (SecureInputFormTypeDataContract)enumValue;
        }
        public static string Serialize(WebClientFaxFormatDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        public static string Serialize(WebClientFaxFormatDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value);
        }
        public static WebClientFaxFormatDataContract ToWebClientFaxFormatDataContract(object input)
        {
            // The fax format value is read as its raw integer, with no mapping to names.
            var enumValue = Convert.ToInt32(input);
            return (WebClientFaxFormatDataContract)enumValue;
        }
        public static string Serialize(WorkgroupQueueTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        public static string Serialize(WorkgroupQueueTypeDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value);
        }
        public static WorkgroupQueueTypeDataContract ToWorkgroupQueueTypeDataContract(object input)
        {
            // This is the last enum in the set, and it keeps the same integer round trip as
            // Serialize.
            var enumValue = Convert.ToInt32(input);
            return (WorkgroupQueueTypeDataContract)enumValue;
        }
    }
}
