/*
 * Reads a string through one forward-only cursor, giving lookahead, consuming reads and whitespace
 * skipping for character-level parsing. Running out of input raises an ArgumentException that
 * carries the cursor position and the whole string.
 */
using System;

namespace PELMEDEX.WebServices.Core
{
	internal class StringProcessor
	{
		int _Index;
		readonly string _Str;

		internal StringProcessor(string str)
		{
			_Str = str;
		}

		public string Substring(int startIndex, int length)
		{
			return _Str.Substring(startIndex, length);
		}

		internal string RawString
		{
			get { return _Str; }
		}

		internal int CurrentIndex
		{
			get { return _Index; }
		}

		/// <summary>
		/// Returns null instead of throwing once the cursor is past the end, so callers can test
		/// for the end without catching.
		/// </summary>
		internal char? Peek
		{
			get
			{
				if(_Str.Length <= _Index)
				{
					return null;
				}

				return _Str[_Index];
			}
		}

		internal char Pop()
		{
			if(_Str.Length > _Index)
			{
				return _Str[_Index++];
			}
			throw CreateException("Unexpected end.");
		}

		/// <summary>
		/// Example: with "abcdef" and the cursor at 4, Pop(2) returns "ef" and moves the cursor to
		/// 6, while Pop(3) throws and leaves the cursor where it was.
		/// </summary>
		internal string Pop(int count)
		{
			if(_Index + count <= _Str.Length)
			{
				string retVal = _Str.Substring(_Index, count);
				_Index += count;
				return retVal;
			}
			throw CreateException("Unexpected end.");
		}

		internal bool IsAtEnd()
		{
			return (_Index == _Str.Length);
		}

		/// <summary>
		/// Skips whitespace and returns the next character without consuming it;
		/// PopNextNonEmptyChar below also consumes it.
		/// </summary>
		internal char MoveToNextNonEmptyChar()
		{
			while(_Str.Length > _Index)
			{
				char retValue = _Str[_Index];
				if(!Char.IsWhiteSpace(retValue))
				{
					return retValue;
				}
				_Index++;
			}
			throw CreateException("Unexpected end.");
		}

		internal char PopNextNonEmptyChar()
		{
			while(_Str.Length > _Index)
			{
				char retValue = _Str[_Index++];
				if(!Char.IsWhiteSpace(retValue))
				{
					return retValue;
				}
			}
			throw CreateException("Unexpected end.");
		}

		internal Exception CreateException(string message)
		{
			return new ArgumentException($"{message} ({_Index}): {_Str}");
		}
	}
}
