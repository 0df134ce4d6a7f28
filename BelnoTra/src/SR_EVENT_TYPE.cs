namespace BelnoTra
{
	/// <summary>
	/// Members are not in value order and are not flags. The values have gaps, for example 37, 40
	/// to 42, 45 and 47, so nothing in between is a member.
	/// </summary>
	public enum SR_EVENT_TYPE
	{
		SRE_START_SR_STREAM = 48, // 0x00000030
		SRE_RECOGNITION = 38, // 0x00000026
		SRE_HYPOTHESIS = 39, // 0x00000027
		SRE_FALSE_RECOGNITION = 43, // 0x0000002B
		SRE_SOUND_END = 36, // 0x00000024
		SRE_SOUND_START = 35, // 0x00000023
		SRE_END_SR_STREAM = 34, // 0x00000022
		SRE_RECO_STATE_CHANGE = 46, // 0x0000002E
		SRE_INTERFERENCE = 44, // 0x0000002C
	}
}
