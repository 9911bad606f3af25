/*
 * Enumerates quality-management vocabulary: question importance, answer formats, calibration
 * marking, and the scoring and signoff progress of a scorecard.
 */
namespace PELMEDEX.ICWS.QualityManagement {
    public enum QuestionnaireQuestionLevelDataContract {
        Unknown = 0,
        Optional = 1,
        Required = 2,
        Critical = 3,
    }
    public enum QuestionnaireResponseTypeDataContract {
        Unknown = 0,
        FreeText = 1,
        Integer = 2,
        Numeric = 3,
        Boolean = 4,
        MultipleChoice = 5,
    }
    public enum ScorecardCalibrationDataContract {
        None = 0,
        Marked = 1,
        Required = 2,
    }
    /// <summary>
    /// Invalid is 0, so a default or unset scoring state reads as invalid rather than as assigned.
    /// </summary>
    public enum ScorecardScoringStateDataContract {
        Invalid = 0,
        Assigned = 1,
        InProgress = 2,
        Complete = 3,
    }
    public enum ScorecardSignoffStateDataContract {
        NotRequired = 0,
        InProgress = 1,
        Complete = 2,
    }
}
