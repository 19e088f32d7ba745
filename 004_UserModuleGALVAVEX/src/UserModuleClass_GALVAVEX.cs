/*
 * Sorts incoming azimuth and elevation positions into up to 20 configured angle zones, and drives
 * one feedback output per zone plus a home output. Level, azimuth and elevation changes all run
 * one handler. It holds positions back while the level is below LEVELMIN and passes accepted ones
 * to CHECKZONE, which either counts repeat hits of the current zone or hands a new zone to
 * UPDATEZONE. UPDATEZONE starts a stabilisation wait whose expiry lights the zone only after
 * enough repeat hits. Too many quick changes, a far-end push or an expired silent wait switch to
 * home (zone 99) instead. Zone limits sit in 1-based arrays in the NVRAM struct; they are edited
 * for the zone chosen on I_ZONE or filled evenly by I_RESET. FunctionMain runs a license check
 * that caps the zone count at 3 when it fails.
 */
using System;
using Crestron.Logos.SplusObjects;
using Crestron.Logos.SplusLibrary;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronIO;

namespace UserModule_GALVAVEX
{
    /// <summary>
    /// Holds the signals, the two wait delegates and the NVRAM struct. The handlers share state
    /// only through that struct and the OLDZONE, NEWZONE and HOMECOUNT outputs, not through
    /// parameters, so the order in which events arrive decides the result.
    /// </summary>
    public class UserModuleClass_GALVAVEX : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        /// <summary>
        /// Index constants pair each signal with its slot in the base class lists. Digital inputs,
        /// digital outputs, analog inputs and analog outputs are numbered separately, so the same
        /// value appears in more than one group.
        /// </summary>
        const uint I_RESET__DigitalInput__ = 0;
        const uint I_FAR_END_ACTIV__DigitalInput__ = 1;
        const uint HOMEMAX__AnalogSerialInput__ = 0;
        const uint STABIWAITTIME__AnalogSerialInput__ = 1;
        const uint SILENTWAITTIME__AnalogSerialInput__ = 2;
        const uint I_ZONES_USED__AnalogSerialInput__ = 3;
        const uint I_AZIMUTH__AnalogSerialInput__ = 4;
        const uint I_ELEVATION__AnalogSerialInput__ = 5;
        const uint I_LEVEL__AnalogSerialInput__ = 6;
        const uint I_LEVELMIN__AnalogSerialInput__ = 7;
        const uint I_ZONE__AnalogSerialInput__ = 8;
        const uint I_AZI_MI__AnalogSerialInput__ = 9;
        const uint I_AZI_MA__AnalogSerialInput__ = 10;
        const uint I_ELE_MI__AnalogSerialInput__ = 11;
        const uint I_ELE_MA__AnalogSerialInput__ = 12;
        const uint LICENSE_OK__DigitalOutput__ = 0;
        const uint HOME_FB__DigitalOutput__ = 1;
        /// <summary>
        /// Base of a block of 20 outputs: initialization adds 0 to 19 to it, giving digital output
        /// slots 2 through 21 after LICENSE_OK at 0 and HOME_FB at 1.
        /// </summary>
        const uint ZONE_FB__DigitalOutput__ = 2;
        const uint OLDZONE__AnalogSerialOutput__ = 0;
        const uint NEWZONE__AnalogSerialOutput__ = 1;
        const uint HOMECOUNT__AnalogSerialOutput__ = 2;
        const uint O_AZI_MIN__AnalogSerialOutput__ = 3;
        const uint O_AZI_MAX__AnalogSerialOutput__ = 4;
        const uint O_ELE_MIN__AnalogSerialOutput__ = 5;
        const uint O_ELE_MAX__AnalogSerialOutput__ = 6;
        DigitalInput I_RESET;
        DigitalInput I_FAR_END_ACTIV;
        AnalogInput HOMEMAX;
        AnalogInput STABIWAITTIME;
        AnalogInput SILENTWAITTIME;
        AnalogInput I_ZONES_USED;
        AnalogInput I_AZIMUTH;
        AnalogInput I_ELEVATION;
        AnalogInput I_LEVEL;
        AnalogInput I_LEVELMIN;
        AnalogInput I_ZONE;
        AnalogInput I_AZI_MI;
        AnalogInput I_AZI_MA;
        AnalogInput I_ELE_MI;
        AnalogInput I_ELE_MA;
        DigitalOutput LICENSE_OK;
        DigitalOutput HOME_FB;
        /// <summary>
        /// Created with entries at indices 1 to 20 in LogosSplusInitialize; the loops address it
        /// directly with zone numbers starting at 1.
        /// </summary>
        InOutArray<DigitalOutput> ZONE_FB;
        AnalogOutput OLDZONE;
        AnalogOutput NEWZONE;
        AnalogOutput HOMECOUNT;
        AnalogOutput O_AZI_MIN;
        AnalogOutput O_AZI_MAX;
        AnalogOutput O_ELE_MIN;
        AnalogOutput O_ELE_MAX;
        /// <summary>
        /// Bound in LogosSplusInitialize and handed to CreateWait under the names WAITSTABI and
        /// WAITSILENT; CancelWait and CancelAllWait act on those named waits.
        /// </summary>
        WaitFunction WAITSTABI_Callback;
        WaitFunction WAITSILENT_Callback;
        /// <summary>
        /// State kept in the struct registered as NVRAM: the last accepted position, the zone being
        /// edited, the zone count, the level values, four per-zone limit arrays and the timing
        /// settings. FunctionMain replaces stored values only where they fall below its thresholds,
        /// so other stored values pass its start-up checks unchanged.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            [SplusStructAttribute(0, false, true)]
            public ushort AZI;
            [SplusStructAttribute(1, false, true)]
            public ushort ELE;
            [SplusStructAttribute(2, false, true)]
            public ushort AKT_ZONE;
            [SplusStructAttribute(3, false, true)]
            public ushort ZONES_USED;
            [SplusStructAttribute(4, false, true)]
            public ushort AUDIO_GR_MIN;
            [SplusStructAttribute(5, false, true)]
            public short LEVEL;
            [SplusStructAttribute(6, false, true)]
            public short LEVELMIN;
            /// <summary>
            /// The four limit arrays get 21 slots each, so zone numbers 1 to 20 index them
            /// directly; the loops here start at 1 and do not touch slot 0.
            /// </summary>
            [SplusStructAttribute(7, false, true)]
            public ushort [] AZI_MIN;
            [SplusStructAttribute(8, false, true)]
            public ushort [] AZI_MAX;
            [SplusStructAttribute(9, false, true)]
            public ushort [] ELE_MIN;
            [SplusStructAttribute(10, false, true)]
            public ushort [] ELE_MAX;
            [SplusStructAttribute(11, false, true)]
            public ushort LV_STABIWAITTIME;
            [SplusStructAttribute(12, false, true)]
            public ushort LV_SILENTWAITTIME;
            /// <summary>
            /// Counts consecutive CHECKZONE hits of the zone already in OLDZONE. CHECKZONE clears
            /// it on a zone change, and WAITSTABI_CallbackFn requires it to be above 6 before
            /// switching feedback.
            /// </summary>
            [SplusStructAttribute(13, false, true)]
            public ushort JUSTIMPULS;
            /// <summary>
            /// One-shot flag: while it is 1, the next level below LEVELMIN starts WAITSILENT and
            /// clears it. A changed level at or above LEVELMIN, a zone change in UPDATEZONE, the
            /// silent wait itself and FunctionMain set it back to 1.
            /// </summary>
            [SplusStructAttribute(14, false, true)]
            public ushort NOSILENTWAITING;
            [SplusStructAttribute(15, false, true)]
            public ushort LV_HOMEMAX;
            
            
            
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
            
        }
        
        SplusNVRAM _SplusNVRAM = null;
        
        
        /// <summary>
        /// Callers set NEWZONE first; CHECKZONE also clears JUSTIMPULS beforehand, while the
        /// far-end push does not. On a real change the method copies NEWZONE into OLDZONE, restarts
        /// the timing and raises HOMECOUNT, then either goes home at once or leaves the final
        /// feedback decision to the stabi wait.
        /// </summary>
        private void UPDATEZONE ( SplusExecutionContext __context__ ) 
            { 
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 89;
            Print ( "UpdateZone starts, Oldzone: {0:d}, Newzone: {1:d}, HomeCount: {2:d}, Impuls: {3:d}\r\n" , OLDZONE  .Value, NEWZONE  .Value, HOMECOUNT  .Value, (ushort)_SplusNVRAM.JUSTIMPULS) ; 
            __context__.SourceCodeLine = 91;
            // Equal zones make the whole method a no-op. A second far-end push while OLDZONE is
            // already 99 therefore leaves waits, counters and outputs untouched.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( OLDZONE  .Value != NEWZONE  .Value ))  ) ) 
                {
                __context__.SourceCodeLine = 93;
                OLDZONE . Value = (ushort) ( NEWZONE.Value ) ; 
                __context__.SourceCodeLine = 94;
                // Cancelling every wait restarts the stabilisation window on each change, so
                // WAITSTABI fires only after the zone has stayed the same for LV_STABIWAITTIME.
                // This also drops a pending WAITSILENT, which is why NOSILENTWAITING is rearmed
                // next.
                CancelAllWait ( ) ; 
                __context__.SourceCodeLine = 95;
                _SplusNVRAM.NOSILENTWAITING = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(1) ) ) ) ; 
                __context__.SourceCodeLine = 97;
                // HOMECOUNT is cleared whenever a stabi wait expires, so it only builds up across
                // changes that arrive before the wait fires. With LV_HOMEMAX at its default 6, the
                // seventh such change makes HOMECOUNT 7, which exceeds 6 and takes the home branch
                // instead of starting another wait.
                HOMECOUNT . Value = (ushort) ( (HOMECOUNT.Value +1) ) ; 
                __context__.SourceCodeLine = 100;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( HOMECOUNT  .Value > _SplusNVRAM.LV_HOMEMAX ))  ) ) 
                    {
                    __context__.SourceCodeLine = 102;
                    ushort __FN_FORSTART_VAL__1 = (ushort) 1;
                    ushort __FN_FOREND_VAL__1 = (ushort)_SplusNVRAM.ZONES_USED; 
                    int __FN_FORSTEP_VAL__1 = (int)1; 
                    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                        { 
                        __context__.SourceCodeLine = 104;
                        // Clears zone outputs 1 to ZONES_USED only; outputs numbered above the
                        // current zone count keep whatever state they had.
                        ZONE_FB [ I]  . Value = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(0) ) ) ) ; 
                        __context__.SourceCodeLine = 102;
                        } 
                    
                    __context__.SourceCodeLine = 106;
                    HOME_FB . Value = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(1) ) ) ) ; 
                    __context__.SourceCodeLine = 107;
                    // Setting OLDZONE to 99 means the next zone CHECKZONE matches, numbered 1 to
                    // 20, differs from it, so that match goes through UPDATEZONE as a change
                    // instead of only being counted as a repeat.
                    OLDZONE . Value = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(99) ) ) ) ; 
                    __context__.SourceCodeLine = 108;
                    HOMECOUNT . Value = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(0) ) ) ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 112;
                    // No feedback changes at this point; zone feedback is switched only when this
                    // wait expires and the callback finds enough repeat hits.
                    CreateWait ( "WAITSTABI" , (ushort)_SplusNVRAM.LV_STABIWAITTIME , WAITSTABI_Callback ) ;
                    }
                
                }
            
            
            }
            
        /// <summary>
        /// Runs when the stabilisation wait expires and first removes its wait from the list.
        /// Feedback changes only if JUSTIMPULS exceeds 6, meaning CHECKZONE matched the same zone
        /// at least seven times after the change. All zone outputs are then cleared: NEWZONE 99
        /// lights HOME_FB, any other value lights the output for OLDZONE, which UPDATEZONE made
        /// equal to NEWZONE.
        /// </summary>
        public void WAITSTABI_CallbackFn( object stateInfo )
        {
        
            try
            {
                Wait __Wait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__Wait__);
                __Wait__.RemoveFromList();
                ushort I = 0;
                
                
                __context__.SourceCodeLine = 115;
                // Example: zone 2 is matched, JUSTIMPULS is cleared and the wait starts. Eight
                // more position updates inside zone 2 raise it to 8, so on expiry ZONE_FB[2] goes
                // high. With only five updates it stays at 5, and HOME_FB and the zone outputs are
                // left as they were.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( _SplusNVRAM.JUSTIMPULS > 6 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 117;
                    HOME_FB . Value = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(0) ) ) ) ; 
                    __context__.SourceCodeLine = 118;
                    ushort __FN_FORSTART_VAL__1 = (ushort) 1;
                    ushort __FN_FOREND_VAL__1 = (ushort)_SplusNVRAM.ZONES_USED; 
                    int __FN_FORSTEP_VAL__1 = (int)1; 
                    for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                        { 
                        __context__.SourceCodeLine = 120;
                        ZONE_FB [ I]  . Value = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(0) ) ) ) ; 
                        __context__.SourceCodeLine = 118;
                        } 
                    
                    __context__.SourceCodeLine = 122;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( NEWZONE  .Value == 99 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 124;
                        HOME_FB . Value = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(1) ) ) ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 128;
                        ZONE_FB [ OLDZONE  .Value]  . Value = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(1) ) ) ) ; 
                        }
                    
                    }
                
                __context__.SourceCodeLine = 131;
                // A product with zero, so HOMECOUNT is cleared on every expiry, whether or not
                // feedback changed; this is what ends a run of quick changes counted in
                // UPDATEZONE.
                HOMECOUNT . Value = (ushort) ( (HOMECOUNT.Value*Functions.ToInteger( Functions.ToInteger(0) )) ) ; 
                
                
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
        
        }
        
    private void UPDATELIMITS ( SplusExecutionContext __context__, ushort I ) 
        { 
        
        __context__.SourceCodeLine = 139;
        O_AZI_MIN  .Value = (ushort) ( _SplusNVRAM.AZI_MIN[ I ] ) ; 
        __context__.SourceCodeLine = 140;
        O_AZI_MAX  .Value = (ushort) ( _SplusNVRAM.AZI_MAX[ I ] ) ; 
        __context__.SourceCodeLine = 141;
        O_ELE_MIN  .Value = (ushort) ( _SplusNVRAM.ELE_MIN[ I ] ) ; 
        __context__.SourceCodeLine = 142;
        O_ELE_MAX  .Value = (ushort) ( _SplusNVRAM.ELE_MAX[ I ] ) ; 
        
        }
        
    /// <summary>
    /// Scans zones 1 to ZONES_USED in order and stops at the first whose elevation and azimuth
    /// ranges both contain the stored ELE and AZI, bounds inclusive, so with overlapping zones the
    /// lower number wins. A match that differs from OLDZONE starts a change through UPDATEZONE; a
    /// match equal to it only raises JUSTIMPULS. If no zone contains the position, nothing changes
    /// and nothing is printed.
    /// </summary>
    private void CHECKZONE ( SplusExecutionContext __context__ ) 
        { 
        ushort I = 0;
        
        
        __context__.SourceCodeLine = 148;
        ushort __FN_FORSTART_VAL__1 = (ushort) 1;
        ushort __FN_FOREND_VAL__1 = (ushort)_SplusNVRAM.ZONES_USED; 
        int __FN_FORSTEP_VAL__1 = (int)1; 
        for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
            { 
            __context__.SourceCodeLine = 151;
            // Example with I_RESET limits for three zones: ELE 45, AZI 130 fails zone 1 on azimuth
            // (0 to 119) and matches zone 2 (120 to 239, elevation 20 to 70).
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (_SplusNVRAM.ELE >= _SplusNVRAM.ELE_MIN[ I ] )  ) && Functions.TestForTrue ( Functions.BoolToInt (_SplusNVRAM.ELE <= _SplusNVRAM.ELE_MAX[ I ] )  ) ) )  ) ) 
                {
                __context__.SourceCodeLine = 153;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt (_SplusNVRAM.AZI >= _SplusNVRAM.AZI_MIN[ I ] )  ) && Functions.TestForTrue ( Functions.BoolToInt (_SplusNVRAM.AZI <= _SplusNVRAM.AZI_MAX[ I ] )  ) ) )  ) ) 
                    {
                    __context__.SourceCodeLine = 155;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( I != OLDZONE  .Value ))  ) ) 
                        {
                        __context__.SourceCodeLine = 157;
                        // JUSTIMPULS is cleared before UPDATEZONE so that repeat hits of the new
                        // zone are counted from zero when the stabi wait later checks them.
                        _SplusNVRAM.JUSTIMPULS = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(0) ) ) ) ; 
                        __context__.SourceCodeLine = 158;
                        NEWZONE . Value = (ushort) ( I ) ; 
                        __context__.SourceCodeLine = 159;
                        UPDATEZONE ( __context__ ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 163;
                        _SplusNVRAM.JUSTIMPULS = (ushort) ( (_SplusNVRAM.JUSTIMPULS +1) ) ; 
                        }
                    
                    __context__.SourceCodeLine = 165;
                    Print ( "CheckZone() breaks: NewZone={0:d}; Count={1:d}, NoImpulses: {2:d}\r\n" , (short)NEWZONE  .Value, (short)I, (short)_SplusNVRAM.JUSTIMPULS) ; 
                    __context__.SourceCodeLine = 167;
                    // Leaving the loop stops a later overlapping zone from being handled in the
                    // same scan.
                    break ; 
                    }
                
                }
            
            __context__.SourceCodeLine = 148;
            } 
        
        
        }
        
    /// <summary>
    /// When licensed, the input is accepted up to 20, matching the ZONE_FB size and the usable
    /// limit slots. Without a license the count is forced to 3 whatever the input. Example: input
    /// 25 with LICENSE_OK high gives 20; input 5 without a license gives 3. A licensed input of 0
    /// is stored as 0, which makes every zone loop run zero times.
    /// </summary>
    object I_ZONES_USED_OnChange_0 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __eventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__eventInfo__);
            
            
            __context__.SourceCodeLine = 185;
            // The license state is read back from the LICENSE_OK output that FunctionMain set.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LICENSE_OK  .Value == 1 ))  ) ) 
                {
                __context__.SourceCodeLine = 187;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( I_ZONES_USED  .UshortValue > 20 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 189;
                    _SplusNVRAM.ZONES_USED = (ushort) ( 20 ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 193;
                    _SplusNVRAM.ZONES_USED = (ushort) ( I_ZONES_USED  .UshortValue ) ; 
                    }
                
                }
            
            else 
                {
                __context__.SourceCodeLine = 198;
                _SplusNVRAM.ZONES_USED = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(3) ) ) ) ; 
                }
            
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __eventInfo__ ); }
        return this;
        
    }
    
