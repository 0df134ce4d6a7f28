/*
 * Event arguments that either carry one telephony object or carry nothing. OnReferCallArgs and
 * OnReferLineArgs each take their object in the constructor and expose it through a get-only
 * property, so a handler sees exactly the reference the raiser passed. Every other class here only
 * derives from System.EventArgs, so its handlers learn nothing beyond the sender.
 */
using System;

namespace BelnoTra
{ //Event argument classes of the BelnoTraCtl events that TAPIEvents.cs does not hold.
	//OnReferCallArgs class. Used with the call-level BelnoTraCtl events (OnIdle, OnHold, OnNewCall, ...).
	public class OnReferCallArgs : System.EventArgs
	{
		/// <summary>
		/// The constructor stores this field without a null check, and nothing else writes it, so a
		/// null call reaches handlers as null.
		/// </summary>
		private TAPICall m_Call;

		public OnReferCallArgs(TAPICall Call)
		{m_Call=Call;}

		public TAPICall Call
		{
			get {return m_Call;}
		}
	}
	//OnReferLineArgs class. Used with the line-level BelnoTraCtl events (OnEndCall, OnLineDynamicCreate, OnLineDynamicRemove).
	public class OnReferLineArgs : System.EventArgs
	{
		/// <summary>
		/// Follows the same rule as m_Call: it is set only by the constructor, with no null check.
		/// </summary>
		private TAPILine m_Line;

		public OnReferLineArgs(TAPILine Line)
		{m_Line=Line;}

		public TAPILine Line
		{
			get {return m_Line;}
		}
	}
	/// <summary>
	/// This class and the ones after it declare no members, so raising one of their events needs
	/// only a new instance.
	/// </summary>
	public class OnBusyArgs : System.EventArgs
	{
	}
	public class OnCallInfoChangedArgs : System.EventArgs
	{
	}
	public class OnCallStateChangeArgs : System.EventArgs
	{
	}
	public class OnCallerIDArgs : System.EventArgs
	{
	}
	public class OnConnectedArgs : System.EventArgs
	{
	}
	public class OnDTMFArgs : System.EventArgs
	{
	}
	public class OnDataPassThroughArgs : System.EventArgs
	{
	}
	public class OnDebugArgs : System.EventArgs
	{
	}
	public class OnDevSpecificArgs : System.EventArgs
	{
	}
	public class OnDevSpecificFeatureArgs : System.EventArgs
	{
	}
	public class OnDeviceStateChangedArgs : System.EventArgs
	{
	}
	public class OnDialToneArgs : System.EventArgs
	{
	}
	public class OnDisConnectedArgs : System.EventArgs
	{
	}
	public class OnErrorArgs : System.EventArgs
	{
	}
	public class OnFrequencyDetectedArgs : System.EventArgs
	{
	}
	public class OnGatherDigitsTerminatedArgs : System.EventArgs
	{
	}
	public class OnGenerateCompleteArgs : System.EventArgs
	{
	}
	public class OnInfoArgs : System.EventArgs
	{
	}
	public class OnLineReplyArgs : System.EventArgs
	{
	}
	public class OnMonitorMediaArgs : System.EventArgs
	{
	}
	public class OnOfferingArgs : System.EventArgs
	{
	}
	public class OnPhoneDevSpecificArgs : System.EventArgs
	{
	}
	public class OnPhoneStateChangedArgs : System.EventArgs
	{
	}
	public class OnRequestMakeCallArgs : System.EventArgs
	{
	}
	public class OnRingArgs : System.EventArgs
	{
	}
	public class OnSetupTransferExCompleteArgs : System.EventArgs
	{
	}
	public class OnSilenceEndArgs : System.EventArgs
	{
	}
	public class OnSilenceStartArgs : System.EventArgs
	{
	}
	public class OnSpeakStateArgs : System.EventArgs
	{
	}
	public class OnSpeechRecognitionArgs : System.EventArgs
	{
	}
	public class OnTTYDetectionArgs : System.EventArgs
	{
	}
	public class OnToneDetectedArgs : System.EventArgs
	{
	}
	/// <summary>
	/// Like the classes above, this class adds no fields, so two instances cannot be told apart by
	/// their contents.
	/// </summary>
	public class OnWaveOutBufferArgs : System.EventArgs
	{
	}
}
