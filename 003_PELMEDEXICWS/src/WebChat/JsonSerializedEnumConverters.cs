using Cwsa = PELMEDEX.ICWS.WebChat;

namespace PELMEDEX.ICWS.WebChat
{
    //
    // Summary:
    //     Converts enumerable JSON properties to and from string
    //     representations.
    public static class JsonSerializedEnumConverters
    {
        //
        // Summary:
        //     Serializes the specified enumeration value to a string.
        //
        // Parameters:
        //   value:
        //     The value of the 'ChatParticipantStateDataContract' enumeration to be
        //     serialized.
        //
        // Returns:
        //     The string representation of the enumeration value.
        public static string Serialize(Cwsa.ChatParticipantStateDataContract value)
        {
            // The enum travels as its integer value, not its name, so renumbering members changes
            // the wire format.
            return PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt((int)value);
        }
        //
        // Summary:
        //     Serializes the specified enumeration value to a string.
        //
        // Parameters:
        //   value:
        //     The value of the 'ChatParticipantStateDataContract' enumeration to be
        //     serialized.
        //
        // Returns:
        //     The string representation of the enumeration value.
        public static string Serialize(Cwsa.ChatParticipantStateDataContract? value)
        {
            // A missing value is written as JSON null instead of being left out.
            return value.HasValue
				? PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt((int)value.Value)
				: PELMEDEX.WebServices.Core.JsonBuilder.SerializeNull();
        }
        //
        // Summary:
        //     Converts the JSON object input value to its Cwsa.ChatParticipantStateDataContract
        //     enumeration equivalent.
        //
        // Parameters:
        //   input:
        //     The input value to convert.
        public static Cwsa.ChatParticipantStateDataContract ToChatParticipantStateDataContract(object input)
        {
            // Convert.ToInt32 accepts any numeric or numeric string input; null gives 0, and an
            // unparseable string throws FormatException.
            int enumInt = global::System.Convert.ToInt32(input);
            // The cast does not check that the integer is a defined member, so unknown values from
            // the server pass through unchanged.
            return (Cwsa.ChatParticipantStateDataContract)enumInt;
        }
    }
}
