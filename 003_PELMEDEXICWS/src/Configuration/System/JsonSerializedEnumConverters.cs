using PELMEDEX.WebServices.Core;
using System;
using System.Diagnostics.CodeAnalysis;

namespace PELMEDEX.ICWS.Configuration.System {
	/// <summary>
	/// Defines a class containing static methods used for converting to and from non-standard JSON representation of enums
	/// </summary>
	public static class JsonSerializedEnumConverters {
		/// <summary>Converts a <see cref="PELMEDEX.ICWS.Configuration.System.ActionTypeDataContract" /> to string.</summary>
		/// <param name="value">ActionTypeDataContract value.</param>
		/// <returns>A string representation of the ActionTypeDataContract value.</returns>
		public static string Serialize(ActionTypeDataContract value) {
			// Enums are written as their underlying integer, not their name. A value with no named
			// member is written as its number too.
			return JsonBuilder.SerializeInt((int)value);
		}

		/// <summary>Converts a <see cref="System.Nullable&lt;PELMEDEX.ICWS.Configuration.System.ActionTypeDataContract&gt;" /> to string.</summary>
		/// <param name="value">ActionTypeDataContract value.</param>
		/// <returns>A string representation of the ActionTypeDataContract value.</returns>
		public static string Serialize(ActionTypeDataContract? value) {
			// A null value becomes the JSON null literal rather than a number.
			return value != null ? JsonBuilder.SerializeInt((int)value.Value) : JsonBuilder.SerializeNull();
		}

		/// <summary>Converts from an enum serialized to a JSON compliant object to the expected enum type.</summary>
		/// <param name="input">Serialized enum value to be converted.</param>
		/// <returns>The enum value.</returns>
		public static ActionTypeDataContract ToActionTypeDataContract(object input) {
			// Convert.ToInt32 maps null to 0. It parses numeric strings, and rounds doubles to the
			// nearest even integer, so 2.5 becomes 2. Non-numeric strings throw FormatException,
			// and values beyond the int range throw OverflowException.
			int value = Convert.ToInt32(input);
			// The cast does not check that the number is a defined member, so unknown server
			// values pass through as their raw number.
			return (ActionTypeDataContract)value;
		}

		/// <summary>Converts a <see cref="PELMEDEX.ICWS.Configuration.System.AttendantOverrideTypeDataContract" /> to string.</summary>
		/// <param name="value">AttendantOverrideTypeDataContract value.</param>
		/// <returns>A string representation of the AttendantOverrideTypeDataContract value.</returns>
		public static string Serialize(AttendantOverrideTypeDataContract value) {
			// Enums are written as their underlying integer, not their name.
			return JsonBuilder.SerializeInt((int)value);
		}

		/// <summary>Converts a <see cref="System.Nullable&lt;PELMEDEX.ICWS.Configuration.System.AttendantOverrideTypeDataContract&gt;" /> to string.</summary>
		/// <param name="value">AttendantOverrideTypeDataContract value.</param>
		/// <returns>A string representation of the AttendantOverrideTypeDataContract value.</returns>
		public static string Serialize(AttendantOverrideTypeDataContract? value) {
			// A null value becomes the JSON null literal rather than a number.
			return value != null ? JsonBuilder.SerializeInt((int)value.Value) : JsonBuilder.SerializeNull();
		}

		/// <summary>Converts from an enum serialized to a JSON compliant object to the expected enum type.</summary>
		/// <param name="input">Serialized enum value to be converted.</param>
		/// <returns>The enum value.</returns>
		public static AttendantOverrideTypeDataContract ToAttendantOverrideTypeDataContract(object input) {
			// A null input becomes 0, and a fractional number is rounded to the nearest even
			// integer, so 1.5 becomes 2.
			int value = Convert.ToInt32(input);
			// The cast does not check for a defined member, so undefined numbers are kept as they
			// are.
			return (AttendantOverrideTypeDataContract)value;
		}

		/// <summary>Converts a <see cref="PELMEDEX.ICWS.Configuration.System.DataSourceSubTypeDataContract" /> to string.</summary>
		/// <param name="value">DataSourceSubTypeDataContract value.</param>
		/// <returns>A string representation of the DataSourceSubTypeDataContract value.</returns>
		public static string Serialize(DataSourceSubTypeDataContract value) {
			// Enums are written as their underlying integer, not their name.
			return JsonBuilder.SerializeInt((int)value);
		}

		/// <summary>Converts a <see cref="System.Nullable&lt;PELMEDEX.ICWS.Configuration.System.DataSourceSubTypeDataContract&gt;" /> to string.</summary>
		/// <param name="value">DataSourceSubTypeDataContract value.</param>
		/// <returns>A string representation of the DataSourceSubTypeDataContract value.</returns>
		public static string Serialize(DataSourceSubTypeDataContract? value) {
			// A null value becomes the JSON null literal rather than a number.
			return value != null ? JsonBuilder.SerializeInt((int)value.Value) : JsonBuilder.SerializeNull();
		}

