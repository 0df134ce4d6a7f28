/*
 * Phone device capabilities as bits: GAIN 1, HOOKSWITCH 2, VOLUME 4.
 */
namespace BelnoTra
{
	public enum PHONEDEVICECAPS
	{
		PHONEDEVCAPVOLUME = 4,
		PHONEDEVCAPHOOKSWITCH = 2,
		PHONEDEVCAPGAIN = 1,
	}
}
