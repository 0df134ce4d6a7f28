namespace BelnoTra
{
    using System.ComponentModel;
    
    public partial class BelnoTraCtl : Component
    {
        /// <summary>
        /// The field is protected, so derived classes can reach it.
        /// </summary>
        protected Managed_Delegate_Wrapper _Status_Delegate;
        private CallingCard[] m_CallingCards;
        private EnumTAPILine m_pLines;
        private EnumTAPIPhone m_pPhones;
        private EnumLocationInfo m_pLocations;
        private TTSEngineModeInfo[] m_TTS_EngineModes;
        /// <summary>
        /// This pointer into native memory is not tracked by the garbage collector. Every member
        /// that reads it must be declared unsafe.
        /// </summary>
        private unsafe CTAPIEx* m_pBelnoTra;
        
        /// <summary>
        /// This is the designer container that InitializeComponent works with.
        /// </summary>
        private System.ComponentModel.Container components;
        
        /// <summary>
        /// Gets the set of lines available to this application.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public EnumTAPILine Lines
        {
            // Returns the field as it stands. Unlike LocationInfos, this getter creates nothing,
            // so the value depends entirely on whatever assigned m_pLines.
            get
            {
                return m_pLines;
            }
        }
        
        /// <summary>
        /// Get the list of telephony location records
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public EnumLocationInfo LocationInfos
        {
            get
            {
                // The first read creates the location list and caches it, so later reads return
                // the same instance. There is no locking, so two threads making the first read at
                // the same moment could each build their own instance.
                if (m_pLocations == null)
                {
                    m_pLocations = new EnumLocationInfo();
                }
                return m_pLocations;
            }
        }
        
        /// <summary>
        /// Gets the set of phone devices available to this application.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public EnumTAPIPhone Phones
        {
            // Returns the field as it stands, with no lazy creation, the same as Lines.
            get
            {
                return m_pPhones;
            }
        }
        
        /// <summary>
        /// InitializeComponent is the designer-maintained setup and must run before the component
        /// is used.
        /// </summary>
        public BelnoTraCtl()
        {
            InitializeComponent();
        }

        /*! \brief Shows the property page for configuring speech recognition engines.
            \return The HRESULT of the operation.
		*/
        public int ShowSRConfigureDialog()
        {
            // The value 2 selects the speech recognition page. It must stay in step with the flag
            // values handled by ShowPropertyPage.
            return ShowPropertyPage(2);
        }
        
        /*! \brief Shows the property page for configuring text-to-speech (TTS) engines.
            \return The HRESULT of the operation.
        */
        public int ShowTTSConfigureDialog()
        {
            // The value 1 selects the text-to-speech page. It must stay in step with the flag
            // values handled by ShowPropertyPage.
            return ShowPropertyPage(1);
        }

        /*! brief Used to show the speech recognition or text-to-speech configuration dialog ad hoc. 
            param[in] flag 1 = show the TextToSpeech engine configure dialog, 2 = SR configure dialog.
            return The HRESULT of the call.
		*/
        public unsafe int ShowPropertyPage(int flag)
        {
            // The native pointer is handed over as is. The dialog runs against whatever CTAPIEx
            // this component currently holds, and the returned HRESULT is passed back to the
            // caller unchanged.
            return Module1.ShowNativePropertyPage(this.m_pBelnoTra, flag);
        }

        public event __Delegate_OnRing OnRing;

        /// <summary>
        /// Raises OnRing. The caller supplies the sender in i1, so the sender is not necessarily
        /// this component.
        /// </summary>
        protected void raise_OnRing(object i1, OnRingArgs i2)
        {
            // Copying the event to a local first means a handler removed on another thread between
            // the null check and the call cannot leave a null delegate to invoke. Every raise_
            // method below uses this same pattern. Handlers run synchronously on the calling
            // thread, in subscription order. An exception thrown by one handler propagates to the
            // caller, and the handlers after it do not run.
            BelnoTraCtl.__Delegate_OnRing gh = OnRing;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnDTMF OnDTMF;

        protected void raise_OnDTMF(object i1, OnDTMFArgs i2)
        {
            BelnoTraCtl.__Delegate_OnDTMF gh = OnDTMF;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnDTMFTimeOut OnDTMFTimeOut;

        /// <summary>
        /// The argument type is OnReferCallArgs, which several other events also use. A handler
        /// therefore cannot tell these notifications apart by argument type and has to subscribe to
        /// each event separately.
        /// </summary>
        protected void raise_OnDTMFTimeOut(object i1, OnReferCallArgs i2)
        {
            BelnoTraCtl.__Delegate_OnDTMFTimeOut gh = OnDTMFTimeOut;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnConnected OnConnected;

        protected void raise_OnConnected(object i1, OnConnectedArgs i2)
        {
            BelnoTraCtl.__Delegate_OnConnected gh = OnConnected;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnIdle OnIdle;

        protected void raise_OnIdle(object i1, OnReferCallArgs i2)
        {
            BelnoTraCtl.__Delegate_OnIdle gh = OnIdle;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnDebug OnDebug;

        protected void raise_OnDebug(object i1, OnDebugArgs i2)
        {
            BelnoTraCtl.__Delegate_OnDebug gh = OnDebug;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnError OnError;

        protected void raise_OnError(object i1, OnErrorArgs i2)
        {
            BelnoTraCtl.__Delegate_OnError gh = OnError;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnDisConnected OnDisConnected;

        protected void raise_OnDisConnected(object i1, OnDisConnectedArgs i2)
        {
            BelnoTraCtl.__Delegate_OnDisConnected gh = OnDisConnected;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnCallStateChange OnCallStateChange;

        protected void raise_OnCallStateChange(object i1, OnCallStateChangeArgs i2)
        {
            BelnoTraCtl.__Delegate_OnCallStateChange gh = OnCallStateChange;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnCallerID OnCallerID;

        protected void raise_OnCallerID(object i1, OnCallerIDArgs i2)
        {
            BelnoTraCtl.__Delegate_OnCallerID gh = OnCallerID;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnHold OnHold;

        protected void raise_OnHold(object i1, OnReferCallArgs i2)
        {
            BelnoTraCtl.__Delegate_OnHold gh = OnHold;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnInfo OnInfo;

        protected void raise_OnInfo(object i1, OnInfoArgs i2)
        {
            BelnoTraCtl.__Delegate_OnInfo gh = OnInfo;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnGenerateComplete OnGenerateComplete;

        protected void raise_OnGenerateComplete(object i1, OnGenerateCompleteArgs i2)
        {
            BelnoTraCtl.__Delegate_OnGenerateComplete gh = OnGenerateComplete;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnMonitorMedia OnMonitorMedia;

        protected void raise_OnMonitorMedia(object i1, OnMonitorMediaArgs i2)
        {
            BelnoTraCtl.__Delegate_OnMonitorMedia gh = OnMonitorMedia;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnPlayBackComplete OnPlayBackComplete;

        protected void raise_OnPlayBackComplete(object i1, OnReferCallArgs i2)
        {
            BelnoTraCtl.__Delegate_OnPlayBackComplete gh = OnPlayBackComplete;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnNewCall OnNewCall;

        protected void raise_OnNewCall(object i1, OnReferCallArgs i2)
        {
            BelnoTraCtl.__Delegate_OnNewCall gh = OnNewCall;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnRecordComplete OnRecordComplete;

        protected void raise_OnRecordComplete(object i1, OnReferCallArgs i2)
        {
            BelnoTraCtl.__Delegate_OnRecordComplete gh = OnRecordComplete;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnBusy OnBusy;

        protected void raise_OnBusy(object i1, OnBusyArgs i2)
        {
            BelnoTraCtl.__Delegate_OnBusy gh = OnBusy;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnDialTone OnDialTone;

        protected void raise_OnDialTone(object i1, OnDialToneArgs i2)
        {
            BelnoTraCtl.__Delegate_OnDialTone gh = OnDialTone;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnOffering OnOffering;

        protected void raise_OnOffering(object i1, OnOfferingArgs i2)
        {
            BelnoTraCtl.__Delegate_OnOffering gh = OnOffering;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnRecordTimeOut OnRecordTimeOut;

        protected void raise_OnRecordTimeOut(object i1, OnReferCallArgs i2)
        {
            BelnoTraCtl.__Delegate_OnRecordTimeOut gh = OnRecordTimeOut;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnSpeakState OnSpeakState;

        protected void raise_OnSpeakState(object i1, OnSpeakStateArgs i2)
        {
            BelnoTraCtl.__Delegate_OnSpeakState gh = OnSpeakState;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnSpeechRecognition OnSpeechRecognition;

        protected void raise_OnSpeechRecognition(object i1, OnSpeechRecognitionArgs i2)
        {
            BelnoTraCtl.__Delegate_OnSpeechRecognition gh = OnSpeechRecognition;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnCallInfoChanged OnCallInfoChanged;

        protected void raise_OnCallInfoChanged(object i1, OnCallInfoChangedArgs i2)
        {
            BelnoTraCtl.__Delegate_OnCallInfoChanged gh = OnCallInfoChanged;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnSetupTransferExComplete OnSetupTransferExComplete;

        protected void raise_OnSetupTransferExComplete(object i1, OnSetupTransferExCompleteArgs i2)
        {
            BelnoTraCtl.__Delegate_OnSetupTransferExComplete gh = OnSetupTransferExComplete;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnGatherDigitsTerminated OnGatherDigitsTerminated;

        protected void raise_OnGatherDigitsTerminated(object i1, OnGatherDigitsTerminatedArgs i2)
        {
            BelnoTraCtl.__Delegate_OnGatherDigitsTerminated gh = OnGatherDigitsTerminated;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnSilence OnSilence;

        protected void raise_OnSilence(object i1, OnReferCallArgs i2)
        {
            BelnoTraCtl.__Delegate_OnSilence gh = OnSilence;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnWaveInBuffer OnWaveInBuffer;

        protected void raise_OnWaveInBuffer(object i1, OnWaveInBufferArgs i2)
        {
            BelnoTraCtl.__Delegate_OnWaveInBuffer gh = OnWaveInBuffer;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnWaveOutBuffer OnWaveOutBuffer;

        protected void raise_OnWaveOutBuffer(object i1, OnWaveOutBufferArgs i2)
        {
            BelnoTraCtl.__Delegate_OnWaveOutBuffer gh = OnWaveOutBuffer;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnPhoneDevSpecific OnPhoneDevSpecific;

        protected void raise_OnPhoneDevSpecific(object i1, OnPhoneDevSpecificArgs i2)
        {
            BelnoTraCtl.__Delegate_OnPhoneDevSpecific gh = OnPhoneDevSpecific;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnDevSpecific OnDevSpecific;

        protected void raise_OnDevSpecific(object i1, OnDevSpecificArgs i2)
        {
            BelnoTraCtl.__Delegate_OnDevSpecific gh = OnDevSpecific;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnDevSpecificFeature OnDevSpecificFeature;

        protected void raise_OnDevSpecificFeature(object i1, OnDevSpecificFeatureArgs i2)
        {
            BelnoTraCtl.__Delegate_OnDevSpecificFeature gh = OnDevSpecificFeature;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnRequestMakeCall OnRequestMakeCall;

        protected void raise_OnRequestMakeCall(object i1, OnRequestMakeCallArgs i2)
        {
            BelnoTraCtl.__Delegate_OnRequestMakeCall gh = OnRequestMakeCall;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnDataPassThrough OnDataPassThrough;

        protected void raise_OnDataPassThrough(object i1, OnDataPassThroughArgs i2)
        {
            BelnoTraCtl.__Delegate_OnDataPassThrough gh = OnDataPassThrough;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnDeviceStateChanged OnDeviceStateChanged;

        protected void raise_OnDeviceStateChanged(object i1, OnDeviceStateChangedArgs i2)
        {
            BelnoTraCtl.__Delegate_OnDeviceStateChanged gh = OnDeviceStateChanged;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnSilenceStart OnSilenceStart;

        protected void raise_OnSilenceStart(object i1, OnSilenceStartArgs i2)
        {
            BelnoTraCtl.__Delegate_OnSilenceStart gh = OnSilenceStart;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnSilenceEnd OnSilenceEnd;

        protected void raise_OnSilenceEnd(object i1, OnSilenceEndArgs i2)
        {
            BelnoTraCtl.__Delegate_OnSilenceEnd gh = OnSilenceEnd;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnFrequencyDetected OnFrequencyDetected;

        protected void raise_OnFrequencyDetected(object i1, OnFrequencyDetectedArgs i2)
        {
            BelnoTraCtl.__Delegate_OnFrequencyDetected gh = OnFrequencyDetected;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnFrequencyData OnFrequencyData;

        protected void raise_OnFrequencyData(object i1, OnReferCallArgs i2)
        {
            BelnoTraCtl.__Delegate_OnFrequencyData gh = OnFrequencyData;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnPhoneStateChanged OnPhoneStateChanged;

        protected void raise_OnPhoneStateChanged(object i1, OnPhoneStateChangedArgs i2)
        {
            BelnoTraCtl.__Delegate_OnPhoneStateChanged gh = OnPhoneStateChanged;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnTTYDetection OnTTYDetection;

        protected void raise_OnTTYDetection(object i1, OnTTYDetectionArgs i2)
        {
            BelnoTraCtl.__Delegate_OnTTYDetection gh = OnTTYDetection;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnLineReply OnLineReply;

        protected void raise_OnLineReply(object i1, OnLineReplyArgs i2)
        {
            BelnoTraCtl.__Delegate_OnLineReply gh = OnLineReply;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnToneDetected OnToneDetected;

        protected void raise_OnToneDetected(object i1, OnToneDetectedArgs i2)
        {
            BelnoTraCtl.__Delegate_OnToneDetected gh = OnToneDetected;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnEndCall OnEndCall;

        /// <summary>
        /// OnEndCall, OnLineDynamicCreate and OnLineDynamicRemove share OnReferLineArgs. As a
        /// result, these three events pass a line-level argument rather than a call-level one.
        /// </summary>
        protected void raise_OnEndCall(object i1, OnReferLineArgs i2)
        {
            BelnoTraCtl.__Delegate_OnEndCall gh = OnEndCall;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnSpecialInfo OnSpecialInfo;

        protected void raise_OnSpecialInfo(object i1, OnSpecialInfoArgs i2)
        {
            BelnoTraCtl.__Delegate_OnSpecialInfo gh = OnSpecialInfo;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnPhoneButton OnPhoneButton;

        protected void raise_OnPhoneButton(object i1, OnPhoneButtonArgs i2)
        {
            BelnoTraCtl.__Delegate_OnPhoneButton gh = OnPhoneButton;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnLineDynamicCreate OnLineDynamicCreate;

        protected void raise_OnLineDynamicCreate(object i1, OnReferLineArgs i2)
        {
            BelnoTraCtl.__Delegate_OnLineDynamicCreate gh = OnLineDynamicCreate;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnLineDynamicRemove OnLineDynamicRemove;

        protected void raise_OnLineDynamicRemove(object i1, OnReferLineArgs i2)
        {
            BelnoTraCtl.__Delegate_OnLineDynamicRemove gh = OnLineDynamicRemove;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnPhoneDynamicCreate OnPhoneDynamicCreate;

        protected void raise_OnPhoneDynamicCreate(object i1, OnPhoneDynamicCreateArgs i2)
        {
            BelnoTraCtl.__Delegate_OnPhoneDynamicCreate gh = OnPhoneDynamicCreate;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnPhoneDynamicRemove OnPhoneDynamicRemove;

        protected void raise_OnPhoneDynamicRemove(object i1, OnPhoneDynamicRemoveArgs i2)
        {
            BelnoTraCtl.__Delegate_OnPhoneDynamicRemove gh = OnPhoneDynamicRemove;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnAddressStateChange OnAddressStateChange;

        protected void raise_OnAddressStateChange(object i1, OnAddressStateChangeArgs i2)
        {
            BelnoTraCtl.__Delegate_OnAddressStateChange gh = OnAddressStateChange;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        public event __Delegate_OnDataATCMDMode OnDataATCMDMode;

        protected void raise_OnDataATCMDMode(object i1, OnDataATCMDModeArgs i2)
        {
            BelnoTraCtl.__Delegate_OnDataATCMDMode gh = OnDataATCMDMode;
            if ((gh != null))
            {
                gh(i1, i2);
            }
        }
        
        /// <summary>
        /// The delegate types are nested inside the class. Code outside the class must refer to
        /// them as BelnoTraCtl.__Delegate_X.
        /// </summary>
        public delegate void __Delegate_OnAddressStateChange(object p0, OnAddressStateChangeArgs p1);
        
        public delegate void __Delegate_OnBusy(object p0, OnBusyArgs p1);
        
        public delegate void __Delegate_OnCallInfoChanged(object p0, OnCallInfoChangedArgs p1);
        
        public delegate void __Delegate_OnCallStateChange(object p0, OnCallStateChangeArgs p1);
        
        public delegate void __Delegate_OnCallerID(object p0, OnCallerIDArgs p1);
        
        public delegate void __Delegate_OnConnected(object p0, OnConnectedArgs p1);
        
        public delegate void __Delegate_OnDTMF(object p0, OnDTMFArgs p1);
        
        public delegate void __Delegate_OnDTMFTimeOut(object p0, OnReferCallArgs p1);
        
        public delegate void __Delegate_OnDataATCMDMode(object p0, OnDataATCMDModeArgs p1);
        
        public delegate void __Delegate_OnDataPassThrough(object p0, OnDataPassThroughArgs p1);
        
        public delegate void __Delegate_OnDebug(object p0, OnDebugArgs p1);
        
        public delegate void __Delegate_OnDevSpecific(object p0, OnDevSpecificArgs p1);
        
        public delegate void __Delegate_OnDevSpecificFeature(object p0, OnDevSpecificFeatureArgs p1);
        
        public delegate void __Delegate_OnDeviceStateChanged(object p0, OnDeviceStateChangedArgs p1);
        
        public delegate void __Delegate_OnDialTone(object p0, OnDialToneArgs p1);
        
        public delegate void __Delegate_OnDisConnected(object p0, OnDisConnectedArgs p1);
        
        public delegate void __Delegate_OnEndCall(object p0, OnReferLineArgs p1);
        
        public delegate void __Delegate_OnError(object p0, OnErrorArgs p1);
        
        public delegate void __Delegate_OnFrequencyData(object p0, OnReferCallArgs p1);
        
        public delegate void __Delegate_OnFrequencyDetected(object p0, OnFrequencyDetectedArgs p1);
        
        public delegate void __Delegate_OnGatherDigitsTerminated(object p0, OnGatherDigitsTerminatedArgs p1);
        
        public delegate void __Delegate_OnGenerateComplete(object p0, OnGenerateCompleteArgs p1);
        
        public delegate void __Delegate_OnHold(object p0, OnReferCallArgs p1);
        
        public delegate void __Delegate_OnIdle(object p0, OnReferCallArgs p1);
        
        public delegate void __Delegate_OnInfo(object p0, OnInfoArgs p1);
        
        public delegate void __Delegate_OnLineDynamicCreate(object p0, OnReferLineArgs p1);
        
        public delegate void __Delegate_OnLineDynamicRemove(object p0, OnReferLineArgs p1);
        
        public delegate void __Delegate_OnLineReply(object p0, OnLineReplyArgs p1);
        
        public delegate void __Delegate_OnMonitorMedia(object p0, OnMonitorMediaArgs p1);
        
        public delegate void __Delegate_OnNewCall(object p0, OnReferCallArgs p1);
        
        public delegate void __Delegate_OnOffering(object p0, OnOfferingArgs p1);
        
        public delegate void __Delegate_OnPhoneButton(object p0, OnPhoneButtonArgs p1);
        
        public delegate void __Delegate_OnPhoneDevSpecific(object p0, OnPhoneDevSpecificArgs p1);
        
        public delegate void __Delegate_OnPhoneDynamicCreate(object p0, OnPhoneDynamicCreateArgs p1);
        
        public delegate void __Delegate_OnPhoneDynamicRemove(object p0, OnPhoneDynamicRemoveArgs p1);
        
        public delegate void __Delegate_OnPhoneStateChanged(object p0, OnPhoneStateChangedArgs p1);
        
        public delegate void __Delegate_OnPlayBackComplete(object p0, OnReferCallArgs p1);
        
        public delegate void __Delegate_OnRecordComplete(object p0, OnReferCallArgs p1);
        
        public delegate void __Delegate_OnRecordTimeOut(object p0, OnReferCallArgs p1);
        
        public delegate void __Delegate_OnRequestMakeCall(object p0, OnRequestMakeCallArgs p1);
        
        public delegate void __Delegate_OnRing(object p0, OnRingArgs p1);
        
        public delegate void __Delegate_OnSetupTransferExComplete(object p0, OnSetupTransferExCompleteArgs p1);
        
        public delegate void __Delegate_OnSilence(object p0, OnReferCallArgs p1);
        
        public delegate void __Delegate_OnSilenceEnd(object p0, OnSilenceEndArgs p1);
        
        public delegate void __Delegate_OnSilenceStart(object p0, OnSilenceStartArgs p1);
        
        public delegate void __Delegate_OnSpeakState(object p0, OnSpeakStateArgs p1);
        
        public delegate void __Delegate_OnSpecialInfo(object p0, OnSpecialInfoArgs p1);
        
        public delegate void __Delegate_OnSpeechRecognition(object p0, OnSpeechRecognitionArgs p1);
        
        public delegate void __Delegate_OnTTYDetection(object p0, OnTTYDetectionArgs p1);
        
        public delegate void __Delegate_OnToneDetected(object p0, OnToneDetectedArgs p1);
        
        public delegate void __Delegate_OnWaveInBuffer(object p0, OnWaveInBufferArgs p1);
        
        public delegate void __Delegate_OnWaveOutBuffer(object p0, OnWaveOutBufferArgs p1);
        }
}
