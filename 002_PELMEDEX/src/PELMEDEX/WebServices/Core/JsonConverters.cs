/*
 * Converts the plain values JsonParser produces (long, double, string, bool, null, Dictionary and
 * List) into the types that data contract constructors assign. Scalar converters wrap Convert or
 * parse the string; ToNullable adds a null check in front of them. ToObject, ToList and
 * ToDictionary take a converter for the inner values, so nested members are read by composing
 * calls. For example, ToList(j => j.ToObject(X.ConvertFromJson)) reads an array of objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace PELMEDEX.WebServices.Core
{
	/// <summary>
	/// Turns the plain values of JsonParser into typed ones. A value of the wrong kind throws
	/// (FormatException, InvalidCastException); the ToNullable forms turn a JSON null into null.
	/// </summary>
	public static class JsonConverters
	{
		public static string ToString(object input)
		{
			// Null stays null; a parsed number is printed with the invariant culture, so long 5
			// becomes "5".
			return input == null ? null : Convert.ToString(input, CultureInfo.InvariantCulture);
		}

		public static bool ToBoolean(this object input)
		{
			// Convert maps a null input to false, so a JSON null read through a non-nullable
			// converter gives the type's default instead of throwing.
			return Convert.ToBoolean(input, CultureInfo.InvariantCulture);
		}

		public static int ToInt32(this object input)
		{
			// A long outside the int range throws OverflowException. A double is rounded to the
			// nearest even number, so 2.5 gives 2.
			return Convert.ToInt32(input, CultureInfo.InvariantCulture);
		}

		public static double ToDouble(this object input)
		{
			return Convert.ToDouble(input, CultureInfo.InvariantCulture);
		}

		public static float ToSingle(this object input)
		{
			return Convert.ToSingle(input, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Reads ISO 8601 text; a value with a zone or a 'Z' comes back as UTC.
		/// </summary>
		public static DateTime ToDateTime(this object input)
		{
			// With AssumeUniversal, text without a zone is taken as UTC. AdjustToUniversal then
			// converts offsets, so "+02:00" at 10:00 gives 08:00 UTC with Kind Utc. A non-string
			// input fails the cast.
			return DateTime.Parse((string)input, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
		}

		/// <summary>
		/// Reads an ISO 8601 duration such as "PT1H30M", as JsonBuilder.SerializeDuration writes it.
		/// </summary>
		public static TimeSpan ToTimeSpan(this object input)
		{
			return XmlConvert.ToTimeSpan((string)input);
		}

		public static Uri ToUri(this object input)
		{
			// RelativeOrAbsolute also accepts paths without a scheme, such as "/a/b".
			return input == null ? null : new Uri((string)input, UriKind.RelativeOrAbsolute);
		}

		public static Guid ToGuid(this object input)
		{
			return Guid.Parse((string)input);
		}

		public static T? ToNullable<T>(this object input, Converter<T> converter) where T : struct
		{
			// The null test has to come before the converter, since the plain converters would
			// turn null into 0 or false.
			return input == null ? (T?)null : converter(input);
		}

		public static bool? ToNullableBoolean(this object input)
		{
			return ToNullable(input, ToBoolean);
		}

		public static int? ToNullableInt32(this object input)
		{
			return ToNullable(input, ToInt32);
		}

		public static double? ToNullableDouble(this object input)
		{
			return ToNullable(input, ToDouble);
		}

		public static float? ToNullableSingle(this object input)
		{
			return ToNullable(input, ToSingle);
		}

		public static DateTime? ToNullableDateTime(this object input)
		{
			return ToNullable(input, ToDateTime);
		}

		public static TimeSpan? ToNullableTimeSpan(this object input)
		{
			return ToNullable(input, ToTimeSpan);
		}

		public static T ToObject<T>(this object input, ObjectConverter<T> objectConverter)
		{
			// Nested objects arrive as the dictionaries JsonParser builds, so the cast holds for
			// parsed input.
			return input == null ? default(T) : objectConverter((IDictionary<string, object>)input);
		}

		public static List<T> ToList<T>(this object input, Converter<T> converter)
		{
			if(input == null)
			{
				return null;
			}

			List<T> result							= new List<T>();
			foreach(object item in (IEnumerable)input)
			{
				// Null array elements still go to the converter, so an element converter must
				// handle null, as ToObject does.
				result.Add(converter(item));
			}
			return result;
		}

		public static Dictionary<string, T> ToDictionary<T>(this object input, Converter<T> converter)
		{
			if(input == null)
			{
				return null;
			}

			Dictionary<string, T> result			= new Dictionary<string, T>();
			foreach(KeyValuePair<string, object> entry in (IDictionary<string, object>)input)
			{
				// Keys of a parsed object are already unique, so each entry lands once.
				result[entry.Key]					= converter(entry.Value);
			}
			return result;
		}

		public static List<T> CreateListFromJson<T>(string json, Converter<T> converter)
		{
			// Used when the whole response body is a JSON array.
			return ToList(JsonParser.Parse(json), converter);
		}
	}
}
