using System;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Licenses {
	/// <summary>
	/// Common serialization logic used to convert between various types and their dependent attribute values.
	/// </summary>
	public static class JsonSerializedEnumConverters {
		/// <summary>
		/// Serializes the value for <see cref="LicenseStatusDataContract"/>.
		/// </summary>
		/// <param name="value">The value that will be serialized.</param>
		/// <returns>The json related value for the attribute.</returns>
		public static string Serialize(LicenseStatusDataContract value) {
			// The enum is written as its underlying integer, so renumbering enum members changes
			// the wire format.
			return JsonBuilder.SerializeInt((int)value);
		}

		/// <summary>
		/// Serializes the nullable value for <see cref="LicenseStatusDataContract"/>.
		/// </summary>
		/// <param name="value">The nullable value that will be serialized.</param>
		/// <returns>Null if input parameter is null; otherwise, the corresponding dependent attribute value. Example: 2.</returns>
		public static string Serialize(LicenseStatusDataContract? value) {
			// A null input produces the JSON null literal rather than omitting the value.
			if (value == null) return JsonBuilder.SerializeNull();

			return JsonBuilder.SerializeInt((int)value.Value);
		}

		/// <summary>
		/// Converts the value obtained from a <see cref="LicenseStatusDataContract"/> json attribute into the associated enum type.
		/// Note that the input parameter must have been a type that came from parsed JSON.
		/// </summary>
		/// <param name="input">The parsed string. Example: 2.</param>
		/// <returns>The <see cref="LicenseStatusDataContract"/> enum corresponding to the parsed string.</returns>
		public static LicenseStatusDataContract ToLicenseStatusDataContract(object input) {
			// Any integer is cast without a range check, so an unknown server value yields an
			// undefined enum member instead of throwing. Convert.ToInt32 accepts boxed numerics
			// such as a parsed double 2.0, giving 2.
			return (LicenseStatusDataContract)Convert.ToInt32(input);
		}

		/// <summary>
		/// Serializes the value for <see cref="StageFailureActionDataContract"/>.
		/// </summary>
		/// <param name="value">The value that will be serialized.</param>
		/// <returns>The json related value for the attribute.</returns>
		public static string Serialize(StageFailureActionDataContract value) {
			return JsonBuilder.SerializeInt((int)value);
		}

		/// <summary>
		/// Serializes the nullable value for <see cref="StageFailureActionDataContract"/>.
		/// </summary>
		/// <param name="value">The nullable value that will be serialized.</param>
		/// <returns>Null if input parameter is null; otherwise, the corresponding dependent attribute value. Example: 2.</returns>
		public static string Serialize(StageFailureActionDataContract? value) {
			if (value == null) return JsonBuilder.SerializeNull();

			return JsonBuilder.SerializeInt((int)value.Value);
		}

		/// <summary>
		/// Converts the value obtained from a <see cref="StageFailureActionDataContract"/> json attribute into the associated enum type.
		/// Note that the input parameter must have been a type that came from parsed JSON.
		/// </summary>
		/// <param name="input">The parsed string. Example: 2.</param>
		/// <returns>The <see cref="StageFailureActionDataContract"/> enum corresponding to the parsed string.</returns>
		public static StageFailureActionDataContract ToStageFailureActionDataContract(object input) {
			// Any integer is cast without a range check, so an unknown server value yields an
			// undefined enum member instead of throwing.
			return (StageFailureActionDataContract)Convert.ToInt32(input);
		}
	}
}
