namespace PELMEDEX.WebServices.Core
{
	/// <summary>
	/// The Range request header: a unit such as "items" and a closed (0-9), open (99-) or suffix
	/// (-500) range of positions.
	/// </summary>
	public class RangeParameter
	{
		readonly string				_RangeFormat;
		readonly long?				_StartPosition;
		readonly long?				_EndPosition;

		public RangeParameter(string rangeFormat, long? startPosition, long? endPosition)
		{
			_RangeFormat							= rangeFormat;
			_StartPosition							= startPosition;
			_EndPosition							= endPosition;
		}

		public string RangeFormat
		{
			get { return _RangeFormat; }
		}

		public long? StartPosition
		{
			get { return _StartPosition; }
		}

		public long? EndPosition
		{
			get { return _EndPosition; }
		}
	}
}
