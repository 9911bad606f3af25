/*
 * Declares a job state enum and job interfaces. The config and status interfaces both extend
 * IJobBase for Name and SubmittedUserId and each adds its own Id, so a class implementing both
 * fills the two Id declarations with one property.
 */
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.DataExtractor
{
    #region Enums

    public enum StateDataContract
    {
        /// <summary>
        /// Submitted is 0, so it is the state of any unassigned field.
        /// </summary>
        Submitted,
        Queued,
        Started,
        Failed,
        Canceled,
        Finished
    }

    #endregion

    public interface IJobBase
    {
        string Name { get; set; }
        string SubmittedUserId { get; set; }
    }

    public interface IJobConfigBase : IJobBase
    {
        string Id { get; set; }
        TablesDataContract Tables { get; set; }
        ViewsDataContract Views { get; set; }
        DateTime StartTimeFilter { get; set; }
        DateTime EndTimeFilter { get; set; }
        List<SiteIdFilterDataContract> SiteIdFilters { get; set; }
    }

    public interface IJobStatusBase : IJobBase
    {
        string Id { get; set; }
        int SubmittedUserSiteId { get; set; }
        DateTime SubmitTime { get; set; }
        /// <summary>
        /// These times are non-nullable DateTime, so a step the job never reached still holds
        /// DateTime.MinValue when left at its default. Each state above has one matching time, plus
        /// StateChangedTime.
        /// </summary>
        DateTime QueuedTime { get; set; }
        DateTime CanceledTime { get; set; }
        DateTime FinishedTime { get; set; }
        DateTime StartedTime { get; set; }
        DateTime FailedTime { get; set; }
        DateTime StateChangedTime { get; set; }
        string CancelUserId { get; set; }
        string OutputFolder { get; set; }
        string ErrorInfo { get; set; }
        StateDataContract State { get; set; }
    }
}
