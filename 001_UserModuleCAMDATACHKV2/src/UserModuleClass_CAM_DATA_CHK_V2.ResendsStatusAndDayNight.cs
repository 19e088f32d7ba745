/*
 * Runs a stepped status poll of a camera and a day/night switch, tied together by the shared step
 * counter S and the CAM_TX$ output. A GET_STATUS push is accepted only while GET_STATUS_BUSY is 0;
 * it marks the module busy, pauses, sets S to 2 and hands off to DATA_CHK. The wait callbacks
 * below re-send the query for one step, and each sends only if S still holds its step number when
 * its timer expires, so a sequence that has moved on or been reset leaves old timers doing
 * nothing. CHK_TIME_OUT ends a check by clearing busy and setting S back to 1, and
 * RESENDWAITCANCELL stops the pending resend timers by name. The RESENDIP callbacks send HTTP/1.0
 * GET requests, while the RESEND callbacks send bare text ended by a carriage return or framed by
 * STX/ETX.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_CAM_DATA_CHK_V2
{
    public partial class UserModuleClass_CAM_DATA_CHK_V2 : Crestron.Logos.SplusObjects.SplusObject
    {
        /// <summary>
        /// Wait callback for step 6 on the HTTP form. If S is still 6, it writes the QRI query as
        /// an HTTP/1.0 GET whose trailing CRLF CRLF ends the request headers. If S has changed, for
        /// example reset to 1 by CHK_TIME_OUT_CallbackFn, nothing is sent.
        /// </summary>
        public void RESENDIP4_CallbackFn(object stateInfo)
        
            { 
            // Any exception in the body, including a failed cast of stateInfo, goes to
            // ObjectCatchHandler, and ObjectFinallyHandler runs on every exit path. Every callback
            // in this file has this same shape.
            try
            {
                // stateInfo is the Wait whose timer expired, and it also seeds the execution
                // context for this callback thread.
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                // Takes this expired wait off the list of pending waits before the step test runs.
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 142;
                // The test reads the live S, not a value captured when the wait was armed, so the
                // resend only happens while the sequence is still at this step.
                if (Functions.TestForTrue  ( ( Functions.BoolToInt (S == 6))  ) ) 
                    {
                    __context__.SourceCodeLine = 142;
                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QRI&res=1 HTTP/1.0\r\n\r\n"  )  ; 
                    }
                
                }
                
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Second step-6 HTTP query, QGR, sent only while S is 6. It follows the same
        /// test-then-send shape as RESENDIP4_CallbackFn.
        /// </summary>
        public void RESENDIP41_CallbackFn(object stateInfo)
        
            { 
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 150;
                if (Functions.TestForTrue  ( ( Functions.BoolToInt (S == 6))  ) ) 
                    {
                    __context__.SourceCodeLine = 150;
                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGR&res=1 HTTP/1.0\r\n\r\n"  )  ; 
                    }
                
                }
                
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Sends exactly the same QGR request as RESENDIP41_CallbackFn under the same S == 6 test.
        /// If both timers expire while step 6 is still current, the request goes out twice.
        /// </summary>
        public void RESENDIP42_CallbackFn(object stateInfo)
        
            { 
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 158;
                if (Functions.TestForTrue  ( ( Functions.BoolToInt (S == 6))  ) ) 
                    {
                    __context__.SourceCodeLine = 158;
                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGR&res=1 HTTP/1.0\r\n\r\n"  )  ; 
                    }
                
                }
                
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// HTTP resend for step 7: QBI goes out only while S equals 7. With S at 6 or 8, the
        /// callback just clears its wait and returns.
        /// </summary>
        public void RESENDIP5_CallbackFn(object stateInfo)
        
            { 
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 170;
                if (Functions.TestForTrue  ( ( Functions.BoolToInt (S == 7))  ) ) 
                    {
                    __context__.SourceCodeLine = 170;
                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBI&res=1 HTTP/1.0\r\n\r\n"  )  ; 
                    }
                
                }
                
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Step-7 HTTP resend of the QGB query, skipped once S leaves 7.
        /// </summary>
        public void RESENDIP51_CallbackFn(object stateInfo)
        
            { 
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 178;
                if (Functions.TestForTrue  ( ( Functions.BoolToInt (S == 7))  ) ) 
                    {
                    __context__.SourceCodeLine = 178;
                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGB&res=1 HTTP/1.0\r\n\r\n"  )  ; 
                    }
                
                }
                
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Identical to RESENDIP51_CallbackFn: the same QGB request under the same S == 7 test.
        /// This gives a second send at step 7 if both waits expire before S changes.
        /// </summary>
        public void RESENDIP52_CallbackFn(object stateInfo)
        
            { 
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 186;
                if (Functions.TestForTrue  ( ( Functions.BoolToInt (S == 7))  ) ) 
                    {
                    __context__.SourceCodeLine = 186;
                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGB&res=1 HTTP/1.0\r\n\r\n"  )  ; 
                    }
                
                }
                
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Step-8 HTTP resend of the QRP query, skipped once S is no longer 8.
        /// </summary>
        public void RESENDIP6_CallbackFn(object stateInfo)
        
            { 
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 195;
                if (Functions.TestForTrue  ( ( Functions.BoolToInt (S == 8))  ) ) 
                    {
                    __context__.SourceCodeLine = 195;
                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QRP&res=1 HTTP/1.0\r\n\r\n"  )  ; 
                    }
                
                }
                
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Step-9 HTTP resend of the QBP query. Step 9 is the highest step that any resend in this
        /// file tests for.
        /// </summary>
        public void RESENDIP7_CallbackFn(object stateInfo)
        
            { 
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 204;
                if (Functions.TestForTrue  ( ( Functions.BoolToInt (S == 9))  ) ) 
                    {
                    __context__.SourceCodeLine = 204;
                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBP&res=1 HTTP/1.0\r\n\r\n"  )  ; 
                    }
                
                }
                
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Resend for step 2, the step GET_STATUS_OnPush_0 sets just before DATA_CHK. While S is 2,
        /// it writes #D1 ended by a carriage return, with no HTTP wrapper.
        /// </summary>
        public void RESEND1_CallbackFn(object stateInfo)
        
            { 
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 229;
                if (Functions.TestForTrue  ( ( Functions.BoolToInt (S == 2))  ) ) 
                    {
                    __context__.SourceCodeLine = 229;
                    CAM_TX__DOLLAR__  .UpdateValue ( "#D1\r"  )  ; 
                    }
                
                }
                
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Timeout for a whole status check. It has no step test, so it acts whatever S holds: it
        /// clears GET_STATUS_BUSY so the next GET_STATUS push is accepted, and it sets S to 1.
        /// </summary>
        public void CHK_TIME_OUT_CallbackFn(object stateInfo)
        
            { 
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 233;
                // Of the methods here, this is the only place GET_STATUS_BUSY returns to 0.
                // Without it, every later GET_STATUS push would be ignored.
                GET_STATUS_BUSY.Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 234;
                // No resend callback tests for 1, so any resend timer still pending does nothing
                // when it expires. For example, RESEND3_CallbackFn would see 1 rather than 4 and
                // skip #GI.
                S = (ushort) ( 1 ) ; 
                }
                
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Step-3 resend of #D3 with a trailing carriage return, sent only while S is 3.
        /// </summary>
        public void RESEND2_CallbackFn(object stateInfo)
        
            { 
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 244;
                if (Functions.TestForTrue  ( ( Functions.BoolToInt (S == 3))  ) ) 
                    {
                    __context__.SourceCodeLine = 244;
                    CAM_TX__DOLLAR__  .UpdateValue ( "#D3\r"  )  ; 
                    }
                
                }
                
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Step-4 resend of #GI, guarded by S == 4.
        /// </summary>
        public void RESEND3_CallbackFn(object stateInfo)
        
            { 
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 253;
                if (Functions.TestForTrue  ( ( Functions.BoolToInt (S == 4))  ) ) 
                    {
                    __context__.SourceCodeLine = 253;
                    CAM_TX__DOLLAR__  .UpdateValue ( "#GI\r"  )  ; 
                    }
                
                }
                
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Step-5 resend: despite the 31 suffix in its name, it tests S == 5 and sends #D6 ended by
        /// a carriage return.
        /// </summary>
        public void RESEND31_CallbackFn(object stateInfo)
        
            { 
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 262;
                if (Functions.TestForTrue  ( ( Functions.BoolToInt (S == 5))  ) ) 
                    {
                    __context__.SourceCodeLine = 262;
                    CAM_TX__DOLLAR__  .UpdateValue ( "#D6\r"  )  ; 
                    }
                
                }
                
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            }
            
        public void RESEND4_CallbackFn(object stateInfo)
        
            { 
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 273;
                if (Functions.TestForTrue  ( ( Functions.BoolToInt (S == 6))  ) ) 
                    {
                    __context__.SourceCodeLine = 273;
                    CAM_TX__DOLLAR__  .UpdateValue ( "\u0002QRI\u0003"  )  ; 
                    }
                
                }
                
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Framed QGR query for step 6, matching RESENDIP41_CallbackFn's HTTP query.
        /// </summary>
        public void RESEND41_CallbackFn(object stateInfo)
        
            { 
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 281;
                if (Functions.TestForTrue  ( ( Functions.BoolToInt (S == 6))  ) ) 
                    {
                    __context__.SourceCodeLine = 281;
                    CAM_TX__DOLLAR__  .UpdateValue ( "\u0002QGR\u0003"  )  ; 
                    }
                
                }
                
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Repeats RESEND41_CallbackFn's framed QGR send under the same S == 6 test, so a
        /// still-current step 6 gets the frame twice.
        /// </summary>
        public void RESEND42_CallbackFn(object stateInfo)
        
            { 
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 289;
                if (Functions.TestForTrue  ( ( Functions.BoolToInt (S == 6))  ) ) 
                    {
                    __context__.SourceCodeLine = 289;
                    CAM_TX__DOLLAR__  .UpdateValue ( "\u0002QGR\u0003"  )  ; 
                    }
                
                }
                
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Framed QBI query for step 7, the counterpart of RESENDIP5_CallbackFn.
        /// </summary>
        public void RESEND5_CallbackFn(object stateInfo)
        
            { 
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 301;
                if (Functions.TestForTrue  ( ( Functions.BoolToInt (S == 7))  ) ) 
                    {
                    __context__.SourceCodeLine = 301;
                    CAM_TX__DOLLAR__  .UpdateValue ( "\u0002QBI\u0003"  )  ; 
                    }
                
                }
                
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Framed QGB query for step 7.
        /// </summary>
        public void RESEND51_CallbackFn(object stateInfo)
        
            { 
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 309;
                if (Functions.TestForTrue  ( ( Functions.BoolToInt (S == 7))  ) ) 
                    {
                    __context__.SourceCodeLine = 309;
                    CAM_TX__DOLLAR__  .UpdateValue ( "\u0002QGB\u0003"  )  ; 
                    }
                
                }
                
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Same framed QGB send and S == 7 test as RESEND51_CallbackFn.
        /// </summary>
        public void RESEND52_CallbackFn(object stateInfo)
        
            { 
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 317;
                if (Functions.TestForTrue  ( ( Functions.BoolToInt (S == 7))  ) ) 
                    {
                    __context__.SourceCodeLine = 317;
                    CAM_TX__DOLLAR__  .UpdateValue ( "\u0002QGB\u0003"  )  ; 
                    }
                
                }
                
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Framed QRP query, sent only while S is 8.
        /// </summary>
        public void RESEND6_CallbackFn(object stateInfo)
        
            { 
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 328;
                if (Functions.TestForTrue  ( ( Functions.BoolToInt (S == 8))  ) ) 
                    {
                    __context__.SourceCodeLine = 328;
                    CAM_TX__DOLLAR__  .UpdateValue ( "\u0002QRP\u0003"  )  ; 
                    }
                
                }
                
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Framed QBP query, sent only while S is 9.
        /// </summary>
        public void RESEND7_CallbackFn(object stateInfo)
        
            { 
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 337;
                if (Functions.TestForTrue  ( ( Functions.BoolToInt (S == 9))  ) ) 
                    {
                    __context__.SourceCodeLine = 337;
                    CAM_TX__DOLLAR__  .UpdateValue ( "\u0002QBP\u0003"  )  ; 
                    }
                
                }
                
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Cancels the resend timers by the names they were created under, both the RESENDIP and
        /// RESEND families, so none of them expires later and writes to CAM_TX$. Each string must
        /// match a wait's name exactly for that wait to be cancelled. The method does not change S
        /// or GET_STATUS_BUSY.
        /// </summary>
        private void RESENDWAITCANCELL ( SplusExecutionContext __context__ ) 
            { 
            __context__.SourceCodeLine = 360;
            // HTTP-form resend names come first in this list.
            CancelWait ( "RESENDIP1" ) ; 
            __context__.SourceCodeLine = 361;
            CancelWait ( "RESENDIP2" ) ; 
            __context__.SourceCodeLine = 362;
            CancelWait ( "RESENDIP3" ) ; 
            __context__.SourceCodeLine = 363;
            CancelWait ( "RESENDIP31" ) ; 
            __context__.SourceCodeLine = 364;
            CancelWait ( "RESENDIP4" ) ; 
            __context__.SourceCodeLine = 365;
            CancelWait ( "RESENDIP41" ) ; 
            __context__.SourceCodeLine = 366;
            CancelWait ( "RESENDIP42" ) ; 
            __context__.SourceCodeLine = 367;
            CancelWait ( "RESENDIP5" ) ; 
            __context__.SourceCodeLine = 368;
            CancelWait ( "RESENDIP51" ) ; 
            __context__.SourceCodeLine = 369;
            CancelWait ( "RESENDIP52" ) ; 
            __context__.SourceCodeLine = 370;
            CancelWait ( "RESENDIP6" ) ; 
            __context__.SourceCodeLine = 371;
            CancelWait ( "RESENDIP7" ) ; 
            __context__.SourceCodeLine = 372;
            // From here the names belong to the carriage-return and STX/ETX framed resends.
            CancelWait ( "RESEND1" ) ; 
            __context__.SourceCodeLine = 373;
            CancelWait ( "RESEND2" ) ; 
            __context__.SourceCodeLine = 374;
            CancelWait ( "RESEND3" ) ; 
            __context__.SourceCodeLine = 375;
            CancelWait ( "RESEND31" ) ; 
            __context__.SourceCodeLine = 376;
            CancelWait ( "RESEND4" ) ; 
            __context__.SourceCodeLine = 377;
            CancelWait ( "RESEND41" ) ; 
            __context__.SourceCodeLine = 378;
            CancelWait ( "RESEND42" ) ; 
            __context__.SourceCodeLine = 379;
            CancelWait ( "RESEND5" ) ; 
            __context__.SourceCodeLine = 380;
            CancelWait ( "RESEND51" ) ; 
            __context__.SourceCodeLine = 381;
            CancelWait ( "RESEND52" ) ; 
            __context__.SourceCodeLine = 382;
            CancelWait ( "RESEND6" ) ; 
            __context__.SourceCodeLine = 383;
            CancelWait ( "RESEND7" ) ; 
            
            }
            

        /// <summary>
        /// Starts a status check when GET_STATUS is pushed. A push while GET_STATUS_BUSY is 1 does
        /// nothing at all: no pause, no change to S and no call to DATA_CHK. Busy stays set past
        /// this handler, so the next check needs CHK_TIME_OUT_CallbackFn to clear it.
        /// </summary>
        object GET_STATUS_OnPush_0 ( Object __EventInfo__ )
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArgs__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
                
                __context__.SourceCodeLine = 390;
                if (Functions.TestForTrue  ( ( Functions.BoolToInt (GET_STATUS_BUSY  .Value == 0))  ) ) 
                    { 
                    __context__.SourceCodeLine = 396;
                    // Set before the pause so that a push arriving during it or DATA_CHK is
                    // refused.
                    GET_STATUS_BUSY.Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 394;
                    // Pauses for 10 units; SIMPL+ Delay counts hundredths of a second, so this is
                    // 0.1 s.
                    Functions.Delay (  (int) ( 10 ) ) ; 
                    __context__.SourceCodeLine = 395;
                    // S becomes 2 only after the pause, so the step-2 resend test in
                    // RESEND1_CallbackFn matches from this point on.
                    S = (ushort) ( 2 ) ; 
                    __context__.SourceCodeLine = 397;
                    // DATA_CHK gets this handler's context and continues the sequence from step 2.
                    DATA_CHK ( __context__ ) ; 
                    } 
                
                
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
            // Returns the module object, whether or not a check was started.
            return this;
            
        }
        
    /// <summary>
    /// Sends a day/night command when DAY_NIGHT_BTN is pushed, but only if CAM_TYPE$ contains the
    /// searched model text. The command ends in the digit other than the current DAY_NIGHT_MODE:
    /// mode 0 sends #D61, mode 1 sends #D60, and any other value sends nothing. The IP and RS422
    /// blocks are separate ifs, so with both inputs high the same command goes out twice, once as
    /// an HTTP GET and once as bare text.
    /// </summary>
    object DAY_NIGHT_BTN_OnPush_1 ( Object __EventInfo__ )
        {
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArgs__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArgs__);
                
                __context__.SourceCodeLine = 406;
                // The IP form sends to the aw_ptz path, unlike the aw_cam path the RESENDIP
                // queries use.
                if (Functions.TestForTrue  ( ( IP  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 408;
                    if (Functions.TestForTrue  ( ( Functions.BoolToInt (DAY_NIGHT_MODE  .Value == 0))  ) ) 
                        { 
                        __context__.SourceCodeLine = 410;
                        // Find yields the 1-based position of the text in CAM_TYPE$, or 0 when it
                        // is absent. Any nonzero position passes TestForTrue.
                        if (Functions.TestForTrue  ( ( Functions.Find( "HE60" , CAM_TYPE__DOLLAR__ ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 412;
                            CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_ptz?cmd=#D61&res=1 HTTP/1.0\r\n\r\n"  )  ; 
                            } 
                        
                        } 
                    
                    // This is a separate if rather than an else. With mode 0, this test fails, so
                    // one mode value yields at most one IP command.
                    __context__.SourceCodeLine = 415;
                    if (Functions.TestForTrue  ( ( Functions.BoolToInt (DAY_NIGHT_MODE  .Value == 1))  ) ) 
                        { 
                        __context__.SourceCodeLine = 417;
                        if (Functions.TestForTrue  ( ( Functions.Find( "HE60" , CAM_TYPE__DOLLAR__ ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 419;
                            CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_ptz?cmd=#D60&res=1 HTTP/1.0\r\n\r\n"  )  ; 
                            } 
                        
                        } 
                    
                    } 
                
                __context__.SourceCodeLine = 423;
                // The RS422 form sends the same command text without the HTTP wrapper, ended by a
                // carriage return like RESEND1_CallbackFn's #D1.
                if (Functions.TestForTrue  ( ( RS422  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 425;
                    if (Functions.TestForTrue  ( ( Functions.BoolToInt (DAY_NIGHT_MODE  .Value == 0))  ) ) 
                        { 
                        __context__.SourceCodeLine = 427;
                        if (Functions.TestForTrue  ( ( Functions.Find( "HE60" , CAM_TYPE__DOLLAR__ ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 429;
                            CAM_TX__DOLLAR__  .UpdateValue ( "#D61\r"  )  ; 
                            } 
                        
                        } 
                    
                    __context__.SourceCodeLine = 432;
                    // Mode 1 gives #D60 here, mirroring the IP branch above. A mode of 2 or more
                    // matches neither test.
                    if (Functions.TestForTrue  ( ( Functions.BoolToInt (DAY_NIGHT_MODE  .Value == 1))  ) ) 
                        { 
                        __context__.SourceCodeLine = 434;
                        if (Functions.TestForTrue  ( ( Functions.Find( "HE60" , CAM_TYPE__DOLLAR__ ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 436;
                            CAM_TX__DOLLAR__  .UpdateValue ( "#D60\r"  )  ; 
                            } 
                        
                        } 
                    
                    } 
                
                
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArgs__ ); }
            // The handler returns the module object whether or not anything was sent.
            return this;
            
        }
        
    
    }
    
}
