/*
 * A recursive-descent parser over one StringProcessor cursor. ParseValue looks at the next
 * non-space character and hands off to the parser for that kind. Each parser consumes its own text
 * and leaves the cursor just after it. Object and array parsers call ParseValue for their members,
 * so nesting depth follows the text. Parse checks at the end that nothing but whitespace is left.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace PELMEDEX.WebServices.Core
{
	/// <summary>
	/// Reads JSON text into plain values: objects become Dictionary&lt;string, object&gt;, arrays
	/// List&lt;object&gt;, numbers long or double, and strings, booleans and null as they are. Bad
	/// input throws the ArgumentException of StringProcessor, with the index and the whole text.
	/// </summary>
	public static class JsonParser
	{
		public static object Parse(string json)
		{
			if(json == null)
			{
				throw new ArgumentNullException("json");
			}

			StringProcessor processor				= new StringProcessor(json);
			object value							= ParseValue(processor);
			// Trailing whitespace is allowed, but anything else, as in "{} x", is rejected.
			SkipWhiteSpace(processor);
			if(!processor.IsAtEnd())
			{
				throw processor.CreateException("Unexpected text after the value.");
			}
			return value;
		}

		public static IDictionary<string, object> ParseObject(string json)
		{
			// The single entry point for data contracts, whose JSON must be an object. "[1]"
			// throws here.
			IDictionary<string, object> result		= Parse(json) as IDictionary<string, object>;
			if(result == null)
			{
				throw new ArgumentException("The JSON text is not an object: " + json, "json");
			}
			return result;
		}

		static object ParseValue(StringProcessor processor)
		{
			// The character is only inspected here. Each parser pops it itself, which is why
			// ParseNumber can record the start index.
			char next								= processor.MoveToNextNonEmptyChar();
			switch(next)
			{
				case '{':
					return ParseObjectValue(processor);
				case '[':
					return ParseArray(processor);
				case '"':
					return ParseString(processor);
				case 't':
					return ParseLiteral(processor, "true", true);
				case 'f':
					return ParseLiteral(processor, "false", false);
				case 'n':
					return ParseLiteral(processor, "null", null);
			}

			// A number must begin with '-' or a digit, so "+1" and ".5" are rejected.
			if(next == '-' || Char.IsDigit(next))
			{
				return ParseNumber(processor);
			}
			throw processor.CreateException("Unexpected character '" + next + "'.");
		}

		static Dictionary<string, object> ParseObjectValue(StringProcessor processor)
		{
			Dictionary<string, object> result		= new Dictionary<string, object>();
			// Consumes the '{' that ParseValue only peeked at.
			processor.Pop();
			// Handles "{}" up front, since the loop below always expects a member name.
			if(processor.MoveToNextNonEmptyChar() == '}')
			{
				processor.Pop();
				return result;
			}

			while(true)
			{
				if(processor.MoveToNextNonEmptyChar() != '"')
				{
					throw processor.CreateException("Expected a member name.");
				}
				string name							= ParseString(processor);
				if(processor.PopNextNonEmptyChar() != ':')
				{
					throw processor.CreateException("Expected ':'.");
				}
				// A repeated name overwrites the earlier value, so the last one wins.
				result[name]						= ParseValue(processor);

				char separator						= processor.PopNextNonEmptyChar();
				if(separator == '}')
				{
					return result;
				}
				if(separator != ',')
				{
					throw processor.CreateException("Expected ',' or '}'.");
				}
			}
		}

		static List<object> ParseArray(StringProcessor processor)
		{
			List<object> result						= new List<object>();
			processor.Pop();
			if(processor.MoveToNextNonEmptyChar() == ']')
			{
				processor.Pop();
				return result;
			}

			while(true)
			{
				result.Add(ParseValue(processor));

				char separator						= processor.PopNextNonEmptyChar();
				if(separator == ']')
				{
					return result;
				}
				if(separator != ',')
				{
					throw processor.CreateException("Expected ',' or ']'.");
				}
			}
		}

		static string ParseString(StringProcessor processor)
		{
			StringBuilder result					= new StringBuilder();
			processor.Pop();
			while(true)
			{
				// Raw characters, control characters included, are taken as they are.
				char current						= processor.Pop();
				if(current == '"')
				{
					return result.ToString();
				}
				if(current != '\\')
				{
					result.Append(current);
					continue;
				}

				char escaped						= processor.Pop();
				switch(escaped)
				{
					case '"':
					case '\\':
					case '/':
						result.Append(escaped);
						break;
					case 'b':
						result.Append('\b');
						break;
					case 'f':
						result.Append('\f');
						break;
					case 'n':
						result.Append('\n');
						break;
					case 'r':
						result.Append('\r');
						break;
					case 't':
						result.Append('\t');
						break;
					case 'u':
						int code;
						if(!Int32.TryParse(processor.Pop(4), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out code))
						{
							throw processor.CreateException("Bad \\u escape.");
						}
						result.Append((char)code);
						break;
					default:
						throw processor.CreateException("Bad escape '\\" + escaped + "'.");
				}
			}
		}

		static object ParseLiteral(StringProcessor processor, string literal, object value)
		{
			// Pops the whole word, first letter included, and compares it exactly, so "tru" or
			// "nul" fails.
			if(processor.Pop(literal.Length) != literal)
			{
				throw processor.CreateException("Expected '" + literal + "'.");
			}
			return value;
		}

		static object ParseNumber(StringProcessor processor)
		{
			int start								= processor.CurrentIndex;
			// Collects every run of number characters and leaves the check to TryParse. "1-2" is
			// collected, fails both parses and throws.
			while(processor.Peek.HasValue && "+-0123456789.eE".IndexOf(processor.Peek.Value) >= 0)
			{
				processor.Pop();
			}

			string text								= processor.Substring(start, processor.CurrentIndex - start);
			long integer;
			// Whole numbers become long: "12" gives 12. Text with a fraction, an exponent or a
			// value too large for long falls through to double: "1.5e3" gives 1500, and
			// "99999999999999999999" gives 1E+20.
			if(Int64.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out integer))
			{
				return integer;
			}
			double number;
			if(Double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
			{
				return number;
			}
			throw processor.CreateException("Bad number '" + text + "'.");
		}

		static void SkipWhiteSpace(StringProcessor processor)
		{
			// Whitespace is skipped only after the top-level value; inside values the processor's
			// MoveToNextNonEmptyChar and PopNextNonEmptyChar calls move past it.
			while(processor.Peek.HasValue && Char.IsWhiteSpace(processor.Peek.Value))
			{
				processor.Pop();
			}
		}
	}
}
