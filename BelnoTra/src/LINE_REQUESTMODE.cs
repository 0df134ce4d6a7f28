/*
 * Request modes as single bits 1, 2 and 4; zero names none.
 */
namespace BelnoTra
{
	public enum LINE_REQUESTMODE
	{
		REQUESTMODE_DROP = 4,
		REQUESTMODE_MEDIACALL = 2,
		REQUESTMODE_MAKECALL = 1,
	}
}
