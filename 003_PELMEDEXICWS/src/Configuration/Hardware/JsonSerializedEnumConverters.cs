/*
 * Converts the line and structured-parameter enum values of the hardware configuration to and from
 * JSON as plain integers. Every enum gets three methods: a Serialize for the value, a Serialize
 * for its nullable form that writes JSON null when empty, and a To-prefixed reader that turns a
 * raw JSON object into the enum through Convert.ToInt32 and a cast. Member names are neither
 * written nor read, so changing a member's number changes both what is written and how stored
 * numbers read back. The Serialize overloads have the Func<T, string> shape that
 * JsonBuilder.AddMember takes, and C# picks the nullable overload for Nullable arguments.
 */
namespace PELMEDEX.ICWS.Configuration.Hardware
{
    using PELMEDEX.WebServices.Core;
    using global::System;

    public static class JsonSerializedEnumConverters
    {
        /// <summary>
        /// Writes only the underlying integer. A member whose value is 2 becomes the JSON text 2,
        /// and the member's name never reaches the output.
        /// </summary>
        public static string Serialize(LineAccessValidationDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        /// <summary>
        /// An empty nullable goes to SerializeNull. A present one takes the same integer path as
        /// the plain overload, so both overloads agree for every non-null value.
        /// </summary>
        public static string Serialize(Nullable<LineAccessValidationDataContract> value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        /// <summary>
        /// Readers cannot all share one name, because C# does not overload on return type alone and
        /// every reader takes object; hence there is one To-prefixed name per enum.
        /// </summary>
        public static LineAccessValidationDataContract ToLineAccessValidationDataContract(object input)
        {
            // Convert.ToInt32 takes any IConvertible. A boxed long 3 gives 3; a double 2.5 gives 2
            // and 3.5 gives 4, because halves round to even; the string "4" gives 4.
            int num = Convert.ToInt32(input);
            // The cast checks no range, so a number with no named member still yields an enum
            // value holding that number.
            return (LineAccessValidationDataContract) num;
        }

        public static string Serialize(LineAddressFamilyDataContract value)
        {
            // The explicit int cast is what turns the enum into the number SerializeInt writes;
            // enums do not convert to int implicitly.
            return JsonBuilder.SerializeInt((int) value);
        }

        public static string Serialize(Nullable<LineAddressFamilyDataContract> value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        /// <summary>
        /// A null input gives 0, since Convert.ToInt32 returns 0 for a null object, so the result
        /// is the enum's zero value whether or not a member is named for it.
        /// </summary>
        public static LineAddressFamilyDataContract ToLineAddressFamilyDataContract(object input)
        {
            int num = Convert.ToInt32(input);
            return (LineAddressFamilyDataContract) num;
        }

        public static string Serialize(LineAudioPathDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        public static string Serialize(Nullable<LineAudioPathDataContract> value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        public static LineAudioPathDataContract ToLineAudioPathDataContract(object input)
        {
            // A long outside the int range, such as 3000000000, throws OverflowException instead
            // of wrapping around.
            int num = Convert.ToInt32(input);
            return (LineAudioPathDataContract) num;
        }

        public static string Serialize(LineAudioProtocolDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        public static string Serialize(Nullable<LineAudioProtocolDataContract> value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        public static LineAudioProtocolDataContract ToLineAudioProtocolDataContract(object input)
        {
            // A string that is not a whole number, such as "abc" or "1.5", throws FormatException.
            int num = Convert.ToInt32(input);
            return (LineAudioProtocolDataContract) num;
        }

        public static string Serialize(LineCallAnalysisTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        public static string Serialize(Nullable<LineCallAnalysisTypeDataContract> value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        public static LineCallAnalysisTypeDataContract ToLineCallAnalysisTypeDataContract(object input)
        {
            // An object that does not implement IConvertible, such as a nested dictionary or list,
            // throws InvalidCastException here.
            int num = Convert.ToInt32(input);
            return (LineCallAnalysisTypeDataContract) num;
        }

        public static string Serialize(LineCalledAddressSelectionDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        public static string Serialize(Nullable<LineCalledAddressSelectionDataContract> value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        public static LineCalledAddressSelectionDataContract ToLineCalledAddressSelectionDataContract(object input)
        {
            // A boxed bool converts as well: true gives 1 and false gives 0, so a JSON boolean
            // reads as the enum value 1 or 0.
            int num = Convert.ToInt32(input);
            return (LineCalledAddressSelectionDataContract) num;
        }

        public static string Serialize(LineCallingAddressDivertedCallsDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        public static string Serialize(Nullable<LineCallingAddressDivertedCallsDataContract> value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        public static LineCallingAddressDivertedCallsDataContract ToLineCallingAddressDivertedCallsDataContract(object input)
        {
            // A boxed char converts to its character code, not its digit: '7' gives 55.
            int num = Convert.ToInt32(input);
            return (LineCallingAddressDivertedCallsDataContract) num;
        }

        public static string Serialize(LineCallingAddressDivertedCallsFromHeaderAddressDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        public static string Serialize(Nullable<LineCallingAddressDivertedCallsFromHeaderAddressDataContract> value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        /// <summary>
        /// Round trip: Serialize writes n and this reader turns n back into the same member, as
        /// long as the enum's numbers are the same as when the value was stored.
        /// </summary>
        public static LineCallingAddressDivertedCallsFromHeaderAddressDataContract ToLineCallingAddressDivertedCallsFromHeaderAddressDataContract(object input)
        {
            int num = Convert.ToInt32(input);
            return (LineCallingAddressDivertedCallsFromHeaderAddressDataContract) num;
        }

        public static string Serialize(LineCallingAddressNormalCallsDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        /// <summary>
        /// A caller holding a plain enum value reaches the non-nullable overload, while a Nullable
        /// argument selects this one, because C# resolves overloads by the argument's static type.
        /// </summary>
        public static string Serialize(Nullable<LineCallingAddressNormalCallsDataContract> value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        public static LineCallingAddressNormalCallsDataContract ToLineCallingAddressNormalCallsDataContract(object input)
        {
            int num = Convert.ToInt32(input);
            return (LineCallingAddressNormalCallsDataContract) num;
        }

        public static string Serialize(LineCallingAddressNormalCallsFromHeaderAddressDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        public static string Serialize(Nullable<LineCallingAddressNormalCallsFromHeaderAddressDataContract> value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        /// <summary>
        /// A double NaN or infinity cannot become an int and throws OverflowException.
        /// </summary>
        public static LineCallingAddressNormalCallsFromHeaderAddressDataContract ToLineCallingAddressNormalCallsFromHeaderAddressDataContract(object input)
        {
            int num = Convert.ToInt32(input);
            return (LineCallingAddressNormalCallsFromHeaderAddressDataContract) num;
        }

        public static string Serialize(LineCallingAddressSelectionDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        public static string Serialize(Nullable<LineCallingAddressSelectionDataContract> value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        public static LineCallingAddressSelectionDataContract ToLineCallingAddressSelectionDataContract(object input)
        {
            // An empty string throws FormatException; only a null object falls back to 0.
            int num = Convert.ToInt32(input);
            return (LineCallingAddressSelectionDataContract) num;
        }

        public static string Serialize(LineDTMFTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        public static string Serialize(Nullable<LineDTMFTypeDataContract> value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        public static LineDTMFTypeDataContract ToLineDTMFTypeDataContract(object input)
        {
            // Numeric strings may carry leading zeros and a plus sign: "007" gives 7 and "+3"
            // gives 3.
            int num = Convert.ToInt32(input);
            return (LineDTMFTypeDataContract) num;
        }

        public static string Serialize(LineDiversionInfoDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        public static string Serialize(Nullable<LineDiversionInfoDataContract> value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        public static LineDiversionInfoDataContract ToLineDiversionInfoDataContract(object input)
        {
            // A string with a group separator, such as "1,000", throws FormatException, because
            // the parse accepts only whitespace and a leading sign around the digits.
            int num = Convert.ToInt32(input);
            return (LineDiversionInfoDataContract) num;
        }

        public static string Serialize(LineDiversionMethodDataContract value)
        {
            // A member with a negative value stays negative through the cast: -1 is handed to
            // SerializeInt as -1.
            return JsonBuilder.SerializeInt((int) value);
        }

        public static string Serialize(Nullable<LineDiversionMethodDataContract> value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        public static LineDiversionMethodDataContract ToLineDiversionMethodDataContract(object input)
        {
            // A boxed decimal rounds half to even like a double: 4.5m gives 4 and 5.5m gives 6.
            int num = Convert.ToInt32(input);
            return (LineDiversionMethodDataContract) num;
        }

        public static string Serialize(LineFaxProtocolDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        public static string Serialize(Nullable<LineFaxProtocolDataContract> value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        public static LineFaxProtocolDataContract ToLineFaxProtocolDataContract(object input)
        {
            // A double that rounds past the int range, such as 2147483648.0, throws
            // OverflowException rather than being clamped.
            int num = Convert.ToInt32(input);
            return (LineFaxProtocolDataContract) num;
        }

        public static string Serialize(LineMediaAddressFamilyDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        public static string Serialize(Nullable<LineMediaAddressFamilyDataContract> value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        public static LineMediaAddressFamilyDataContract ToLineMediaAddressFamilyDataContract(object input)
        {
            // Smaller integer types widen without loss: a boxed byte 5 gives 5 and a boxed short
            // -5 gives -5.
            int num = Convert.ToInt32(input);
            return (LineMediaAddressFamilyDataContract) num;
        }

        public static string Serialize(LineSecurityDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        public static string Serialize(Nullable<LineSecurityDataContract> value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        public static LineSecurityDataContract ToLineSecurityDataContract(object input)
        {
            // The number comes back the same whatever the input's type, so 6, 6L and "6" all give
            // the member with value 6.
            int num = Convert.ToInt32(input);
            return (LineSecurityDataContract) num;
        }

        public static string Serialize(LineSendExtensionDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        public static string Serialize(Nullable<LineSendExtensionDataContract> value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        public static LineSendExtensionDataContract ToLineSendExtensionDataContract(object input)
        {
            // Nothing here catches an exception from Convert.ToInt32, so it propagates to whatever
            // converter called the reader.
            int num = Convert.ToInt32(input);
            return (LineSendExtensionDataContract) num;
        }

        public static string Serialize(LineTransportProtocolDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        public static string Serialize(Nullable<LineTransportProtocolDataContract> value)
        {
            // HasValue is tested before Value is read, so the empty case never reaches Value,
            // which would throw InvalidOperationException.
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        public static LineTransportProtocolDataContract ToLineTransportProtocolDataContract(object input)
        {
            int num = Convert.ToInt32(input);
            return (LineTransportProtocolDataContract) num;
        }

        public static string Serialize(LineUsageDataContract value)
        {
            // In the default unchecked context the cast does not throw, so any value of the enum,
            // named or not, produces a number.
            return JsonBuilder.SerializeInt((int) value);
        }

        public static string Serialize(Nullable<LineUsageDataContract> value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        public static LineUsageDataContract ToLineUsageDataContract(object input)
        {
            // A value read here and passed to the matching Serialize gives back the number that
            // was read, so an unnamed value such as 99 survives a read and a write unchanged.
            int num = Convert.ToInt32(input);
            return (LineUsageDataContract) num;
        }

        public static string Serialize(LineUserToUserConversionDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        public static string Serialize(Nullable<LineUserToUserConversionDataContract> value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        public static LineUserToUserConversionDataContract ToLineUserToUserConversionDataContract(object input)
        {
            // A boxed float converts like a double: 1.5f gives 2 and 2.5f also gives 2.
            int num = Convert.ToInt32(input);
            return (LineUserToUserConversionDataContract) num;
        }

        public static string Serialize(LineUserToUserHeaderDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        public static string Serialize(Nullable<LineUserToUserHeaderDataContract> value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        public static LineUserToUserHeaderDataContract ToLineUserToUserHeaderDataContract(object input)
        {
            // Whitespace around a number inside a string is ignored, and a sign is allowed: " -2 "
            // gives -2 and "8 " gives 8.
            int num = Convert.ToInt32(input);
            return (LineUserToUserHeaderDataContract) num;
        }

        public static string Serialize(StructuredParameterTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int) value);
        }

        public static string Serialize(Nullable<StructuredParameterTypeDataContract> value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int) value.Value);
        }

        /// <summary>
        /// A double in exponent form converts like any other double: 1e2 gives 100.
        /// </summary>
        public static StructuredParameterTypeDataContract ToStructuredParameterTypeDataContract(object input)
        {
            int num = Convert.ToInt32(input);
            return (StructuredParameterTypeDataContract) num;
        }
    }
}
