/*
 * Turns button and speed signals from a control program into pan/tilt camera command strings on
 * one string output. The IP and RS422 inputs choose between an HTTP request form and a bare serial
 * form ending in a carriage return. Push handlers read the pan and tilt speed analogs and offset
 * them from a centre value of 50. They write the result as two-digit fields in a #P, #T or #PTS
 * command. Release handlers pause briefly, then send the fixed #PTS5050 string, with both fields
 * at the centre value. LogosSplusInitialize must run before any events: it creates each signal,
 * registers it under its index and attaches the handlers.
 */
using System;
using Crestron.SimplSharp;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;

namespace UserModule_PAN_TILT_MOVE
{
    public class UserModuleClass_PAN_TILT_MOVE : Crestron.Logos.SplusObjects.SplusObject
    {
        /// <summary>
        /// Static, so one lock object is shared by every instance of this module class.
        /// </summary>
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        /// <summary>
        /// Index of each digital input. LogosSplusInitialize uses it both to build the signal and
        /// as its key in m_DigitalInputList, so no two digital inputs may share a value.
        /// </summary>
        private const uint IP__DigitalInput__ = 0;
        
        private const uint RS422__DigitalInput__ = 1;
        
        private const uint PAN_LEFT__DigitalInput__ = 2;
        
        private const uint PAN_RIGHT__DigitalInput__ = 3;
        
        private const uint TILT_UP__DigitalInput__ = 4;
        
        private const uint TILT_DN__DigitalInput__ = 5;
        
        private const uint TILT_UP_PAN_LEFT__DigitalInput__ = 6;
        
        private const uint TILT_UP_PAN_RIGHT__DigitalInput__ = 7;
        
        private const uint TILT_DOWN_PAN_LEFT__DigitalInput__ = 8;
        
        private const uint TILT_DOWN_PAN_RIGHT__DigitalInput__ = 9;
        
        private const uint PAD_PUSH__DigitalInput__ = 10;
        
        /// <summary>
        /// Analog inputs are numbered from 0 on their own, apart from the digital indices. PAN_SPD
        /// and TILT_SPD feed the speed arithmetic in the push handlers.
        /// </summary>
        private const uint PAN_SPD__AnalogSerialInput__ = 0;
        
        private const uint TILT_SPD__AnalogSerialInput__ = 1;
        
        private const uint PAN_SC_DATA__AnalogSerialInput__ = 2;
        
        private const uint TILT_SC_DATA__AnalogSerialInput__ = 3;
        
        /// <summary>
        /// The single string output and the single digital output each start their own numbering at
        /// 0 as well.
        /// </summary>
        private const uint CMD__DOLLAR____AnalogSerialOutput__ = 0;
        
        private const uint CAM_STOP_FLG__DigitalOutput__ = 0;
        
        /// <summary>
        /// Selects the HTTP command form. In push handlers it is tested before RS422, so when both
        /// are high only the HTTP string is built.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput IP;
        
        Crestron.Logos.SplusObjects.DigitalInput RS422;
        
        Crestron.Logos.SplusObjects.DigitalInput PAN_LEFT;
        
        Crestron.Logos.SplusObjects.DigitalInput PAN_RIGHT;
        
        Crestron.Logos.SplusObjects.DigitalInput TILT_UP;
        
        Crestron.Logos.SplusObjects.DigitalInput TILT_DN;
        
        Crestron.Logos.SplusObjects.DigitalInput TILT_UP_PAN_LEFT;
        
        Crestron.Logos.SplusObjects.DigitalInput TILT_UP_PAN_RIGHT;
        
        Crestron.Logos.SplusObjects.DigitalInput TILT_DOWN_PAN_LEFT;
        
        Crestron.Logos.SplusObjects.DigitalInput TILT_DOWN_PAN_RIGHT;
        
        Crestron.Logos.SplusObjects.DigitalInput PAD_PUSH;
        
        /// <summary>
        /// Pan speed, added to or subtracted from 50 to give the pan field. Values above 49 no
        /// longer fit two digits when added, and values above 50 go below zero when subtracted.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput PAN_SPD;
        
