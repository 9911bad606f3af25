/*
 * Converts five recording enums to and from their integer JSON form. Each enum has a Serialize
 * overload that writes the cast int through JsonBuilder.SerializeInt. A nullable overload writes
 * JSON null for a missing value. A To method reads any value Convert.ToInt32 accepts and casts it
 * back to the enum.
 */
namespace PELMEDEX.ICWS.Recordings
{
    using global::System;

    using WebServices.Core;

    public static class JsonSerializedEnumConverters
    {
		public static string Serialize(CallTypeDataContract value)
		{
			return JsonBuilder.SerializeInt((int) value);
		}

		public static string Serialize(CallTypeDataContract? value)
		{
			// Null has to be caught before the cast, because casting a null nullable to int throws
			// InvalidOperationException.
			if (value == null) 
				return JsonBuilder.SerializeNull();
			return JsonBuilder.SerializeInt((int)value);
		}

		public static CallTypeDataContract ToCallTypeDataContract(object input)
		{
			// A null input gives 0 and a numeric string is parsed. A double such as 2.5 rounds to
			// 2, and a non-numeric string throws FormatException.
			var intValue = Convert.ToInt32(input);
			// The cast does not check that the number names a defined member, so 99 comes back as
			// an enum value with no name.
			return (CallTypeDataContract) intValue;
		}
		public static string Serialize(DirectionDataContract value)
		{
			return JsonBuilder.SerializeInt((int) value);
		}

		public static string Serialize(DirectionDataContract? value)
		{
			if (value == null) 
				return JsonBuilder.SerializeNull();
			return JsonBuilder.SerializeInt((int)value);
		}

		public static DirectionDataContract ToDirectionDataContract(object input)
		{
			var intValue = Convert.ToInt32(input);
			return (DirectionDataContract) intValue;
		}
		public static string Serialize(MediaTypeDataContract value)
		{
			return JsonBuilder.SerializeInt((int) value);
		}

		public static string Serialize(MediaTypeDataContract? value)
		{
			if (value == null) 
				return JsonBuilder.SerializeNull();
			return JsonBuilder.SerializeInt((int)value);
		}

		public static MediaTypeDataContract ToMediaTypeDataContract(object input)
		{
			var intValue = Convert.ToInt32(input);
			return (MediaTypeDataContract) intValue;
		}
		public static string Serialize(RecordingRightsDataContract value)
		{
			return JsonBuilder.SerializeInt((int) value);
		}

		public static string Serialize(RecordingRightsDataContract? value)
		{
			if (value == null) 
				return JsonBuilder.SerializeNull();
			return JsonBuilder.SerializeInt((int)value);
		}

		public static RecordingRightsDataContract ToRecordingRightsDataContract(object input)
		{
			var intValue = Convert.ToInt32(input);
			return (RecordingRightsDataContract) intValue;
		}
		public static string Serialize(RecordingTypeDataContract value)
		{
			return JsonBuilder.SerializeInt((int) value);
		}

		public static string Serialize(RecordingTypeDataContract? value)
		{
			if (value == null) 
				return JsonBuilder.SerializeNull();
			return JsonBuilder.SerializeInt((int)value);
		}

		public static RecordingTypeDataContract ToRecordingTypeDataContract(object input)
		{
			var intValue = Convert.ToInt32(input);
			return (RecordingTypeDataContract) intValue;
		}
    }
}
