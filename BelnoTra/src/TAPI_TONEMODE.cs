/*
 * Tone modes as bits 2 to 16; neither 0 nor 1 names a member.
 */
namespace BelnoTra
{
	public enum TAPI_TONEMODE
	{
		TTM_BILLING = 16, // 0x00000010
		TTM_BEEP = 8,
		TTM_BUSY = 4,
		TTM_RINGBACK = 2,
	}
}
