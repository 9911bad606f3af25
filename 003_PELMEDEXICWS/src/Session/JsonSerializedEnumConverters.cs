/*
 * Converts SessionMessageReasonDataContract values to and from their JSON form. That form is the
 * enum's underlying integer, or JSON null when a nullable value is empty.
 */
using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Session
{
    public static class JsonSerializedEnumConverters
    {
        public static String Serialize(SessionMessageReasonDataContract value)
        {
            return JsonBuilder.SerializeInt((Int32)value);
        }

        public static String Serialize(SessionMessageReasonDataContract? value)
        {
            if (!value.HasValue)
            {
                return JsonBuilder.SerializeNull();
            }
            return JsonBuilder.SerializeInt((Int32)value.Value);
        }

        public static SessionMessageReasonDataContract ToSessionMessageReasonDataContract(Object input)
        {
            // Convert.ToInt32 accepts any convertible input, so a parsed number 2 or the string
            // "2" both yield 2, which is then cast to the enum.
            var value = Convert.ToInt32(input);
            return (SessionMessageReasonDataContract)value;
        }
    }
}
