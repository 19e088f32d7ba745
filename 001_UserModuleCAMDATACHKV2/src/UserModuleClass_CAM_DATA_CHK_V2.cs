/*
 * Polls a camera's status one step at a time over one of two links. With the IP input high it
 * sends HTTP GET requests to the aw_ptz and aw_cam paths. With the RS422 input high it sends the
 * same command codes as serial text. The shared counter S picks which query a DATA_CHK call sends.
 * Each send also arms a short named wait whose callback repeats the query once if S still holds
 * that step, and step 2 also arms a long timeout that lowers GET_STATUS_BUSY and resets S to 1.
 * Steps 6 and 7 choose their command by searching CAM_TYPE1$ for camera model names.
 */
using System;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;


namespace UserModule_CAM_DATA_CHK_V2
{
    public partial class UserModuleClass_CAM_DATA_CHK_V2 : SplusObject
    {
        /// <summary>
        /// Signal indices are numbered separately for each kind of signal, so the same number
        /// repeats across lists. Analog and serial inputs share 0 to 5: the CAM_RX$ buffer is 0,
        /// the four *_DATA_IN analogs are 1 to 4 and CAM_TYPE$ is 5.
        /// </summary>
        const uint CAM_RX__DOLLAR____AnalogSerialInput__ = 0;
        /// <summary>
        /// Digital inputs run 0 to 8, one index per button or flag input, in the order the inputs
        /// are declared below.
        /// </summary>
        const uint IP__DigitalInput__ = 0;
        const uint RS422__DigitalInput__ = 1;
        const uint GET_STATUS__DigitalInput__ = 2;
        const uint CAM_STOP_FLG_IN__DigitalInput__ = 3;
        const uint R_GAIN_BTN__DigitalInput__ = 4;
        const uint B_GAIN_BTN__DigitalInput__ = 5;
        const uint R_PED_BTN__DigitalInput__ = 6;
        const uint B_PED_BTN__DigitalInput__ = 7;
        const uint DAY_NIGHT_BTN__DigitalInput__ = 8;
        const uint R_GAIN_DATA_IN__AnalogSerialInput__ = 1;
        const uint B_GAIN_DATA_IN__AnalogSerialInput__ = 2;
        const uint R_PED_DATA_IN__AnalogSerialInput__ = 3;
        const uint B_PED_DATA_IN__AnalogSerialInput__ = 4;
        const uint CAM_TYPE__DOLLAR____AnalogSerialInput__ = 5;
        /// <summary>
        /// Analog and serial outputs share 0 to 7. CAM_TX$ is 0, the five data analogs are 1 to 5,
        /// T$ is 6 and DEBUG is 7.
        /// </summary>
        const uint CAM_TX__DOLLAR____AnalogSerialOutput__ = 0;
        /// <summary>
        /// Digital outputs run 0 to 3. GET_STATUS_BUSY takes 3, the next free digital index, even
        /// though its constant is declared after the analog and serial outputs.
        /// </summary>
        const uint FOCUS_AUTO_SET__DigitalOutput__ = 0;
        const uint BRIGHTNESS_AUTO__DigitalOutput__ = 1;
        const uint DAY_NIGHT_MODE__DigitalOutput__ = 2;
        const uint BRIGHTNESS_DATA__AnalogSerialOutput__ = 1;
        const uint R_GAIN_DATA__AnalogSerialOutput__ = 2;
        const uint B_GAIN_DATA__AnalogSerialOutput__ = 3;
        const uint R_PED_DATA__AnalogSerialOutput__ = 4;
        const uint B_PED_DATA__AnalogSerialOutput__ = 5;
        const uint T__DOLLAR____AnalogSerialOutput__ = 6;
        const uint DEBUG__AnalogSerialOutput__ = 7;
        const uint GET_STATUS_BUSY__DigitalOutput__ = 3;
        
