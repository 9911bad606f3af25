/*
 * Converts the directory enums to and from their JSON integer form. Each enum type has a Serialize
 * overload that writes the underlying int and a nullable overload that writes JSON null for a
 * missing value. A To… method for each type reads any convertible input back through
 * Convert.ToInt32 and casts the result. Writers call Serialize when building JSON, and readers
 * pass raw parsed values to the To… methods.
 */
using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Directories
{
    public static class JsonSerializedEnumConverters
    {
        /// <summary>
        /// Writes the enum's numeric value, not its name, so renaming a member keeps the wire
        /// format while renumbering changes it.
        /// </summary>
        public static string Serialize(ContactFilterTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        /// <summary>
        /// Null becomes JSON null; any other value takes the same integer path as the non-nullable
        /// overload.
        /// </summary>
        public static string Serialize(ContactFilterTypeDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }

            return JsonBuilder.SerializeInt((int) value);
        }

        /// <summary>
        /// The cast does not check the enum's defined members, so an input of 99 yields a
        /// ContactFilterTypeDataContract holding 99. Convert.ToInt32 turns null into 0 and rounds
        /// doubles to the nearest even integer (2.5 gives 2, 3.5 gives 4). It throws
        /// FormatException on non-numeric strings and OverflowException for values past the int
        /// range.
        /// </summary>
        public static ContactFilterTypeDataContract ToContactFilterTypeDataContract(object input)
        {
            int intValue = Convert.ToInt32(input);
            return (ContactFilterTypeDataContract)intValue;
        }

        public static string Serialize(ContactPropertyDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(ContactPropertyDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }

            return JsonBuilder.SerializeInt((int) value);
        }

        /// <summary>
        /// Follows the same conversion rules as ToContactFilterTypeDataContract: null gives 0, and
        /// undefined numbers pass through unchanged.
        /// </summary>
        public static ContactPropertyDataContract ToContactPropertyDataContract(object input)
        {
            int intValue = Convert.ToInt32(input);
            return (ContactPropertyDataContract)intValue;
        }

        public static string Serialize(DefaultPhoneNumberTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(DefaultPhoneNumberTypeDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }

            return JsonBuilder.SerializeInt((int) value);
        }

        /// <summary>
        /// A long such as 5L converts without loss inside the int range; larger values throw
        /// OverflowException.
        /// </summary>
        public static DefaultPhoneNumberTypeDataContract ToDefaultPhoneNumberTypeDataContract(object input)
        {
            int intValue = Convert.ToInt32(input);
            return (DefaultPhoneNumberTypeDataContract)intValue;
        }

        public static string Serialize(DirectoryCategoryDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(DirectoryCategoryDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }

            return JsonBuilder.SerializeInt((int) value);
        }

        /// <summary>
        /// A numeric string such as "3" converts to 3 through Convert.ToInt32 before the cast.
        /// </summary>
        public static DirectoryCategoryDataContract ToDirectoryCategoryDataContract(object input)
        {
            int intValue = Convert.ToInt32(input);
            return (DirectoryCategoryDataContract)intValue;
        }

        public static string Serialize(DirectoryDisplayTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(DirectoryDisplayTypeDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }

            return JsonBuilder.SerializeInt((int) value);
        }

        /// <summary>
        /// Any int, defined in the enum or not, comes back as a DirectoryDisplayTypeDataContract of
        /// that value.
        /// </summary>
        public static DirectoryDisplayTypeDataContract ToDirectoryDisplayTypeDataContract(object input)
        {
            int intValue = Convert.ToInt32(input);
            return (DirectoryDisplayTypeDataContract)intValue;
        }

        public static string Serialize(LookupComparisonTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(LookupComparisonTypeDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }

            return JsonBuilder.SerializeInt((int) value);
        }

        /// <summary>
        /// A double input such as 1.0 becomes 1; a fractional one is rounded rather than rejected.
        /// </summary>
        public static LookupComparisonTypeDataContract ToLookupComparisonTypeDataContract(object input)
        {
            int intValue = Convert.ToInt32(input);
            return (LookupComparisonTypeDataContract)intValue;
        }

        public static string Serialize(LookupEntryPropertyDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(LookupEntryPropertyDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }

            return JsonBuilder.SerializeInt((int) value);
        }

        /// <summary>
        /// Boolean input converts as well: true gives 1 and false gives 0.
        /// </summary>
        public static LookupEntryPropertyDataContract ToLookupEntryPropertyDataContract(object input)
        {
            int intValue = Convert.ToInt32(input);
            return (LookupEntryPropertyDataContract)intValue;
        }

        public static string Serialize(LookupEntryTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(LookupEntryTypeDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }

            return JsonBuilder.SerializeInt((int) value);
        }

        /// <summary>
        /// Input that does not implement IConvertible makes Convert.ToInt32 throw
        /// InvalidCastException.
        /// </summary>
        public static LookupEntryTypeDataContract ToLookupEntryTypeDataContract(object input)
        {
            int intValue = Convert.ToInt32(input);
            return (LookupEntryTypeDataContract)intValue;
        }

        public static string Serialize(SortDirectionDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        public static string Serialize(SortDirectionDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }

            return JsonBuilder.SerializeInt((int) value);
        }

        /// <summary>
        /// Round-trips with the Serialize overloads above: the int written out is read back as the
        /// same member.
        /// </summary>
        public static SortDirectionDataContract ToSortDirectionDataContract(object input)
        {
            int intValue = Convert.ToInt32(input);
            return (SortDirectionDataContract)intValue;
        }
    }
}
