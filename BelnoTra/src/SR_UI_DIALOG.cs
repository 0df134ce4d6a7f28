/*
 * Recognition UI dialogs numbered 0 to 6; AddRemoveWord, being 0, is the default.
 */
namespace BelnoTra
{
	public enum SR_UI_DIALOG
	{
		SR_UI_EngineProperties = 6,
		SR_UI_AudioVolume = 5,
		SR_UI_AudioProperties = 4,
		SR_UI_RecoProfileProperties = 3,
		SR_UI_MicTraining = 2,
		SR_UI_UserTraining = 1,
		SR_UI_AddRemoveWord = 0,
	}
}
