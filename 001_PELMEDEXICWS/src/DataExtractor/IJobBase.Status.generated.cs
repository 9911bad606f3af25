/*
 * Declares the status record of a data-extraction job: the submitting site, one timestamp per
 * lifecycle stage, the cancelling user, the output folder, error text and the current state, whose
 * values are defined below.
 */
namespace PELMEDEX.ICWS.DataExtractor {
    public interface IJobStatusBase : IJobBase {
        string Id { get; set; }
        int SubmittedUserSiteId { get; set; }
        System.DateTime SubmitTime { get; set; }
        System.DateTime QueuedTime { get; set; }
        System.DateTime CanceledTime { get; set; }
        System.DateTime FinishedTime { get; set; }
        System.DateTime StartedTime { get; set; }
        System.DateTime FailedTime { get; set; }
        System.DateTime StateChangedTime { get; set; }
        string CancelUserId { get; set; }
        string OutputFolder { get; set; }
        string ErrorInfo { get; set; }
        StateDataContract State { get; set; }
    }
}
namespace PELMEDEX.ICWS.DataExtractor {
    /// <summary>
    /// Each state has a matching timestamp on IJobStatusBase, such as Failed with FailedTime;
    /// Submitted is 0 and so is the default.
    /// </summary>
    public enum StateDataContract {
        Submitted = 0,
        Queued = 1,
        Started = 2,
        Failed = 3,
        Canceled = 4,
        Finished = 5,
    }
}