        BufferInput CAM_RX__DOLLAR__;
        /// <summary>
        /// IP and RS422 select the link. DATA_CHK tests each one in its own if, so neither input
        /// excludes the other.
        /// </summary>
        DigitalInput IP;
        DigitalInput RS422;
        DigitalInput GET_STATUS;
        DigitalInput CAM_STOP_FLG_IN;
        DigitalInput R_GAIN_BTN;
        DigitalInput B_GAIN_BTN;
        DigitalInput R_PED_BTN;
        DigitalInput B_PED_BTN;
        DigitalInput DAY_NIGHT_BTN;
        AnalogInput R_GAIN_DATA_IN;
        AnalogInput B_GAIN_DATA_IN;
        AnalogInput R_PED_DATA_IN;
        AnalogInput B_PED_DATA_IN;
        StringInput CAM_TYPE__DOLLAR__;
        /// <summary>
        /// CAM_TX$ carries every outgoing query, whether an HTTP request or a serial frame, for
        /// both the first send and every resend.
        /// </summary>
        StringOutput CAM_TX__DOLLAR__;
        DigitalOutput FOCUS_AUTO_SET;
        DigitalOutput BRIGHTNESS_AUTO;
        DigitalOutput DAY_NIGHT_MODE;
        AnalogOutput BRIGHTNESS_DATA;
        AnalogOutput R_GAIN_DATA;
        AnalogOutput B_GAIN_DATA;
        AnalogOutput R_PED_DATA;
        AnalogOutput B_PED_DATA;
        StringOutput T__DOLLAR__;
        AnalogOutput DEBUG;
        /// <summary>
        /// GET_STATUS_BUSY is lowered in DATA_CHK when the poll reaches step 10 or S is out of
        /// range, and also by the IP timeout callback. DATA_CHK reads it back at the end of each
        /// call.
        /// </summary>
        DigitalOutput GET_STATUS_BUSY;
        CrestronString TEMP__DOLLAR__;
        CrestronString TEMP1__DOLLAR__;
        /// <summary>
        /// CAM_TYPE1$ is searched for HE120, HE50v2 and HE50 at steps 6 and 7. If it holds none of
        /// them, those steps send nothing and arm no resend.
        /// </summary>
        CrestronString CAM_TYPE1__DOLLAR__;
        /// <summary>
        /// S is the poll step. Step 1 only advances to 2, steps 2 to 9 each own one query, and step
        /// 10 ends the poll. Any other value, including the initial 0, is reset to 1. S is declared
        /// uint but only ever assigned small ushort values.
        /// </summary>
        uint S = 0;
        ushort STOP_OK = 0;
        ushort DATA1 = 0;
        ushort DAY_NIGHT_MODE_DATA = 0;
        uint DATA2 = 0;
        ushort SEND_OK = 0;
        /// <summary>
        /// Each WaitFunction is the callback handed to CreateWait under the matching name string.
        /// The RESENDIP and CHK_TIME_OUTIP set serves the HTTP path; the RESEND and CHK_TIME_OUT
        /// set serves the serial path.
        /// </summary>
        WaitFunction RESENDIP1_Callback;
        WaitFunction CHK_TIME_OUTIP_Callback;
        WaitFunction RESENDIP2_Callback;
        WaitFunction RESENDIP3_Callback;
        WaitFunction RESENDIP31_Callback;
        WaitFunction RESENDIP4_Callback;
        WaitFunction RESENDIP41_Callback;
        WaitFunction RESENDIP42_Callback;
        WaitFunction RESENDIP5_Callback;
        WaitFunction RESENDIP51_Callback;
        WaitFunction RESENDIP52_Callback;
        WaitFunction RESENDIP6_Callback;
        WaitFunction RESENDIP7_Callback;
        WaitFunction RESEND1_Callback;
        WaitFunction CHK_TIME_OUT_Callback;
        WaitFunction RESEND2_Callback;
        WaitFunction RESEND3_Callback;
        WaitFunction RESEND31_Callback;
        WaitFunction RESEND4_Callback;
        WaitFunction RESEND41_Callback;
        WaitFunction RESEND42_Callback;
        WaitFunction RESEND5_Callback;
        WaitFunction RESEND51_Callback;
        WaitFunction RESEND52_Callback;
        WaitFunction RESEND6_Callback;
        WaitFunction RESEND7_Callback;
        WaitFunction OWS_RETRY_TIMER_IP2_Callback;
        WaitFunction OAS_RETRY_TIMER_IP2_Callback;
        WaitFunction CAM_STOP_TIMER1_Callback;
        WaitFunction CAM_STOP_TIMER2_Callback;
        WaitFunction CAM_STOP_TIMER3_Callback;
        WaitFunction CAM_STOP_TIMER4_Callback;
        SplusNVRAM _SplusNVRAM;
        /// <summary>
        /// Runs one poll step for the current S on each enabled link, then cancels the serial
        /// timeout if busy is low. Apart from moving S from 1 to 2 and resetting an out-of-range S
        /// to 1, this method only reads S. Repeated calls at the same S therefore send that step's
        /// query again rather than advance. Example with IP high and S = 1: the first call sets S
        /// to 2 and sends nothing. A second call sends the #D1 request, arms RESENDIP1 for 13 units
        /// and arms CHK_TIME_OUTIP for 600.
        /// </summary>
        private void DATA_CHK (  SplusExecutionContext __context__ ) 
            { 
            
            __context__.SourceCodeLine = 86;
            // IP path. Every query is an HTTP/1.0 GET whose request line is followed by an empty
            // header section, and each carries res=1.
            if ( Functions.TestForTrue  ( ( IP .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 88;
                // Step 1 sends nothing; it only moves S to 2, so the first query of a cycle goes
                // out on the next call.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( S == 1 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 90;
                    S = (ushort) ( 2 ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 93;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( S == 2 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 95;
                        CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_ptz?cmd=#D1&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                        __context__.SourceCodeLine = 97;
                        // The resend wait is short (13 units) compared with the 600-unit timeout
                        // armed next, so a missing reply is retried well before the cycle gives
                        // up.
                        CreateWait ( "RESENDIP1" , 13 , RESENDIP1_Callback ) ;
                        __context__.SourceCodeLine = 101;
                        // Only step 2 arms the IP cycle timeout, so it times the whole poll from
                        // its first query. When it fires, it resets S to 1 whatever step is in
                        // progress.
                        CreateWait ( "CHK_TIME_OUTIP" , 600 , CHK_TIME_OUTIP_Callback ) ;
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 108;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( S == 3 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 110;
                            CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_ptz?cmd=#D3&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                            __context__.SourceCodeLine = 111;
                            // From step 3 on, each step sends its own query and arms its own named
                            // resend wait. That callback repeats the query only if S still equals
                            // this step.
                            CreateWait ( "RESENDIP2" , 13 , RESENDIP2_Callback ) ;
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 117;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( S == 4 ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 119;
                                CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_ptz?cmd=#GI&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                __context__.SourceCodeLine = 120;
                                // Step 4 uses the same aw_ptz path as steps 2 and 3, with its own
                                // resend wait RESENDIP3.
                                CreateWait ( "RESENDIP3" , 13 , RESENDIP3_Callback ) ;
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 126;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( S == 5 ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 128;
                                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_ptz?cmd=#D6&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                    __context__.SourceCodeLine = 129;
                                    // Step 5 is the last aw_ptz query; its resend wait keeps the
                                    // number of the step before it plus a 1 suffix (RESENDIP31).
                                    CreateWait ( "RESENDIP31" , 13 , RESENDIP31_Callback ) ;
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 135;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( S == 6 ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 137;
                                        // The camera model decides the step-6 query: HE120 gets
                                        // QRI and the HE50 types get QGR. Find returns a 1-based
                                        // position or 0, so 1 <= Find is the same test as the
                                        // plain truth checks on Find used below.
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( (1 <= Functions.Find( "HE120" , CAM_TYPE1__DOLLAR__ ) )) ) ) ) 
                                            { 
                                            __context__.SourceCodeLine = 139;
                                            CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QRI&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                            __context__.SourceCodeLine = 140;
                                            CreateWait ( "RESENDIP4" , 13 , RESENDIP4_Callback ) ;
                                            } 
                                        
                                        else 
                                            {
                                            __context__.SourceCodeLine = 145;
                                            // HE50v2 must be tested before HE50, because HE50 is a
                                            // substring of HE50v2 and would match it too. Both
                                            // send QGR, but they arm different resend waits,
                                            // RESENDIP41 and RESENDIP42.
                                            if ( Functions.TestForTrue  ( ( Functions.Find( "HE50v2" , CAM_TYPE1__DOLLAR__ ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 147;
                                                CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGR&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                                __context__.SourceCodeLine = 148;
                                                CreateWait ( "RESENDIP41" , 13 , RESENDIP41_Callback ) ;
                                                } 
                                            
                                            else 
                                                {
                                                __context__.SourceCodeLine = 153;
                                                // If CAM_TYPE1$ holds none of the three names,
                                                // nothing is sent and S stays at 6 with no resend
                                                // pending.
                                                if ( Functions.TestForTrue  ( ( Functions.Find( "HE50" , CAM_TYPE1__DOLLAR__ ))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 155;
                                                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGR&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                                    __context__.SourceCodeLine = 156;
                                                    CreateWait ( "RESENDIP42" , 13 , RESENDIP42_Callback ) ;
                                                    }
                                                
                                                }
                                            
                                            }
                                        
                                        } 
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 163;
                                        // Step 7 follows the step-6 pattern: QBI for HE120 and QGB
                                        // for both HE50 types, tested in the same order for the
                                        // same substring reason.
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( S == 7 ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 165;
                                            if ( Functions.TestForTrue  ( ( Functions.Find( "HE120" , CAM_TYPE1__DOLLAR__ ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 167;
                                                CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBI&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                                __context__.SourceCodeLine = 168;
                                                CreateWait ( "RESENDIP5" , 13 , RESENDIP5_Callback ) ;
                                                } 
                                            
                                            else 
                                                {
                                                __context__.SourceCodeLine = 173;
                                                if ( Functions.TestForTrue  ( ( Functions.Find( "HE50v2" , CAM_TYPE1__DOLLAR__ ))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 175;
                                                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGB&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                                    __context__.SourceCodeLine = 176;
                                                    CreateWait ( "RESENDIP51" , 13 , RESENDIP51_Callback ) ;
                                                    } 
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 181;
                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "HE50" , CAM_TYPE1__DOLLAR__ ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 183;
                                                        CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGB&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                                        __context__.SourceCodeLine = 184;
                                                        CreateWait ( "RESENDIP52" , 13 , RESENDIP52_Callback ) ;
                                                        }
                                                    
                                                    }
                                                
                                                }
                                            
                                            } 
                                        
                                        else 
                                            {
                                            __context__.SourceCodeLine = 190;
                                            // Steps 8 and 9 send the same query for every camera
                                            // type, so CAM_TYPE1$ is not consulted.
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( S == 8 ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 192;
                                                CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QRP&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                                __context__.SourceCodeLine = 193;
                                                CreateWait ( "RESENDIP6" , 13 , RESENDIP6_Callback ) ;
                                                } 
                                            
                                            else 
                                                {
                                                __context__.SourceCodeLine = 199;
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( S == 9 ))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 201;
                                                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBP&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                                    __context__.SourceCodeLine = 202;
                                                    CreateWait ( "RESENDIP7" , 13 , RESENDIP7_Callback ) ;
                                                    } 
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 207;
                                                    // Step 10 ends the poll by lowering busy but leaves
                                                    // S at 10. Later calls keep landing here until S
                                                    // changes or the IP timeout resets it to 1.
                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( S == 10 ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 209;
                                                        GET_STATUS_BUSY . Value = (ushort) ( 0 ) ; 
                                                        }
                                                    
                                                    else 
                                                        { 
                                                        // Any S outside 1 to 10 is handled here. Because S
                                                        // starts at 0, the very first call of a fresh
                                                        // instance lands here and only sets S to 1, which
                                                        // the following call moves to 2.
                                                        __context__.SourceCodeLine = 213;
                                                        GET_STATUS_BUSY . Value = (ushort) ( 0 ) ; 
                                                        __context__.SourceCodeLine = 214;
                                                        S = (ushort) ( 1 ) ; 
                                                        }
                                                    
                                                    }
                                                
                                                }
                                            
                                            }
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    }
                
                }
            
            
            __context__.SourceCodeLine = 217;
            // Serial path with the same step table as the IP block, using waits with unprefixed
            // names. Because this is a separate if, with both IP and RS422 high it sees S as the
            // IP block left it. From S = 1, the IP block moves S to 2, and this block then sends
            // #D1 in the same call.
            if ( Functions.TestForTrue  ( ( RS422 .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 219;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( S == 1 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 221;
                    S = (ushort) ( 2 ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 224;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( S == 2 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 226;
                        // Codes starting with # go out as plain text ended by a carriage return,
                        // with no HTTP wrapping.
                        CAM_TX__DOLLAR__  .UpdateValue ( "#D1\r"  ) ; 
                        __context__.SourceCodeLine = 227;
                        CreateWait ( "RESEND1" , 13 , RESEND1_Callback ) ;
                        __context__.SourceCodeLine = 231;
                        // Serial cycle timeout, 600 units from step 2. Unlike the IP one, it is
                        // cancelled by this method's closing check once busy reads 0.
                        CreateWait ( "CHK_TIME_OUT" , 600 , CHK_TIME_OUT_Callback ) ;
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 239;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( S == 3 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 241;
                            CAM_TX__DOLLAR__  .UpdateValue ( "#D3\r"  ) ; 
                            __context__.SourceCodeLine = 242;
                            CreateWait ( "RESEND2" , 13 , RESEND2_Callback ) ;
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 248;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( S == 4 ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 250;
                                CAM_TX__DOLLAR__  .UpdateValue ( "#GI\r"  ) ; 
                                __context__.SourceCodeLine = 251;
                                CreateWait ( "RESEND3" , 13 , RESEND3_Callback ) ;
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 257;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( S == 5 ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 259;
                                    CAM_TX__DOLLAR__  .UpdateValue ( "#D6\r"  ) ; 
                                    __context__.SourceCodeLine = 260;
                                    CreateWait ( "RESEND31" , 13 , RESEND31_Callback ) ;
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 266;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( S == 6 ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 268;
                                        if ( Functions.TestForTrue  ( ( Functions.Find( "HE120" , CAM_TYPE1__DOLLAR__ ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 270;
                                            // The Q-codes are framed with STX (0x02) before and
                                            // ETX (0x03) after, instead of a trailing carriage
                                            // return.
                                            CAM_TX__DOLLAR__  .UpdateValue ( "\u0002QRI\u0003"  ) ; 
                                            __context__.SourceCodeLine = 271;
                                            CreateWait ( "RESEND4" , 13 , RESEND4_Callback ) ;
                                            } 
                                        
                                        else 
                                            {
                                            __context__.SourceCodeLine = 276;
                                            if ( Functions.TestForTrue  ( ( Functions.Find( "HE50v2" , CAM_TYPE1__DOLLAR__ ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 278;
                                                CAM_TX__DOLLAR__  .UpdateValue ( "\u0002QGR\u0003"  ) ; 
                                                __context__.SourceCodeLine = 279;
                                                CreateWait ( "RESEND41" , 13 , RESEND41_Callback ) ;
                                                } 
                                            
                                            else 
                                                {
                                                __context__.SourceCodeLine = 284;
                                                // As in the IP block, HE50 is tested only after
                                                // HE50v2 because it is a substring of it. Each
                                                // branch still arms its own resend wait.
                                                if ( Functions.TestForTrue  ( ( Functions.Find( "HE50" , CAM_TYPE1__DOLLAR__ ))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 286;
                                                    CAM_TX__DOLLAR__  .UpdateValue ( "\u0002QGR\u0003"  ) ; 
                                                    __context__.SourceCodeLine = 287;
                                                    CreateWait ( "RESEND42" , 13 , RESEND42_Callback ) ;
                                                    }
                                                
                                                }
                                            
                                            }
                                        
                                        } 
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 294;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( S == 7 ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 296;
                                            if ( Functions.TestForTrue  ( ( Functions.Find( "HE120" , CAM_TYPE1__DOLLAR__ ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 298;
                                                CAM_TX__DOLLAR__  .UpdateValue ( "\u0002QBI\u0003"  ) ; 
                                                __context__.SourceCodeLine = 299;
                                                CreateWait ( "RESEND5" , 13 , RESEND5_Callback ) ;
                                                } 
                                            
                                            else 
                                                {
                                                __context__.SourceCodeLine = 304;
                                                if ( Functions.TestForTrue  ( ( Functions.Find( "HE50v2" , CAM_TYPE1__DOLLAR__ ))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 306;
                                                    CAM_TX__DOLLAR__  .UpdateValue ( "\u0002QGB\u0003"  ) ; 
                                                    __context__.SourceCodeLine = 307;
                                                    CreateWait ( "RESEND51" , 13 , RESEND51_Callback ) ;
                                                    } 
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 312;
                                                    // If no model name matches, step 7 on this link also
                                                    // sends nothing and leaves S unchanged.
                                                    if ( Functions.TestForTrue  ( ( Functions.Find( "HE50" , CAM_TYPE1__DOLLAR__ ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 314;
                                                        CAM_TX__DOLLAR__  .UpdateValue ( "\u0002QGB\u0003"  ) ; 
                                                        __context__.SourceCodeLine = 315;
                                                        CreateWait ( "RESEND52" , 13 , RESEND52_Callback ) ;
                                                        }
                                                    
                                                    }
                                                
                                                }
                                            
                                            } 
                                        
                                        else 
                                            {
                                            __context__.SourceCodeLine = 323;
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( S == 8 ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 325;
                                                CAM_TX__DOLLAR__  .UpdateValue ( "\u0002QRP\u0003"  ) ; 
                                                __context__.SourceCodeLine = 326;
                                                CreateWait ( "RESEND6" , 13 , RESEND6_Callback ) ;
                                                } 
                                            
                                            else 
                                                {
                                                __context__.SourceCodeLine = 332;
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( S == 9 ))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 334;
                                                    CAM_TX__DOLLAR__  .UpdateValue ( "\u0002QBP\u0003"  ) ; 
                                                    __context__.SourceCodeLine = 335;
                                                    CreateWait ( "RESEND7" , 13 , RESEND7_Callback ) ;
                                                    } 
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 340;
                                                    // Serial step 10 ends the poll exactly as on the IP
                                                    // path, lowering busy and leaving S at 10.
                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( S == 10 ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 342;
                                                        GET_STATUS_BUSY . Value = (ushort) ( 0 ) ; 
                                                        }
                                                    
                                                    else 
                                                        { 
                                                        // An out-of-range S is reset the same way as on the
                                                        // IP path. With both links high it can only reach
                                                        // here if the IP block did not already move it into
                                                        // range.
                                                        __context__.SourceCodeLine = 346;
                                                        GET_STATUS_BUSY . Value = (ushort) ( 0 ) ; 
                                                        __context__.SourceCodeLine = 347;
                                                        S = (ushort) ( 1 ) ; 
                                                        }
                                                    
                                                    }
                                                
                                                }
                                            
                                            }
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    }
                
                }
            
            
            __context__.SourceCodeLine = 351;
            // This check runs after both link blocks on every call. Whenever busy reads 0 here,
            // for example right after step 10 or an out-of-range reset, the pending serial timeout
            // is cancelled in that same call. It cancels only CHK_TIME_OUT, not the IP timeout.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GET_STATUS_BUSY . Value == 0 ))  ) ) 
                { 
                __context__.SourceCodeLine = 353;
                CancelWait ( "CHK_TIME_OUT" ) ; 
                }
            
            
            }
            
        /// <summary>
        /// Fires 13 units after a step-2 IP query and repeats it if S is still 2; if S has moved
        /// on, it does nothing. It does not rearm itself, so each DATA_CHK send gets at most one
        /// automatic retry from this wait.
        /// </summary>
        public void RESENDIP1_CallbackFn( object stateInfo )
        
            {
            // Exceptions are passed to ObjectCatchHandler, and ObjectFinallyHandler runs on every
            // exit. Each callback below is wrapped the same way.
            try
                {
                // stateInfo is the Wait that CreateWait built. It supplies the execution context
                // for this thread and is taken off its list before any work is done.
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 99;
                // Comparing S with the step that armed this wait makes a late firing harmless once
                // the poll has advanced or been reset.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( S == 2 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 99;
                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_ptz?cmd=#D1&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                    } 
                
                }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            
            return;
            
        }
        
    /// <summary>
    /// IP cycle timeout, armed at step 2 with 600 units. When it fires, it lowers busy and sets S
    /// to 1 without checking S, so a poll at any step is abandoned. The next DATA_CHK call then
    /// starts over from step 1, which only moves S to 2.
    /// </summary>
    public void CHK_TIME_OUTIP_CallbackFn( object stateInfo )
        
            {
            try
                {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 103;
                // Busy is lowered before S is reset, matching the order DATA_CHK uses for an
                // out-of-range S.
                GET_STATUS_BUSY . Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 104;
                S = (ushort) ( 1 ) ; 
                
                }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            
            return;
            
        }
        
    /// <summary>
    /// Retries the step-3 #D3 request once, 13 units after it was sent, only if S is still 3.
    /// </summary>
    public void RESENDIP2_CallbackFn( object stateInfo )
        
            {
            try
                {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 113;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( S == 3 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 113;
                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_ptz?cmd=#D3&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                    } 
                
                }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            
            return;
            
        }
        
    /// <summary>
    /// Retries the step-4 #GI request once, only if S is still 4. Like the others, it sends on
    /// CAM_TX$ and schedules nothing further.
    /// </summary>
    public void RESENDIP3_CallbackFn( object stateInfo )
        
            {
            try
                {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 122;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( S == 4 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 122;
                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_ptz?cmd=#GI&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                    } 
                
                }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            
            return;
            
        }
        
    /// <summary>
    /// Retries the step-5 #D6 request once, only if S is still 5. If step 5 was reached again by a
    /// later call, that call arms a fresh wait of its own.
    /// </summary>
    public void RESENDIP31_CallbackFn( object stateInfo )
        
            {
            try
                {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 131;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( S == 5 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 131;
                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_ptz?cmd=#D6&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                    } 
                
                }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            
            return;
            
        }
    
}

}
