using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Assistance
{
    /// <summary>
    /// Provides utilities for converting between the serialized JSON string values and their C# enum values.
    /// </summary>
    public static class JsonSerializedEnumConverters
    {
        /// <summary>
        /// Serializes an enum value into a JSON string value.
        /// </summary>
        /// <param name="value">Converts an AssistanceRequestParticipantActionDataContract value to a JSON string value.</param>
        /// <returns>A JSON string value corresponding to the enum type.</returns>
        public static string Serialize(AssistanceRequestParticipantActionDataContract value)
        {
            // The enum is written as its underlying integer, not its name. Renumbering a member
            // changes what is sent to the server.
            return JsonBuilder.SerializeInt((int)value);
        }

        /// <summary>
        /// Serializes an enum value into a JSON string value.
        /// </summary>
        /// <param name="value">Converts an AssistanceRequestParticipantActionDataContract value to a JSON string value.</param>
        /// <returns>A JSON string value corresponding to the enum type.</returns>
        public static string Serialize(AssistanceRequestParticipantActionDataContract? value)
        {
            // A null nullable becomes a JSON null rather than a number.
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value.Value);
        }


        /// <summary>
        /// Converts a serialized JSON string value to the appropriate enum type.
        /// </summary>
        /// <param name="input">The serialized JSON string value to convert to an AssistanceRequestParticipantActionDataContract</param>
        /// <returns>An enum value corresponding to the original JSON enum value.</returns>
        public static AssistanceRequestParticipantActionDataContract ToAssistanceRequestParticipantActionDataContract(object input)
        {
            // Convert.ToInt32 accepts numbers and numeric strings. It rounds fractional values,
            // for example 2.5 to 2 and 3.5 to 4, returns 0 for a null input, and throws on text
            // that is not numeric or values out of range.
            int intValue = Convert.ToInt32(input);
            // The cast does not check range. An integer with no matching member comes back as an
            // undefined enum value rather than an error.
            return (AssistanceRequestParticipantActionDataContract)intValue;
        }

        /// <summary>
        /// Serializes an enum value into a JSON string value.
        /// </summary>
        /// <param name="value">Converts an AssistanceRequestStateDataContract value to a JSON string value.</param>
        /// <returns>A JSON string value corresponding to the enum type.</returns>
        public static string Serialize(AssistanceRequestStateDataContract value)
        {
            // Written as the underlying integer, so member numbers must match the server's values.
            return JsonBuilder.SerializeInt((int)value);
        }

        /// <summary>
        /// Serializes an enum value into a JSON string value.
        /// </summary>
        /// <param name="value">Converts an AssistanceRequestStateDataContract value to a JSON string value.</param>
        /// <returns>A JSON string value corresponding to the enum type.</returns>
        public static string Serialize(AssistanceRequestStateDataContract? value)
        {
            // A null nullable becomes a JSON null.
            if (value == null)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value.Value);
        }


        /// <summary>
        /// Converts a serialized JSON string value to the appropriate enum type.
        /// </summary>
        /// <param name="input">The serialized JSON string value to convert to an AssistanceRequestStateDataContract</param>
        /// <returns>An enum value corresponding to the original JSON enum value.</returns>
        public static AssistanceRequestStateDataContract ToAssistanceRequestStateDataContract(object input)
        {
            // A null input gives 0, and a fractional number is rounded to the nearest even
            // integer. Input that is not numeric throws.
            int intValue = Convert.ToInt32(input);
            // Not range-checked. An unknown number becomes an undefined enum value.
            return (AssistanceRequestStateDataContract)intValue;
        }
    }
}
