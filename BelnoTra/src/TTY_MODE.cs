/*
 * TTY character modes numbered 0 to 4; Baudot_Mode, at 0, is the default.
 */
namespace BelnoTra
{
	public enum TTY_MODE
	{
		Baudot_TIA_EIA_825 = 4,
		Baudot_ITA2 = 3,
		ASCII8_Mode = 2,
		ASCII7_Mode = 1,
		Baudot_Mode = 0,
	}
}
