/*
 * Writes VoicePromptActivationStateDataContract values to JSON as integers, writes JSON null for
 * an empty nullable, and reads them back from parsed JSON values.
 */
using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.VoicePrompts
{
	public static class JsonSerializedEnumConverters
	{
		public static string Serialize(VoicePromptActivationStateDataContract value)
		{
			return JsonBuilder.SerializeInt((int)value);
		}

		public static string Serialize(VoicePromptActivationStateDataContract? value)
		{
			if (!value.HasValue)
				return JsonBuilder.SerializeNull();

			return JsonBuilder.SerializeInt((int)value.Value);
		}

		public static VoicePromptActivationStateDataContract ToVoicePromptActivationStateDataContract(object input)
		{
			// Any integer is cast to the enum without checking that it names a defined member.
			int value = Convert.ToInt32(input);
			return (VoicePromptActivationStateDataContract)value;
		}

	}

}