        Crestron.Logos.SplusObjects.AnalogInput TILT_SPD;
        
        Crestron.Logos.SplusObjects.AnalogInput PAN_SC_DATA;
        
        Crestron.Logos.SplusObjects.AnalogInput TILT_SC_DATA;
        
        /// <summary>
        /// Receives every command string; each handler writes one complete command per call.
        /// </summary>
        Crestron.Logos.SplusObjects.StringOutput CMD__DOLLAR__;
        
        /// <summary>
        /// Set to 1 when the pad input is released; no handler in this class sets it back to 0.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput CAM_STOP_FLG;
        
        /// <summary>
        /// Non-volatile storage for the module; it declares no fields of its own.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        }
        
        /// <summary>
        /// Null until LogosSplusInitialize creates it and hands it to the base NVRAM property.
        /// </summary>
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Pan-right push: sends a pan command at 50 plus the pan speed, so speed 20 gives pan 70
        /// and the serial string #P70 followed by a carriage return.
        /// </summary>
        private object PAN_RIGHT_OnPush_0 ( Object __EventInfo__ )
        {
            SignalEventArgs __Args__ = (SignalEventArgs)__EventInfo__;
            try
            {
                // Each handler opens its execution context before touching signals. It passes the
                // same arguments to ObjectFinallyHandler even after an exception has gone to
                // ObjectCatchHandler.
                SplusExecutionContext __context__ = SplusThreadStartCode( __Args__ );
                ushort PAN = 0;
                
                
                __context__.SourceCodeLine = 28;
                // The sum is computed in int and then narrowed. The d2 format only pads, so a
                // result of 100 or more is written with three digits.
                PAN = (ushort) ( (50 + PAN_SPD  .UshortValue) ) ; 
                __context__.SourceCodeLine = 29;
                // The IP branch wins over RS422, and with neither input high no string is sent.
                if ( Functions.TestForTrue  ( ( IP  .Value)  ) ) 
                    {
                    __context__.SourceCodeLine = 31;
                    // {0:d2} pads to at least two digits, so speed 3 gives #P53 and speed 0 gives
                    // #P50, the same pan value the stop command uses.
                    MakeString ( CMD__DOLLAR__ , "GET /cgi-bin/aw_ptz?cmd=#P{0:d2}&res=1 HTTP/1.0\r\n\r\n", PAN ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 33;
                    if ( Functions.TestForTrue  ( ( RS422  .Value)  ) ) 
                        {
                        __context__.SourceCodeLine = 35;
                        // The serial form drops the HTTP request wrapper and ends with a single
                        // carriage return instead of a blank line.
                        MakeString ( CMD__DOLLAR__ , "#P{0:d2}\r", PAN ) ; 
                        }
                    
                    }
                
                
            }
            catch(Exception __splus_exception__)
            {
                ObjectCatchHandler(__splus_exception__);
            }
            
            finally
            {
                ObjectFinallyHandler( __Args__ );
            }
            return this;
            
        }
        
    /// <summary>
    /// Pan-left push mirrors pan-right with the speed subtracted, so speed 20 gives #P30 and speed
    /// 45 gives #P05.
    /// </summary>
    private object PAN_LEFT_OnPush_1 ( Object __EventInfo__ )
    {
        SignalEventArgs __Args__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __Args__ );
            ushort PAN = 0;
            
            
            __context__.SourceCodeLine = 43;
            // For a speed above 50 the int result is negative, and in an unchecked context the
            // ushort cast wraps it: speed 60 gives 65526 rather than a two-digit value.
            PAN = (ushort) ( (50 - PAN_SPD  .UshortValue) ) ; 
            __context__.SourceCodeLine = 44;
            if ( Functions.TestForTrue  ( ( IP  .Value)  ) ) 
                {
                __context__.SourceCodeLine = 46;
                MakeString ( CMD__DOLLAR__ , "GET /cgi-bin/aw_ptz?cmd=#P{0:d2}&res=1 HTTP/1.0\r\n\r\n", PAN ) ; 
                }
            
