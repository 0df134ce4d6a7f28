/*
 * Gather-termination reasons as single bits from 1 to 16; no member is zero.
 */
namespace BelnoTra
{
	public enum LINEGATHERTERM
	{
		GATHERTERM_CANCEL = 16, // 0x00000010
		GATHERTERM_INTERTIMEOUT = 8,
		GATHERTERM_FIRSTTIMEOUT = 4,
		GATHERTERM_TERMDIGIT = 2,
		GATHERTERM_BUFFERFULL = 1,
	}
}
