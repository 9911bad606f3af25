/*
 * Lists questionnaire answer kinds; Unknown is 0, so an unset value reads as Unknown.
 */
namespace PELMEDEX.ICWS.QualityManagement
{
	public enum QuestionnaireResponseTypeDataContract
	{
		Unknown,
		FreeText,
		Integer,
		Numeric,
		Boolean,
		MultipleChoice
	}
}