            else 
                {
                __context__.SourceCodeLine = 48;
                if ( Functions.TestForTrue  ( ( RS422  .Value)  ) ) 
                    {
                    __context__.SourceCodeLine = 50;
                    MakeString ( CMD__DOLLAR__ , "#P{0:d2}\r", PAN ) ; 
                    }
                
                }
            
            
        }
        catch(Exception __splus_exception__)
        {
            ObjectCatchHandler(__splus_exception__);
        }
        
        finally
        {
            ObjectFinallyHandler( __Args__ );
        }
        return this;
        
    }
    
/// <summary>
/// Release handler shared by both pan inputs. It sends #PTS5050, putting both fields at 50, the
/// value a zero speed also produces.
/// </summary>
private object PAN_LEFT_OnRelease_2 ( Object __EventInfo__ )
{
    SignalEventArgs __Args__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __Args__ );
        __context__.SourceCodeLine = 57;
        // Unlike the push handlers, the IP and RS422 tests here are separate ifs. With both inputs
        // high, the HTTP stop is written first and the serial stop follows after its own delay,
        // replacing the output value.
        if ( Functions.TestForTrue  ( ( IP  .Value)  ) ) 
            {
            __context__.SourceCodeLine = 59;
            // Pauses 25 Delay units before writing the HTTP stop; the serial path pauses 10.
            Functions.Delay (  (int) ( 25 ) ) ; 
            __context__.SourceCodeLine = 60;
            CMD__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_ptz?cmd=#PTS5050&res=1 HTTP/1.0\r\n\r\n"  ) ; 
            }
        
        __context__.SourceCodeLine = 63;
        if ( Functions.TestForTrue  ( ( RS422  .Value)  ) ) 
            {
            __context__.SourceCodeLine = 65;
            Functions.Delay (  (int) ( 10 ) ) ; 
            __context__.SourceCodeLine = 66;
            // When both inputs are high this runs after the HTTP stop, so the output ends holding
            // the serial form.
            CMD__DOLLAR__  .UpdateValue ( "#PTS5050\r"  ) ; 
            }
        
        
    }
    catch(Exception __splus_exception__)
    {
        ObjectCatchHandler(__splus_exception__);
    }
    
    finally
    {
        ObjectFinallyHandler( __Args__ );
    }
    return this;
    
}

/// <summary>
/// Tilt-up push: builds a #T command from 50 plus the tilt speed, so speed 15 gives #T65.
/// </summary>
private object TILT_UP_OnPush_3 ( Object __EventInfo__ )
{
    SignalEventArgs __Args__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __Args__ );
        ushort TIL_UP = 0;
        
        
        __context__.SourceCodeLine = 77;
        // Uses the same int-then-ushort arithmetic as the pan handlers. A tilt speed of 50 or more
        // gives 100 or more, printed with three digits.
        TIL_UP = (ushort) ( (50 + TILT_SPD  .UshortValue) ) ; 
        __context__.SourceCodeLine = 78;
        if ( Functions.TestForTrue  ( ( IP  .Value)  ) ) 
            {
            __context__.SourceCodeLine = 80;
            MakeString ( CMD__DOLLAR__ , "GET /cgi-bin/aw_ptz?cmd=#T{0:d2}&res=1 HTTP/1.0\r\n\r\n", TIL_UP ) ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 82;
            if ( Functions.TestForTrue  ( ( RS422  .Value)  ) ) 
                {
                __context__.SourceCodeLine = 84;
                MakeString ( CMD__DOLLAR__ , "#T{0:d2}\r", TIL_UP ) ; 
                }
            
            }
        
        
    }
    catch(Exception __splus_exception__)
    {
        ObjectCatchHandler(__splus_exception__);
    }
    
    finally
    {
        ObjectFinallyHandler( __Args__ );
    }
    return this;
    
}

