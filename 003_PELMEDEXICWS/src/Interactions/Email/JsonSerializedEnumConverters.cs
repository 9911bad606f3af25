using System;
using System.Diagnostics.CodeAnalysis;
using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Interactions.Email
{
    /// <summary>
    /// Provides helpers for converting strings, that represent enumerations, to the actual type.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public static class JsonSerializedEnumConverters
    {
        /// <summary>
        ///     Serialize an enumeration
        /// </summary>
        public static string Serialize(BodyTypeDataContract value)
        {
            // The enum goes out as its underlying integer, not its name, so renumbering a member
            // changes what the server receives.
            return JsonBuilder.SerializeInt((int)value);
        }
        
        /// <summary>
        ///     Serialize an enumeration
        /// </summary>
        public static string Serialize(BodyTypeDataContract? value)
        {
            // A null value is written as JSON null rather than being skipped or mapped to a
            // default member.
            if(value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value.Value);
        }
        /// <summary>
        /// Convert a value to the corresponding type
        /// </summary>
        /// <param name="input">The input value.</param>
        public static BodyTypeDataContract ToBodyTypeDataContract(object input)
        {
            // Convert.ToInt32 accepts numbers, numeric strings and booleans, and rounds fractional
            // values to the nearest integer; a null input becomes 0 and non-numeric text throws
            // FormatException.
            var intValue = Convert.ToInt32(input);
            // The cast is not range-checked, so an integer with no matching member still yields a
            // value of this enum type.
            return (BodyTypeDataContract)intValue;
        }
        
        /// <summary>
        ///     Serialize an enumeration
        /// </summary>
        public static string Serialize(EmailResponseAttachmentsDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        
        /// <summary>
        ///     Serialize an enumeration
        /// </summary>
        public static string Serialize(EmailResponseAttachmentsDataContract? value)
        {
            if(value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value.Value);
        }
        /// <summary>
        /// Convert a value to the corresponding type
        /// </summary>
        /// <param name="input">The input value.</param>
        public static EmailResponseAttachmentsDataContract ToEmailResponseAttachmentsDataContract(object input)
        {
            // Same conversion rules as the body type: null gives 0, non-numeric text throws, and
            // fractions are rounded.
            var intValue = Convert.ToInt32(input);
            // Integers outside the defined members pass through unchanged because the cast does
            // not validate them.
            return (EmailResponseAttachmentsDataContract)intValue;
        }
        
        /// <summary>
        ///     Serialize an enumeration
        /// </summary>
        public static string Serialize(EmailResponseTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        
        /// <summary>
        ///     Serialize an enumeration
        /// </summary>
        public static string Serialize(EmailResponseTypeDataContract? value)
        {
            if(value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value.Value);
        }
        /// <summary>
        /// Convert a value to the corresponding type
        /// </summary>
        /// <param name="input">The input value.</param>
        public static EmailResponseTypeDataContract ToEmailResponseTypeDataContract(object input)
        {
            // Same conversion rules as the other enums: null gives 0 and non-numeric text throws
            // FormatException.
            var intValue = Convert.ToInt32(input);
            return (EmailResponseTypeDataContract)intValue;
        }
        
        /// <summary>
        ///     Serialize an enumeration
        /// </summary>
        public static string Serialize(EmailSignatureStatusDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        
        /// <summary>
        ///     Serialize an enumeration
        /// </summary>
        public static string Serialize(EmailSignatureStatusDataContract? value)
        {
            if(value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value.Value);
        }
        /// <summary>
        /// Convert a value to the corresponding type
        /// </summary>
        /// <param name="input">The input value.</param>
        public static EmailSignatureStatusDataContract ToEmailSignatureStatusDataContract(object input)
        {
            // Same conversion rules as the other enums: null gives 0 and fractional values are
            // rounded.
            var intValue = Convert.ToInt32(input);
            return (EmailSignatureStatusDataContract)intValue;
        }
        
        /// <summary>
        ///     Serialize an enumeration
        /// </summary>
        public static string Serialize(EmailTypeDataContract value)
        {
            return JsonBuilder.SerializeInt((int)value);
        }
        
        /// <summary>
        ///     Serialize an enumeration
        /// </summary>
        public static string Serialize(EmailTypeDataContract? value)
        {
            if(value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value.Value);
        }
        /// <summary>
        /// Convert a value to the corresponding type
        /// </summary>
        /// <param name="input">The input value.</param>
        public static EmailTypeDataContract ToEmailTypeDataContract(object input)
        {
            // Same conversion rules as the other enums: null gives 0 and non-numeric text throws
            // FormatException.
            var intValue = Convert.ToInt32(input);
            return (EmailTypeDataContract)intValue;
        }
    }
}