/// <summary>
/// HOMEMAX, STABIWAITTIME and SILENTWAITTIME are copied straight into the stored settings without
/// range checks; FunctionMain's defaults apply only at start-up.
/// </summary>
object HOMEMAX_OnChange_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __eventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__eventInfo__);
            
            
            __context__.SourceCodeLine = 203;
            _SplusNVRAM.LV_HOMEMAX = (ushort) ( HOMEMAX  .UshortValue ) ; 
            
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __eventInfo__ ); }
        return this;
        
    }
    
/// <summary>
/// The value UPDATEZONE later passes to CreateWait for WAITSTABI; a change takes effect with the
/// next wait started.
/// </summary>
object STABIWAITTIME_OnChange_2 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __eventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__eventInfo__);
            
            
            __context__.SourceCodeLine = 208;
            _SplusNVRAM.LV_STABIWAITTIME = (ushort) ( STABIWAITTIME  .UshortValue ) ; 
            
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __eventInfo__ ); }
        return this;
        
    }
    
/// <summary>
/// The value the level handler passes to CreateWait when it starts WAITSILENT.
/// </summary>
object SILENTWAITTIME_OnChange_3 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __eventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__eventInfo__);
            
            
            __context__.SourceCodeLine = 213;
            _SplusNVRAM.LV_SILENTWAITTIME = (ushort) ( SILENTWAITTIME  .UshortValue ) ; 
            
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __eventInfo__ ); }
        return this;
        
    }
    