/// <summary>
/// Tilt-down push subtracts the tilt speed, so speed 15 gives #T35. Speeds above 50 wrap as in the
/// pan-left handler.
/// </summary>
private object TILT_DN_OnPush_4 ( Object __EventInfo__ )
{
    SignalEventArgs __Args__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __Args__ );
        ushort TIL_DN = 0;
        
        
        __context__.SourceCodeLine = 93;
        TIL_DN = (ushort) ( (50 - TILT_SPD  .UshortValue) ) ; 
        __context__.SourceCodeLine = 94;
        if ( Functions.TestForTrue  ( ( IP  .Value)  ) ) 
            {
            __context__.SourceCodeLine = 96;
            MakeString ( CMD__DOLLAR__ , "GET /cgi-bin/aw_ptz?cmd=#T{0:d2}&res=1 HTTP/1.0\r\n\r\n", TIL_DN ) ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 98;
            if ( Functions.TestForTrue  ( ( RS422  .Value)  ) ) 
                {
                __context__.SourceCodeLine = 100;
                MakeString ( CMD__DOLLAR__ , "#T{0:d2}\r", TIL_DN ) ; 
                }
            
            }
        
        
    }
    catch(Exception __splus_exception__)
    {
        ObjectCatchHandler(__splus_exception__);
    }
    
    finally
    {
        ObjectFinallyHandler( __Args__ );
    }
    return this;
    
}

/// <summary>
/// Release handler shared by tilt up and tilt down. Its body matches the pan release handler,
/// sending the same combined #PTS5050 rather than a tilt-only command.
/// </summary>
private object TILT_UP_OnRelease_5 ( Object __EventInfo__ )
{
    SignalEventArgs __Args__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __Args__ );
        __context__.SourceCodeLine = 107;
        if ( Functions.TestForTrue  ( ( IP  .Value)  ) ) 
            {
            __context__.SourceCodeLine = 109;
            Functions.Delay (  (int) ( 25 ) ) ; 
            __context__.SourceCodeLine = 110;
            CMD__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_ptz?cmd=#PTS5050&res=1 HTTP/1.0\r\n\r\n"  ) ; 
            }
        
        __context__.SourceCodeLine = 113;
        if ( Functions.TestForTrue  ( ( RS422  .Value)  ) ) 
            {
            __context__.SourceCodeLine = 115;
            Functions.Delay (  (int) ( 10 ) ) ; 
            __context__.SourceCodeLine = 116;
            CMD__DOLLAR__  .UpdateValue ( "#PTS5050\r"  ) ; 
            }
        
        
    }
    catch(Exception __splus_exception__)
    {
        ObjectCatchHandler(__splus_exception__);
    }
    
    finally
    {
        ObjectFinallyHandler( __Args__ );
    }
    return this;
    
}

/// <summary>
/// Diagonal push handlers send pan and tilt together in one #PTS command: the pan field first, then
/// the tilt field, each padded to two digits.
/// </summary>
private object TILT_UP_PAN_LEFT_OnPush_6 ( Object __EventInfo__ )
{
    SignalEventArgs __Args__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __Args__ );
        ushort PAN = 0;
        ushort TIL_UP = 0;
        
        
        __context__.SourceCodeLine = 128;
        // Pan left subtracts and tilt up adds, so pan speed 10 and tilt speed 20 give pan 40 and
        // tilt 70.
        PAN = (ushort) ( (50 - PAN_SPD  .UshortValue) ) ; 
        __context__.SourceCodeLine = 129;
        TIL_UP = (ushort) ( (50 + TILT_SPD  .UshortValue) ) ; 
        __context__.SourceCodeLine = 130;
        if ( Functions.TestForTrue  ( ( IP  .Value)  ) ) 
            {
            __context__.SourceCodeLine = 132;
            // With those numbers the HTTP form carries cmd=#PTS4070; the two fields are joined
            // with no separator.
            MakeString ( CMD__DOLLAR__ , "GET /cgi-bin/aw_ptz?cmd=#PTS{0:d2}{1:d2}&res=1 HTTP/1.0\r\n\r\n", PAN , TIL_UP ) ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 134;
            if ( Functions.TestForTrue  ( ( RS422  .Value)  ) ) 
                {
                __context__.SourceCodeLine = 136;
                MakeString ( CMD__DOLLAR__ , "#PTS{0:d2}{1:d2}\r", PAN , TIL_UP ) ; 
                }
            
            }
        
        
    }
    catch(Exception __splus_exception__)
    {
        ObjectCatchHandler(__splus_exception__);
    }
    
    finally
    {
        ObjectFinallyHandler( __Args__ );
    }
    return this;
    
}