		/// <summary>Converts from an enum serialized to a JSON compliant object to the expected enum type.</summary>
		/// <param name="input">Serialized enum value to be converted.</param>
		/// <returns>The enum value.</returns>
		public static DataSourceSubTypeDataContract ToDataSourceSubTypeDataContract(object input) {
			// A null input becomes 0. Non-numeric strings throw FormatException.
			int value = Convert.ToInt32(input);
			// The cast does not check for a defined member, so undefined numbers are kept as they
			// are.
			return (DataSourceSubTypeDataContract)value;
		}

		/// <summary>Converts a <see cref="PELMEDEX.ICWS.Configuration.System.DataSourceTypeDataContract" /> to string.</summary>
		/// <param name="value">DataSourceTypeDataContract value.</param>
		/// <returns>A string representation of the DataSourceTypeDataContract value.</returns>
		public static string Serialize(DataSourceTypeDataContract value) {
			// Enums are written as their underlying integer, not their name.
			return JsonBuilder.SerializeInt((int)value);
		}

		/// <summary>Converts a <see cref="System.Nullable&lt;PELMEDEX.ICWS.Configuration.System.DataSourceTypeDataContract&gt;" /> to string.</summary>
		/// <param name="value">DataSourceTypeDataContract value.</param>
		/// <returns>A string representation of the DataSourceTypeDataContract value.</returns>
		public static string Serialize(DataSourceTypeDataContract? value) {
			// A null value becomes the JSON null literal rather than a number.
			return value != null ? JsonBuilder.SerializeInt((int)value.Value) : JsonBuilder.SerializeNull();
		}

		/// <summary>Converts from an enum serialized to a JSON compliant object to the expected enum type.</summary>
		/// <param name="input">Serialized enum value to be converted.</param>
		/// <returns>The enum value.</returns>
		public static DataSourceTypeDataContract ToDataSourceTypeDataContract(object input) {
			// A null input becomes 0. Values outside the int range throw OverflowException.
			int value = Convert.ToInt32(input);
			// The cast does not check for a defined member, so undefined numbers are kept as they
			// are.
			return (DataSourceTypeDataContract)value;
		}

		/// <summary>Converts a <see cref="PELMEDEX.ICWS.Configuration.System.DestinationTypeDataContract" /> to string.</summary>
		/// <param name="value">DestinationTypeDataContract value.</param>
		/// <returns>A string representation of the DestinationTypeDataContract value.</returns>
		public static string Serialize(DestinationTypeDataContract value) {
			// Enums are written as their underlying integer, not their name.
			return JsonBuilder.SerializeInt((int)value);
		}

		/// <summary>Converts a <see cref="System.Nullable&lt;PELMEDEX.ICWS.Configuration.System.DestinationTypeDataContract&gt;" /> to string.</summary>
		/// <param name="value">DestinationTypeDataContract value.</param>
		/// <returns>A string representation of the DestinationTypeDataContract value.</returns>
		public static string Serialize(DestinationTypeDataContract? value) {
			// A null value becomes the JSON null literal rather than a number.
			return value != null ? JsonBuilder.SerializeInt((int)value.Value) : JsonBuilder.SerializeNull();
		}

		/// <summary>Converts from an enum serialized to a JSON compliant object to the expected enum type.</summary>
		/// <param name="input">Serialized enum value to be converted.</param>
		/// <returns>The enum value.</returns>
		public static DestinationTypeDataContract ToDestinationTypeDataContract(object input) {
			// A null input becomes 0, and fractional numbers are rounded to the nearest even
			// integer.
			int value = Convert.ToInt32(input);
			// The cast does not check for a defined member, so undefined numbers are kept as they
			// are.
			return (DestinationTypeDataContract)value;
		}

		/// <summary>Converts a <see cref="PELMEDEX.ICWS.Configuration.System.ImageMimeTypeDataContract" /> to string.</summary>
		/// <param name="value">ImageMimeTypeDataContract value.</param>
		/// <returns>A string representation of the ImageMimeTypeDataContract value.</returns>
		public static string Serialize(ImageMimeTypeDataContract value) {
			// Enums are written as their underlying integer, not their name.
			return JsonBuilder.SerializeInt((int)value);
		}

		/// <summary>Converts a <see cref="System.Nullable&lt;PELMEDEX.ICWS.Configuration.System.ImageMimeTypeDataContract&gt;" /> to string.</summary>
		/// <param name="value">ImageMimeTypeDataContract value.</param>
		/// <returns>A string representation of the ImageMimeTypeDataContract value.</returns>
		public static string Serialize(ImageMimeTypeDataContract? value) {
			// A null value becomes the JSON null literal rather than a number.
			return value != null ? JsonBuilder.SerializeInt((int)value.Value) : JsonBuilder.SerializeNull();
		}

		/// <summary>Converts from an enum serialized to a JSON compliant object to the expected enum type.</summary>
		/// <param name="input">Serialized enum value to be converted.</param>
		/// <returns>The enum value.</returns>
		public static ImageMimeTypeDataContract ToImageMimeTypeDataContract(object input) {
			// A null input becomes 0. Non-numeric strings throw FormatException.
			int value = Convert.ToInt32(input);
			// The cast does not check for a defined member, so undefined numbers are kept as they
			// are.
			return (ImageMimeTypeDataContract)value;
		}