/// <summary>
/// Each of the four limit handlers writes its input into slot AKT_ZONE of one array and echoes it
/// on the matching output. A zone must therefore be chosen on I_ZONE before its limits are edited.
/// The new bound is used from the next CHECKZONE scan.
/// </summary>
object I_AZI_MI_OnChange_4 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __eventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__eventInfo__);
            
            
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 220;
            I = (ushort) ( _SplusNVRAM.AKT_ZONE ) ; 
            __context__.SourceCodeLine = 221;
            _SplusNVRAM.AZI_MIN [ I]  = (ushort) ( I_AZI_MI  .UshortValue ) ; 
            __context__.SourceCodeLine = 222;
            O_AZI_MIN  .Value = (ushort) ( _SplusNVRAM.AZI_MIN[ I ] ) ; 
            
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __eventInfo__ ); }
        return this;
        
    }
    
/// <summary>
/// Same pattern for the upper azimuth bound of AKT_ZONE.
/// </summary>
object I_AZI_MA_OnChange_5 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __eventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__eventInfo__);
            
            
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 228;
            I = (ushort) ( _SplusNVRAM.AKT_ZONE ) ; 
            __context__.SourceCodeLine = 229;
            _SplusNVRAM.AZI_MAX [ I]  = (ushort) ( I_AZI_MA  .UshortValue ) ; 
            __context__.SourceCodeLine = 230;
            O_AZI_MAX  .Value = (ushort) ( _SplusNVRAM.AZI_MAX[ I ] ) ; 
            
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __eventInfo__ ); }
        return this;
        
    }
    
