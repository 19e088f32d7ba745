/*
 * Turns text received from a camera link into control outputs. Each change of the receive buffer
 * is copied into TEMP$ and the buffer is cleared. While the IP input is high, the copy is scanned
 * for status codes, error replies and value tags. These drive digital feedback outputs and scaled
 * analog readings, and they can cause HTTP GET query strings to be sent on CAM_TX$. A second
 * handler reduces the camera type string to a stored model name, which the receive handler reads
 * to choose which pair of queries to resend. LogosSplusInitialize creates every signal and working
 * string that the handlers use and only then attaches the handlers, so it must finish before any
 * event is handled.
 */
using System;
using System.Collections.Generic;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_CAM_SERVER_V2
{
    #pragma warning disable 109
    /// <summary>
    /// Holds the signal objects, three working strings of up to 255 characters, and a few scratch
    /// numbers. The two change handlers share all of these. Initialization creates the state and
    /// the handlers then read and write it for the life of the module instance.
    /// </summary>
    public class UserModuleClass_CAM_SERVER_V2 : SplusObject
    {
        /// <summary>
        /// Index constants used to register the signals. Analog and string inputs share one
        /// numbering: CAM_RX$ takes 0, the four analog inputs take 1 to 4 and CAM_TYPE$ takes 5.
        /// Digital inputs have their own numbering, which starts again at 0. Reusing an index
        /// within one list would make its Add call collide.
        /// </summary>
        private  const  uint CAM_RX__DOLLAR____AnalogSerialInput__ = 0;
        private  const  uint IP__DigitalInput__ = 0;
        private  const  uint RS422__DigitalInput__ = 1;
        private  const  uint R_GAIN_DATA_IN__AnalogSerialInput__ = 1;
        private  const  uint B_GAIN_DATA_IN__AnalogSerialInput__ = 2;
        private  const  uint R_PED_DATA_IN__AnalogSerialInput__ = 3;
        private  const  uint B_PED_DATA_IN__AnalogSerialInput__ = 4;
        private  const  uint CAM_TYPE__DOLLAR____AnalogSerialInput__ = 5;
        /// <summary>
        /// Outputs follow the same pattern. The serial and analog outputs share indices 0 through
        /// 7: CAM_TX$ is 0, the five analog values are 1 to 5, T$ is 6 and DEBUG is 7. The three
        /// digital outputs restart at 0.
        /// </summary>
        private  const  uint CAM_TX__DOLLAR____AnalogSerialOutput__ = 0;
        private  const  uint FOCUS_AUTO_SET__DigitalOutput__ = 0;
        private  const  uint BRIGHTNESS_AUTO__DigitalOutput__ = 1;
        private  const  uint DAY_NIGHT_MODE__DigitalOutput__ = 2;
        private  const  uint BRIGHTNESS_DATA__AnalogSerialOutput__ = 1;
        private  const  uint R_GAIN_DATA__AnalogSerialOutput__ = 2;
        private  const  uint B_GAIN_DATA__AnalogSerialOutput__ = 3;
        private  const  uint R_PED_DATA__AnalogSerialOutput__ = 4;
        private  const  uint B_PED_DATA__AnalogSerialOutput__ = 5;
        private  const  uint T__DOLLAR____AnalogSerialOutput__ = 6;
        private  const  uint DEBUG__AnalogSerialOutput__ = 7;
        /// <summary>
        /// Collects incoming camera text between events. The receive handler copies its whole
        /// content and then clears it on every change, so text is never scanned twice.
        /// </summary>
        private BufferInput CAM_RX__DOLLAR__;
        /// <summary>
        /// Gates all receive processing. While it reads low, the receive handler only copies and
        /// clears the buffer and changes no output.
        /// </summary>
        private DigitalInput IP;
        private DigitalInput RS422;
        private AnalogInput R_GAIN_DATA_IN;
        private AnalogInput B_GAIN_DATA_IN;
        private AnalogInput R_PED_DATA_IN;
        private AnalogInput B_PED_DATA_IN;
        /// <summary>
        /// Raw camera model text. Each change is reduced to one of the model names held in
        /// CAM_TYPE1$.
        /// </summary>
        private StringInput CAM_TYPE__DOLLAR__;
        /// <summary>
        /// Carries the HTTP GET request lines the receive handler emits after error or bad-request
        /// replies. Each line ends with a blank line (CRLF CRLF), which closes an HTTP/1.0 request.
        /// </summary>
        private StringOutput CAM_TX__DOLLAR__;
        /// <summary>
        /// Set from a three-character status code at the very end of a received message: d10 clears
        /// it and d11 sets it.
        /// </summary>
        private DigitalOutput FOCUS_AUTO_SET;
        /// <summary>
        /// Set the same way from d30, which clears it, and d31, which sets it.
        /// </summary>
        private DigitalOutput BRIGHTNESS_AUTO;
        /// <summary>
        /// Set from d60, which clears it, or d61, which sets it. The same value is also stored in
        /// DAY_NIGHT_MODE_DATA.
        /// </summary>
        private DigitalOutput DAY_NIGHT_MODE;
        private AnalogOutput BRIGHTNESS_DATA;
        private AnalogOutput R_GAIN_DATA;
        private AnalogOutput B_GAIN_DATA;
        private AnalogOutput R_PED_DATA;
        private AnalogOutput B_PED_DATA;
        /// <summary>
        /// Echoes the text left in TEMP$ after a response tag has been cut off. This shows the raw
        /// characters that fed the most recent scaled analog value.
        /// </summary>
        private StringOutput T__DOLLAR__;
        /// <summary>
        /// Progress marker. The receive handler writes fixed numbers (101, 121 to 128, 131, 132) as
        /// it enters branches, so the last value shows how far the latest message got.
        /// </summary>
        private AnalogOutput DEBUG;
        /// <summary>
        /// Working copy of the receive buffer, limited to 255 ASCII characters. The tag blocks
        /// shorten it in place with Remove, so checks later in the same pass see only what is left.
        /// </summary>
        private CrestronString TEMP__DOLLAR__;
        /// <summary>
        /// Receives the prefix that each Remove call cuts from TEMP$, up to and including the tag.
        /// The next matching tag overwrites it.
        /// </summary>
        private CrestronString TEMP1__DOLLAR__;
        /// <summary>
        /// Model name chosen by the camera type handler. It stays empty until CAM_TYPE$ first
        /// changes, and while it is empty none of the model-specific resend branches fire.
        /// </summary>
        private CrestronString CAM_TYPE1__DOLLAR__;
        private ushort S = 0;
        /// <summary>
        /// Scratch value for a hex-decoded and scaled reading. Because it is a ushort, each scaled
        /// product is stored modulo 65536.
        /// </summary>
        private ushort DATA1 = 0;
        private ushort DAY_NIGHT_MODE_DATA = 0;
        private uint DATA2 = 0;
        private ushort SEND_OK = 0;
        private SplusNVRAM _SplusNVRAM = null;
        
        private void OWS (  SplusExecutionContext __context__ ) 
            { 
            }
            
            
        /// <summary>
        /// Runs on every change of CAM_RX$. It takes a snapshot of the buffer, clears the buffer
        /// and, only with IP high, applies a fixed series of tests to the snapshot. The tests are:
        /// a status code on the last three characters, OWS and OAS error replies that resend
        /// model-specific queries, a 400 reply that resends four queries, value tags decoded into
        /// analog outputs, and an ER1 rule for the pedestal outputs. Apart from the status-code
        /// chain these are separate ifs, so one message can trigger several of them in that order.
        /// </summary>
        private object CAM_RX__DOLLAR___OnChange_0 ( Object __EventInfo__ )
        
            { 
            // The platform delivers SignalEventArgs here. The same object is passed to
            // ObjectFinallyHandler when the handler ends, whether it succeeded or threw.
            SignalEventArgs __Args__ = (SignalEventArgs)__EventInfo__;
            try
            {
                // Opens the execution context for this event. The SourceCodeLine writes that
                // follow only move that context's position marker and do not change what the
                // handler does.
                SplusExecutionContext __context__ = SplusThreadStartCode(__Args__);
                __context__.SourceCodeLine = 85;
                // Copies before clearing. Clearing first would lose the new text, and skipping the
                // clear would let old text be scanned again on the next event. A reply split
                // across two events is therefore tested as two separate pieces.
                TEMP__DOLLAR__  .UpdateValue ( CAM_RX__DOLLAR__  ) ; 
                __context__.SourceCodeLine = 86;
                Functions.ClearBuffer ( CAM_RX__DOLLAR__  ) ; 
                __context__.SourceCodeLine = 91;
                // With IP low the handler ends after the clear, so the snapshot is dropped and no
                // output, DEBUG included, changes.
                if (Functions.TestForTrue  (  ( IP  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 93;
                    DEBUG  .Value = (ushort) ( 101 ) ; 
                    __context__.SourceCodeLine = 94;
                    // Compares the last three characters exactly, so a code followed by any other
                    // character, such as a line ending, does not match. Only the first matching
                    // code in this else-if chain takes effect for a given message.
                    if (Functions.TestForTrue  ( ( Functions.BoolToInt( (Functions.Right( TEMP__DOLLAR__ , (int)( 3 ) ) == "d10") )) )  ) 
                        { 
                        __context__.SourceCodeLine = 96;
                        FOCUS_AUTO_SET  .Value = (ushort) ( 0 ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 98;
                        if (Functions.TestForTrue  ( ( Functions.BoolToInt( (Functions.Right( TEMP__DOLLAR__ , (int)( 3 ) ) == "d11") ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 100;
                            FOCUS_AUTO_SET  .Value = (ushort) ( 1 ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 102;
                            if (Functions.TestForTrue  ( ( Functions.BoolToInt( (Functions.Right( TEMP__DOLLAR__ , (int)( 3 ) ) == "d30") ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 104;
                                BRIGHTNESS_AUTO  .Value = (ushort) ( 0 ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 106;
                                if (Functions.TestForTrue  ( ( Functions.BoolToInt( (Functions.Right( TEMP__DOLLAR__ , (int)( 3 ) ) == "d31") ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 108;
                                    BRIGHTNESS_AUTO  .Value = (ushort) ( 1 ) ; 
                                    } 
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 110;
                                    // d60 and d61 write both the day/night output and its stored
                                    // copy, keeping the two equal.
                                    if (Functions.TestForTrue  ( ( Functions.BoolToInt( (Functions.Right( TEMP__DOLLAR__ , (int)( 3 ) ) == "d60") ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 112;
                                        DAY_NIGHT_MODE_DATA = (ushort) ( 0 ) ; 
                                        __context__.SourceCodeLine = 113;
                                        DAY_NIGHT_MODE  .Value = (ushort) ( 0 ) ; 
                                        } 
                                    
                                    else 
                                        { 
                                        __context__.SourceCodeLine = 115;
                                        if (Functions.TestForTrue  ( ( Functions.BoolToInt( (Functions.Right( TEMP__DOLLAR__ , (int)( 3 ) ) == "d61") ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 117;
                                            DAY_NIGHT_MODE_DATA = (ushort) ( 1 ) ; 
                                            __context__.SourceCodeLine = 118;
                                            DAY_NIGHT_MODE  .Value = (ushort) ( 1 ) ; 
                                            } 
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    __context__.SourceCodeLine = 121;
                    // OWS anywhere in the message selects this error handling. ER3: is tested
                    // before ER2:, so a message that contains both takes only the ER3: branch.
                    if (Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.Find( "OWS" , TEMP__DOLLAR__ ) > 0) )  ) ) 
                        { 
                        __context__.SourceCodeLine = 123;
                        DEBUG  .Value = (ushort) ( 121 ) ; 
                        __context__.SourceCodeLine = 124;
                        if (Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.Find( "ER3:" , TEMP__DOLLAR__ ) > 0))  ) ) 
                            { 
                            __context__.SourceCodeLine = 126;
                            // Models are tested in the order HE120, HE50v2, HE50. HE50v2 must come
                            // before HE50 because a search for HE50 also matches inside HE50v2.
                            // HE120 resends QRI and QBI, both HE50 forms resend QGR and QGB, and
                            // any other stored name sends nothing.
                            if (Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.Find( "HE120" , CAM_TYPE1__DOLLAR__ ) > 0))  ) ) 
                                { 
                                __context__.SourceCodeLine = 128;
                                DEBUG  .Value = (ushort) ( 122 ) ; 
                                __context__.SourceCodeLine = 129;
                                // SIMPL+ Delay counts in hundredths of a second. This sequence
                                // waits 10 ms, sends the first query, waits 200 ms, sends the
                                // second, waits 130 ms and sends the second again. The handler
                                // stays in this event for the whole 340 ms.
                                Functions.Delay (  (int) ( 1 ) ) ; 
                                __context__.SourceCodeLine = 130;
                                CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QRI&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                __context__.SourceCodeLine = 131;
                                Functions.Delay (  (int) ( 20 ) ) ; 
                                __context__.SourceCodeLine = 132;
                                CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBI&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                __context__.SourceCodeLine = 133;
                                Functions.Delay (  (int) ( 13 ) ) ; 
                                __context__.SourceCodeLine = 134;
                                CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBI&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 136;
                                // Same timing and the same QGR/QGB queries as the plain HE50
                                // branch below. Only the DEBUG marker differs: 123 here, 124
                                // there.
                                if (Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.Find( "HE50v2" , CAM_TYPE1__DOLLAR__ ) > 0))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 138;
                                    DEBUG  .Value = (ushort) ( 123 ) ; 
                                    __context__.SourceCodeLine = 139;
                                    Functions.Delay (  (int) ( 1 ) ) ; 
                                    __context__.SourceCodeLine = 140;
                                    CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGR&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                    __context__.SourceCodeLine = 141;
                                    Functions.Delay (  (int) ( 20 ) ) ; 
                                    __context__.SourceCodeLine = 142;
                                    CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGB&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                    __context__.SourceCodeLine = 143;
                                    Functions.Delay (  (int) ( 13 ) ) ; 
                                    __context__.SourceCodeLine = 144;
                                    CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGB&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                    } 
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 146;
                                    if (Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.Find( "HE50" , CAM_TYPE1__DOLLAR__ ) > 0))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 148;
                                        DEBUG  .Value = (ushort) ( 124 ) ; 
                                        __context__.SourceCodeLine = 149;
                                        Functions.Delay (  (int) ( 1 ) ) ; 
                                        __context__.SourceCodeLine = 150;
                                        CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGR&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                        __context__.SourceCodeLine = 151;
                                        Functions.Delay (  (int) ( 20 ) ) ; 
                                        __context__.SourceCodeLine = 152;
                                        CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGB&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                        __context__.SourceCodeLine = 153;
                                        Functions.Delay (  (int) ( 13 ) ) ; 
                                        __context__.SourceCodeLine = 154;
                                        CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGB&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                        } 
                                    
                                    }
                                
                                }
                            
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 158;
                            // ER2: gets the same model-specific resend as ER3:. Only the DEBUG
                            // markers differ: 125 on entry, then 126 to 128 by model, against 122
                            // to 124 for ER3:.
                            if (Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.Find( "ER2:" , TEMP__DOLLAR__ ) > 0))  ) ) 
                                { 
                                __context__.SourceCodeLine = 164;
                                DEBUG  .Value = (ushort) ( 125 ) ; 
                                __context__.SourceCodeLine = 167;
                                if (Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.Find( "HE120" , CAM_TYPE1__DOLLAR__ ) > 0))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 169;
                                    DEBUG  .Value = (ushort) ( 126 ) ; 
                                    __context__.SourceCodeLine = 170;
                                    Functions.Delay (  (int) ( 1 ) ) ; 
                                    __context__.SourceCodeLine = 171;
                                    CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QRI&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                    __context__.SourceCodeLine = 172;
                                    Functions.Delay (  (int) ( 20 ) ) ; 
                                    __context__.SourceCodeLine = 173;
                                    CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBI&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                    __context__.SourceCodeLine = 174;
                                    Functions.Delay (  (int) ( 13 ) ) ; 
                                    __context__.SourceCodeLine = 175;
                                    CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBI&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                    } 
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 177;
                                    if (Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.Find( "HE50v2" , CAM_TYPE1__DOLLAR__ ) > 0))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 179;
                                        DEBUG  .Value = (ushort) ( 127 ) ; 
                                        __context__.SourceCodeLine = 180;
                                        Functions.Delay (  (int) ( 1 ) ) ; 
                                        __context__.SourceCodeLine = 181;
                                        CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGR&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                        __context__.SourceCodeLine = 182;
                                        Functions.Delay (  (int) ( 20 ) ) ; 
                                        __context__.SourceCodeLine = 183;
                                        CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGB&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                        __context__.SourceCodeLine = 184;
                                        Functions.Delay (  (int) ( 13 ) ) ; 
                                        __context__.SourceCodeLine = 185;
                                        CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGB&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                        } 
                                    
                                    else 
                                        { 
                                        __context__.SourceCodeLine = 187;
                                        if (Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.Find( "HE50" , CAM_TYPE1__DOLLAR__ ) > 0))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 189;
                                            DEBUG  .Value = (ushort) ( 128 ) ; 
                                            __context__.SourceCodeLine = 190;
                                            Functions.Delay (  (int) ( 1 ) ) ; 
                                            __context__.SourceCodeLine = 191;
                                            CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGR&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                            __context__.SourceCodeLine = 192;
                                            Functions.Delay (  (int) ( 20 ) ) ; 
                                            __context__.SourceCodeLine = 193;
                                            CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGB&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                            __context__.SourceCodeLine = 194;
                                            Functions.Delay (  (int) ( 13 ) ) ; 
                                            __context__.SourceCodeLine = 195;
                                            CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGB&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                            } 
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    __context__.SourceCodeLine = 200;
                    // Independent of the OWS result, a 400 Bad Request reply resends QRI, QBI, QRP
                    // and QBP whatever the camera model, even while CAM_TYPE1$ is empty. The first
                    // send follows a 10 ms wait and each later one a 130 ms wait.
                    if (Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.Find( "400 Bad Request" , TEMP__DOLLAR__ ) > 0))  ) ) 
                        { 
                        __context__.SourceCodeLine = 202;
                        Functions.Delay (  (int) ( 1 ) ) ; 
                        __context__.SourceCodeLine = 203;
                        CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QRI&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                        __context__.SourceCodeLine = 204;
                        Functions.Delay (  (int) ( 13 ) ) ; 
                        __context__.SourceCodeLine = 205;
                        CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBI&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                        __context__.SourceCodeLine = 206;
                        Functions.Delay (  (int) ( 13 ) ) ; 
                        __context__.SourceCodeLine = 207;
                        CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QRP&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                        __context__.SourceCodeLine = 208;
                        Functions.Delay (  (int) ( 13 ) ) ; 
                        __context__.SourceCodeLine = 209;
                        CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBP&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 212;
                    // The OAS branch repeats the OWS branch's structure: ER3: before ER2:, then
                    // HE120, HE50v2 and HE50 in that order, with the same timing. DEBUG is only
                    // set to 131 on entry and to 132 for ER2:, with no per-model markers. A
                    // message containing both OWS and OAS runs both resend sequences, one after
                    // the other.
                    if (Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.Find( "OAS" , TEMP__DOLLAR__ ) > 0))  ) ) 
                        { 
                        __context__.SourceCodeLine = 214;
                        DEBUG  .Value = (ushort) ( 131 ) ; 
                        __context__.SourceCodeLine = 215;
                        if (Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.Find( "ER3:" , TEMP__DOLLAR__ ) > 0))  ) ) 
                            { 
                            __context__.SourceCodeLine = 217;
                            if (Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.Find( "HE120" , CAM_TYPE1__DOLLAR__ ) > 0))  ) ) 
                                { 
                                __context__.SourceCodeLine = 219;
                                Functions.Delay (  (int) ( 1 ) ) ; 
                                __context__.SourceCodeLine = 220;
                                CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QRI&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                __context__.SourceCodeLine = 221;
                                Functions.Delay (  (int) ( 20 ) ) ; 
                                __context__.SourceCodeLine = 222;
                                CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBI&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                __context__.SourceCodeLine = 223;
                                Functions.Delay (  (int) ( 13 ) ) ; 
                                __context__.SourceCodeLine = 224;
                                CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBI&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 226;
                                if (Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.Find( "HE50v2" , CAM_TYPE1__DOLLAR__ ) > 0))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 228;
                                    Functions.Delay (  (int) ( 1 ) ) ; 
                                    __context__.SourceCodeLine = 229;
                                    CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGR&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                    __context__.SourceCodeLine = 230;
                                    Functions.Delay (  (int) ( 20 ) ) ; 
                                    __context__.SourceCodeLine = 231;
                                    CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGB&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                    __context__.SourceCodeLine = 232;
                                    Functions.Delay (  (int) ( 13 ) ) ; 
                                    __context__.SourceCodeLine = 233;
                                    CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGB&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                    } 
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 235;
                                    if (Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.Find( "HE50" , CAM_TYPE1__DOLLAR__ ) > 0))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 237;
                                        Functions.Delay (  (int) ( 1 ) ) ; 
                                        __context__.SourceCodeLine = 238;
                                        CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGR&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                        __context__.SourceCodeLine = 239;
                                        Functions.Delay (  (int) ( 20 ) ) ; 
                                        __context__.SourceCodeLine = 240;
                                        CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGB&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                        __context__.SourceCodeLine = 241;
                                        Functions.Delay (  (int) ( 13 ) ) ; 
                                        __context__.SourceCodeLine = 242;
                                        CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGB&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                        } 
                                    
                                    }
                                
                                }
                            
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 246;
                            if (Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.Find( "ER2:" , TEMP__DOLLAR__ ) > 0))  ) ) 
                                { 
                                __context__.SourceCodeLine = 252;
                                DEBUG  .Value = (ushort) ( 132 ) ; 
                                __context__.SourceCodeLine = 255;
                                if (Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.Find( "HE120" , CAM_TYPE1__DOLLAR__ ) > 0))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 257;
                                    Functions.Delay (  (int) ( 1 ) ) ; 
                                    __context__.SourceCodeLine = 258;
                                    CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QRI&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                    __context__.SourceCodeLine = 259;
                                    Functions.Delay (  (int) ( 20 ) ) ; 
                                    __context__.SourceCodeLine = 260;
                                    CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBI&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                    __context__.SourceCodeLine = 261;
                                    Functions.Delay (  (int) ( 13 ) ) ; 
                                    __context__.SourceCodeLine = 262;
                                    CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBI&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                    } 
                                
                                else 
                                    { 
                                    __context__.SourceCodeLine = 264;
                                    if (Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.Find( "HE50v2" , CAM_TYPE1__DOLLAR__ ) > 0))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 266;
                                        Functions.Delay (  (int) ( 1 ) ) ; 
                                        __context__.SourceCodeLine = 267;
                                        CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGR&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                        __context__.SourceCodeLine = 268;
                                        Functions.Delay (  (int) ( 20 ) ) ; 
                                        __context__.SourceCodeLine = 269;
                                        CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGB&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                        __context__.SourceCodeLine = 270;
                                        Functions.Delay (  (int) ( 13 ) ) ; 
                                        __context__.SourceCodeLine = 271;
                                        CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGB&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                        } 
                                    
                                    else 
                                        { 
                                        __context__.SourceCodeLine = 273;
                                        if (Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.Find( "HE50" , CAM_TYPE1__DOLLAR__ ) > 0))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 275;
                                            Functions.Delay (  (int) ( 1 ) ) ; 
                                            __context__.SourceCodeLine = 276;
                                            CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGR&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                            __context__.SourceCodeLine = 277;
                                            Functions.Delay (  (int) ( 20 ) ) ; 
                                            __context__.SourceCodeLine = 278;
                                            CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGB&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                            __context__.SourceCodeLine = 279;
                                            Functions.Delay (  (int) ( 13 ) ) ; 
                                            __context__.SourceCodeLine = 280;
                                            CAM_TX__DOLLAR__ .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGB&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                            } 
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    __context__.SourceCodeLine = 285;
                    Functions.TestForTrue  ( ( Functions.BoolToInt ( TEMP__DOLLAR__ == "pTS5050" )) ) ; 
                    __context__.SourceCodeLine = 290;
                    // Each tag block uses Remove to cut TEMP$ through the first occurrence of the
                    // tag, so TEMP$ then starts with the value, and T$ echoes that remainder.
                    // Because TEMP$ shrinks, a later tag is found only if it appears after the
                    // earlier matched tag in the message. For example, in OBI:...ORI:..., the ORI:
                    // block cuts away OBI:, so the OBI: test fails.
                    if (Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.Find( "ORI:" , TEMP__DOLLAR__ ) > 0))  ) ) 
                        { 
                        __context__.SourceCodeLine = 292;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "ORI:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 294;
                        T__DOLLAR__  .UpdateValue ( TEMP__DOLLAR__  ) ; 
                        __context__.SourceCodeLine = 296;
                        // Three hex characters are decoded, multiplied by 218 and truncated to 16
                        // bits by the cast. Example: ORI:096 leaves 096, which is 150, giving
                        // 32700. 12C (300) gives 65400, while 12D (301) gives 65618, stored as 82.
                        DATA1 = (ushort) ( Functions.HextoI( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) ) ) ; 
                        __context__.SourceCodeLine = 297;
                        DATA1 = (ushort) ( (DATA1 * 218) ) ; 
                        __context__.SourceCodeLine = 298;
                        R_GAIN_DATA  .Value = (ushort) ( DATA1 ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 301;
                    if (Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.Find( "ORG:" , TEMP__DOLLAR__ ) > 0))  ) ) 
                        { 
                        __context__.SourceCodeLine = 303;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "ORG:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 305;
                        T__DOLLAR__  .UpdateValue ( TEMP__DOLLAR__  ) ; 
                        __context__.SourceCodeLine = 307;
                        // ORG: values use only two hex characters and a scale of 1092, and they
                        // write the same R_GAIN_DATA output as ORI:. If both tags appear, the ORG:
                        // value is written last. Example: 3C is 60, giving 65520, while 3D (61)
                        // gives 66612, stored as 1076.
                        DATA1 = (ushort) ( Functions.HextoI( Functions.Left( TEMP__DOLLAR__ , (int)( 2 ) ) ) ) ; 
                        __context__.SourceCodeLine = 308;
                        DATA1 = (ushort) ( (DATA1 * 1092) ) ; 
                        __context__.SourceCodeLine = 309;
                        R_GAIN_DATA  .Value = (ushort) ( DATA1 ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 312;
                    if (Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.Find( "OBI:" , TEMP__DOLLAR__ ) > 0))  ) ) 
                        { 
                        __context__.SourceCodeLine = 314;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "OBI:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 316;
                        T__DOLLAR__  .UpdateValue ( TEMP__DOLLAR__  ) ; 
                        __context__.SourceCodeLine = 318;
                        // Same three-character decode and 218 scale as ORI:, applied to
                        // B_GAIN_DATA. Example: OBI:050 is 80, giving 17440.
                        DATA1 = (ushort) ( Functions.HextoI( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) ) ) ; 
                        __context__.SourceCodeLine = 319;
                        DATA1 = (ushort) ( (DATA1 * 218) ) ; 
                        __context__.SourceCodeLine = 320;
                        B_GAIN_DATA  .Value = (ushort) ( DATA1 ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 323;
                    if (Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.Find( "OBG:" , TEMP__DOLLAR__ ) > 0))  ) ) 
                        { 
                        __context__.SourceCodeLine = 325;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "OBG:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 327;
                        T__DOLLAR__  .UpdateValue ( TEMP__DOLLAR__  ) ; 
                        __context__.SourceCodeLine = 329;
                        // Same two-character decode and 1092 scale as ORG:, applied to
                        // B_GAIN_DATA. An OBG: value written here replaces any OBI: value from the
                        // same message.
                        DATA1 = (ushort) ( Functions.HextoI( Functions.Left( TEMP__DOLLAR__ , (int)( 2 ) ) ) ) ; 
                        __context__.SourceCodeLine = 330;
                        DATA1 = (ushort) ( (DATA1 * 1092) ) ; 
                        __context__.SourceCodeLine = 331;
                        B_GAIN_DATA  .Value = (ushort) ( DATA1 ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 334;
                    // Pedestal tags use the three-character decode with the 218 scale: ORP: drives
                    // R_PED_DATA and OBP: below drives B_PED_DATA. Example: ORP:096 gives 32700,
                    // close to the 32768 that the ER1 rule writes.
                    if (Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.Find( "ORP:" , TEMP__DOLLAR__ ) > 0))  ) ) 
                        { 
                        __context__.SourceCodeLine = 336;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "ORP:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 338;
                        T__DOLLAR__  .UpdateValue ( TEMP__DOLLAR__  ) ; 
                        __context__.SourceCodeLine = 340;
                        DATA1 = (ushort) ( Functions.HextoI( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) ) ) ; 
                        __context__.SourceCodeLine = 341;
                        DATA1 = (ushort) ( (DATA1 * 218) ) ; 
                        __context__.SourceCodeLine = 342;
                        R_PED_DATA  .Value = (ushort) ( DATA1 ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 345;
                    if (Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.Find( "OBP:" , TEMP__DOLLAR__ ) > 0))  ) ) 
                        { 
                        __context__.SourceCodeLine = 347;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "OBP:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 349;
                        T__DOLLAR__  .UpdateValue ( TEMP__DOLLAR__  ) ; 
                        __context__.SourceCodeLine = 351;
                        DATA1 = (ushort) ( Functions.HextoI( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) ) ) ; 
                        __context__.SourceCodeLine = 352;
                        DATA1 = (ushort) ( (DATA1 * 218) ) ; 
                        __context__.SourceCodeLine = 353;
                        B_PED_DATA  .Value = (ushort) ( DATA1 ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 357;
                    // An ER1 reply that also contains QRP or QBP sets the matching pedestal output
                    // to the fixed value 32768, and both can apply to one message. Since the tag
                    // blocks above may have shortened TEMP$, QRP or QBP is seen only if it lies
                    // after any tag already cut.
                    if (Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.Find( "ER1" , TEMP__DOLLAR__ ) > 0))  ) ) 
                        { 
                        __context__.SourceCodeLine = 360;
                        if (Functions.TestForTrue  ( ( Functions.BoolToInt( (Functions.Find( "QRP" , TEMP__DOLLAR__ ) >= 1) ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 362;
                            DATA1 = (ushort) ( 32768 ) ; 
                            __context__.SourceCodeLine = 363;
                            R_PED_DATA  .Value = (ushort) ( DATA1 ) ; 
                            } 
                        
                        __context__.SourceCodeLine = 365;
                        if (Functions.TestForTrue  ( ( Functions.BoolToInt( (Functions.Find( "QBP" , TEMP__DOLLAR__ ) >= 1) ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 368;
                            DATA1 = (ushort) ( 32768 ) ; 
                            __context__.SourceCodeLine = 369;
                            B_PED_DATA  .Value = (ushort) ( DATA1 ) ; 
                            } 
                        
                        } 
                    
                    }
                
                
            }
            catch(System.Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __Args__ ); }
            // Both change handlers return the module object itself after the finally handler has
            // run.
            return this;
            
        }
        
    /// <summary>
    /// Reduces the raw model text to a name the receive handler tests for. Text containing HE50v2
    /// or HE50 is stored unchanged. Text containing HE60 becomes HE50v2, text containing HE120
    /// becomes HE120, and anything else, including empty text, becomes HE50v2. HE50v2 is tested
    /// first because a search for HE50 also matches inside it. Example: AW-HE60 stores HE50v2, so
    /// later error replies resend the QGR/QGB pair.
    /// </summary>
    private object CAM_TYPE__DOLLAR___OnChange_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __Args__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__Args__);
            __context__.SourceCodeLine = 377;
            if (Functions.TestForTrue  ( ( Functions.BoolToInt( (Functions.Find( "HE50v2" , CAM_TYPE__DOLLAR__ ) >= 1) ))  ) ) 
                { 
                __context__.SourceCodeLine = 379;
                // Storing the full input keeps the model substring in it, so the receive handler's
                // Find checks still match; for example, AW-HE50 stays AW-HE50 and matches HE50.
                CAM_TYPE1__DOLLAR__  .UpdateValue ( CAM_TYPE__DOLLAR__  ) ; 
                } 
            
            else 
                { 
                __context__.SourceCodeLine = 381;
                if (Functions.TestForTrue  ( ( Functions.BoolToInt( (Functions.Find( "HE50" , CAM_TYPE__DOLLAR__ ) >= 1) ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 383;
                    CAM_TYPE1__DOLLAR__  .UpdateValue ( CAM_TYPE__DOLLAR__  ) ; 
                    } 
                
                else 
                    { 
                    __context__.SourceCodeLine = 385;
                    if (Functions.TestForTrue  ( ( Functions.BoolToInt( (Functions.Find( "HE60" , CAM_TYPE__DOLLAR__ ) >= 1) ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 387;
                        CAM_TYPE1__DOLLAR__  .UpdateValue ( "HE50v2"  ) ; 
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 389;
                        if (Functions.TestForTrue  ( ( Functions.BoolToInt( (Functions.Find( "HE120" , CAM_TYPE__DOLLAR__ ) >= 1) ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 391;
                            CAM_TYPE1__DOLLAR__  .UpdateValue ( "HE120"  ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 395;
                            CAM_TYPE1__DOLLAR__  .UpdateValue ( "HE50v2"  ) ; 
                            } 
                        
                        }
                    
                    }
                
                }
            
            
        }
        catch(System.Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __Args__ ); }
        return this;
        
    }
    
/// <summary>
/// Opens the main context and returns; none of the module's behaviour happens here, only in the two
/// change handlers.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        
    }
    catch(System.Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    }
    
    /// <summary>
    /// Builds every working string and signal and registers each under its index constant in the
    /// matching list. Only after that does it attach the two change handlers, because the handlers
    /// use these objects and would fail on any that did not yet exist. The 255-character limits on
    /// the strings and buffers cap how much text one pass can scan.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        TEMP__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
        TEMP1__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
        CAM_TYPE1__DOLLAR__  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 255, this );
        IP = new DigitalInput( IP__DigitalInput__, this );
        m_DigitalInputList.Add( IP__DigitalInput__, IP );
        
        RS422 = new DigitalInput( RS422__DigitalInput__, this );
        m_DigitalInputList.Add( RS422__DigitalInput__, RS422 );
        
        FOCUS_AUTO_SET = new DigitalOutput( FOCUS_AUTO_SET__DigitalOutput__, this );
        m_DigitalOutputList.Add( FOCUS_AUTO_SET__DigitalOutput__, FOCUS_AUTO_SET );
        
        BRIGHTNESS_AUTO = new DigitalOutput( BRIGHTNESS_AUTO__DigitalOutput__, this );
        m_DigitalOutputList.Add( BRIGHTNESS_AUTO__DigitalOutput__, BRIGHTNESS_AUTO );
        
        DAY_NIGHT_MODE = new DigitalOutput( DAY_NIGHT_MODE__DigitalOutput__, this );
        m_DigitalOutputList.Add( DAY_NIGHT_MODE__DigitalOutput__, DAY_NIGHT_MODE );
        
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
        
        // The camera type input holds at most 255 characters. Its handler matches only substrings,
        // so longer text would need a larger limit here, not a change there.
        CAM_TYPE__DOLLAR__  = new StringInput( CAM_TYPE__DOLLAR____AnalogSerialInput__, 255, this );
        m_StringInputList.Add( CAM_TYPE__DOLLAR____AnalogSerialInput__, CAM_TYPE__DOLLAR__ );
        
        CAM_TX__DOLLAR__  = new StringOutput( CAM_TX__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( CAM_TX__DOLLAR____AnalogSerialOutput__, CAM_TX__DOLLAR__ );
        
        T__DOLLAR__  = new StringOutput( T__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( T__DOLLAR____AnalogSerialOutput__, T__DOLLAR__ );
        
        // The buffer input is registered in the string input list alongside CAM_TYPE$, which is
        // why the two use distinct indices from the shared input numbering.
        CAM_RX__DOLLAR__ = new BufferInput( CAM_RX__DOLLAR____AnalogSerialInput__, 255, this );
        m_StringInputList.Add( CAM_RX__DOLLAR____AnalogSerialInput__, CAM_RX__DOLLAR__ );
        
        
        CAM_RX__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( CAM_RX__DOLLAR___OnChange_0, false ) );
        CAM_TYPE__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( CAM_TYPE__DOLLAR___OnChange_1, false ) );
        
        
        // The NVRAM structure declares no fields, so this populates an empty attribute list and
        // stores no values for the module.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and string encoding straight to SplusObject. No
    /// signals exist yet at this point; LogosSplusInitialize creates them afterwards.
    /// </summary>
    public UserModuleClass_CAM_SERVER_V2 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    }
    
    
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, giving callers an integer result rather than a bool.
    /// </summary>
    public int IsNull( object obj ) { return ( obj == null ) ? 1 : 0; }
    
    
    /// <summary>
    /// Static, so a single critical section object is shared by every instance of this module class
    /// rather than one per instance.
    /// </summary>
    private static CCriticalSection g_criticalSection = new CCriticalSection();
    
    
    // CEvent wrapper returning integer results
    public class __CEvent__ : CEvent
    {
        public __CEvent__() {}
        public new void Close() { base.Close();  }
        /// <summary>
        /// Each method marked new hides the base member and turns its bool result into 1 or 0.
        /// Close simply calls through to the base.
        /// </summary>
        public new int Reset() { return base.Reset () ? 1 : 0; }
        public new int Set() { return base.Set () ? 1 : 0; }
        public new int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    }
    
    // CMutex wrapper returning integer results
    public class __CMutex__ : CMutex
    {
        public __CMutex__() {}
        public new void Close() { base.Close();  }
        public new void ReleaseMutex() { base.ReleaseMutex ();  }
        /// <summary>
        /// Maps WaitForMutex success to 1 and failure to 0. Close and ReleaseMutex pass straight
        /// through to CMutex.
        /// </summary>
        public new int WaitForMutex() { return base.WaitForMutex () ? 1 : 0; }
    }
    
    
}

    #pragma warning restore 109
}
