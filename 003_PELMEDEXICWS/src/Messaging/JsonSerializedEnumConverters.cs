using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging
{
/// <summary>
    /// Provides methods to serialize variables of type <see cref="SubscriptionStateDataContract"/> as JSON strings.
    /// </summary>
    public static class JsonSerializedEnumConverters
    {
        /// <summary>
        /// Serializes a variable of type <see cref="SubscriptionStateDataContract"/> to its JSON string representation.
        /// </summary>
        /// <param name="value">The value to serialize.</param>
        /// <returns>The JSON string representation of the value.</returns>
        public static string Serialize(SubscriptionStateDataContract value)
        {
            // The enum is written as its underlying integer, so renumbering members changes the
            // wire value.
            return JsonBuilder.SerializeInt((int)value);
        }

        /// <summary>
        /// Serializes a variable of type <see cref="SubscriptionStateDataContract"/> to its JSON string representation.
        /// </summary>
        /// <param name="value">The value to serialize.</param>
        /// <returns>The JSON string representation of the value.</returns>
        public static string Serialize(SubscriptionStateDataContract? value)
        {
            // A nullable with no value becomes JSON null, not zero.
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            
            return JsonBuilder.SerializeInt((int)value.Value);
        }

        /// <summary>
        /// Converts a <see cref="object"/> to a variable of type <see cref="SubscriptionStateDataContract"/>.
        /// </summary>
        /// <param name="input">The input to convert.</param>
        /// <returns>An object of type <see cref="SubscriptionStateDataContract"/>.</returns>
        public static SubscriptionStateDataContract ToSubscriptionStateDataContract(object input)
        {
            // Convert.ToInt32 accepts numbers and numeric strings and throws on values it cannot
            // convert or that overflow Int32. The cast does not check membership, so an integer
            // with no matching member still becomes an enum value.
            int value = Convert.ToInt32(input);
            return (SubscriptionStateDataContract)value;
        }

    }
}
