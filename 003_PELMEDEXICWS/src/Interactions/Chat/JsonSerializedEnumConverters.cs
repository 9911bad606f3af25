/*
 * Converts the chat enums to and from JSON as plain integers. Serialize writes the enum's int
 * value, and the nullable overloads write JSON null when there is no value. The To methods read a
 * parsed JSON value back through Convert.ToInt32 and cast the result to the enum.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Interactions.Chat
{
	public static class JsonSerializedEnumConverters
	{
		public static string Serialize(ChatMemberTypeDataContract value)
		{
			return JsonBuilder.SerializeInt((int) value);
		}
		
		public static string Serialize(ChatMemberTypeDataContract? value)
		{
			if (!value.HasValue)
			{
				return JsonBuilder.SerializeNull();
			}

			return JsonBuilder.SerializeInt((int) value.Value);
		}

		public static ChatMemberTypeDataContract ToChatMemberTypeDataContract(object input)
		{
			// Convert.ToInt32 accepts boxed numbers of other types and numeric strings, returns 0
			// for null, and throws OverflowException beyond the int range. The cast keeps any
			// integer, whether or not the enum names it.
			int convertedInput = Convert.ToInt32(input);
			return (ChatMemberTypeDataContract) convertedInput;
		}
		
		public static string Serialize(ChatMessageTypeDataContract value)
		{
			return JsonBuilder.SerializeInt((int) value);
		}
		
		public static string Serialize(ChatMessageTypeDataContract? value)
		{
			if (!value.HasValue)
			{
				return JsonBuilder.SerializeNull();
			}

			return JsonBuilder.SerializeInt((int) value.Value);
		}

		public static ChatMessageTypeDataContract ToChatMessageTypeDataContract(object input)
		{
			// Same conversion and cast as for the member type, so the same input rules apply to
			// message types.
			int convertedInput = Convert.ToInt32(input);
			return (ChatMessageTypeDataContract) convertedInput;
		}					
	}
}
