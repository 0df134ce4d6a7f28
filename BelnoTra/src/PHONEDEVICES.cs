/*
 * Phone devices as bits: HANDSET 1, SPEAKER 2, HEADSET 4; combinable with OR.
 */
namespace BelnoTra
{
	public enum PHONEDEVICES
	{
		PHONEDEVICEHEADSET = 4,
		PHONEDEVICESPEAKER = 2,
		PHONEDEVICEHANDSET = 1,
	}
}
