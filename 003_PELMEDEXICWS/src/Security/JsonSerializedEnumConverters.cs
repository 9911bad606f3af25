/*
 * Converts PasswordPolicyErrorIdEnumDataContract values to and from JSON through their integer
 * value, writing JSON null when a nullable value is empty.
 */
using PELMEDEX.ICWS.Security;
using PELMEDEX.WebServices.Core;
using System;

// ReSharper disable once CheckNamespace
namespace PELMEDEX.ICWS.Security
{
	public static class JsonSerializedEnumConverters
	{
		
		public static string Serialize(PasswordPolicyErrorIdEnumDataContract value)
		{
			return JsonBuilder.SerializeInt(((int)value));
		}

		public static string Serialize(PasswordPolicyErrorIdEnumDataContract? value)
		{
			if(!value.HasValue)
			{
				return JsonBuilder.SerializeNull();
			}
			return JsonBuilder.SerializeInt(((int)value.Value));
		}

		public static PasswordPolicyErrorIdEnumDataContract ToPasswordPolicyErrorIdEnumDataContract(object input)
		{
			// Convert.ToInt32 turns a null input into 0, and the cast below accepts any integer,
			// including numbers with no named member.
			var integerValue = Convert.ToInt32(input);
			return ((PasswordPolicyErrorIdEnumDataContract)integerValue);
		}
	}
}