/// <summary>
/// Same pattern for the lower elevation bound of AKT_ZONE.
/// </summary>
object I_ELE_MI_OnChange_6 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __eventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__eventInfo__);
            
            
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 236;
            I = (ushort) ( _SplusNVRAM.AKT_ZONE ) ; 
            __context__.SourceCodeLine = 237;
            _SplusNVRAM.ELE_MIN [ I]  = (ushort) ( I_ELE_MI  .UshortValue ) ; 
            __context__.SourceCodeLine = 238;
            O_ELE_MIN  .Value = (ushort) ( _SplusNVRAM.ELE_MIN[ I ] ) ; 
            
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __eventInfo__ ); }
        return this;
        
    }
    
/// <summary>
/// Same pattern for the upper elevation bound of AKT_ZONE.
/// </summary>
object I_ELE_MA_OnChange_7 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __eventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__eventInfo__);
            
            
            ushort I = 0;
            
            
            __context__.SourceCodeLine = 244;
            I = (ushort) ( _SplusNVRAM.AKT_ZONE ) ; 
            __context__.SourceCodeLine = 245;
            _SplusNVRAM.ELE_MAX [ I]  = (ushort) ( I_ELE_MA  .UshortValue ) ; 
            __context__.SourceCodeLine = 246;
            O_ELE_MAX  .Value = (ushort) ( _SplusNVRAM.ELE_MAX[ I ] ) ; 
            
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __eventInfo__ ); }
        return this;
        
    }
    
/// <summary>
/// Bound to I_LEVEL, I_AZIMUTH and I_ELEVATION alike, so a change on any of them runs both stages:
/// the level gate, then position acceptance. The gate stage runs only when the level input differs
/// from the stored LEVEL. On a pure azimuth or elevation change it is skipped, and AUDIO_GR_MIN
/// keeps its last value.
/// </summary>
object I_LEVEL_OnChange_8 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __eventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__eventInfo__);
            
            
            __context__.SourceCodeLine = 252;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( _SplusNVRAM.LEVEL != I_LEVEL  .ShortValue ))  ) ) 
                {
                __context__.SourceCodeLine = 254;
                _SplusNVRAM.LEVEL = (short) ( I_LEVEL  .ShortValue ) ; 
                __context__.SourceCodeLine = 255;
                // A level below LEVELMIN blocks positions through AUDIO_GR_MIN and, if
                // NOSILENTWAITING is armed, starts one WAITSILENT; clearing the flag keeps later
                // drops from starting it again. Example: with LEVELMIN -50, a level of -60 starts
                // the wait, and a later -55 leaves it running.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( _SplusNVRAM.LEVEL < _SplusNVRAM.LEVELMIN ))  ) ) 
                    {
                    __context__.SourceCodeLine = 257;
                    _SplusNVRAM.AUDIO_GR_MIN = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(0) ) ) ) ; 
                    __context__.SourceCodeLine = 258;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( _SplusNVRAM.NOSILENTWAITING == 1 ))  ) ) 
                        {
                        __context__.SourceCodeLine = 260;
                        _SplusNVRAM.NOSILENTWAITING = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(0) ) ) ) ; 
                        __context__.SourceCodeLine = 261;
                        CreateWait ( "WAITSILENT" , (ushort)_SplusNVRAM.LV_SILENTWAITTIME , WAITSILENT_Callback ) ;
                        }
                    
                    }
                
                else 
                    { 
                    // A level at or above LEVELMIN, equal included, reopens position acceptance,
                    // cancels any pending silent wait and rearms the flag, so the silent timer
                    // only completes over a stretch with no such level change.
                    __context__.SourceCodeLine = 284;
                    _SplusNVRAM.AUDIO_GR_MIN = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(1) ) ) ) ; 
                    __context__.SourceCodeLine = 285;
                    CancelWait ( "WAITSILENT" ) ; 
                    __context__.SourceCodeLine = 286;
                    _SplusNVRAM.NOSILENTWAITING = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(1) ) ) ) ; 
                    }
                
                }
            
            
            __context__.SourceCodeLine = 293;
            // Positions are accepted only while AUDIO_GR_MIN is set, with azimuth at most 360 and
            // elevation at most 90. Otherwise the stored AZI and ELE keep their old values and
            // CHECKZONE does not run; an azimuth of 400 or an elevation of 95, for example, is
            // ignored.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( I_AZIMUTH  .UshortValue >= 0 )  ) && Functions.TestForTrue ( Functions.BoolToInt ( I_AZIMUTH  .UshortValue <= 360 )  ) )  ) && Functions.TestForTrue ( _SplusNVRAM.AUDIO_GR_MIN )  ) )  ) ) 
                { 
                __context__.SourceCodeLine = 295;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue ( Functions.BoolToInt ( I_ELEVATION  .UshortValue >= 0 )  ) && Functions.TestForTrue ( Functions.BoolToInt ( I_ELEVATION  .UshortValue <= 90 )  ) )  ) ) ) 
                    {
                    __context__.SourceCodeLine = 297;
                    _SplusNVRAM.ELE = (ushort) ( I_ELEVATION  .UshortValue ) ; 
                    __context__.SourceCodeLine = 298;
                    _SplusNVRAM.AZI = (ushort) ( I_AZIMUTH  .UshortValue ) ; 
                    __context__.SourceCodeLine = 299;
                    CHECKZONE ( __context__ ) ; 
                    }
                
                }
            
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __eventInfo__ ); }
        return this;
        
    }
    
