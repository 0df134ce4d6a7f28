/*
 * Digit modes as fixed integer codes 1, 2, 4 and 5; none is zero.
 */
namespace BelnoTra
{
	public enum TAPI_DIGITMODE
	{
		DIGITMODE_MF = 5,
		DIGITMODE_PULSE = 1,
		DIGITMODE_DTMFEND = 4,
		DIGITMODE_DTMF = 2,
	}
}
