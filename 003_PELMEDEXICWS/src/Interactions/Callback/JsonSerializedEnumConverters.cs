using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Callback
{
	/// <summary>
	/// Provides enum parsing and serialization 
	/// </summary>
	public static class JsonSerializedEnumConverters 
	{
		/// <summary>
		/// Serializer function for the CallbackDispositionTypeDataContract enum.
		/// </summary>
		public static string Serialize(CallbackDispositionTypeDataContract value)
		{
			// The enum goes out as its underlying integer, not its name.
			return JsonBuilder.SerializeInt((int)value);
		}

		/// <summary>
		/// Serializer function for the CallbackDispositionTypeDataContract? enum.
		/// </summary>
		public static string Serialize(CallbackDispositionTypeDataContract? value)
		{
			// A missing value becomes JSON null rather than zero.
			if (!value.HasValue) return JsonBuilder.SerializeNull();
			return JsonBuilder.SerializeInt((int)value.Value);
		}

		/// <summary>
		/// Converter function for the CallbackDispositionTypeDataContract enum.
		/// </summary>
		public static CallbackDispositionTypeDataContract ToCallbackDispositionTypeDataContract(object input)
		{
			// Convert.ToInt32 accepts the boxed numeric forms a parser may return and throws on
			// non-numeric input; the cast does not check that the number is a defined member.
			int stageValue = Convert.ToInt32(input);
			return (CallbackDispositionTypeDataContract)stageValue;
		}
	}
}
