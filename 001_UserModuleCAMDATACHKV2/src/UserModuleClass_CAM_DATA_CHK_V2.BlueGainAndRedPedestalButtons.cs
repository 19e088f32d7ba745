/*
 * Two release handlers turn a level into a camera command and write it to CAM_TX$: the blue gain
 * handler reads B_GAIN_DATA_IN and the red pedestal handler reads R_PED_DATA_IN. Each runs only
 * when GET_STATUS_BUSY is 0 and SEND_OK is set. It clears SEND_OK while it works, clamps the
 * level, and stores its hex text in TEMP1$. It then builds an HTTP request when IP is set, a
 * framed serial string when RS422 is set, or both. The blue gain path also rescales the level and
 * picks the command by matching CAM_TYPE1$ against camera type strings. SEND_OK and DATA1 are
 * class fields that both handlers read and write.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_CAM_DATA_CHK_V2
{
    public partial class UserModuleClass_CAM_DATA_CHK_V2 : SplusObject
    {
        
        /// <summary>
        /// Release handler for the blue gain button. After scaling, DATA1 is 0 to 300 for a type
        /// matching "HE120" and 0 to 60 for one matching "HE50" or "HE50v2". The hex text of that
        /// value chooses the command letters and how many zeros go ahead of the digits.
        /// </summary>
        private object B_GAIN_BTN_OnRelease_3(object __EventInfo__)
        
            { 
            // The framework passes the signal event as a plain object, so the cast is needed
            // before it can go to the thread start and the finally handler.
            Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
            // An exception in the body goes to ObjectCatchHandler, and ObjectFinallyHandler runs
            // with the same event whether or not the gate below passed.
            try
            {
                // SplusThreadStartCode returns the context, and SourceCodeLine is set on it before
                // each step so the context records which step is running.
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                __context__.SourceCodeLine = 574;
                // Both conditions must hold: no status query in progress (GET_STATUS_BUSY is 0)
                // and no earlier send still in its hold-off (SEND_OK nonzero). Otherwise the
                // release does nothing at all.
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (GET_STATUS_BUSY  .Value == 0 ))  && Functions.TestForTrue ( SEND_OK ) ) ) ) 
                    {
                    __context__.SourceCodeLine = 576;
                    // SEND_OK is cleared before any work, so a release of either button during the
                    // delays below fails the check above.
                    SEND_OK = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 577;
                    // A short pause comes before the level is read from B_GAIN_DATA_IN.
                    Functions.Delay (  (int) ( 5 ) ) ; 
                    __context__.SourceCodeLine = 578;
                    // The analog value is copied once into DATA1, so every later step uses this
                    // snapshot even if the input changes meanwhile.
                    DATA1 = (ushort) ( B_GAIN_DATA_IN  .UshortValue ) ; 
                    __context__.SourceCodeLine = 579;
                    // Values 0 to 3 become 0 and anything above 296 becomes 300, so only 4..296
                    // pass unchanged. For example, 2 gives 0, and 297 or 1000 gives 300. The cap
                    // keeps the hex form at three digits at most (300 is 12C).
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( DATA1 < 4 ))  ) ) 
                        { __context__.SourceCodeLine = 579;DATA1 = (ushort) ( 0 ) ; }
                    
                    __context__.SourceCodeLine = 580;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( DATA1 > 296 ))  ) ) 
                        { __context__.SourceCodeLine = 580;DATA1 = (ushort) ( 300 ) ; }
                    
                    __context__.SourceCodeLine = 582;
                    // Find returns the 1-based position of the text in CAM_TYPE1$, or 0 when it is
                    // absent, so "1 <=" means "contains". A type containing "HE120" keeps the
                    // clamped 0..300 range with no scaling.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( 1 <= Functions.Find ( "HE120" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                        { 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 586;
                        // "HE50v2" is tested before "HE50" because any type containing "HE50v2"
                        // also contains "HE50". Both branches divide by 5 here anyway. A type
                        // matching none of the three strings is left unscaled.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( 1 <= Functions.Find ( "HE50v2" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                            {
                            __context__.SourceCodeLine = 588;
                            // Integer division truncates: 300 becomes 60, 149 becomes 29, and 0..4
                            // become 0.
                            DATA1 = (ushort) ( (ushort)( DATA1 / 5 ) ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 590;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( 1 <= Functions.Find ( "HE50" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                {
                                __context__.SourceCodeLine = 592;
                                DATA1 = (ushort) ( (ushort)( DATA1 / 5 ) ) ; 
                                }
                            
                            }
                        
                        }
                    
                    __context__.SourceCodeLine = 595;
                    // DEBUG shows the value after clamping and scaling, which is the number
                    // actually encoded.
                    DEBUG  .Value = (ushort) ( DATA1 ) ; 
                    __context__.SourceCodeLine = 597;
                    // ItoHex gives the hex digits with no leading zeros: 150 gives 96 and 30 gives
                    // 1E. The branches below add zeros by hand according to how many digits that
                    // text has.
                    TEMP1__DOLLAR__  .UpdateValue ( Functions.ItoHex( (int)( DATA1 ) )  ) ; 
                    __context__.SourceCodeLine = 599;
                    // IP and RS422 are tested independently. If both are set, the HTTP request is
                    // written to CAM_TX$ first and the serial string after it.
                    if ( Functions.TestForTrue  ( ( IP  .Value)  ) ) 
                        { 
                        __context__.SourceCodeLine = 601;
                        // DATA1 >= 256 means three hex digits. Scaled values are at most 60, so
                        // only unscaled types reach here, and only the HE120 branch writes
                        // anything.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( DATA1 >= 256 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 603;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( 1 <= Functions.Find ( "HE120" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                {
                                __context__.SourceCodeLine = 605;
                                // HE120 trace: 300 gives 12C, sent as cmd=OBI:12C. PadLeft to
                                // width 3 leaves three-digit text unchanged.
                                MakeString ( CAM_TX__DOLLAR__ , "GET /cgi-bin/aw_cam?cmd=OBI:{0}&res=1 HTTP/1.0\r\n\r\n", TEMP1__DOLLAR__ . PadLeft ( (int)( 3 ) , '0') ) ; 
                                }
                            
                            else 
                                {
                                __context__.SourceCodeLine = 607;
                                // The HE50v2 and HE50 branches here are empty, so for these types
                                // a three-digit value writes no IP command.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( 1 <= Functions.Find ( "HE50v2" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                    {
                                    }
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 611;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( 1 <= Functions.Find ( "HE50" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                        {
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 616;
                            // Values 16..255 give two hex digits. For HE120 the template adds one
                            // 0 so the OBI field stays three characters (150 gives OBI:096). For
                            // the HE50 types, OBG carries the two digits as they are (30 gives
                            // OBG:1E).
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( DATA1 >= 16 ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 618;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( 1 <= Functions.Find ( "HE120" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 620;
                                    MakeString ( CAM_TX__DOLLAR__ , "GET /cgi-bin/aw_cam?cmd=OBI:0{0}&res=1 HTTP/1.0\r\n\r\n", TEMP1__DOLLAR__ . PadLeft ( (int)( 2 ) , '0') ) ; 
                                    }
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 622;
                                    // HE50v2 and HE50 use the same OBG template, so this split
                                    // only chooses between identical strings.
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( 1 <= Functions.Find ( "HE50v2" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 624;
                                        MakeString ( CAM_TX__DOLLAR__ , "GET /cgi-bin/aw_cam?cmd=OBG:{0}&res=1 HTTP/1.0\r\n\r\n", TEMP1__DOLLAR__ . PadLeft ( (int)( 2 ) , '0') ) ; 
                                        }
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 626;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( 1 <= Functions.Find ( "HE50" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 628;
                                            MakeString ( CAM_TX__DOLLAR__ , "GET /cgi-bin/aw_cam?cmd=OBG:{0}&res=1 HTTP/1.0\r\n\r\n", TEMP1__DOLLAR__ . PadLeft ( (int)( 2 ) , '0') ) ; 
                                            }
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 633;
                                // Below 16 there is one hex digit. HE120 gets two zeros (10 gives
                                // OBI:00A), and the HE50 types get one (10 gives OBG:0A; 10 comes
                                // from inputs 50..54 after division). Zero gives OBI:000 or
                                // OBG:00.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( 1 <= Functions.Find ( "HE120" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 635;
                                    MakeString ( CAM_TX__DOLLAR__ , "GET /cgi-bin/aw_cam?cmd=OBI:00{0}&res=1 HTTP/1.0\r\n\r\n", TEMP1__DOLLAR__ . PadLeft ( (int)( 1 ) , '0') ) ; 
                                    }
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 637;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( 1 <= Functions.Find ( "HE50v2" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 639;
                                        MakeString ( CAM_TX__DOLLAR__ , "GET /cgi-bin/aw_cam?cmd=OBG:0{0}&res=1 HTTP/1.0\r\n\r\n", TEMP1__DOLLAR__ . PadLeft ( (int)( 1 ) , '0') ) ; 
                                        }
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 641;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( 1 <= Functions.Find ( "HE50" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 643;
                                            MakeString ( CAM_TX__DOLLAR__ , "GET /cgi-bin/aw_cam?cmd=OBG:0{0}&res=1 HTTP/1.0\r\n\r\n", TEMP1__DOLLAR__ . PadLeft ( (int)( 1 ) , '0') ) ; 
                                            }
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    __context__.SourceCodeLine = 647;
                    // The serial form branches on digit count and camera type the same way, but
                    // wraps the command between STX (0x02) and ETX (0x03) control characters
                    // instead of an HTTP GET line.
                    if ( Functions.TestForTrue  ( ( RS422  .Value)  ) ) 
                        { 
                        __context__.SourceCodeLine = 649;
                        // Unlike the IP path, types containing "HE50v2" or "HE50" have a
                        // three-digit OBG form here, though after division by 5 the value cannot
                        // reach 256.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( DATA1 >= 256 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 651;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( 1 <= Functions.Find ( "HE120" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                {
                                __context__.SourceCodeLine = 653;
                                MakeString ( CAM_TX__DOLLAR__ , "\u0002OBI:{0}\u0003", TEMP1__DOLLAR__ . PadLeft ( (int)( 3 ) , '0') ) ; 
                                }
                            
                            else 
                                {
                                __context__.SourceCodeLine = 655;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( 1 <= Functions.Find ( "HE50v2" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 657;
                                    // In the three-digit OBG case, the PadLeft width of 3 matches
                                    // the digit count, so the value goes out as is.
                                    MakeString ( CAM_TX__DOLLAR__ , "\u0002OBG:{0}\u0003", TEMP1__DOLLAR__ . PadLeft ( (int)( 3 ) , '0') ) ; 
                                    }
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 659;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( 1 <= Functions.Find ( "HE50" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 661;
                                        MakeString ( CAM_TX__DOLLAR__ , "\u0002OBG:{0}\u0003", TEMP1__DOLLAR__ . PadLeft ( (int)( 3 ) , '0') ) ; 
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 664;
                            // Values 16..255 again give two hex digits.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( DATA1 >= 16 ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 666;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( 1 <= Functions.Find ( "HE120" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 668;
                                    // In the two-digit case, HE120 again gets one leading 0 to
                                    // make three characters, while OBG is sent with the bare two
                                    // digits.
                                    MakeString ( CAM_TX__DOLLAR__ , "\u0002OBI:0{0}\u0003", TEMP1__DOLLAR__ . PadLeft ( (int)( 2 ) , '0') ) ; 
                                    }
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 670;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( 1 <= Functions.Find ( "HE50v2" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 672;
                                        MakeString ( CAM_TX__DOLLAR__ , "\u0002OBG:{0}\u0003", TEMP1__DOLLAR__ . PadLeft ( (int)( 2 ) , '0') ) ; 
                                        }
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 674;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( 1 <= Functions.Find ( "HE50" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 676;
                                            MakeString ( CAM_TX__DOLLAR__ , "\u0002OBG:{0}\u0003", TEMP1__DOLLAR__ . PadLeft ( (int)( 2 ) , '0') ) ; 
                                            }
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 681;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( 1 <= Functions.Find ( "HE120" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                    {
                                    __context__.SourceCodeLine = 683;
                                    // In the one-digit case, 5 becomes OBI:005 for HE120 or OBG:05
                                    // for the HE50 types.
                                    MakeString ( CAM_TX__DOLLAR__ , "\u0002OBI:00{0}\u0003", TEMP1__DOLLAR__ . PadLeft ( (int)( 1 ) , '0') ) ; 
                                    }
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 685;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( 1 <= Functions.Find ( "HE50v2" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                        {
                                        __context__.SourceCodeLine = 687;
                                        // The HE50v2 one-digit form matches the HE50 one below,
                                        // since both send OBG with a single leading zero.
                                        MakeString ( CAM_TX__DOLLAR__ , "\u0002OBG:0{0}\u0003", TEMP1__DOLLAR__ . PadLeft ( (int)( 1 ) , '0') ) ; 
                                        }
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 689;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( 1 <= Functions.Find ( "HE50" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                            {
                                            __context__.SourceCodeLine = 691;
                                            MakeString ( CAM_TX__DOLLAR__ , "\u0002OBG:0{0}\u0003", TEMP1__DOLLAR__ . PadLeft ( (int)( 1 ) , '0') ) ; 
                                            }
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    __context__.SourceCodeLine = 695;
                    // This is the hold-off after writing. SEND_OK stays 0 throughout, so releases
                    // in this window are dropped, not queued.
                    Functions.Delay (  (int) ( 50 ) ) ; 
                    __context__.SourceCodeLine = 696;
                    // Setting SEND_OK re-arms sending for both buttons.
                    SEND_OK = (ushort) ( 1 ) ; 
                    } 
                
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Release handler for the red pedestal button. It follows the blue gain sequence but has no
    /// camera-type matching or scaling: every camera gets the same ORP command with the clamped
    /// 0..300 value as a three-character hex field.
    /// </summary>
    private object R_PED_BTN_OnRelease_4(object __EventInfo__)
    
        { 
        Crestron.Logos.SplusObjects.SignalEventArgs __SignalEventArg__ = (Crestron.Logos.SplusObjects.SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
            __context__.SourceCodeLine = 702;
            // This is the same gate as the blue gain handler, reading the same GET_STATUS_BUSY and
            // SEND_OK fields.
            if ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (GET_STATUS_BUSY  .Value == 0 ))  && Functions.TestForTrue ( SEND_OK ) ) ) ) 
                {
                __context__.SourceCodeLine = 704;
                // SEND_OK is cleared first, so releases of either button are ignored until the
                // final step sets it again.
                SEND_OK = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 705;
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 706;
                // DATA1 is the same field the blue gain handler writes, so this overwrites
                // whatever that handler left in it.
                DATA1 = (ushort) ( R_PED_DATA_IN  .UshortValue ) ; 
                __context__.SourceCodeLine = 707;
                // Unlike the blue gain handler, DEBUG is set before clamping, so it shows the raw
                // input (350, not 300).
                DEBUG  .Value = (ushort) ( DATA1 ) ; 
                __context__.SourceCodeLine = 708;
                // The clamp is the same: below 4 becomes 0, and above 296 becomes 300.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( DATA1 < 4 ))  ) ) 
                    { __context__.SourceCodeLine = 708;DATA1 = (ushort) ( 0 ) ; }
                
                __context__.SourceCodeLine = 709;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( DATA1 > 296 ))  ) ) 
                    { __context__.SourceCodeLine = 709;DATA1 = (ushort) ( 300 ) ; }
                
                __context__.SourceCodeLine = 711;
                // This is hex text without padding, so 200 gives C8.
                TEMP1__DOLLAR__  .UpdateValue ( Functions.ItoHex( (int)( DATA1 ) )  ) ; 
                __context__.SourceCodeLine = 713;
                if ( Functions.TestForTrue  ( ( IP  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 715;
                    // Zeros are added so the ORP field is always three characters: 300 gives
                    // ORP:12C, 200 gives ORP:0C8, 10 gives ORP:00A, and 0 gives ORP:000.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( DATA1 >= 256 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 717;
                        MakeString ( CAM_TX__DOLLAR__ , "GET /cgi-bin/aw_cam?cmd=ORP:{0}&res=1 HTTP/1.0\r\n\r\n", TEMP1__DOLLAR__ . PadLeft ( (int)( 3 ) , '0') ) ; 
                        }
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 719;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( DATA1 >= 16 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 721;
                            MakeString ( CAM_TX__DOLLAR__ , "GET /cgi-bin/aw_cam?cmd=ORP:0{0}&res=1 HTTP/1.0\r\n\r\n", TEMP1__DOLLAR__ . PadLeft ( (int)( 2 ) , '0') ) ; 
                            }
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 725;
                            // This is the single-digit case, where the two template zeros still
                            // make the field three characters.
                            MakeString ( CAM_TX__DOLLAR__ , "GET /cgi-bin/aw_cam?cmd=ORP:00{0}&res=1 HTTP/1.0\r\n\r\n", TEMP1__DOLLAR__ . PadLeft ( (int)( 1 ) , '0') ) ; 
                            }
                        
                        }
                    
                    }
                
                __context__.SourceCodeLine = 728;
                // The serial path writes the same three-character field between STX and ETX. If IP
                // was also set, this write follows the HTTP one.
                if ( Functions.TestForTrue  ( ( RS422  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 730;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( DATA1 >= 256 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 732;
                        // A three-digit value fills the field with no added zeros: 300 is sent as
                        // ORP:12C inside the framing.
                        MakeString ( CAM_TX__DOLLAR__ , "\u0002ORP:{0}\u0003", TEMP1__DOLLAR__ . PadLeft ( (int)( 3 ) , '0') ) ; 
                        }
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 734;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( DATA1 >= 16 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 736;
                            MakeString ( CAM_TX__DOLLAR__ , "\u0002ORP:0{0}\u0003", TEMP1__DOLLAR__ . PadLeft ( (int)( 2 ) , '0') ) ; 
                            }
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 740;
                            // A single hex digit gets two zeros, so 0 is framed as ORP:000.
                            MakeString ( CAM_TX__DOLLAR__ , "\u0002ORP:00{0}\u0003", TEMP1__DOLLAR__ . PadLeft ( (int)( 1 ) , '0') ) ; 
                            }
                        
                        }
                    
                    }
                
                __context__.SourceCodeLine = 743;
                // This is the same hold-off as the blue gain handler before sending is allowed
                // again.
                Functions.Delay (  (int) ( 50 ) ) ; 
                __context__.SourceCodeLine = 744;
                // SEND_OK set to 1 lets the next release of either button pass the gate.
                SEND_OK = (ushort) ( 1 ) ; 
                } 
            
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    

}

}