/// <summary>
/// Runs when WAITSILENT expires without being cancelled. It forces the home state directly, without
/// UPDATEZONE or the stabi count: NEWZONE and OLDZONE become 99, every wait is cancelled, zone
/// outputs 1 to ZONES_USED are cleared, HOME_FB goes high and HOMECOUNT is cleared.
/// </summary>
public void WAITSILENT_CallbackFn( object stateInfo )
        {
        
            try
            {
                Wait __Wait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__Wait__);
                __Wait__.RemoveFromList();
                ushort I = 0;
                
                
                __context__.SourceCodeLine = 264;
                NEWZONE . Value = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(99) ) ) ) ; 
                __context__.SourceCodeLine = 265;
                HOMECOUNT . Value = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(0) ) ) ) ; 
                __context__.SourceCodeLine = 266;
                _SplusNVRAM.NOSILENTWAITING = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(1) ) ) ) ; 
                __context__.SourceCodeLine = 267;
                NEWZONE . Value = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(99) ) ) ) ; 
                __context__.SourceCodeLine = 268;
                OLDZONE . Value = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(99) ) ) ) ; 
                __context__.SourceCodeLine = 269;
                CancelAllWait ( ) ; 
                __context__.SourceCodeLine = 270;
                _SplusNVRAM.NOSILENTWAITING = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(1) ) ) ) ; 
                __context__.SourceCodeLine = 271;
                ushort __FN_FORSTART_VAL__1 = (ushort) 1;
                ushort __FN_FOREND_VAL__1 = (ushort)_SplusNVRAM.ZONES_USED; 
                int __FN_FORSTEP_VAL__1 = (int)1; 
                for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                    { 
                    __context__.SourceCodeLine = 273;
                    ZONE_FB [ I]  . Value = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(0) ) ) ) ; 
                    __context__.SourceCodeLine = 271;
                    } 
                
                __context__.SourceCodeLine = 275;
                HOME_FB . Value = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(1) ) ) ) ; 
                __context__.SourceCodeLine = 276;
                // 361 lies outside the azimuth and elevation windows the level handler accepts.
                // With limits from I_RESET no zone contains 361 either, so a far-end release
                // before a fresh position arrives makes CHECKZONE match nothing.
                _SplusNVRAM.AZI = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(361) ) ) ) ; 
                __context__.SourceCodeLine = 277;
                _SplusNVRAM.ELE = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(361) ) ) ) ; 
                __context__.SourceCodeLine = 278;
                HOMECOUNT . Value = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(0) ) ) ) ; 
                
                
            }
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
        
        }
        
    /// <summary>
    /// Recomputes AUDIO_GR_MIN at once against the stored LEVEL, so a new threshold gates positions
    /// without waiting for a level change. Here a level equal to LEVELMIN clears the flag.
    /// WAITSILENT is neither started nor cancelled by this handler.
    /// </summary>
    object I_LEVELMIN_OnChange_9 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __eventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__eventInfo__);
            
            
            __context__.SourceCodeLine = 307;
            _SplusNVRAM.LEVELMIN = (short) ( I_LEVELMIN  .ShortValue ) ; 
            __context__.SourceCodeLine = 308;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( _SplusNVRAM.LEVEL > _SplusNVRAM.LEVELMIN ))  ) ) 
                {
                __context__.SourceCodeLine = 310;
                _SplusNVRAM.AUDIO_GR_MIN = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(1) ) ) ) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 314;
                _SplusNVRAM.AUDIO_GR_MIN = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(0) ) ) ) ; 
                }
            
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __eventInfo__ ); }
        return this;
        
    }
    
