/*
 * Special-info conditions as single-bit values from 1 to 16, combinable with OR.
 */
namespace BelnoTra
{
	public enum LINESPECIALINFO
	{
		SPECIALINFO_UNAVAIL = 16, // 0x00000010
		SPECIALINFO_UNKNOWN = 8,
		SPECIALINFO_REORDER = 4,
		SPECIALINFO_CUSTIRREG = 2,
		SPECIALINFO_NOCIRCUIT = 1,
	}
}
