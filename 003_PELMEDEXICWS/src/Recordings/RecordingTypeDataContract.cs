/*
 * Lists recording kinds numbered 0–2; Unknown is the zero default.
 */
namespace PELMEDEX.ICWS.Recordings
{
	public enum RecordingTypeDataContract
	{
		Unknown,
		PolicyRelated,
		SnippetRecording
	}
}
