/*
 * Speech API choice; MS_SAPI4 is 0, so it is the enum's default value.
 */
namespace BelnoTra
{
	public enum SPEECH_API
	{
		MS_SAPI5 = 1,
		MS_SAPI4 = 0,
	}
}
