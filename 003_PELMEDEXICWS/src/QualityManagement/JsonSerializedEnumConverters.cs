/*
 * Turns five enum types into JSON integer text and back: each enum has a Serialize overload for
 * plain and nullable values, both writing the underlying int through JsonBuilder, and a To...
 * method that reads an integer from a parsed JSON value and casts it back.
 */
using System;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.QualityManagement
{
	/// <summary>
	/// Methods for serializing enum values on data contracts.
	/// </summary>
	public static class JsonSerializedEnumConverters
	{
		/// <summary>
		/// Writes the numeric value, not the member name, so a member whose value is 2 is written
		/// as 2.
		/// </summary>
		public static string Serialize(QuestionnaireQuestionLevelDataContract value)
		{
			return JsonBuilder.SerializeInt((int)value);
		}

		public static string Serialize(QuestionnaireQuestionLevelDataContract? value)
		{
			// A null nullable enum becomes JSON null rather than an integer, so an absent value
			// stays distinct from zero.
			if (!value.HasValue)
				return JsonBuilder.SerializeNull();
			
			return JsonBuilder.SerializeInt((int)value.Value);
		}

		public static QuestionnaireQuestionLevelDataContract ToQuestionnaireQuestionLevelDataContract(object input)
		{
			// Convert.ToInt32 accepts a boxed number or a numeric string; a null input yields 0,
			// and a value outside the Int32 range throws OverflowException.
			int underlying = Convert.ToInt32(input);
			// The cast does not check that the integer matches a defined member, so an unknown
			// value passes through unchanged.
			return (QuestionnaireQuestionLevelDataContract)underlying;
		}

		public static string Serialize(QuestionnaireResponseTypeDataContract value)
		{
			return JsonBuilder.SerializeInt((int)value);
		}

		public static string Serialize(QuestionnaireResponseTypeDataContract? value)
		{
			if (!value.HasValue)
				return JsonBuilder.SerializeNull();
			
			return JsonBuilder.SerializeInt((int)value.Value);
		}

		public static QuestionnaireResponseTypeDataContract ToQuestionnaireResponseTypeDataContract(object input)
		{
			int underlying = Convert.ToInt32(input);
			return (QuestionnaireResponseTypeDataContract)underlying;
		}

		public static string Serialize(ScorecardCalibrationDataContract value)
		{
			return JsonBuilder.SerializeInt((int)value);
		}

		public static string Serialize(ScorecardCalibrationDataContract? value)
		{
			if (!value.HasValue)
				return JsonBuilder.SerializeNull();
			
			return JsonBuilder.SerializeInt((int)value.Value);
		}

		public static ScorecardCalibrationDataContract ToScorecardCalibrationDataContract(object input)
		{
			int underlying = Convert.ToInt32(input);
			return (ScorecardCalibrationDataContract)underlying;
		}

		public static string Serialize(ScorecardScoringStateDataContract value)
		{
			return JsonBuilder.SerializeInt((int)value);
		}

		public static string Serialize(ScorecardScoringStateDataContract? value)
		{
			if (!value.HasValue)
				return JsonBuilder.SerializeNull();
			
			return JsonBuilder.SerializeInt((int)value.Value);
		}

		public static ScorecardScoringStateDataContract ToScorecardScoringStateDataContract(object input)
		{
			int underlying = Convert.ToInt32(input);
			return (ScorecardScoringStateDataContract)underlying;
		}

		public static string Serialize(ScorecardSignoffStateDataContract value)
		{
			return JsonBuilder.SerializeInt((int)value);
		}

		public static string Serialize(ScorecardSignoffStateDataContract? value)
		{
			if (!value.HasValue)
				return JsonBuilder.SerializeNull();
			
			return JsonBuilder.SerializeInt((int)value.Value);
		}

		public static ScorecardSignoffStateDataContract ToScorecardSignoffStateDataContract(object input)
		{
			// A fractional number is rounded by Convert.ToInt32, with halves going to the even
			// integer, so 2.5 becomes 2.
			int underlying = Convert.ToInt32(input);
			return (ScorecardSignoffStateDataContract)underlying;
		}
	}
}
