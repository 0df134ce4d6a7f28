/*
 * Phone privileges as bits: MONITOR 1, OWNER 2; zero names neither.
 */
namespace BelnoTra
{
	public enum PHONEPRIVILEGE
	{
		PRIVILEGE_OWNER = 2,
		PRIVILEGE_MONITOR = 1,
	}
}
