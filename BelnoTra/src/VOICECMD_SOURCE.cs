/*
 * Voice command sources; LISTANDCFGXML is 3, the OR of LIST 1 and CFGXML 2.
 */
namespace BelnoTra
{
	public enum VOICECMD_SOURCE
	{
		VCMD_SOURCE_LISTANDCFGXML = 3,
		VCMD_SOURCE_CFGXML = 2,
		VCMD_SOURCE_LIST = 1,
	}
}
