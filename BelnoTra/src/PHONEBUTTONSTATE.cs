/*
 * Button states as single bits 1 to 8; the default zero names no member.
 */
namespace BelnoTra
{
	public enum PHONEBUTTONSTATE
	{
		BUTTONSTATE_UNAVAIL = 8,
		BUTTONSTATE_UNKNOWN = 4,
		BUTTONSTATE_DOWN = 2,
		BUTTONSTATE_UP = 1,
	}
}