/// <summary>
/// Selects the zone that the four limit inputs edit, clamping the input: above ZONES_USED it
/// becomes ZONES_USED, below 1 it becomes 1. Example with ZONES_USED 4: input 9 gives 4 and input 0
/// gives 1. The chosen zone's stored limits are then printed and pushed to the limit outputs.
/// </summary>
object I_ZONE_OnChange_10 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __eventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__eventInfo__);
            
            
            __context__.SourceCodeLine = 320;
            _SplusNVRAM.AKT_ZONE = (ushort) ( I_ZONE  .UshortValue ) ; 
            __context__.SourceCodeLine = 321;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( I_ZONE  .UshortValue > _SplusNVRAM.ZONES_USED ))  ) ) 
                {
                __context__.SourceCodeLine = 323;
                _SplusNVRAM.AKT_ZONE = (ushort) ( _SplusNVRAM.ZONES_USED ) ; 
                }
            
            __context__.SourceCodeLine = 325;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( I_ZONE  .UshortValue < 1 ))  ) ) 
                {
                __context__.SourceCodeLine = 327;
                _SplusNVRAM.AKT_ZONE = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(1) ) ) ) ; 
                }
            
            __context__.SourceCodeLine = 329;
            Print ( "Aktuelle Zone: {0:d} - {1:d} - {2:d} - {3:d} - {4:d}" , (ushort)_SplusNVRAM.AKT_ZONE, (ushort)_SplusNVRAM.ELE_MIN[ _SplusNVRAM.AKT_ZONE ], (ushort)_SplusNVRAM.ELE_MAX[ _SplusNVRAM.AKT_ZONE ], (ushort)_SplusNVRAM.AZI_MIN[ _SplusNVRAM.AKT_ZONE ], (ushort)_SplusNVRAM.AZI_MAX[ _SplusNVRAM.AKT_ZONE ]) ; 
            __context__.SourceCodeLine = 331;
            UPDATELIMITS ( __context__ , (ushort)( _SplusNVRAM.AKT_ZONE )) ; 
            
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __eventInfo__ ); }
        return this;
        
    }
    
/// <summary>
/// Requests zone 99 through the normal UPDATEZONE path. If OLDZONE is not already 99, this counts
/// as a change: HOMECOUNT rises and the module either goes home at once or starts the stabi wait.
/// On expiry, that wait lights HOME_FB only if JUSTIMPULS is above 6; JUSTIMPULS is not cleared
/// here.
/// </summary>
object I_FAR_END_ACTIV_OnPush_11 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __eventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__eventInfo__);
            
            
            __context__.SourceCodeLine = 336;
            NEWZONE . Value = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(99) ) ) ) ; 
            __context__.SourceCodeLine = 337;
            UPDATEZONE ( __context__ ) ; 
            
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __eventInfo__ ); }
        return this;
        
    }
    
/// <summary>
/// Re-derives the zone from the last stored AZI and ELE. After the push OLDZONE is 99, so any
/// matched zone goes through UPDATEZONE as a fresh change.
/// </summary>
object I_FAR_END_ACTIV_OnRelease_12 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __eventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__eventInfo__);
            
            
            __context__.SourceCodeLine = 342;
            CHECKZONE ( __context__ ) ; 
            
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __eventInfo__ ); }
        return this;
        
    }
    
/// <summary>
/// Overwrites the limits of zones 1 to ZONES_USED with equal azimuth sectors 360 / ZONES_USED wide
/// (integer division) and a fixed elevation band of 20 to 70. Example: 3 zones give a width of 120,
/// so zone 1 is 0 to 119, zone 2 is 120 to 239 and zone 3 is 240 to 359. With 7 zones the width is
/// 51 and zone 7 ends at 356, so 357 to 360 fall in no zone. Zones above ZONES_USED keep their
/// stored limits.
/// </summary>
object I_RESET_OnPush_13 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __eventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__eventInfo__);
            
            
            ushort I = 0;
            ushort TEMP = 0;
            
            
            __context__.SourceCodeLine = 348;
            TEMP = (ushort) ( (360 / _SplusNVRAM.ZONES_USED) ) ; 
            __context__.SourceCodeLine = 349;
            Print ( "Reset - {0:d} Steps {1:d}°" , (short)_SplusNVRAM.ZONES_USED, (short)TEMP) ; 
            __context__.SourceCodeLine = 350;
            ushort __FN_FORSTART_VAL__1 = (ushort) 1;
            ushort __FN_FOREND_VAL__1 = (ushort)_SplusNVRAM.ZONES_USED; 
            int __FN_FORSTEP_VAL__1 = (int)1; 
            for ( I  = __FN_FORSTART_VAL__1; (__FN_FORSTEP_VAL__1 > 0)  ? ( (I  >= __FN_FORSTART_VAL__1) && (I  <= __FN_FOREND_VAL__1) ) : ( (I  <= __FN_FORSTART_VAL__1) && (I  >= __FN_FOREND_VAL__1) ) ; I  += (ushort)__FN_FORSTEP_VAL__1) 
                { 
                __context__.SourceCodeLine = 352;
                _SplusNVRAM.AZI_MIN [ I]  = (ushort) ( ((I-1) * TEMP) ) ; 
                __context__.SourceCodeLine = 353;
                // Each upper bound is one below the next sector's lower bound, so the sectors do
                // not overlap and the inclusive checks in CHECKZONE place each azimuth in at most
                // one of them.
                _SplusNVRAM.AZI_MAX [ I]  = (ushort) ( ((I * TEMP) - 1) ) ; 
                __context__.SourceCodeLine = 354;
                _SplusNVRAM.ELE_MIN [ I]  = (ushort) ( 20 ) ; 
                __context__.SourceCodeLine = 355;
                _SplusNVRAM.ELE_MAX [ I]  = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(70) ) ) ) ; 
                __context__.SourceCodeLine = 356;
                Print ( "{0:d}: {1:d} <=AZI<= {2:d}; {3:d} <=ELE<= {4:d}" , (short)I, (short)_SplusNVRAM.AZI_MIN[ I ], (short)_SplusNVRAM.AZI_MAX[ I ], (short)_SplusNVRAM.ELE_MIN[ I ], (short)_SplusNVRAM.ELE_MAX[ I ]) ; 
                __context__.SourceCodeLine = 350;
                } 
            
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( __eventInfo__ ); }
        return this;
        
    }
    
