/*
 * TRANSFER is 1 and CONFERENCE is 2; the default zero names neither.
 */
namespace BelnoTra
{
	public enum TRANSFERMODE
	{
		TRANSFERMODE_TRANSFER = 1,
		TRANSFERMODE_CONFERENCE = 2,
	}
}
