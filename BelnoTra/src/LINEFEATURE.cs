/*
 * Line features as distinct power-of-two bits that can be OR-combined as flags.
 */
namespace BelnoTra
{
	public enum LINEFEATURE
	{
		FEATURE_FORWARDDND = 256, // 0x00000100
		FEATURE_FORWARDFWD = 128, // 0x00000080
		FEATURE_SETDEVSTATUS = 64, // 0x00000040
		FEATURE_SETTERMINAL = 32, // 0x00000020
		FEATURE_SETMEDIACONTROL = 16, // 0x00000010
		/// <summary>
		/// For example, MAKECALL | FORWARD gives 12.
		/// </summary>
		FEATURE_MAKECALL = 8,
		FEATURE_FORWARD = 4,
		FEATURE_DEVSPECIFICFEAT = 2,
		FEATURE_DEVSPECIFIC = 1,
	}
}
