/*
 * Builds JSON text for outgoing data contracts. Each AddMember call appends one "name":value pair
 * to a shared buffer, and ToString wraps the buffer in braces. A value is written as "null", by
 * the serializer the caller passes, or by SerializeValue, which picks a format from the value's
 * runtime type. The static Serialize functions double as serializers for members, list items and
 * dictionary entries, so nested lists and contracts are built by composing them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;

namespace PELMEDEX.WebServices.Core
{
	/// <summary>
	/// Writes one JSON object member by member. A member is written when its HasValue flag is set,
	/// null included; an unset Required member is an error, an unset Optional one is left out. The
	/// static Serialize functions turn single values into JSON text.
	/// </summary>
	public class JsonBuilder
	{
		/// <summary>
		/// The 'T' is quoted as a literal. Z is written as plain text, which is correct only
		/// because SerializeDateTime converts to UTC first; an afternoon value ends like
		/// "T14:05:09.500Z".
		/// </summary>
		const string				_DateTimeFormat						= "yyyy-MM-dd'T'HH:mm:ss.fffZ";
		const string				_DateFormat							= "yyyy-MM-dd";
		const string				_TimeFormat							= "HH:mm:ss";
		const string				_NullText							= "null";

		/// <summary>
		/// Holds only the comma-separated members, never the braces, so more members can be
		/// appended until ToString is called.
		/// </summary>
		readonly StringBuilder		_Members							= new StringBuilder();

		/// <summary>
		/// Returns the builder, so calls can be chained.
		/// </summary>
		public JsonBuilder AddMember<T>(string propertyName, T value, bool hasValue, JsonBuilderOptions options = JsonBuilderOptions.Optional, Func<T, string> serializer = null)
		{
			// An unset member returns before anything is appended, so it leaves no stray comma
			// behind.
			if(!hasValue)
			{
				if(options == JsonBuilderOptions.Required)
				{
					throw new ArgumentException("Required member '" + propertyName + "' was not set.", propertyName);
				}
				return this;
			}

			// A comma goes before every member except the first. The first one finds the buffer
			// empty.
			if(_Members.Length > 0)
			{
				_Members.Append(',');
			}
			_Members.Append(SerializeString(propertyName));
			_Members.Append(':');
			// Null is handled here first, so a serializer never receives null. A Nullable<T> with
			// no value boxes to null and is also written as null.
			_Members.Append(value == null ? SerializeNull() : serializer != null ? serializer(value) : SerializeValue(value));
			return this;
		}

		/// <summary>
		/// For a member added without a serializer: the value is written by its own type.
		/// </summary>
		static string SerializeValue(object value)
		{
			// Types without a case here, such as long or DateTime, fall to the default and are
			// written as quoted invariant text. A long 5 becomes "5" in quotes.
			switch(value)
			{
				case string text:		return SerializeString(text);
				case bool flag:			return SerializeBoolean(flag);
				case int number:		return SerializeInt(number);
				case double number:		return SerializeDouble(number);
				case IDataContract contract: return contract.SerializeToJson();
				default:				return SerializeString(Convert.ToString(value, CultureInfo.InvariantCulture));
			}
		}

		/// <summary>
		/// Same as the main overload with Optional, for callers that pass a serializer but no
		/// options.
		/// </summary>
		public JsonBuilder AddMember<T>(string propertyName, T value, bool hasValue, Func<T, string> serializer)
		{
			return AddMember(propertyName, value, hasValue, JsonBuilderOptions.Optional, serializer);
		}

		public override string ToString()
		{
			return "{" + _Members + "}";
		}

		public static string SerializeNull()
		{
			return _NullText;
		}

		public static string SerializeString(string value)
		{
			if(value == null)
			{
				return _NullText;
			}

			StringBuilder result					= new StringBuilder(value.Length + 2);
			result.Append('"');
			foreach(char current in value)
			{
				switch(current)
				{
					case '"':
						result.Append("\\\"");
						break;
					case '\\':
						result.Append("\\\\");
						break;
					case '\n':
						result.Append("\\n");
						break;
					case '\r':
						result.Append("\\r");
						break;
					case '\t':
						result.Append("\\t");
						break;
					default:
						if(current < ' ')
						{
							result.AppendFormat(CultureInfo.InvariantCulture, "\\u{0:x4}", (int)current);
						}
						else
						{
							result.Append(current);
						}
						break;
				}
			}
			result.Append('"');
			return result.ToString();
		}

		public static string SerializeInt(int value)
		{
			return value.ToString(CultureInfo.InvariantCulture);
		}

		public static string SerializeInt(int? value)
		{
			return value.HasValue ? SerializeInt(value.Value) : _NullText;
		}

		public static string SerializeBoolean(bool value)
		{
			return value ? "true" : "false";
		}

		public static string SerializeBoolean(bool? value)
		{
			return value.HasValue ? SerializeBoolean(value.Value) : _NullText;
		}

		public static string SerializeDouble(double value)
		{
			// "R" gives text that parses back to the same double, and the invariant culture keeps
			// the decimal point a '.', so 0.1 is written as 0.1.
			return value.ToString("R", CultureInfo.InvariantCulture);
		}

		public static string SerializeDouble(double? value)
		{
			return value.HasValue ? SerializeDouble(value.Value) : _NullText;
		}

		public static string SerializeFloat(float value)
		{
			return value.ToString("R", CultureInfo.InvariantCulture);
		}

		public static string SerializeFloat(float? value)
		{
			return value.HasValue ? SerializeFloat(value.Value) : _NullText;
		}

		public static string SerializeDateTime(DateTime value)
		{
			// ToUniversalTime treats Local and Unspecified kinds as local time and leaves Utc
			// values unchanged.
			return SerializeString(value.ToUniversalTime().ToString(_DateTimeFormat, CultureInfo.InvariantCulture));
		}

		public static string SerializeDateTime(DateTime? value)
		{
			return value.HasValue ? SerializeDateTime(value.Value) : _NullText;
		}

		public static string SerializeDate(DateTime value)
		{
			// No conversion to UTC here. The calendar date of the value is written as it is.
			return SerializeString(value.ToString(_DateFormat, CultureInfo.InvariantCulture));
		}

		public static string SerializeDate(DateTime? value)
		{
			return value.HasValue ? SerializeDate(value.Value) : _NullText;
		}

		public static string SerializeTime(DateTime value)
		{
			return SerializeString(value.ToString(_TimeFormat, CultureInfo.InvariantCulture));
		}

		public static string SerializeTime(DateTime? value)
		{
			return value.HasValue ? SerializeTime(value.Value) : _NullText;
		}

		/// <summary>
		/// Durations are ISO 8601 text such as "PT1H30M", the form JsonConverters.ToTimeSpan reads.
		/// </summary>
		public static string SerializeDuration(TimeSpan value)
		{
			// XmlConvert writes the ISO 8601 form, so 90 minutes becomes "PT1H30M".
			return SerializeString(XmlConvert.ToString(value));
		}

		public static string SerializeDuration(TimeSpan? value)
		{
			return value.HasValue ? SerializeDuration(value.Value) : _NullText;
		}

		public static string SerializeUri(Uri value)
		{
			// OriginalString keeps the text the Uri was built from, relative paths included.
			return value == null ? _NullText : SerializeString(value.OriginalString);
		}

		public static string SerializeGuid(Guid value)
		{
			return SerializeString(value.ToString());
		}

		public static string SerializeGuid(Guid? value)
		{
			return value.HasValue ? SerializeGuid(value.Value) : _NullText;
		}

		public static string SerializeDataContract<T>(T value) where T : IDataContract
		{
			return value == null ? _NullText : value.SerializeToJson();
		}

		public static string SerializeList<T>(IEnumerable<T> list, Func<T, string> serializer)
		{
			if(list == null)
			{
				return _NullText;
			}

			StringBuilder result					= new StringBuilder("[");
			foreach(T item in list)
			{
				// A length greater than 1 means an item already follows the '[', so it works as
				// the "need a comma" test. An empty list gives "[]".
				if(result.Length > 1)
				{
					result.Append(',');
				}
				// Null items become null without calling the serializer, so serializers for
				// non-nullable types can be passed safely.
				result.Append(item == null ? _NullText : serializer(item));
			}
			return result.Append(']').ToString();
		}

		public static string SerializeDictionary<T>(IDictionary<string, T> dictionary, Func<T, string> serializer)
		{
			if(dictionary == null)
			{
				return _NullText;
			}

			StringBuilder result					= new StringBuilder("{");
			foreach(KeyValuePair<string, T> entry in dictionary)
			{
				if(result.Length > 1)
				{
					result.Append(',');
				}
				// Keys go through the same escaping as string values.
				result.Append(SerializeString(entry.Key)).Append(':');
				result.Append(entry.Value == null ? _NullText : serializer(entry.Value));
			}
			return result.Append('}').ToString();
		}
	}
}
