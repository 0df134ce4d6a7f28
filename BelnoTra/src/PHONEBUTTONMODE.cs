/*
 * Phone button modes as six power-of-two bits, from DUMMY 1 to DISPLAY 32.
 */
namespace BelnoTra
{
	public enum PHONEBUTTONMODE
	{
		BUTTONMODE_DISPLAY = 32, // 0x00000020
		BUTTONMODE_LOCAL = 16, // 0x00000010
		BUTTONMODE_KEYPAD = 8,
		BUTTONMODE_FEATURE = 4,
		BUTTONMODE_CALL = 2,
		BUTTONMODE_DUMMY = 1,
	}
}
