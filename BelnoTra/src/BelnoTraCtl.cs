/*
 * Wraps a native CTAPIEx object, held as a raw pointer, in a designer Component that reports
 * telephony, audio and speech activity through events. Line, phone and location collections are
 * exposed as read-only properties. Lines and Phones return their fields unchanged, while
 * LocationInfos builds its collection on the first read and caches it. Both configure-dialog
 * methods route into ShowPropertyPage, which passes the native pointer and a page flag to
 * Module1.ShowNativePropertyPage and returns the HRESULT. Each event has a protected raise_
 * method, so only this class or a subclass can fire it, and each raise_ method reads only its own
 * event field.
 */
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
        /// <summary>
        /// Backing field for Lines. The getter has no fallback, so Lines yields null for as long as
        /// this field is unassigned.
        /// </summary>
        private EnumTAPILine m_pLines;
        /// <summary>
        /// Backing field for Phones, read the same way as m_pLines. While this field is null,
        /// Phones returns null.
        /// </summary>
        private EnumTAPIPhone m_pPhones;
        /// <summary>
        /// Starts null and is set by the first read of LocationInfos. Once it is set, that getter
        /// does not replace it, so later callers receive the same collection.
        /// </summary>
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
                    // The constructor receives no arguments. Nothing from this component,
                    // including the native pointer, is passed in, so how the collection fills
                    // itself depends only on EnumLocationInfo.
                    m_pLocations = new EnumLocationInfo();
                }
                // Returns the cached reference rather than a copy. Every caller of LocationInfos
                // therefore works with one shared object.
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
            // This constructor does no other setup. The native pointer and the backing fields for
            // Lines and Phones keep their default values unless InitializeComponent assigns them.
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

        /// <summary>
        /// A field-like event. Subscribers attach and detach with += and -=, and the field is null
        /// whenever no handler is attached. raise_OnRing relies on that null to skip the call.
        /// </summary>
        public event __Delegate_OnRing OnRing;

        /// <summary>
        /// Raises OnRing. The caller supplies the sender, so it is not necessarily
        /// this component.
        /// </summary>
        protected void raise_OnRing(object sender, OnRingArgs e)
        {
            // Copying the event to a local first means a handler removed on another thread between
            // the null check and the call cannot leave a null delegate to invoke. Every raise_
            // method below uses this same pattern. Handlers run synchronously on the calling
            // thread, in subscription order. An exception thrown by one handler propagates to the
            // caller, and the handlers after it do not run.
            BelnoTraCtl.__Delegate_OnRing handler = OnRing;
            // This null check is the only guard. Neither sender nor e is checked, so a null
            // argument reaches the handlers unchanged.
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// OnDTMF has its own argument type, OnDTMFArgs. OnDTMFTimeOut, by contrast, uses the
        /// shared OnReferCallArgs.
        /// </summary>
        public event __Delegate_OnDTMF OnDTMF;

        /// <summary>
        /// Because the method is protected, application code can subscribe to OnDTMF but cannot
        /// fire it. Only this class and classes derived from it can raise the event.
        /// </summary>
        protected void raise_OnDTMF(object sender, OnDTMFArgs e)
        {
            BelnoTraCtl.__Delegate_OnDTMF handler = OnDTMF;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        public event __Delegate_OnDTMFTimeOut OnDTMFTimeOut;

        /// <summary>
        /// The argument type is OnReferCallArgs, which several other events also use. A handler
        /// therefore cannot tell these notifications apart by argument type and has to subscribe to
        /// each event separately.
        /// </summary>
        protected void raise_OnDTMFTimeOut(object sender, OnReferCallArgs e)
        {
            BelnoTraCtl.__Delegate_OnDTMFTimeOut handler = OnDTMFTimeOut;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// OnConnected and OnDisConnected are separate events with separate argument types,
        /// OnConnectedArgs and OnDisConnectedArgs. A subscriber that needs both transitions must
        /// attach to each one.
        /// </summary>
        public event __Delegate_OnConnected OnConnected;

        protected void raise_OnConnected(object sender, OnConnectedArgs e)
        {
            BelnoTraCtl.__Delegate_OnConnected handler = OnConnected;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// OnIdle carries the shared OnReferCallArgs. A method with the signature (object,
        /// OnReferCallArgs) can therefore be attached to OnIdle, OnHold, OnNewCall and the other
        /// events that use that type.
        /// </summary>
        public event __Delegate_OnIdle OnIdle;

        protected void raise_OnIdle(object sender, OnReferCallArgs e)
        {
            BelnoTraCtl.__Delegate_OnIdle handler = OnIdle;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        public event __Delegate_OnDebug OnDebug;

        /// <summary>
        /// Raising goes through the same synchronous path as for the other events. A slow OnDebug
        /// handler holds up whatever code called raise_OnDebug until it returns.
        /// </summary>
        protected void raise_OnDebug(object sender, OnDebugArgs e)
        {
            BelnoTraCtl.__Delegate_OnDebug handler = OnDebug;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        public event __Delegate_OnError OnError;

        /// <summary>
        /// OnError uses its own OnErrorArgs, separate from OnDebugArgs. Error and debug
        /// notifications therefore arrive through separate subscriptions and cannot share a handler
        /// signature.
        /// </summary>
        protected void raise_OnError(object sender, OnErrorArgs e)
        {
            BelnoTraCtl.__Delegate_OnError handler = OnError;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        public event __Delegate_OnDisConnected OnDisConnected;

        protected void raise_OnDisConnected(object sender, OnDisConnectedArgs e)
        {
            BelnoTraCtl.__Delegate_OnDisConnected handler = OnDisConnected;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// OnCallStateChange has a dedicated argument type, OnCallStateChangeArgs. It does not use
        /// the OnReferCallArgs that OnIdle, OnHold and OnNewCall share.
        /// </summary>
        public event __Delegate_OnCallStateChange OnCallStateChange;

        protected void raise_OnCallStateChange(object sender, OnCallStateChangeArgs e)
        {
            BelnoTraCtl.__Delegate_OnCallStateChange handler = OnCallStateChange;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// OnCallerID has its own argument type, so its handler signature differs from those of the
        /// call events that use OnReferCallArgs.
        /// </summary>
        public event __Delegate_OnCallerID OnCallerID;

        protected void raise_OnCallerID(object sender, OnCallerIDArgs e)
        {
            BelnoTraCtl.__Delegate_OnCallerID handler = OnCallerID;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        public event __Delegate_OnHold OnHold;

        /// <summary>
        /// OnHold uses the same OnReferCallArgs as OnIdle. If one method is attached to both
        /// events, it can only tell them apart by the event it was attached through, not by the
        /// arguments it receives.
        /// </summary>
        protected void raise_OnHold(object sender, OnReferCallArgs e)
        {
            BelnoTraCtl.__Delegate_OnHold handler = OnHold;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        public event __Delegate_OnInfo OnInfo;

        protected void raise_OnInfo(object sender, OnInfoArgs e)
        {
            BelnoTraCtl.__Delegate_OnInfo handler = OnInfo;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// OnGenerateComplete has its own argument type. OnPlayBackComplete and OnRecordComplete
        /// share OnReferCallArgs instead.
        /// </summary>
        public event __Delegate_OnGenerateComplete OnGenerateComplete;

        protected void raise_OnGenerateComplete(object sender, OnGenerateCompleteArgs e)
        {
            BelnoTraCtl.__Delegate_OnGenerateComplete handler = OnGenerateComplete;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        public event __Delegate_OnMonitorMedia OnMonitorMedia;

        protected void raise_OnMonitorMedia(object sender, OnMonitorMediaArgs e)
        {
            BelnoTraCtl.__Delegate_OnMonitorMedia handler = OnMonitorMedia;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// OnPlayBackComplete, OnRecordComplete and OnRecordTimeOut all pass OnReferCallArgs. The
        /// only way a handler learns which of them fired is the subscription it came through.
        /// </summary>
        public event __Delegate_OnPlayBackComplete OnPlayBackComplete;

        protected void raise_OnPlayBackComplete(object sender, OnReferCallArgs e)
        {
            BelnoTraCtl.__Delegate_OnPlayBackComplete handler = OnPlayBackComplete;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        public event __Delegate_OnNewCall OnNewCall;

        /// <summary>
        /// OnNewCall carries the shared OnReferCallArgs, while OnOffering has its own
        /// OnOfferingArgs. Code that needs both must subscribe to each event with a matching
        /// handler.
        /// </summary>
        protected void raise_OnNewCall(object sender, OnReferCallArgs e)
        {
            BelnoTraCtl.__Delegate_OnNewCall handler = OnNewCall;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        public event __Delegate_OnRecordComplete OnRecordComplete;

        protected void raise_OnRecordComplete(object sender, OnReferCallArgs e)
        {
            BelnoTraCtl.__Delegate_OnRecordComplete handler = OnRecordComplete;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// OnBusy has a dedicated argument type, OnBusyArgs, and its own delegate type,
        /// __Delegate_OnBusy.
        /// </summary>
        public event __Delegate_OnBusy OnBusy;

        protected void raise_OnBusy(object sender, OnBusyArgs e)
        {
            BelnoTraCtl.__Delegate_OnBusy handler = OnBusy;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// OnDialTone follows the same pattern: a dedicated argument type and its own delegate
        /// type, __Delegate_OnDialTone.
        /// </summary>
        public event __Delegate_OnDialTone OnDialTone;

        protected void raise_OnDialTone(object sender, OnDialToneArgs e)
        {
            BelnoTraCtl.__Delegate_OnDialTone handler = OnDialTone;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        public event __Delegate_OnOffering OnOffering;

        protected void raise_OnOffering(object sender, OnOfferingArgs e)
        {
            BelnoTraCtl.__Delegate_OnOffering handler = OnOffering;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        public event __Delegate_OnRecordTimeOut OnRecordTimeOut;

        /// <summary>
        /// OnRecordTimeOut shares OnReferCallArgs with OnRecordComplete. A handler attached to only
        /// one of them will not see the other outcome.
        /// </summary>
        protected void raise_OnRecordTimeOut(object sender, OnReferCallArgs e)
        {
            BelnoTraCtl.__Delegate_OnRecordTimeOut handler = OnRecordTimeOut;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// OnSpeakState has its own argument type, OnSpeakStateArgs, separate from the recognition
        /// event below.
        /// </summary>
        public event __Delegate_OnSpeakState OnSpeakState;

        protected void raise_OnSpeakState(object sender, OnSpeakStateArgs e)
        {
            BelnoTraCtl.__Delegate_OnSpeakState handler = OnSpeakState;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// OnSpeechRecognition uses OnSpeechRecognitionArgs. Its handlers run synchronously inside
        /// raise_OnSpeechRecognition, in the order they were attached.
        /// </summary>
        public event __Delegate_OnSpeechRecognition OnSpeechRecognition;

        protected void raise_OnSpeechRecognition(object sender, OnSpeechRecognitionArgs e)
        {
            BelnoTraCtl.__Delegate_OnSpeechRecognition handler = OnSpeechRecognition;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        public event __Delegate_OnCallInfoChanged OnCallInfoChanged;

        protected void raise_OnCallInfoChanged(object sender, OnCallInfoChangedArgs e)
        {
            BelnoTraCtl.__Delegate_OnCallInfoChanged handler = OnCallInfoChanged;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// OnSetupTransferExComplete has a dedicated argument type. Like the other events, it has
        /// no subscribers until a handler is attached with +=.
        /// </summary>
        public event __Delegate_OnSetupTransferExComplete OnSetupTransferExComplete;

        protected void raise_OnSetupTransferExComplete(object sender, OnSetupTransferExCompleteArgs e)
        {
            BelnoTraCtl.__Delegate_OnSetupTransferExComplete handler = OnSetupTransferExComplete;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// OnGatherDigitsTerminated has its own argument type, distinct from OnDTMFArgs and from
        /// the OnReferCallArgs used by OnDTMFTimeOut.
        /// </summary>
        public event __Delegate_OnGatherDigitsTerminated OnGatherDigitsTerminated;

        protected void raise_OnGatherDigitsTerminated(object sender, OnGatherDigitsTerminatedArgs e)
        {
            BelnoTraCtl.__Delegate_OnGatherDigitsTerminated handler = OnGatherDigitsTerminated;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// OnSilence passes OnReferCallArgs, whereas OnSilenceStart and OnSilenceEnd each have a
        /// dedicated argument type. The three events are independent, so subscribing to one does
        /// not subscribe to the others.
        /// </summary>
        public event __Delegate_OnSilence OnSilence;

        protected void raise_OnSilence(object sender, OnReferCallArgs e)
        {
            BelnoTraCtl.__Delegate_OnSilence handler = OnSilence;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// OnWaveInBuffer and OnWaveOutBuffer are separate events with separate argument types.
        /// Subscribing to one direction does not deliver the other.
        /// </summary>
        public event __Delegate_OnWaveInBuffer OnWaveInBuffer;

        protected void raise_OnWaveInBuffer(object sender, OnWaveInBufferArgs e)
        {
            BelnoTraCtl.__Delegate_OnWaveInBuffer handler = OnWaveInBuffer;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        public event __Delegate_OnWaveOutBuffer OnWaveOutBuffer;

        protected void raise_OnWaveOutBuffer(object sender, OnWaveOutBufferArgs e)
        {
            BelnoTraCtl.__Delegate_OnWaveOutBuffer handler = OnWaveOutBuffer;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// OnPhoneDevSpecific, OnDevSpecific and OnDevSpecificFeature each have their own argument
        /// type and delegate type. A handler for one cannot be reused for another unless its
        /// signature is rewritten.
        /// </summary>
        public event __Delegate_OnPhoneDevSpecific OnPhoneDevSpecific;

        protected void raise_OnPhoneDevSpecific(object sender, OnPhoneDevSpecificArgs e)
        {
            BelnoTraCtl.__Delegate_OnPhoneDevSpecific handler = OnPhoneDevSpecific;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        public event __Delegate_OnDevSpecific OnDevSpecific;

        protected void raise_OnDevSpecific(object sender, OnDevSpecificArgs e)
        {
            BelnoTraCtl.__Delegate_OnDevSpecific handler = OnDevSpecific;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        public event __Delegate_OnDevSpecificFeature OnDevSpecificFeature;

        protected void raise_OnDevSpecificFeature(object sender, OnDevSpecificFeatureArgs e)
        {
            BelnoTraCtl.__Delegate_OnDevSpecificFeature handler = OnDevSpecificFeature;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// OnRequestMakeCall has its own argument type, OnRequestMakeCallArgs.
        /// </summary>
        public event __Delegate_OnRequestMakeCall OnRequestMakeCall;

        protected void raise_OnRequestMakeCall(object sender, OnRequestMakeCallArgs e)
        {
            BelnoTraCtl.__Delegate_OnRequestMakeCall handler = OnRequestMakeCall;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// OnDataPassThrough has its own argument type, OnDataPassThroughArgs.
        /// </summary>
        public event __Delegate_OnDataPassThrough OnDataPassThrough;

        protected void raise_OnDataPassThrough(object sender, OnDataPassThroughArgs e)
        {
            BelnoTraCtl.__Delegate_OnDataPassThrough handler = OnDataPassThrough;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        public event __Delegate_OnDeviceStateChanged OnDeviceStateChanged;

        /// <summary>
        /// OnDeviceStateChanged and OnPhoneStateChanged are separate events with separate argument
        /// types.
        /// </summary>
        protected void raise_OnDeviceStateChanged(object sender, OnDeviceStateChangedArgs e)
        {
            BelnoTraCtl.__Delegate_OnDeviceStateChanged handler = OnDeviceStateChanged;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// OnSilenceStart and OnSilenceEnd form a pair of events, each with its own argument type.
        /// Neither one is raised by the other's raise_ method.
        /// </summary>
        public event __Delegate_OnSilenceStart OnSilenceStart;

        protected void raise_OnSilenceStart(object sender, OnSilenceStartArgs e)
        {
            BelnoTraCtl.__Delegate_OnSilenceStart handler = OnSilenceStart;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        public event __Delegate_OnSilenceEnd OnSilenceEnd;

        protected void raise_OnSilenceEnd(object sender, OnSilenceEndArgs e)
        {
            BelnoTraCtl.__Delegate_OnSilenceEnd handler = OnSilenceEnd;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// OnFrequencyDetected has its own OnFrequencyDetectedArgs. OnFrequencyData, by contrast,
        /// carries only the shared OnReferCallArgs.
        /// </summary>
        public event __Delegate_OnFrequencyDetected OnFrequencyDetected;

        protected void raise_OnFrequencyDetected(object sender, OnFrequencyDetectedArgs e)
        {
            BelnoTraCtl.__Delegate_OnFrequencyDetected handler = OnFrequencyDetected;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        public event __Delegate_OnFrequencyData OnFrequencyData;

        /// <summary>
        /// OnFrequencyData passes OnReferCallArgs, the same type used by OnIdle, OnHold and
        /// OnSilence.
        /// </summary>
        protected void raise_OnFrequencyData(object sender, OnReferCallArgs e)
        {
            BelnoTraCtl.__Delegate_OnFrequencyData handler = OnFrequencyData;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        public event __Delegate_OnPhoneStateChanged OnPhoneStateChanged;

        protected void raise_OnPhoneStateChanged(object sender, OnPhoneStateChangedArgs e)
        {
            BelnoTraCtl.__Delegate_OnPhoneStateChanged handler = OnPhoneStateChanged;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// OnTTYDetection has a dedicated argument type, OnTTYDetectionArgs.
        /// </summary>
        public event __Delegate_OnTTYDetection OnTTYDetection;

        protected void raise_OnTTYDetection(object sender, OnTTYDetectionArgs e)
        {
            BelnoTraCtl.__Delegate_OnTTYDetection handler = OnTTYDetection;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// OnLineReply has its own argument type, OnLineReplyArgs.
        /// </summary>
        public event __Delegate_OnLineReply OnLineReply;

        protected void raise_OnLineReply(object sender, OnLineReplyArgs e)
        {
            BelnoTraCtl.__Delegate_OnLineReply handler = OnLineReply;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// OnToneDetected has its own argument type, separate from OnFrequencyDetectedArgs and from
        /// OnSpecialInfoArgs.
        /// </summary>
        public event __Delegate_OnToneDetected OnToneDetected;

        protected void raise_OnToneDetected(object sender, OnToneDetectedArgs e)
        {
            BelnoTraCtl.__Delegate_OnToneDetected handler = OnToneDetected;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        public event __Delegate_OnEndCall OnEndCall;

        /// <summary>
        /// OnEndCall, OnLineDynamicCreate and OnLineDynamicRemove share OnReferLineArgs. As a
        /// result, these three events pass a line-level argument rather than a call-level one.
        /// </summary>
        protected void raise_OnEndCall(object sender, OnReferLineArgs e)
        {
            BelnoTraCtl.__Delegate_OnEndCall handler = OnEndCall;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        public event __Delegate_OnSpecialInfo OnSpecialInfo;

        protected void raise_OnSpecialInfo(object sender, OnSpecialInfoArgs e)
        {
            BelnoTraCtl.__Delegate_OnSpecialInfo handler = OnSpecialInfo;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// OnPhoneButton has its own argument type, OnPhoneButtonArgs.
        /// </summary>
        public event __Delegate_OnPhoneButton OnPhoneButton;

        protected void raise_OnPhoneButton(object sender, OnPhoneButtonArgs e)
        {
            BelnoTraCtl.__Delegate_OnPhoneButton handler = OnPhoneButton;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        public event __Delegate_OnLineDynamicCreate OnLineDynamicCreate;

        protected void raise_OnLineDynamicCreate(object sender, OnReferLineArgs e)
        {
            BelnoTraCtl.__Delegate_OnLineDynamicCreate handler = OnLineDynamicCreate;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        public event __Delegate_OnLineDynamicRemove OnLineDynamicRemove;

        protected void raise_OnLineDynamicRemove(object sender, OnReferLineArgs e)
        {
            BelnoTraCtl.__Delegate_OnLineDynamicRemove handler = OnLineDynamicRemove;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Unlike the line pair, which shares OnReferLineArgs, OnPhoneDynamicCreate and
        /// OnPhoneDynamicRemove each have a dedicated argument type.
        /// </summary>
        public event __Delegate_OnPhoneDynamicCreate OnPhoneDynamicCreate;

        protected void raise_OnPhoneDynamicCreate(object sender, OnPhoneDynamicCreateArgs e)
        {
            BelnoTraCtl.__Delegate_OnPhoneDynamicCreate handler = OnPhoneDynamicCreate;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        public event __Delegate_OnPhoneDynamicRemove OnPhoneDynamicRemove;

        protected void raise_OnPhoneDynamicRemove(object sender, OnPhoneDynamicRemoveArgs e)
        {
            BelnoTraCtl.__Delegate_OnPhoneDynamicRemove handler = OnPhoneDynamicRemove;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// OnAddressStateChange has its own argument type, OnAddressStateChangeArgs.
        /// </summary>
        public event __Delegate_OnAddressStateChange OnAddressStateChange;

        protected void raise_OnAddressStateChange(object sender, OnAddressStateChangeArgs e)
        {
            BelnoTraCtl.__Delegate_OnAddressStateChange handler = OnAddressStateChange;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// OnDataATCMDMode is the last event in the class and follows the same pattern: a
        /// field-like event plus a protected raise method.
        /// </summary>
        public event __Delegate_OnDataATCMDMode OnDataATCMDMode;

        protected void raise_OnDataATCMDMode(object sender, OnDataATCMDModeArgs e)
        {
            BelnoTraCtl.__Delegate_OnDataATCMDMode handler = OnDataATCMDMode;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// The delegate types are nested inside the class. Code outside the class must refer to
        /// them as BelnoTraCtl.__Delegate_X.
        /// </summary>
        public delegate void __Delegate_OnAddressStateChange(object sender, OnAddressStateChangeArgs e);
        
        /// <summary>
        /// Every delegate type declared here returns void. The raise_ methods therefore collect no
        /// result from handlers; handlers can only report back through their arguments or by
        /// throwing.
        /// </summary>
        public delegate void __Delegate_OnBusy(object sender, OnBusyArgs e);
        
        public delegate void __Delegate_OnCallInfoChanged(object sender, OnCallInfoChangedArgs e);
        
        public delegate void __Delegate_OnCallStateChange(object sender, OnCallStateChangeArgs e);
        
        public delegate void __Delegate_OnCallerID(object sender, OnCallerIDArgs e);
        
        public delegate void __Delegate_OnConnected(object sender, OnConnectedArgs e);
        
        public delegate void __Delegate_OnDTMF(object sender, OnDTMFArgs e);
        
        /// <summary>
        /// __Delegate_OnIdle, __Delegate_OnHold, __Delegate_OnNewCall and others also have the
        /// signature (object, OnReferCallArgs), but each is a distinct type. A variable of one
        /// delegate type cannot be assigned to another event directly, although a method group or
        /// lambda converts to any of them.
        /// </summary>
        public delegate void __Delegate_OnDTMFTimeOut(object sender, OnReferCallArgs e);
        
        public delegate void __Delegate_OnDataATCMDMode(object sender, OnDataATCMDModeArgs e);
        
        public delegate void __Delegate_OnDataPassThrough(object sender, OnDataPassThroughArgs e);
        
        public delegate void __Delegate_OnDebug(object sender, OnDebugArgs e);
        
        public delegate void __Delegate_OnDevSpecific(object sender, OnDevSpecificArgs e);
        
        public delegate void __Delegate_OnDevSpecificFeature(object sender, OnDevSpecificFeatureArgs e);
        
        public delegate void __Delegate_OnDeviceStateChanged(object sender, OnDeviceStateChangedArgs e);
        
        public delegate void __Delegate_OnDialTone(object sender, OnDialToneArgs e);
        
        public delegate void __Delegate_OnDisConnected(object sender, OnDisConnectedArgs e);
        
        /// <summary>
        /// Takes OnReferLineArgs, matching raise_OnEndCall. Its signature is shared with
        /// __Delegate_OnLineDynamicCreate and __Delegate_OnLineDynamicRemove.
        /// </summary>
        public delegate void __Delegate_OnEndCall(object sender, OnReferLineArgs e);
        
        public delegate void __Delegate_OnError(object sender, OnErrorArgs e);
        
        /// <summary>
        /// The signature matches the other (object, OnReferCallArgs) delegates, not
        /// __Delegate_OnFrequencyDetected.
        /// </summary>
        public delegate void __Delegate_OnFrequencyData(object sender, OnReferCallArgs e);
        
        public delegate void __Delegate_OnFrequencyDetected(object sender, OnFrequencyDetectedArgs e);
        
        public delegate void __Delegate_OnGatherDigitsTerminated(object sender, OnGatherDigitsTerminatedArgs e);
        
        public delegate void __Delegate_OnGenerateComplete(object sender, OnGenerateCompleteArgs e);
        
        public delegate void __Delegate_OnHold(object sender, OnReferCallArgs e);
        
        public delegate void __Delegate_OnIdle(object sender, OnReferCallArgs e);
        
        public delegate void __Delegate_OnInfo(object sender, OnInfoArgs e);
        
        public delegate void __Delegate_OnLineDynamicCreate(object sender, OnReferLineArgs e);
        
        public delegate void __Delegate_OnLineDynamicRemove(object sender, OnReferLineArgs e);
        
        public delegate void __Delegate_OnLineReply(object sender, OnLineReplyArgs e);
        
        public delegate void __Delegate_OnMonitorMedia(object sender, OnMonitorMediaArgs e);
        
        public delegate void __Delegate_OnNewCall(object sender, OnReferCallArgs e);
        
        public delegate void __Delegate_OnOffering(object sender, OnOfferingArgs e);
        
        public delegate void __Delegate_OnPhoneButton(object sender, OnPhoneButtonArgs e);
        
        public delegate void __Delegate_OnPhoneDevSpecific(object sender, OnPhoneDevSpecificArgs e);
        
        public delegate void __Delegate_OnPhoneDynamicCreate(object sender, OnPhoneDynamicCreateArgs e);
        
        public delegate void __Delegate_OnPhoneDynamicRemove(object sender, OnPhoneDynamicRemoveArgs e);
        
        public delegate void __Delegate_OnPhoneStateChanged(object sender, OnPhoneStateChangedArgs e);
        
        public delegate void __Delegate_OnPlayBackComplete(object sender, OnReferCallArgs e);
        
        public delegate void __Delegate_OnRecordComplete(object sender, OnReferCallArgs e);
        
        public delegate void __Delegate_OnRecordTimeOut(object sender, OnReferCallArgs e);
        
        public delegate void __Delegate_OnRequestMakeCall(object sender, OnRequestMakeCallArgs e);
        
        /// <summary>
        /// The OnRing event and raise_OnRing both use this type, so an OnRing handler must accept
        /// (object, OnRingArgs).
        /// </summary>
        public delegate void __Delegate_OnRing(object sender, OnRingArgs e);
        
        public delegate void __Delegate_OnSetupTransferExComplete(object sender, OnSetupTransferExCompleteArgs e);
        
        public delegate void __Delegate_OnSilence(object sender, OnReferCallArgs e);
        
        public delegate void __Delegate_OnSilenceEnd(object sender, OnSilenceEndArgs e);
        
        public delegate void __Delegate_OnSilenceStart(object sender, OnSilenceStartArgs e);
        
        public delegate void __Delegate_OnSpeakState(object sender, OnSpeakStateArgs e);
        
        public delegate void __Delegate_OnSpecialInfo(object sender, OnSpecialInfoArgs e);
        
        public delegate void __Delegate_OnSpeechRecognition(object sender, OnSpeechRecognitionArgs e);
        
        public delegate void __Delegate_OnTTYDetection(object sender, OnTTYDetectionArgs e);
        
        public delegate void __Delegate_OnToneDetected(object sender, OnToneDetectedArgs e);
        
        public delegate void __Delegate_OnWaveInBuffer(object sender, OnWaveInBufferArgs e);
        
        /// <summary>
        /// Handlers for OnWaveOutBuffer must accept OnWaveOutBufferArgs, which is not
        /// interchangeable with the OnWaveInBufferArgs taken by __Delegate_OnWaveInBuffer.
        /// </summary>
        public delegate void __Delegate_OnWaveOutBuffer(object sender, OnWaveOutBufferArgs e);
        }
}