/// <summary>
/// Start-up: runs the license check into LICENSE_OK, arms NOSILENTWAITING and fills stored settings
/// below their thresholds with defaults: LV_HOMEMAX 6, LV_STABIWAITTIME 200, LV_SILENTWAITTIME 400
/// and LEVELMIN -50. AKT_ZONE is set back to 1. Without a license ZONES_USED is forced to 3,
/// matching the cap in I_ZONES_USED_OnChange_0.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    SolneVia.LicenseRequest lic  = new SolneVia.LicenseRequest();
    
    
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            __context__.SourceCodeLine = 369;
            Print ( "Main starts" ) ; 
            __context__.SourceCodeLine = 370;
            // LICENSE_OK is driven low before the check, so the output reads 0 until the check's
            // result is written.
            LICENSE_OK  .Value = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(0) ) ) ) ; 
            __context__.SourceCodeLine = 371;
            HOMECOUNT  .Value = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(0) ) ) ) ; 
            __context__.SourceCodeLine = 372;
            LICENSE_OK  .Value = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( (ushort)( lic .LicenseCheck() ) ) ) ) ; 
            __context__.SourceCodeLine = 373;
            _SplusNVRAM.NOSILENTWAITING = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(1) ) ) ) ; 
            __context__.SourceCodeLine = 374;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( _SplusNVRAM.LV_HOMEMAX < 1 ))  ) ) 
                {
                __context__.SourceCodeLine = 376;
                _SplusNVRAM.LV_HOMEMAX = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(6) ) ) ) ; 
                }
            
            __context__.SourceCodeLine = 378;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( _SplusNVRAM.LV_STABIWAITTIME < 1 ))  ) ) 
                {
                __context__.SourceCodeLine = 380;
                _SplusNVRAM.LV_STABIWAITTIME = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(200) ) ) ) ; 
                }
            
            __context__.SourceCodeLine = 382;
            // The floor for the silent wait is 100, not 1: any stored value below 100, such as 50,
            // is replaced by 400.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( _SplusNVRAM.LV_SILENTWAITTIME < 100 ))  ) ) 
                {
                __context__.SourceCodeLine = 384;
                _SplusNVRAM.LV_SILENTWAITTIME = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(400) ) ) ) ; 
                }
            
            __context__.SourceCodeLine = 386;
            // Only exactly 0 is replaced; a stored LEVELMIN such as -10 or 5 is kept.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( _SplusNVRAM.LEVELMIN == 0 ))  ) ) 
                {
                __context__.SourceCodeLine = 388;
                _SplusNVRAM.LEVELMIN = (short) ( Functions.ToSignedInteger( Functions.ToInteger( Functions.ToInteger(-50) ) ) ) ; 
                }
            
            __context__.SourceCodeLine = 390;
            _SplusNVRAM.AKT_ZONE = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(1) ) ) ) ; 
            __context__.SourceCodeLine = 391;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( LICENSE_OK  .Value == 0 ))  ) ) 
                {
                __context__.SourceCodeLine = 393;
                _SplusNVRAM.ZONES_USED = (ushort) ( Functions.ToUShortValue( Functions.ToInteger( Functions.ToInteger(3) ) ) ) ; 
                }
            
            
        }
        catch (Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler( ); }
            return __obj__;
        }

    /// <summary>
    /// Builds the NVRAM struct and its arrays first, then creates each signal and registers it
    /// under its index constant. It then binds the two wait delegates and attaches the input
    /// handlers. The struct is registered as NVRAM after PopulateCustomAttributeList.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        _SplusNVRAM = new SplusNVRAM( this );
        
        // 21 slots, so zone numbers 1 to 20 index the arrays directly.
        _SplusNVRAM.AZI_MIN = new ushort[ 21 ];
        _SplusNVRAM.AZI_MAX = new ushort[ 21 ];
        _SplusNVRAM.ELE_MIN = new ushort[ 21 ];
        _SplusNVRAM.ELE_MAX = new ushort[ 21 ];
        I_RESET = new Crestron.Logos.SplusObjects.DigitalInput( I_RESET__DigitalInput__, this );
        m_DigitalInputList.Add( I_RESET__DigitalInput__, I_RESET );
        
        I_FAR_END_ACTIV = new Crestron.Logos.SplusObjects.DigitalInput( I_FAR_END_ACTIV__DigitalInput__, this );
        m_DigitalInputList.Add( I_FAR_END_ACTIV__DigitalInput__, I_FAR_END_ACTIV );
        
        LICENSE_OK = new Crestron.Logos.SplusObjects.DigitalOutput( LICENSE_OK__DigitalOutput__, this );
        m_DigitalOutputList.Add( LICENSE_OK__DigitalOutput__, LICENSE_OK );
        
        HOME_FB = new Crestron.Logos.SplusObjects.DigitalOutput( HOME_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( HOME_FB__DigitalOutput__, HOME_FB );
        
        // Entries sit at indices 1 to 20 while their output slots run from the base plus 0 to the
        // base plus 19; for example, zone 1 is slot 2 and zone 20 is slot 21.
        ZONE_FB = new InOutArray<DigitalOutput>( 20, this );
        for( uint i = 0; i < 20; i++ )
        {
            ZONE_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( ZONE_FB__DigitalOutput__ + i, this );
            m_DigitalOutputList.Add( ZONE_FB__DigitalOutput__ + i, ZONE_FB[i+1] );
        }
        
        HOMEMAX = new Crestron.Logos.SplusObjects.AnalogInput( HOMEMAX__AnalogSerialInput__, this );
        m_AnalogInputList.Add( HOMEMAX__AnalogSerialInput__, HOMEMAX );
        
        STABIWAITTIME = new Crestron.Logos.SplusObjects.AnalogInput( STABIWAITTIME__AnalogSerialInput__, this );
        m_AnalogInputList.Add( STABIWAITTIME__AnalogSerialInput__, STABIWAITTIME );
        
        SILENTWAITTIME = new Crestron.Logos.SplusObjects.AnalogInput( SILENTWAITTIME__AnalogSerialInput__, this );
        m_AnalogInputList.Add( SILENTWAITTIME__AnalogSerialInput__, SILENTWAITTIME );
        
        I_ZONES_USED = new Crestron.Logos.SplusObjects.AnalogInput( I_ZONES_USED__AnalogSerialInput__, this );
        m_AnalogInputList.Add( I_ZONES_USED__AnalogSerialInput__, I_ZONES_USED );
        
        I_AZIMUTH = new Crestron.Logos.SplusObjects.AnalogInput( I_AZIMUTH__AnalogSerialInput__, this );
        m_AnalogInputList.Add( I_AZIMUTH__AnalogSerialInput__, I_AZIMUTH );
        
        I_ELEVATION = new Crestron.Logos.SplusObjects.AnalogInput( I_ELEVATION__AnalogSerialInput__, this );
        m_AnalogInputList.Add( I_ELEVATION__AnalogSerialInput__, I_ELEVATION );
        
        I_LEVEL = new Crestron.Logos.SplusObjects.AnalogInput( I_LEVEL__AnalogSerialInput__, this );
        m_AnalogInputList.Add( I_LEVEL__AnalogSerialInput__, I_LEVEL );
        
        I_LEVELMIN = new Crestron.Logos.SplusObjects.AnalogInput( I_LEVELMIN__AnalogSerialInput__, this );
        m_AnalogInputList.Add( I_LEVELMIN__AnalogSerialInput__, I_LEVELMIN );
        
        I_ZONE = new Crestron.Logos.SplusObjects.AnalogInput( I_ZONE__AnalogSerialInput__, this );
        m_AnalogInputList.Add( I_ZONE__AnalogSerialInput__, I_ZONE );
        
        I_AZI_MI = new Crestron.Logos.SplusObjects.AnalogInput( I_AZI_MI__AnalogSerialInput__, this );
        m_AnalogInputList.Add( I_AZI_MI__AnalogSerialInput__, I_AZI_MI );
        
        I_AZI_MA = new Crestron.Logos.SplusObjects.AnalogInput( I_AZI_MA__AnalogSerialInput__, this );
        m_AnalogInputList.Add( I_AZI_MA__AnalogSerialInput__, I_AZI_MA );
        
        I_ELE_MI = new Crestron.Logos.SplusObjects.AnalogInput( I_ELE_MI__AnalogSerialInput__, this );
        m_AnalogInputList.Add( I_ELE_MI__AnalogSerialInput__, I_ELE_MI );
        
        I_ELE_MA = new Crestron.Logos.SplusObjects.AnalogInput( I_ELE_MA__AnalogSerialInput__, this );
        m_AnalogInputList.Add( I_ELE_MA__AnalogSerialInput__, I_ELE_MA );
        
        OLDZONE = new Crestron.Logos.SplusObjects.AnalogOutput( OLDZONE__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( OLDZONE__AnalogSerialOutput__, OLDZONE );
        
        NEWZONE = new Crestron.Logos.SplusObjects.AnalogOutput( NEWZONE__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( NEWZONE__AnalogSerialOutput__, NEWZONE );
        
        HOMECOUNT = new Crestron.Logos.SplusObjects.AnalogOutput( HOMECOUNT__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( HOMECOUNT__AnalogSerialOutput__, HOMECOUNT );
        
        O_AZI_MIN = new Crestron.Logos.SplusObjects.AnalogOutput( O_AZI_MIN__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( O_AZI_MIN__AnalogSerialOutput__, O_AZI_MIN );
        
        O_AZI_MAX = new Crestron.Logos.SplusObjects.AnalogOutput( O_AZI_MAX__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( O_AZI_MAX__AnalogSerialOutput__, O_AZI_MAX );
        
        O_ELE_MIN = new Crestron.Logos.SplusObjects.AnalogOutput( O_ELE_MIN__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( O_ELE_MIN__AnalogSerialOutput__, O_ELE_MIN );
        
        O_ELE_MAX = new Crestron.Logos.SplusObjects.AnalogOutput( O_ELE_MAX__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( O_ELE_MAX__AnalogSerialOutput__, O_ELE_MAX );
        
        WAITSTABI_Callback = new WaitFunction( WAITSTABI_CallbackFn );
        WAITSILENT_Callback = new WaitFunction( WAITSILENT_CallbackFn );
        
                    I_ZONES_USED.OnAnalogChange.Add( new InputChangeHandlerWrapper( I_ZONES_USED_OnChange_0, false ) );
                HOMEMAX.OnAnalogChange.Add( new InputChangeHandlerWrapper( HOMEMAX_OnChange_1, false ) );
                STABIWAITTIME.OnAnalogChange.Add( new InputChangeHandlerWrapper( STABIWAITTIME_OnChange_2, false ) );
                SILENTWAITTIME.OnAnalogChange.Add( new InputChangeHandlerWrapper( SILENTWAITTIME_OnChange_3, false ) );
                I_AZI_MI.OnAnalogChange.Add( new InputChangeHandlerWrapper( I_AZI_MI_OnChange_4, false ) );
                I_AZI_MA.OnAnalogChange.Add( new InputChangeHandlerWrapper( I_AZI_MA_OnChange_5, false ) );
                I_ELE_MI.OnAnalogChange.Add( new InputChangeHandlerWrapper( I_ELE_MI_OnChange_6, false ) );
                I_ELE_MA.OnAnalogChange.Add( new InputChangeHandlerWrapper( I_ELE_MA_OnChange_7, false ) );
                I_LEVEL.OnAnalogChange.Add( new InputChangeHandlerWrapper( I_LEVEL_OnChange_8, false ) );
                // Azimuth and elevation changes are wired to the level handler, so every position
                // update passes through the level gate before it reaches CHECKZONE.
                I_AZIMUTH.OnAnalogChange.Add( new InputChangeHandlerWrapper( I_LEVEL_OnChange_8, false ) );
                I_ELEVATION.OnAnalogChange.Add( new InputChangeHandlerWrapper( I_LEVEL_OnChange_8, false ) );
                I_LEVELMIN.OnAnalogChange.Add( new InputChangeHandlerWrapper( I_LEVELMIN_OnChange_9, false ) );
                I_ZONE.OnAnalogChange.Add( new InputChangeHandlerWrapper( I_ZONE_OnChange_10, false ) );
                // Push and release have separate handlers: the push forces zone 99, and the
                // release runs CHECKZONE again on the stored position.
                I_FAR_END_ACTIV.OnDigitalPush.Add( new InputChangeHandlerWrapper( I_FAR_END_ACTIV_OnPush_11, false ) );
                I_FAR_END_ACTIV.OnDigitalRelease.Add( new InputChangeHandlerWrapper( I_FAR_END_ACTIV_OnRelease_12, false ) );
                I_RESET.OnDigitalPush.Add( new InputChangeHandlerWrapper( I_RESET_OnPush_13, false ) );
        
        
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    /// <summary>
    /// Nothing is set up here; all wiring is done in LogosSplusInitialize.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    public UserModuleClass_GALVAVEX ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, an int result instead of a bool.
    /// </summary>
    public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
    
        /// <summary>
        /// Wrappers that turn the bool results of CEvent into 1 or 0.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__() { }
            public void Close() { base.Close(); }
            public int Reset() { return base.Reset() ? 1 : 0; }
            public int Set() { return base.Set() ? 1 : 0; }
            public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        }
        /// <summary>
        /// Same int conversion for CMutex's wait result.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__() { }
            public void Close() { base.Close(); }
            public void ReleaseMutex() { base.ReleaseMutex(); }
            public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
}
}