/// <summary>
/// Up-right diagonal adds both speeds, so pan 10 and tilt 20 give #PTS6070.
/// </summary>
private object TILT_UP_PAN_RIGHT_OnPush_7 ( Object __EventInfo__ )
{
    SignalEventArgs __Args__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __Args__ );
        ushort PAN = 0;
        ushort TIL_UP = 0;
        
        
        __context__.SourceCodeLine = 145;
        PAN = (ushort) ( (50 + PAN_SPD  .UshortValue) ) ; 
        __context__.SourceCodeLine = 146;
        TIL_UP = (ushort) ( (50 + TILT_SPD  .UshortValue) ) ; 
        __context__.SourceCodeLine = 147;
        if ( Functions.TestForTrue  ( ( IP  .Value)  ) ) 
            {
            __context__.SourceCodeLine = 149;
            MakeString ( CMD__DOLLAR__ , "GET /cgi-bin/aw_ptz?cmd=#PTS{0:d2}{1:d2}&res=1 HTTP/1.0\r\n\r\n", PAN , TIL_UP ) ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 151;
            if ( Functions.TestForTrue  ( ( RS422  .Value)  ) ) 
                {
                __context__.SourceCodeLine = 153;
                MakeString ( CMD__DOLLAR__ , "#PTS{0:d2}{1:d2}\r", PAN , TIL_UP ) ; 
                }
            
            }
        
        
    }
    catch(Exception __splus_exception__)
    {
        ObjectCatchHandler(__splus_exception__);
    }
    
    finally
    {
        ObjectFinallyHandler( __Args__ );
    }
    return this;
    
}

/// <summary>
/// Down-left diagonal subtracts both speeds, so pan 10 and tilt 20 give #PTS4030.
/// </summary>
private object TILT_DOWN_PAN_LEFT_OnPush_8 ( Object __EventInfo__ )
{
    SignalEventArgs __Args__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __Args__ );
        ushort PAN = 0;
        ushort TIL_DN = 0;
        
        
        __context__.SourceCodeLine = 161;
        PAN = (ushort) ( (50 - PAN_SPD  .UshortValue) ) ; 
        __context__.SourceCodeLine = 162;
        TIL_DN = (ushort) ( (50 - TILT_SPD  .UshortValue) ) ; 
        __context__.SourceCodeLine = 163;
        if ( Functions.TestForTrue  ( ( IP  .Value)  ) ) 
            {
            __context__.SourceCodeLine = 165;
            MakeString ( CMD__DOLLAR__ , "GET /cgi-bin/aw_ptz?cmd=#PTS{0:d2}{1:d2}&res=1 HTTP/1.0\r\n\r\n", PAN , TIL_DN ) ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 167;
            if ( Functions.TestForTrue  ( ( RS422  .Value)  ) ) 
                {
                __context__.SourceCodeLine = 169;
                MakeString ( CMD__DOLLAR__ , "#PTS{0:d2}{1:d2}\r", PAN , TIL_DN ) ; 
                }
            
            }
        
        
    }
    catch(Exception __splus_exception__)
    {
        ObjectCatchHandler(__splus_exception__);
    }
    
    finally
    {
        ObjectFinallyHandler( __Args__ );
    }
    return this;
    
}

