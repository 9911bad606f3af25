/*
 * Question levels with explicit values 0 to 3, so a numeric comparison orders Optional below
 * Required below Critical.
 */
namespace PELMEDEX.ICWS.QualityManagement
{
    public enum QuestionnaireQuestionLevelDataContract
    {
        Unknown = 0, //QUESTION_LEVEL_UNKNOWN
        Optional = 1, //QUESTION_LEVEL_OPTIONAL
        Required = 2, //QUESTION_LEVEL_REQUIRED
        Critical = 3, //QUESTION_LEVEL_CRITICAL
    }
}
