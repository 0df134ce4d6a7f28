/*
 * Two offering modes, ACTIVE 1 and INACTIVE 2; the default zero names neither.
 */
namespace BelnoTra
{
	public enum LINEOFFERINGMODE
	{
		OFFERINGMODE_INACTIVE = 2,
		OFFERINGMODE_ACTIVE = 1,
	}
}
