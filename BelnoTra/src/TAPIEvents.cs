using System;

namespace BelnoTra
{ //Class to pass events from TAPI subsystem.
  //OnSpecialInfoArgs class. Used with TAPIAddress OnSpecialInfo Delegate.
	public class OnSpecialInfoArgs : System.EventArgs
	{
		/// <summary>
		/// All fields are set once in the constructor and have no setters, so each args object is a
		/// fixed snapshot of the event.
		/// </summary>
		private TAPICall m_Call;
		private LINESPECIALINFO m_InfoMode;

		public OnSpecialInfoArgs(TAPICall Call, LINESPECIALINFO InfoMode)
		{
			m_Call=Call;
			m_InfoMode=InfoMode;
		}

		public TAPICall Call
		{
			get {return m_Call;}
		}

		public LINESPECIALINFO InfoMode
		{
			get{return m_InfoMode;}
		}
	}
	//OnPhoneButtonArgs class. Used with TAPILine OnPhoneButton Delegate.
	public class OnPhoneButtonArgs : System.EventArgs
	{
		private TAPIPhone m_Phone;
		/// <summary>
		/// Identifier passed through as given, with no check against the phone's actual buttons or
		/// lamps.
		/// </summary>
		private int m_ButtonLampID;
		private PHONEBUTTONMODE m_Mode;
		private PHONEBUTTONSTATE m_State;

		public OnPhoneButtonArgs(TAPIPhone Phone,int ButtonLampID,PHONEBUTTONMODE Mode,PHONEBUTTONSTATE State)
		{
			m_Phone=Phone;
			m_ButtonLampID=ButtonLampID;
			m_Mode=Mode;
			m_State=State;
		}

		public TAPIPhone Phone
		{
			get {return m_Phone;}
		}

		public int ButtonLampID
		{
			get {return m_ButtonLampID;}
		}

		public PHONEBUTTONMODE Mode
		{
			get {return m_Mode;}
		}

		public PHONEBUTTONSTATE State
		{
			get {return m_State;}
		}
	}
	//OnPhoneDynamicCreateArgs class. Used with TAPILine, phone OnPhoneDynamicCreate Delegate.
	public class OnPhoneDynamicCreateArgs : System.EventArgs
	{
		/// <summary>
		/// Null is accepted here and in the other constructors, so handlers should not assume
		/// Phone, Call, Line or Address is set.
		/// </summary>
		private TAPIPhone m_Phone;

		public OnPhoneDynamicCreateArgs(TAPIPhone Phone)
		{m_Phone=Phone;}

		public TAPIPhone Phone
		{
			get {return m_Phone;}
		}
	}
	//OnPhoneDynamicRemoveArgs class. Used with TAPILine, phone OnPhoneDynamicRemove Delegate.
	public class OnPhoneDynamicRemoveArgs : System.EventArgs
	{
		private TAPIPhone m_Phone;

		public OnPhoneDynamicRemoveArgs(TAPIPhone Phone)
		{m_Phone=Phone;}
		
		public TAPIPhone Phone
		{
			get {return m_Phone;}
		}
	}
	//OnAddressStateChangeArgs class. Used with TAPILine OnAddressStateChange Delegate.
	public class OnAddressStateChangeArgs : System.EventArgs
	{
		private TAPIAddress m_Address;
		private LINEADDRESSSTATE m_NewState;

		public OnAddressStateChangeArgs(TAPIAddress Address,LINEADDRESSSTATE NewState)
		{
			m_Address=Address;
			m_NewState=NewState;
		}
		public TAPIAddress Address
		{
			get {return m_Address;}
		}
		public LINEADDRESSSTATE NewState
		{
			get {return m_NewState;}
		}
	}
	//OnDataATCMDModeArgs class. Used with TAPILine OnDataATCMDMode Delegate.
	public class OnDataATCMDModeArgs : System.EventArgs
	{
		private TAPILine m_Line;
		/// <summary>
		/// Count of bytes read, stored as passed; the constructor does no range check, so zero or a
		/// negative value reaches handlers unchanged.
		/// </summary>
		private int m_cbBytesRead;

		public OnDataATCMDModeArgs(TAPILine Line,int cbBytesRead)
		{
			m_Line=Line;
			m_cbBytesRead=cbBytesRead;
		}

		public TAPILine Line
		{
			get {return m_Line;}
		}

		public int cbBytesRead
		{
			get {return m_cbBytesRead;}
		}
	}

	//OnWaveInBufferArgs class. Used with TAPIStreaming OnWaveInBufferArgs Delegate.
	public class OnWaveInBufferArgs : System.EventArgs
	{
		/// <summary>
		/// The array is held by reference, not copied, so a handler sees the same buffer the caller
		/// passed and any later write to it by either side shows up here.
		/// </summary>
		private byte[] m_buff;
		private TAPICall m_Call;

		public OnWaveInBufferArgs(TAPICall Call, byte[] BuffData)
		{
			m_buff=BuffData;
			m_Call=Call;
		}

		public byte[] WaveInBuffer
		{
			get {return m_buff;}
		}

		public TAPICall Call
		{
		get {return m_Call;}
		}
	}
}
