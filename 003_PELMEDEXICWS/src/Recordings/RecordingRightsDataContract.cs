/*
 * Holds recording rights as bit flags: each member is a single bit, so rights combine with | and
 * are tested with & or HasFlag.
 */
using System;

namespace PELMEDEX.ICWS.Recordings
{
	[Flags]
	public enum RecordingRightsDataContract
	{
		/// <summary>
		/// Because NoRights is 0, HasFlag(NoRights) is true for every value.
		/// </summary>
		NoRights = 0,
		ReadAccess = 1,
		WriteAccess = 2,
		CanPlay = 4,
		CanExportOrArchive = 8,
		CanEmail = 16,
		CanScore = 32,
		CanViewParticipant = 64,
		CanDeleteRecording = 128,
		CanViewAuditTrail = 4096,
		CanViewScorecards = 8192,
		CanViewCustomAttributes = 16384,
		CanModifyCustomAttributes = 32768,
		CanViewTags = 65536,
		CanModifyTags = 131072,
		CanAddBookmarks = 262144,
		CanViewSignatureComments = 524288,
		CanDeleteScorecards = 1048576,
		CanAssignQuestionnaires = 2097152,
		EncumberedRecording = 1073741824
	}
}