		/// <summary>Converts a <see cref="PELMEDEX.ICWS.Configuration.System.PopupTypeDataContract" /> to string.</summary>
		/// <param name="value">PopupTypeDataContract value.</param>
		/// <returns>A string representation of the PopupTypeDataContract value.</returns>
		public static string Serialize(PopupTypeDataContract value) {
			// Enums are written as their underlying integer, not their name.
			return JsonBuilder.SerializeInt((int)value);
		}

		/// <summary>Converts a <see cref="System.Nullable&lt;PELMEDEX.ICWS.Configuration.System.PopupTypeDataContract&gt;" /> to string.</summary>
		/// <param name="value">PopupTypeDataContract value.</param>
		/// <returns>A string representation of the PopupTypeDataContract value.</returns>
		public static string Serialize(PopupTypeDataContract? value) {
			// A null value becomes the JSON null literal rather than a number.
			return value != null ? JsonBuilder.SerializeInt((int)value.Value) : JsonBuilder.SerializeNull();
		}

		/// <summary>Converts from an enum serialized to a JSON compliant object to the expected enum type.</summary>
		/// <param name="input">Serialized enum value to be converted.</param>
		/// <returns>The enum value.</returns>
		public static PopupTypeDataContract ToPopupTypeDataContract(object input) {
			// A null input becomes 0. Values outside the int range throw OverflowException.
			int value = Convert.ToInt32(input);
			// The cast does not check for a defined member, so undefined numbers are kept as they
			// are.
			return (PopupTypeDataContract)value;
		}

		/// <summary>Converts a <see cref="PELMEDEX.ICWS.Configuration.System.SubstitutionTypeDataContract" /> to string.</summary>
		/// <param name="value">SubstitutionTypeDataContract value.</param>
		/// <returns>A string representation of the SubstitutionTypeDataContract value.</returns>
		public static string Serialize(SubstitutionTypeDataContract value) {
			// Enums are written as their underlying integer, not their name.
			return JsonBuilder.SerializeInt((int)value);
		}

		/// <summary>Converts a <see cref="System.Nullable&lt;PELMEDEX.ICWS.Configuration.System.SubstitutionTypeDataContract&gt;" /> to string.</summary>
		/// <param name="value">SubstitutionTypeDataContract value.</param>
		/// <returns>A string representation of the SubstitutionTypeDataContract value.</returns>
		public static string Serialize(SubstitutionTypeDataContract? value) {
			// A null value becomes the JSON null literal rather than a number.
			return value != null ? JsonBuilder.SerializeInt((int)value.Value) : JsonBuilder.SerializeNull();
		}

		/// <summary>Converts from an enum serialized to a JSON compliant object to the expected enum type.</summary>
		/// <param name="input">Serialized enum value to be converted.</param>
		/// <returns>The enum value.</returns>
		public static SubstitutionTypeDataContract ToSubstitutionTypeDataContract(object input) {
			// A null input becomes 0, and fractional numbers are rounded to the nearest even
			// integer.
			int value = Convert.ToInt32(input);
			// The cast does not check for a defined member, so undefined numbers are kept as they
			// are.
			return (SubstitutionTypeDataContract)value;
		}

		/// <summary>Converts a <see cref="PELMEDEX.ICWS.Configuration.System.SystemMailboxTypeDataContract" /> to string.</summary>
		/// <param name="value">SystemMailboxTypeDataContract value.</param>
		/// <returns>A string representation of the SystemMailboxTypeDataContract value.</returns>
		public static string Serialize(SystemMailboxTypeDataContract value) {
			// Enums are written as their underlying integer, not their name.
			return JsonBuilder.SerializeInt((int)value);
		}

		/// <summary>Converts a <see cref="System.Nullable&lt;PELMEDEX.ICWS.Configuration.System.SystemMailboxTypeDataContract&gt;" /> to string.</summary>
		/// <param name="value">SystemMailboxTypeDataContract value.</param>
		/// <returns>A string representation of the SystemMailboxTypeDataContract value.</returns>
		public static string Serialize(SystemMailboxTypeDataContract? value) {
			// A null value becomes the JSON null literal rather than a number.
			return value != null ? JsonBuilder.SerializeInt((int)value.Value) : JsonBuilder.SerializeNull();
		}

		/// <summary>Converts from an enum serialized to a JSON compliant object to the expected enum type.</summary>
		/// <param name="input">Serialized enum value to be converted.</param>
		/// <returns>The enum value.</returns>
		public static SystemMailboxTypeDataContract ToSystemMailboxTypeDataContract(object input) {
			// A null input becomes 0. Non-numeric strings throw FormatException, and values
			// outside the int range throw OverflowException.
			int value = Convert.ToInt32(input);
			// The cast does not check for a defined member, so undefined numbers are kept as they
			// are.
			return (SystemMailboxTypeDataContract)value;
		}
	}
}
