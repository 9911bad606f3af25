/*
 * Maps four statistics enum types to and from JSON integers. Each type has a Serialize overload
 * for plain values, one for nullable values, and a To… method that reads any convertible input
 * back into the enum.
 */
using System;
using System.Runtime.CompilerServices;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Statistics
{
    public static class JsonSerializedEnumConverters
    {
        /// <summary>
        /// Writes the underlying integer, so a cast value such as 5 is written as 5 whether or not
        /// it is a named member.
        /// </summary>
        public static String Serialize(StatisticDefinitionFlagDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        /// <summary>
        /// A null nullable writes JSON null. Any other value writes the same integer as the plain
        /// overload, and the other three enum types follow this same pattern.
        /// </summary>
        public static String Serialize(StatisticDefinitionFlagDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value);
        }

        /// <summary>
        /// Convert.ToInt32 accepts numbers and numeric strings: 3.0 gives 3, "7" gives 7, and 2.5
        /// rounds to 2. A null input gives 0, a non-numeric string throws FormatException, and a
        /// value beyond the Int32 range throws OverflowException. The cast does not check the
        /// result against the enum's named members.
        /// </summary>
        public static StatisticDefinitionFlagDataContract ToStatisticDefinitionFlagDataContract(Object input)
        {
            Int32 value = Convert.ToInt32(input);
            return ((StatisticDefinitionFlagDataContract)value);
        }

        public static String Serialize(StatisticErrorValueTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        public static String Serialize(StatisticErrorValueTypeDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value);
        }

        /// <summary>
        /// Uses the same conversion rules as the definition-flag reader, so any integer the input
        /// converts to comes back as this enum, named or not.
        /// </summary>
        public static StatisticErrorValueTypeDataContract ToStatisticErrorValueTypeDataContract(Object input)
        {
            Int32 value = Convert.ToInt32(input);
            return ((StatisticErrorValueTypeDataContract)value);
        }

        public static String Serialize(StatisticUnitsDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        public static String Serialize(StatisticUnitsDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value);
        }

        /// <summary>
        /// Also uses those rules, so "3" and 3.0 both read as the units value 3.
        /// </summary>
        public static StatisticUnitsDataContract ToStatisticUnitsDataContract(Object input)
        {
            Int32 value = Convert.ToInt32(input);
            return ((StatisticUnitsDataContract)value);
        }

        public static String Serialize(StatisticValueTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }

        public static String Serialize(StatisticValueTypeDataContract? value)
        {
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value);
        }

        /// <summary>
        /// The last of the four readers. Like the others, a null input yields the enum value 0.
        /// </summary>
        public static StatisticValueTypeDataContract ToStatisticValueTypeDataContract(Object input)
        {
            Int32 value = Convert.ToInt32(input);
            return ((StatisticValueTypeDataContract)value);
        }

    }
}
