/*
 * Wave format indexes from 0 to 15; PCM_8KHz_8BITS_MONO, at 0, is the default.
 */
namespace BelnoTra
{
	public enum WAVEFORMAT_INDEX
	{
		/// <summary>
		/// Shares 15 with ADPCM_11KHZ_MONO, so the two compare equal and Enum.ToString may give
		/// either name.
		/// </summary>
		TRUESPEECH_8KHZ1BITMONO = 15, // 0x0000000F
		ADPCM_11KHZ_MONO = 15, // 0x0000000F
		ADPCM_8KHZ_MONO = 14, // 0x0000000E
		ALAW_11KHz_8BITS_MONO = 13, // 0x0000000D
		ALAW_8KHz_8BITS_MONO = 12, // 0x0000000C
		ALAW_6KHz_8BITS_MONO = 11, // 0x0000000B
		MULAW_11KHz_8BITS_MONO = 10, // 0x0000000A
		MULAW_8KHz_8BITS_MONO = 9,
		MULAW_6KHz_8BITS_MONO = 8,
		DIALOGIC_OKI_ADPCM_8KHz_4BITS_MONO = 7,
		DIALOGIC_OKI_ADPCM_6KHz_4BITS_MONO = 6,
		PCM_22KHz_16BITS_MONO = 5,
		PCM_11KHz_16BITS_MONO = 4,
		PCM_8KHz_16BITS_MONO = 3,
		PCM_22KHz_8BITS_MONO = 2,
		PCM_11KHz_8BITS_MONO = 1,
		PCM_8KHz_8BITS_MONO = 0,
	}
}
