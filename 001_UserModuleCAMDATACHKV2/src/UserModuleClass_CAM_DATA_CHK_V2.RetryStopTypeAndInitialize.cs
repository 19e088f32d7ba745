/*
 * Sends camera stop and color-query commands on CAM_TX$ and sets up this module's signals, waits
 * and input handlers. LogosSplusInitialize builds every input, output and working string, wraps
 * each wait callback in a WaitFunction and attaches the input handlers, so it must run before any
 * handler can fire or create a wait. Changes on CAM_TYPE$ are folded into CAM_TYPE1$, which the
 * OWS and OAS retry callbacks read to choose which HTTP queries to send. A change on
 * CAM_STOP_FLG_IN schedules short waits whose callbacks send #PTS5050 as an HTTP request when IP
 * is set, or as a raw carriage-return string when RS422 is set. FunctionMain blocks until
 * initialization completes and then sets the starting flags.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_CAM_DATA_CHK_V2
{
    public partial class UserModuleClass_CAM_DATA_CHK_V2 : SplusObject
    {
        /// <summary>
        /// Static, so one lock object is shared by every instance of this module class rather than
        /// one per instance.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Runs when the OWS_RETRY_TIMER_IP2 wait expires. Only a CAM_TYPE1$ containing HE120 or
        /// HE50 sends anything; any other value returns with no output. HE120 is tested first, so a
        /// value that holds both names gets the HE120 queries.
        /// </summary>
        public void OWS_RETRY_TIMER_IP2_CallbackFn( object stateInfo )
        {
            try
            {
                // stateInfo carries the expired Wait; the execution context is started from it
                // before the wait is taken off the module's wait list.
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 1087;
                // The retry sends the white-balance gain queries of the OWS success branch.
                // "HE50" also matches "HE50v2".
                if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 <= Functions.Find ( "HE120" , CAM_TYPE1__DOLLAR__ ) ) ) )
                {
                    __context__.SourceCodeLine = 1088;
                    // Delay counts hundredths of a second and blocks this callback's thread: 150
                    // ms pass before the first query and 200 ms more before the second, so the two
                    // requests leave spaced apart rather than back to back.
                    Functions.Delay ( (int) ( 15 ) ) ;
                    __context__.SourceCodeLine = 1089;
                    // Each request is a complete HTTP/1.0 GET ending in a blank line (\r\n\r\n),
                    // so the whole message goes out as one value on CAM_TX$.
                    CAM_TX__DOLLAR__.UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QRI&res=1 HTTP/1.0\r\n\r\n" ) ;
                    __context__.SourceCodeLine = 1090;
                    Functions.Delay ( (int) ( 20 ) ) ;
                    __context__.SourceCodeLine = 1091;
                    CAM_TX__DOLLAR__.UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBI&res=1 HTTP/1.0\r\n\r\n" ) ;
                }
                else if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 <= Functions.Find ( "HE50" , CAM_TYPE1__DOLLAR__ ) ) ) )
                {
                    __context__.SourceCodeLine = 1088;
                    // The HE50 family uses different command names (QGR and QGB) from HE120 (QRI
                    // and QBI) for the same pair of queries, with the same 150 ms and 200 ms
                    // spacing.
                    Functions.Delay ( (int) ( 15 ) ) ;
                    __context__.SourceCodeLine = 1089;
                    CAM_TX__DOLLAR__.UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGR&res=1 HTTP/1.0\r\n\r\n" ) ;
                    __context__.SourceCodeLine = 1090;
                    Functions.Delay ( (int) ( 20 ) ) ;
                    __context__.SourceCodeLine = 1091;
                    CAM_TX__DOLLAR__.UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGB&res=1 HTTP/1.0\r\n\r\n" ) ;
                }
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
        }
        
        /// <summary>
        /// Runs when the OAS_RETRY_TIMER_IP2 wait expires. Unlike the OWS retry, a single combined
        /// test covers HE120 and HE50, and any other CAM_TYPE1$ sends nothing.
        /// </summary>
        public void OAS_RETRY_TIMER_IP2_CallbackFn( object stateInfo )
        {
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 1212;
                // The retry sends the pedestal queries of the OAS success branch, which are the
                // same for every type it knows.
                if ( Functions.TestForTrue ( Functions.BoolToInt ( ( 1 <= Functions.Find ( "HE120" , CAM_TYPE1__DOLLAR__ ) ) || ( 1 <= Functions.Find ( "HE50" , CAM_TYPE1__DOLLAR__ ) ) ) ) )
                {
                    __context__.SourceCodeLine = 1213;
                    // Same blocking spacing as the OWS retry: 150 ms, then QRP, then 200 ms, then
                    // QBP.
                    Functions.Delay ( (int) ( 15 ) ) ;
                    __context__.SourceCodeLine = 1214;
                    CAM_TX__DOLLAR__.UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QRP&res=1 HTTP/1.0\r\n\r\n" ) ;
                    __context__.SourceCodeLine = 1215;
                    Functions.Delay ( (int) ( 20 ) ) ;
                    __context__.SourceCodeLine = 1216;
                    CAM_TX__DOLLAR__.UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBP&res=1 HTTP/1.0\r\n\r\n" ) ;
                }
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
        }
        
        /// <summary>
        /// Runs on every change of CAM_STOP_FLG_IN and never reads the flag's value, so a falling
        /// edge schedules the same commands as a rising one. IP and RS422 are checked
        /// independently: with both high, all four waits are created and the command goes out over
        /// both paths.
        /// </summary>
        object CAM_STOP_FLG_IN_OnChange_7 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 1701;
                // IP path: both waits are 15 hundredths of a second (150 ms) and send the same
                // HTTP #PTS5050 request, so it goes out twice at about the same moment.
                if ( Functions.TestForTrue ( IP.Value ) )
                {
                    __context__.SourceCodeLine = 1703;
                    // Clearing STOP_OK before creating the waits keeps the cancel block below from
                    // undoing them in the same call.
                    STOP_OK = 0;
                    __context__.SourceCodeLine = 1704;
                    CreateWait ( "CAM_STOP_TIMER1" , 15 , CAM_STOP_TIMER1_Callback ) ;
                    __context__.SourceCodeLine = 1706;
                    CreateWait ( "CAM_STOP_TIMER2" , 15 , CAM_STOP_TIMER2_Callback ) ;
                }
                
                __context__.SourceCodeLine = 1709;
                if ( Functions.TestForTrue ( RS422.Value ) )
                {
                    __context__.SourceCodeLine = 1711;
                    // RS422 path: the same 150 ms delay, but the callbacks send the bare command
                    // with a carriage return and no HTTP framing.
                    STOP_OK = 0;
                    __context__.SourceCodeLine = 1712;
                    CreateWait ( "CAM_STOP_TIMER3" , 15 , CAM_STOP_TIMER3_Callback ) ;
                    __context__.SourceCodeLine = 1714;
                    CreateWait ( "CAM_STOP_TIMER4" , 15 , CAM_STOP_TIMER4_Callback ) ;
                }
                
                __context__.SourceCodeLine = 1718;
                // Each branch above clears STOP_OK, so this block runs only when neither IP nor
                // RS422 is high and STOP_OK holds a nonzero value set elsewhere; it then cancels
                // all four stop waits by name.
                if ( Functions.TestForTrue ( STOP_OK ) )
                {
                    __context__.SourceCodeLine = 1720;
                    CancelWait ( "CAM_STOP_TIMER1" ) ;
                    __context__.SourceCodeLine = 1721;
                    CancelWait ( "CAM_STOP_TIMER2" ) ;
                    __context__.SourceCodeLine = 1722;
                    CancelWait ( "CAM_STOP_TIMER3" ) ;
                    __context__.SourceCodeLine = 1723;
                    CancelWait ( "CAM_STOP_TIMER4" ) ;
                }
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// All four stop callbacks follow the same pattern: start the context from the expired
        /// Wait, take it off the wait list, then send one string on CAM_TX$. Timers 1 and 2 send
        /// the HTTP form, and timers 3 and 4 send the raw serial form.
        /// </summary>
        public void CAM_STOP_TIMER1_CallbackFn( object stateInfo )
        {
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 1705;
                CAM_TX__DOLLAR__.UpdateValue ( "GET /cgi-bin/aw_ptz?cmd=#PTS5050&res=1 HTTP/1.0\r\n\r\n" ) ;
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
        }
        
        /// <summary>
        /// Identical to CAM_STOP_TIMER1_CallbackFn; its separate wait name lets the same request go
        /// out a second time.
        /// </summary>
        public void CAM_STOP_TIMER2_CallbackFn( object stateInfo )
        {
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 1707;
                CAM_TX__DOLLAR__.UpdateValue ( "GET /cgi-bin/aw_ptz?cmd=#PTS5050&res=1 HTTP/1.0\r\n\r\n" ) ;
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
        }
        
        /// <summary>
        /// Raw form for the RS422 path: the command followed by a carriage return only.
        /// </summary>
        public void CAM_STOP_TIMER3_CallbackFn( object stateInfo )
        {
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 1713;
                CAM_TX__DOLLAR__.UpdateValue ( "#PTS5050\r" ) ;
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
        }
        
        /// <summary>
        /// Duplicate of timer 3, giving the RS422 path its second send.
        /// </summary>
        public void CAM_STOP_TIMER4_CallbackFn( object stateInfo )
        {
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 1715;
                CAM_TX__DOLLAR__.UpdateValue ( "#PTS5050\r" ) ;
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
        }
        
        /// <summary>
        /// Normalizes CAM_TYPE$ into CAM_TYPE1$, the string the retry callbacks test. Input
        /// containing HE50, HE50v2 included, is copied whole; HE60 maps to HE50v2, HE120 maps to
        /// HE120, and anything else falls back to HE50v2. For example, AW-HE60 becomes HE50v2,
        /// AW-HE120 becomes HE120, and AW-HE50S is stored unchanged. Every value written contains
        /// HE50 or HE120, so after this handler runs, a branch in each retry callback matches.
        /// </summary>
        object CAM_TYPE__DOLLAR___OnChange_8 ( Object __EventInfo__ )
        {
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 1730;
                // The HE50v2 and HE50 branches both copy the input unchanged, so their relative
                // order does not change the result.
                if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 <= Functions.Find ( "HE50v2" , CAM_TYPE__DOLLAR__ ) ) ) )
                {
                    __context__.SourceCodeLine = 1732;
                    CAM_TYPE1__DOLLAR__.UpdateValue ( CAM_TYPE__DOLLAR__ ) ;
                }
                else if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 <= Functions.Find ( "HE50" , CAM_TYPE__DOLLAR__ ) ) ) )
                {
                    __context__.SourceCodeLine = 1736;
                    CAM_TYPE1__DOLLAR__.UpdateValue ( CAM_TYPE__DOLLAR__ ) ;
                }
                else if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 <= Functions.Find ( "HE60" , CAM_TYPE__DOLLAR__ ) ) ) )
                {
                    // HE60 is stored as HE50v2, so the retry callbacks give it the HE50 command
                    // set.
                    __context__.SourceCodeLine = 1740;
                    CAM_TYPE1__DOLLAR__.UpdateValue ( "HE50v2" ) ;
                }
                else if ( Functions.TestForTrue ( Functions.BoolToInt ( 1 <= Functions.Find ( "HE120" , CAM_TYPE__DOLLAR__ ) ) ) )
                {
                    // Only the bare name HE120 is stored, so any prefix or suffix from the input
                    // is dropped.
                    __context__.SourceCodeLine = 1744;
                    CAM_TYPE1__DOLLAR__.UpdateValue ( "HE120" ) ;
                }
                else
                {
                    // Unrecognized types default to HE50v2 and therefore to the HE50 command set.
                    __context__.SourceCodeLine = 1748;
                    CAM_TYPE1__DOLLAR__.UpdateValue ( "HE50v2" ) ;
                }
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
        }
        
        /// <summary>
        /// Blocks in WaitForInitializationComplete before touching any state, then sets the
        /// starting values and returns the object it was given.
        /// </summary>
        public override object FunctionMain ( object __obj__ )
        {
            try
            {
                SplusExecutionContext __context__ = SplusFunctionMainStartCode();
                
                __context__.SourceCodeLine = 1756;
                WaitForInitializationComplete ( ) ;
                __context__.SourceCodeLine = 1758;
                // SEND_OK starts at 1, the GET_STATUS_BUSY output is driven low, and S is set to
                // 1.
                SEND_OK = 1;
                __context__.SourceCodeLine = 1759;
                GET_STATUS_BUSY.Value = 0;
                __context__.SourceCodeLine = 1760;
                S = 1;
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            return __obj__;
        }
        
        /// <summary>
        /// Builds every signal object and registers it in the list for its kind, keyed by its index
        /// constant, so signal changes can be routed to it.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            // The socket information for this instance supplies the host-name resolver that
            // InitialParametersClass uses.
            SocketInfo __socketinfo__ = new SocketInfo( 1, this );
            InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
            _SplusNVRAM = new SplusNVRAM( this );
            // Working strings are ASCII and limited to 255 characters each.
            TEMP__DOLLAR__ = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
            TEMP1__DOLLAR__ = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
            CAM_TYPE1__DOLLAR__ = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
            
            // IP and RS422 are the inputs CAM_STOP_FLG_IN_OnChange_7 reads to choose the HTTP or
            // raw serial stop path.
            IP = new DigitalInput( IP__DigitalInput__, this );
            m_DigitalInputList.Add( IP__DigitalInput__, IP );
            
            RS422 = new DigitalInput( RS422__DigitalInput__, this );
            m_DigitalInputList.Add( RS422__DigitalInput__, RS422 );
            
            GET_STATUS = new DigitalInput( GET_STATUS__DigitalInput__, this );
            m_DigitalInputList.Add( GET_STATUS__DigitalInput__, GET_STATUS );
            
            CAM_STOP_FLG_IN = new DigitalInput( CAM_STOP_FLG_IN__DigitalInput__, this );
            m_DigitalInputList.Add( CAM_STOP_FLG_IN__DigitalInput__, CAM_STOP_FLG_IN );
            
            R_GAIN_BTN = new DigitalInput( R_GAIN_BTN__DigitalInput__, this );
            m_DigitalInputList.Add( R_GAIN_BTN__DigitalInput__, R_GAIN_BTN );
            
            B_GAIN_BTN = new DigitalInput( B_GAIN_BTN__DigitalInput__, this );
            m_DigitalInputList.Add( B_GAIN_BTN__DigitalInput__, B_GAIN_BTN );
            
            R_PED_BTN = new DigitalInput( R_PED_BTN__DigitalInput__, this );
            m_DigitalInputList.Add( R_PED_BTN__DigitalInput__, R_PED_BTN );
            
            B_PED_BTN = new DigitalInput( B_PED_BTN__DigitalInput__, this );
            m_DigitalInputList.Add( B_PED_BTN__DigitalInput__, B_PED_BTN );
            
            DAY_NIGHT_BTN = new DigitalInput( DAY_NIGHT_BTN__DigitalInput__, this );
            m_DigitalInputList.Add( DAY_NIGHT_BTN__DigitalInput__, DAY_NIGHT_BTN );
            
            FOCUS_AUTO_SET = new DigitalOutput( FOCUS_AUTO_SET__DigitalOutput__, this );
            m_DigitalOutputList.Add( FOCUS_AUTO_SET__DigitalOutput__, FOCUS_AUTO_SET );
            
            BRIGHTNESS_AUTO = new DigitalOutput( BRIGHTNESS_AUTO__DigitalOutput__, this );
            m_DigitalOutputList.Add( BRIGHTNESS_AUTO__DigitalOutput__, BRIGHTNESS_AUTO );
            
            DAY_NIGHT_MODE = new DigitalOutput( DAY_NIGHT_MODE__DigitalOutput__, this );
            m_DigitalOutputList.Add( DAY_NIGHT_MODE__DigitalOutput__, DAY_NIGHT_MODE );
            
            GET_STATUS_BUSY = new DigitalOutput( GET_STATUS_BUSY__DigitalOutput__, this );
            m_DigitalOutputList.Add( GET_STATUS_BUSY__DigitalOutput__, GET_STATUS_BUSY );
            
            R_GAIN_DATA_IN = new AnalogInput( R_GAIN_DATA_IN__AnalogSerialInput__, this );
            m_AnalogInputList.Add( R_GAIN_DATA_IN__AnalogSerialInput__, R_GAIN_DATA_IN );
            
            B_GAIN_DATA_IN = new AnalogInput( B_GAIN_DATA_IN__AnalogSerialInput__, this );
            m_AnalogInputList.Add( B_GAIN_DATA_IN__AnalogSerialInput__, B_GAIN_DATA_IN );
            
            R_PED_DATA_IN = new AnalogInput( R_PED_DATA_IN__AnalogSerialInput__, this );
            m_AnalogInputList.Add( R_PED_DATA_IN__AnalogSerialInput__, R_PED_DATA_IN );
            
            B_PED_DATA_IN = new AnalogInput( B_PED_DATA_IN__AnalogSerialInput__, this );
            m_AnalogInputList.Add( B_PED_DATA_IN__AnalogSerialInput__, B_PED_DATA_IN );
            
            BRIGHTNESS_DATA = new AnalogOutput( BRIGHTNESS_DATA__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( BRIGHTNESS_DATA__AnalogSerialOutput__, BRIGHTNESS_DATA );
            
            R_GAIN_DATA = new AnalogOutput( R_GAIN_DATA__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( R_GAIN_DATA__AnalogSerialOutput__, R_GAIN_DATA );
            
            B_GAIN_DATA = new AnalogOutput( B_GAIN_DATA__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( B_GAIN_DATA__AnalogSerialOutput__, B_GAIN_DATA );
            
            R_PED_DATA = new AnalogOutput( R_PED_DATA__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( R_PED_DATA__AnalogSerialOutput__, R_PED_DATA );
            
            B_PED_DATA = new AnalogOutput( B_PED_DATA__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( B_PED_DATA__AnalogSerialOutput__, B_PED_DATA );
            
            DEBUG = new AnalogOutput( DEBUG__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( DEBUG__AnalogSerialOutput__, DEBUG );
            
            // CAM_TYPE$ is a 255-character string input; its change handler fills CAM_TYPE1$.
            CAM_TYPE__DOLLAR__ = new StringInput( CAM_TYPE__DOLLAR____AnalogSerialInput__, 255, this );
            m_StringInputList.Add( CAM_TYPE__DOLLAR____AnalogSerialInput__, CAM_TYPE__DOLLAR__ );
            
            // CAM_TX$ carries every camera command sent in this class, in both HTTP and raw form.
            CAM_TX__DOLLAR__ = new StringOutput( CAM_TX__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( CAM_TX__DOLLAR____AnalogSerialOutput__, CAM_TX__DOLLAR__ );
            
            T__DOLLAR__ = new StringOutput( T__DOLLAR____AnalogSerialOutput__, this );
            m_StringOutputList.Add( T__DOLLAR____AnalogSerialOutput__, T__DOLLAR__ );
            
            // CAM_RX$ is a BufferInput rather than a StringInput, but it is still registered in
            // the string input list.
            CAM_RX__DOLLAR__ = new BufferInput( CAM_RX__DOLLAR____AnalogSerialInput__, 255, this );
            m_StringInputList.Add( CAM_RX__DOLLAR____AnalogSerialInput__, CAM_RX__DOLLAR__ );
            
            // Each WaitFunction must exist before a handler passes it to CreateWait; the stop
            // handler relies on the CAM_STOP_TIMER delegates built below.
            RESENDIP1_Callback = new WaitFunction( RESENDIP1_CallbackFn );
            CHK_TIME_OUTIP_Callback = new WaitFunction( CHK_TIME_OUTIP_CallbackFn );
            RESENDIP2_Callback = new WaitFunction( RESENDIP2_CallbackFn );
            RESENDIP3_Callback = new WaitFunction( RESENDIP3_CallbackFn );
            RESENDIP31_Callback = new WaitFunction( RESENDIP31_CallbackFn );
            RESENDIP4_Callback = new WaitFunction( RESENDIP4_CallbackFn );
            RESENDIP41_Callback = new WaitFunction( RESENDIP41_CallbackFn );
            RESENDIP42_Callback = new WaitFunction( RESENDIP42_CallbackFn );
            RESENDIP5_Callback = new WaitFunction( RESENDIP5_CallbackFn );
            RESENDIP51_Callback = new WaitFunction( RESENDIP51_CallbackFn );
            RESENDIP52_Callback = new WaitFunction( RESENDIP52_CallbackFn );
            RESENDIP6_Callback = new WaitFunction( RESENDIP6_CallbackFn );
            RESENDIP7_Callback = new WaitFunction( RESENDIP7_CallbackFn );
            RESEND1_Callback = new WaitFunction( RESEND1_CallbackFn );
            CHK_TIME_OUT_Callback = new WaitFunction( CHK_TIME_OUT_CallbackFn );
            RESEND2_Callback = new WaitFunction( RESEND2_CallbackFn );
            RESEND3_Callback = new WaitFunction( RESEND3_CallbackFn );
            RESEND31_Callback = new WaitFunction( RESEND31_CallbackFn );
            RESEND4_Callback = new WaitFunction( RESEND4_CallbackFn );
            RESEND41_Callback = new WaitFunction( RESEND41_CallbackFn );
            RESEND42_Callback = new WaitFunction( RESEND42_CallbackFn );
            RESEND5_Callback = new WaitFunction( RESEND5_CallbackFn );
            RESEND51_Callback = new WaitFunction( RESEND51_CallbackFn );
            RESEND52_Callback = new WaitFunction( RESEND52_CallbackFn );
            RESEND6_Callback = new WaitFunction( RESEND6_CallbackFn );
            RESEND7_Callback = new WaitFunction( RESEND7_CallbackFn );
            OWS_RETRY_TIMER_IP2_Callback = new WaitFunction( OWS_RETRY_TIMER_IP2_CallbackFn );
            OAS_RETRY_TIMER_IP2_Callback = new WaitFunction( OAS_RETRY_TIMER_IP2_CallbackFn );
            CAM_STOP_TIMER1_Callback = new WaitFunction( CAM_STOP_TIMER1_CallbackFn );
            CAM_STOP_TIMER2_Callback = new WaitFunction( CAM_STOP_TIMER2_CallbackFn );
            CAM_STOP_TIMER3_Callback = new WaitFunction( CAM_STOP_TIMER3_CallbackFn );
            CAM_STOP_TIMER4_Callback = new WaitFunction( CAM_STOP_TIMER4_CallbackFn );
            
            // GET_STATUS and DAY_NIGHT_BTN act on press, the gain and pedestal buttons act on
            // release, CAM_RX$ and CAM_TYPE$ act on each serial change, and CAM_STOP_FLG_IN acts
            // on every digital change.
            GET_STATUS.OnDigitalPush.Add( new InputChangeHandlerWrapper( GET_STATUS_OnPush_0, false ) );
            DAY_NIGHT_BTN.OnDigitalPush.Add( new InputChangeHandlerWrapper( DAY_NIGHT_BTN_OnPush_1, false ) );
            R_GAIN_BTN.OnDigitalRelease.Add( new InputChangeHandlerWrapper( R_GAIN_BTN_OnRelease_2, false ) );
            B_GAIN_BTN.OnDigitalRelease.Add( new InputChangeHandlerWrapper( B_GAIN_BTN_OnRelease_3, false ) );
            R_PED_BTN.OnDigitalRelease.Add( new InputChangeHandlerWrapper( R_PED_BTN_OnRelease_4, false ) );
            B_PED_BTN.OnDigitalRelease.Add( new InputChangeHandlerWrapper( B_PED_BTN_OnRelease_5, false ) );
            CAM_RX__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( CAM_RX__DOLLAR___OnChange_6, false ) );
            CAM_STOP_FLG_IN.OnDigitalChange.Add( new InputChangeHandlerWrapper( CAM_STOP_FLG_IN_OnChange_7, false ) );
            CAM_TYPE__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( CAM_TYPE__DOLLAR___OnChange_8, false ) );
            
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            NVRAM = _SplusNVRAM;
        }
        
        /// <summary>
        /// Empty: this class does no extra setup at this stage.
        /// </summary>
        public override void LogosSimplSharpInitialize()
        {
        }
        
        /// <summary>
        /// Passes the instance name, reference ID and string encoding straight to SplusObject.
        /// </summary>
        public UserModuleClass_CAM_DATA_CHK_V2 ( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
        
        /// <summary>
        /// Declares no fields of its own; it only passes the owning module to the base constructor.
        /// </summary>
        [SplusStruct(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
            
            
            
        }
        
        #pragma warning disable 1418
        
        /// <summary>
        /// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of bool; Wait takes its
        /// timeout in milliseconds.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() {}
            public void Close() { base.Close(); }
            public int Reset() { return base.Reset() ? 1 : 0; }
            public int Set() { return base.Set() ? 1 : 0; }
            public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        }
            
        /// <summary>
        /// Applies the same bool-to-int wrapping to CMutex: WaitForMutex returns 1 when the base
        /// call returns true, otherwise 0.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
        
        /// <summary>
        /// Returns 1 for a null reference and 0 for anything else, giving integer-style code a null
        /// test.
        /// </summary>
        public int IsNull( object obj )
        {
            return (obj == null) ? 1 : 0;
        }
        
        #pragma warning restore 1418
        
    }
}
