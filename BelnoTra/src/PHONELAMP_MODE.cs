/*
 * Lamp modes as eight power-of-two bits from DUMMY 1 to UNKNOWN 128, so any mix fits in one byte.
 */
namespace BelnoTra
{
	public enum PHONELAMP_MODE
	{
		LAMPMODE_UNKNOWN = 128, // 0x00000080
		LAMPMODE_BROKENFLUTTER = 64, // 0x00000040
		LAMPMODE_FLUTTER = 32, // 0x00000020
		LAMPMODE_FLASH = 16, // 0x00000010
		LAMPMODE_WINK = 8,
		LAMPMODE_STEADY = 4,
		LAMPMODE_OFF = 2,
		LAMPMODE_DUMMY = 1,
	}
}