/// <summary>
/// Down-right diagonal adds the pan speed and subtracts the tilt speed, so pan 10 and tilt 20 give
/// #PTS6030.
/// </summary>
private object TILT_DOWN_PAN_RIGHT_OnPush_9 ( Object __EventInfo__ )
{
    SignalEventArgs __Args__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __Args__ );
        ushort PAN = 0;
        ushort TIL_DN = 0;
        
        
        __context__.SourceCodeLine = 177;
        PAN = (ushort) ( (50 + PAN_SPD  .UshortValue) ) ; 
        __context__.SourceCodeLine = 178;
        TIL_DN = (ushort) ( (50 - TILT_SPD  .UshortValue) ) ; 
        __context__.SourceCodeLine = 179;
        if ( Functions.TestForTrue  ( ( IP  .Value)  ) ) 
            {
            __context__.SourceCodeLine = 181;
            MakeString ( CMD__DOLLAR__ , "GET /cgi-bin/aw_ptz?cmd=#PTS{0:d2}{1:d2}&res=1 HTTP/1.0\r\n\r\n", PAN , TIL_DN ) ; 
            }
        
        else 
            {
            __context__.SourceCodeLine = 183;
            if ( Functions.TestForTrue  ( ( RS422  .Value)  ) ) 
                {
                __context__.SourceCodeLine = 185;
                MakeString ( CMD__DOLLAR__ , "#PTS{0:d2}{1:d2}\r", PAN , TIL_DN ) ; 
                }
            
            }
        
        
    }
    catch(Exception __splus_exception__)
    {
        ObjectCatchHandler(__splus_exception__);
    }
    
    finally
    {
        ObjectFinallyHandler( __Args__ );
    }
    return this;
    
}

/// <summary>
/// Release handler shared by all four diagonal inputs. It sends the same #PTS5050 as the
/// single-axis release handlers, after the same 25 or 10 unit pauses.
/// </summary>
private object TILT_UP_PAN_LEFT_OnRelease_10 ( Object __EventInfo__ )
{
    SignalEventArgs __Args__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __Args__ );
        __context__.SourceCodeLine = 191;
        if ( Functions.TestForTrue  ( ( IP  .Value)  ) ) 
            {
            __context__.SourceCodeLine = 193;
            Functions.Delay (  (int) ( 25 ) ) ; 
            __context__.SourceCodeLine = 194;
            CMD__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_ptz?cmd=#PTS5050&res=1 HTTP/1.0\r\n\r\n"  ) ; 
            }
        
        __context__.SourceCodeLine = 197;
        if ( Functions.TestForTrue  ( ( RS422  .Value)  ) ) 
            {
            __context__.SourceCodeLine = 199;
            Functions.Delay (  (int) ( 10 ) ) ; 
            __context__.SourceCodeLine = 200;
            CMD__DOLLAR__  .UpdateValue ( "#PTS5050\r"  ) ; 
            }
        
        
    }
    catch(Exception __splus_exception__)
    {
        ObjectCatchHandler(__splus_exception__);
    }
    
    finally
    {
        ObjectFinallyHandler( __Args__ );
    }
    return this;
    
}

/// <summary>
/// Pad release only raises CAM_STOP_FLG and writes no command string. No pad push handler is
/// attached in this class.
/// </summary>
private object PAD_PUSH_OnRelease_11 ( Object __EventInfo__ )
{
    SignalEventArgs __Args__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode( __Args__ );
        __context__.SourceCodeLine = 208;
        CAM_STOP_FLG  .Value = (ushort) ( 1 ) ; 
        
    }
    catch(Exception __splus_exception__)
    {
        ObjectCatchHandler(__splus_exception__);
    }
    
    finally
    {
        ObjectFinallyHandler( __Args__ );
    }
    return this;
    
}

