/*
 * Phone device modes as power-of-two bits from ONHOOK 1 to UNKNOWN 16.
 */
namespace BelnoTra
{
	public enum PHONEDEVICEMODE
	{
		PHONEDEVMODE_UNKNOWN = 16, // 0x00000010
		PHONEDEVMODE_MICSPEAKER = 8,
		PHONEDEVMODE_SPEAKER = 4,
		PHONEDEVMODE_MIC = 2,
		PHONEDEVMODE_ONHOOK = 1,
	}
}
