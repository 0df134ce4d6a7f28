/*
 * Speak-progress states as bits: START 1, COMPLETE 2, BOOKMARK 4.
 */
namespace BelnoTra
{
	public enum TTS_SPEAK_STATE
	{
		TTS_SPEAK_BOOKMARK = 4,
		TTS_SPEAK_COMPLETE = 2,
		TTS_SPEAK_START = 1,
	}
}
