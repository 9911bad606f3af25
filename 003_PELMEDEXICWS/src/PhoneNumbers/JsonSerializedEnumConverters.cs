/*
 * Converts QueueTypeDataContract values to and from JSON through their underlying integer; a
 * nullable without a value serializes as JSON null.
 */
using System;
using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.PhoneNumbers
{
	public static class JsonSerializedEnumConverters
	{
		public static string Serialize(PELMEDEX.ICWS.PhoneNumbers.QueueTypeDataContract value)
		{
			return PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt((int)value);
		}
		public static string Serialize(PELMEDEX.ICWS.PhoneNumbers.QueueTypeDataContract? value)
		{
			if (!value.HasValue) { return PELMEDEX.WebServices.Core.JsonBuilder.SerializeNull(); }
			return PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt((int)value.Value);
		}
		public static PELMEDEX.ICWS.PhoneNumbers.QueueTypeDataContract ToQueueTypeDataContract(object input)
		{
			var value = Convert.ToInt32(input);
			// The cast does not check that the integer is a defined member, so unknown numbers
			// pass through unchanged.
			return (PELMEDEX.ICWS.PhoneNumbers.QueueTypeDataContract)value;
		}
	}
}
