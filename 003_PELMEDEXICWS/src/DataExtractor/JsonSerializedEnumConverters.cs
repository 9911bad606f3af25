using System;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.DataExtractor
{
    /// <summary>
    /// The enum JSON converters
    /// </summary>
    public static class JsonSerializedEnumConverters
    {
        /// <summary>
        /// Serializes the StateDataContract object.
        /// </summary>
        /// <param name="value">The value.</param>
        public static string Serialize(StateDataContract value)
        {
            // States are written as their integer value, so renumbering enum members changes the
            // JSON exchanged with the server.
            return JsonBuilder.SerializeInt((int)value);
        }
        /// <summary>
        /// Serializes the Nullable StateDataContract object.
        /// </summary>
        /// <param name="value">The value.</param>
        public static string Serialize(StateDataContract? value)
        {
            // A null state is written as JSON null, not omitted.
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((int)value.Value);
        }
        /// <summary>
        /// Converts to StateDataContract object.
        /// </summary>
        /// <param name="input">The input.</param>
        public static StateDataContract ToStateDataContract(Object input)
        {
            // No range check is made: an integer with no matching member still casts to
            // StateDataContract, and a null input becomes 0.
            int value = Convert.ToInt32(input);
            return (StateDataContract)value;
        }
        
    }
}