public override void LogosSplusInitialize()
{
    // Created first, but its attribute list is populated and it is handed to NVRAM only after all
    // signals and handlers are set up.
    _SplusNVRAM = new SplusNVRAM( this );
    
    // Each signal is built with its index and added to the matching list under that same index.
    // The handler registrations below dereference these fields, so this block must come before
    // them.
    IP = new Crestron.Logos.SplusObjects.DigitalInput( IP__DigitalInput__, this );
    m_DigitalInputList.Add( IP__DigitalInput__, IP );
    
    RS422 = new Crestron.Logos.SplusObjects.DigitalInput( RS422__DigitalInput__, this );
    m_DigitalInputList.Add( RS422__DigitalInput__, RS422 );
    
    PAN_LEFT = new Crestron.Logos.SplusObjects.DigitalInput( PAN_LEFT__DigitalInput__, this );
    m_DigitalInputList.Add( PAN_LEFT__DigitalInput__, PAN_LEFT );
    
    PAN_RIGHT = new Crestron.Logos.SplusObjects.DigitalInput( PAN_RIGHT__DigitalInput__, this );
    m_DigitalInputList.Add( PAN_RIGHT__DigitalInput__, PAN_RIGHT );
    
    TILT_UP = new Crestron.Logos.SplusObjects.DigitalInput( TILT_UP__DigitalInput__, this );
    m_DigitalInputList.Add( TILT_UP__DigitalInput__, TILT_UP );
    
    TILT_DN = new Crestron.Logos.SplusObjects.DigitalInput( TILT_DN__DigitalInput__, this );
    m_DigitalInputList.Add( TILT_DN__DigitalInput__, TILT_DN );
    
    TILT_UP_PAN_LEFT = new Crestron.Logos.SplusObjects.DigitalInput( TILT_UP_PAN_LEFT__DigitalInput__, this );
    m_DigitalInputList.Add( TILT_UP_PAN_LEFT__DigitalInput__, TILT_UP_PAN_LEFT );
    
    TILT_UP_PAN_RIGHT = new Crestron.Logos.SplusObjects.DigitalInput( TILT_UP_PAN_RIGHT__DigitalInput__, this );
    m_DigitalInputList.Add( TILT_UP_PAN_RIGHT__DigitalInput__, TILT_UP_PAN_RIGHT );
    
    TILT_DOWN_PAN_LEFT = new Crestron.Logos.SplusObjects.DigitalInput( TILT_DOWN_PAN_LEFT__DigitalInput__, this );
    m_DigitalInputList.Add( TILT_DOWN_PAN_LEFT__DigitalInput__, TILT_DOWN_PAN_LEFT );
    
    TILT_DOWN_PAN_RIGHT = new Crestron.Logos.SplusObjects.DigitalInput( TILT_DOWN_PAN_RIGHT__DigitalInput__, this );
    m_DigitalInputList.Add( TILT_DOWN_PAN_RIGHT__DigitalInput__, TILT_DOWN_PAN_RIGHT );
    
    PAD_PUSH = new Crestron.Logos.SplusObjects.DigitalInput( PAD_PUSH__DigitalInput__, this );
    m_DigitalInputList.Add( PAD_PUSH__DigitalInput__, PAD_PUSH );
    
    CAM_STOP_FLG = new Crestron.Logos.SplusObjects.DigitalOutput( CAM_STOP_FLG__DigitalOutput__, this );
    m_DigitalOutputList.Add( CAM_STOP_FLG__DigitalOutput__, CAM_STOP_FLG );
    
    PAN_SPD = new Crestron.Logos.SplusObjects.AnalogInput( PAN_SPD__AnalogSerialInput__, this );
    m_AnalogInputList.Add( PAN_SPD__AnalogSerialInput__, PAN_SPD );
    
    TILT_SPD = new Crestron.Logos.SplusObjects.AnalogInput( TILT_SPD__AnalogSerialInput__, this );
    m_AnalogInputList.Add( TILT_SPD__AnalogSerialInput__, TILT_SPD );
    
    PAN_SC_DATA = new Crestron.Logos.SplusObjects.AnalogInput( PAN_SC_DATA__AnalogSerialInput__, this );
    m_AnalogInputList.Add( PAN_SC_DATA__AnalogSerialInput__, PAN_SC_DATA );
    
    TILT_SC_DATA = new Crestron.Logos.SplusObjects.AnalogInput( TILT_SC_DATA__AnalogSerialInput__, this );
    m_AnalogInputList.Add( TILT_SC_DATA__AnalogSerialInput__, TILT_SC_DATA );
    
    CMD__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( CMD__DOLLAR____AnalogSerialOutput__, this );
    m_StringOutputList.Add( CMD__DOLLAR____AnalogSerialOutput__, CMD__DOLLAR__ );
    
    
    // Handlers are attached only after every signal exists. Each push or release event gets one
    // wrapper, and several release events share one handler method.
    PAN_RIGHT.OnDigitalPush.Add( new InputChangeHandlerWrapper( PAN_RIGHT_OnPush_0, false ) );
    PAN_LEFT.OnDigitalPush.Add( new InputChangeHandlerWrapper( PAN_LEFT_OnPush_1, false ) );
    PAN_LEFT.OnDigitalRelease.Add( new InputChangeHandlerWrapper( PAN_LEFT_OnRelease_2, false ) );
    // Pan-right release reuses the pan-left release handler, so both pan buttons send the same
    // stop.
    PAN_RIGHT.OnDigitalRelease.Add( new InputChangeHandlerWrapper( PAN_LEFT_OnRelease_2, false ) );
    TILT_UP.OnDigitalPush.Add( new InputChangeHandlerWrapper( TILT_UP_OnPush_3, false ) );
    TILT_DN.OnDigitalPush.Add( new InputChangeHandlerWrapper( TILT_DN_OnPush_4, false ) );
    TILT_UP.OnDigitalRelease.Add( new InputChangeHandlerWrapper( TILT_UP_OnRelease_5, false ) );
    // Tilt-down release likewise reuses the tilt-up release handler.
    TILT_DN.OnDigitalRelease.Add( new InputChangeHandlerWrapper( TILT_UP_OnRelease_5, false ) );
    TILT_UP_PAN_LEFT.OnDigitalPush.Add( new InputChangeHandlerWrapper( TILT_UP_PAN_LEFT_OnPush_6, false ) );
    TILT_UP_PAN_RIGHT.OnDigitalPush.Add( new InputChangeHandlerWrapper( TILT_UP_PAN_RIGHT_OnPush_7, false ) );
    TILT_DOWN_PAN_LEFT.OnDigitalPush.Add( new InputChangeHandlerWrapper( TILT_DOWN_PAN_LEFT_OnPush_8, false ) );
    TILT_DOWN_PAN_RIGHT.OnDigitalPush.Add( new InputChangeHandlerWrapper( TILT_DOWN_PAN_RIGHT_OnPush_9, false ) );
    TILT_UP_PAN_LEFT.OnDigitalRelease.Add( new InputChangeHandlerWrapper( TILT_UP_PAN_LEFT_OnRelease_10, false ) );
    // All four diagonal releases reuse the handler written for the up-left diagonal.
    TILT_UP_PAN_RIGHT.OnDigitalRelease.Add( new InputChangeHandlerWrapper( TILT_UP_PAN_LEFT_OnRelease_10, false ) );
    TILT_DOWN_PAN_LEFT.OnDigitalRelease.Add( new InputChangeHandlerWrapper( TILT_UP_PAN_LEFT_OnRelease_10, false ) );
    TILT_DOWN_PAN_RIGHT.OnDigitalRelease.Add( new InputChangeHandlerWrapper( TILT_UP_PAN_LEFT_OnRelease_10, false ) );
    PAD_PUSH.OnDigitalRelease.Add( new InputChangeHandlerWrapper( PAD_PUSH_OnRelease_11, false ) );
    
    // Runs only after every signal and handler is in place; the object is then exposed through the
    // base NVRAM property.
    _SplusNVRAM.PopulateCustomAttributeList( true );
    
    NVRAM = _SplusNVRAM;
    
}

/// <summary>
/// Empty; all setup happens in LogosSplusInitialize.
/// </summary>
public override void LogosSimplSharpInitialize()
{
    
    
}

/// <summary>
/// Passes the instance name, reference ID and string encoding straight to the base class. Signal
/// fields stay null until LogosSplusInitialize runs.
/// </summary>
public UserModuleClass_PAN_TILT_MOVE ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}

/// <summary>
/// Wraps CEvent so that Reset, Set and Wait return 1 for true and 0 for false instead of a bool.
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
/// Wraps CMutex the same way, with WaitForMutex returning 1 or 0.
/// </summary>
public class __CMutex__ : CMutex
{
    public __CMutex__() {}
    public void Close() { base.Close(); }
    public void ReleaseMutex() { base.ReleaseMutex(); }
    public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
}
/// <summary>
/// Returns 1 when the object is null and 0 otherwise.
/// </summary>
public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
 }
 
 
}
