/*
 * Translate options as bit flags 1 through 8, which can be OR-combined.
 */
namespace BelnoTra
{
	public enum LINETRANSLATEOPTION
	{
		TRANSLATEOPTION_FORCELD = 8,
		TRANSLATEOPTION_FORCELOCAL = 4,
		TRANSLATEOPTION_CANCELCALLWAITING = 2,
		TRANSLATEOPTION_CARDOVERRIDE = 1,
	}
}
