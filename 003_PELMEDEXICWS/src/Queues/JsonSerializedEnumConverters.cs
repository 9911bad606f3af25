using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Queues
{
	/// <summary>Provides helper methods for serializing JSON to and from serialized enum
	/// data contract types.</summary>
	public static class JsonSerializedEnumConverters
	{
		/// <summary>
		/// Queue types are written as their integer value, not their name.
		/// </summary>
		public static string Serialize(QueueTypeDataContract value) { return JsonBuilder.SerializeInt((int)value); }
		public static string Serialize(QueueTypeDataContract? value) { return value.HasValue ? JsonBuilder.SerializeInt((int)value.Value) : JsonBuilder.SerializeNull(); }
		/// <summary>
		/// Reading goes through Convert.ToInt32 and a plain cast, so an integer that names no
		/// defined member is still returned unchanged.
		/// </summary>
		public static QueueTypeDataContract ToQueueTypeDataContract(object input) { var value = Convert.ToInt32(input); return (QueueTypeDataContract)value; }
	}
}
