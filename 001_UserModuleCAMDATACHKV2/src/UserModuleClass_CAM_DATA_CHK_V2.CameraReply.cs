/*
 * Decodes each reply that lands in the CAM_RX$ buffer and turns it into camera status outputs:
 * auto focus and auto brightness flags, day/night mode, brightness level, and red/blue gain and
 * pedestal values. The reply is copied into TEMP$ and the buffer is cleared. One block then
 * handles the IP link and a separate block handles the RS422 link, each enabled by its own input.
 * Inside each block, a reply seen while GET_STATUS_BUSY is set advances the shared counter S and
 * calls RESENDWAITCANCELL and DATA_CHK. A reply seen with the flag clear only updates outputs,
 * sends follow-up queries on CAM_TX$ or arms and cancels retry waits.
 */
using System;
using System.Collections.Generic;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
namespace UserModule_CAM_DATA_CHK_V2
{
    public partial class UserModuleClass_CAM_DATA_CHK_V2 : SplusObject
    {
        /// <summary>
        /// Runs on every change of CAM_RX$ and has no early return, so every path reaches the final
        /// busy test at the bottom. Almost all tests are plain ifs rather than else-if chains. A
        /// single reply can therefore satisfy several of them, and each matching branch runs in
        /// turn on TEMP$ as the earlier branches left it. Because Remove and Left rewrite TEMP$ in
        /// place, a branch that trims the string changes what every later test in this call sees.
        /// </summary>
        object CAM_RX__DOLLAR___OnChange_6(Object __EventInfo__)
        
        { 
            // The event info is always treated as SignalEventArgs, and the same object is handed
            // to ObjectFinallyHandler at the end.
            SignalEventArgs __SPEvent__ = (SignalEventArgs)__EventInfo__;
            // An exception thrown while parsing goes to ObjectCatchHandler instead of escaping the
            // event. ObjectFinallyHandler runs for this event whether parsing finished or not.
            // Outputs and fields written before an exception keep their new values.
            try
            {
            // This context is the one passed to every RESENDWAITCANCELL and DATA_CHK call below.
            SplusExecutionContext __context__ = SplusThreadStartCode(__SPEvent__);
            
            
            __context__.SourceCodeLine = 798;
            // All later parsing works on the TEMP$ copy, so the buffer can be emptied at once. The
            // copy must come before the clear; reversed, the handler would parse an empty string.
            // Clearing means the next change starts from only the newly arrived bytes, so a reply
            // that arrives split across two changes is parsed as two separate strings.
            TEMP__DOLLAR__  .UpdateValue ( CAM_RX__DOLLAR__  ) ; 
            __context__.SourceCodeLine = 799;
            Functions.ClearBuffer ( CAM_RX__DOLLAR__ ) ; 
            __context__.SourceCodeLine = 804;
            // The IP block is tested independently of the RS422 block further down. If both inputs
            // are true, both blocks run for the same reply, and the RS422 block sees TEMP$ after
            // any trimming done here.
            if ( Functions.TestForTrue  ( ( IP  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 806;
                // While a poll is in progress, each recognised reply follows the same pattern. It
                // sets the matching output, advances S, calls RESENDWAITCANCELL, pauses for 10
                // hundredths of a second (0.1 s) and calls DATA_CHK. The tests are separate ifs,
                // so a reply matching two patterns advances S twice and calls DATA_CHK twice.
                if ( Functions.TestForTrue  ( ( GET_STATUS_BUSY  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 809;
                    // On this link the focus and brightness codes are matched at the end of TEMP$
                    // with Right, so any characters may come before them. A reply ending in d10
                    // matches even with other text in front, while one with d10 followed by more
                    // characters does not. The day/night codes further down are matched at the
                    // start with Left instead.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Right( TEMP__DOLLAR__ , (int)( 3 ) ) == "d10" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 811;
                        FOCUS_AUTO_SET  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 812;
                        // S is advanced before RESENDWAITCANCELL and DATA_CHK are called, so its
                        // new value is already in place when they run.
                        S = (uint)( (S + 1) ) ; 
                        __context__.SourceCodeLine = 813;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 814;
                        // Delay counts in hundredths of a second, so this holds the event for 0.1
                        // s between the RESENDWAITCANCELL call and DATA_CHK.
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        __context__.SourceCodeLine = 815;
                        DATA_CHK (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 817;
                    // Same as the d10 case but stores 1 in FOCUS_AUTO_SET. Both tests read the
                    // last three characters, so at most one of the two can match a given reply.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Right( TEMP__DOLLAR__ , (int)( 3 ) ) == "d11" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 819;
                        FOCUS_AUTO_SET  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 820;
                        S = (uint)( (S + 1) ) ; 
                        __context__.SourceCodeLine = 821;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 822;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        __context__.SourceCodeLine = 823;
                        DATA_CHK (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 825;
                    // The d30 and d31 cases clear or set BRIGHTNESS_AUTO. They advance S by one,
                    // or by two when the camera type string lacks HE60.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Right( TEMP__DOLLAR__ , (int)( 3 ) ) == "d30" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 827;
                        BRIGHTNESS_AUTO  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 828;
                        S = (uint)( (S + 1) ) ; 
                        __context__.SourceCodeLine = 830;
                        // Find returns the 1-based position of HE60 in CAM_TYPE$, or 0 when it is
                        // absent, so only types without HE60 get the second step. With S at 4, for
                        // example, a type containing HE60 leaves S at 5 before DATA_CHK, and any
                        // other type leaves it at 6. This test reads CAM_TYPE$, while the
                        // follow-up query code further down reads CAM_TYPE1$.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( 0 == Functions.Find( "HE60" , CAM_TYPE__DOLLAR__ ) ))  ) ) 
                            {
                            __context__.SourceCodeLine = 830;
                            S = (uint)( (S + 1) ) ; 
                            }
                        
                        __context__.SourceCodeLine = 831;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 832;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        __context__.SourceCodeLine = 833;
                        DATA_CHK (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 835;
                    // Mirror of the d30 case with BRIGHTNESS_AUTO set to 1, including the extra
                    // step for types without HE60.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Right( TEMP__DOLLAR__ , (int)( 3 ) ) == "d31" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 837;
                        BRIGHTNESS_AUTO  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 838;
                        S = (uint)( (S + 1) ) ; 
                        __context__.SourceCodeLine = 840;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( 0 == Functions.Find( "HE60" , CAM_TYPE__DOLLAR__ ) ))  ) ) 
                            {
                            __context__.SourceCodeLine = 840;
                            S = (uint)( (S + 1) ) ; 
                            }
                        
                        __context__.SourceCodeLine = 841;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 842;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        __context__.SourceCodeLine = 843;
                        DATA_CHK (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 845;
                    // Day/night replies are matched on their first three characters. Every place
                    // this handler writes DAY_NIGHT_MODE_DATA, it writes the DAY_NIGHT_MODE output
                    // with the same value, keeping the two in step.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "d60" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 847;
                        DAY_NIGHT_MODE_DATA = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 848;
                        DAY_NIGHT_MODE  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 849;
                        S = (uint)( (S + 1) ) ; 
                        __context__.SourceCodeLine = 850;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 851;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        __context__.SourceCodeLine = 852;
                        DATA_CHK (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 854;
                    // Same as the d60 case with mode 1.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "d61" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 856;
                        DAY_NIGHT_MODE_DATA = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 857;
                        DAY_NIGHT_MODE  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 858;
                        S = (uint)( (S + 1) ) ; 
                        __context__.SourceCodeLine = 859;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 860;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        __context__.SourceCodeLine = 861;
                        DATA_CHK (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 863;
                    // Brightness level reply: a two-letter gi prefix followed by hex digits.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 2 ) ) == "gi" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 865;
                        // Remove returns everything up to and including the first gi and deletes
                        // that part from TEMP$. TEMP1$ therefore gets "gi" and TEMP$ keeps only
                        // what followed. The prefix test has already put gi at position 1, so the
                        // cut is always at the very front.
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "gi" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 867;
                        // Only the first three characters after the prefix are kept, dropping any
                        // trailing text before conversion. A reply "gi1F4" leaves "1F4" here.
                        TEMP__DOLLAR__  .UpdateValue ( Functions.Left ( TEMP__DOLLAR__ ,  (int) ( 3 ) )  ) ; 
                        __context__.SourceCodeLine = 868;
                        T__DOLLAR__  .UpdateValue ( TEMP__DOLLAR__  ) ; 
                        __context__.SourceCodeLine = 870;
                        // HextoI reads the kept characters as hexadecimal: "1F4" gives 500. That
                        // value goes to BRIGHTNESS_DATA unscaled, unlike the gain and pedestal
                        // values below.
                        DATA1 = (ushort) ( Functions.HextoI( TEMP__DOLLAR__ ) ) ; 
                        __context__.SourceCodeLine = 872;
                        BRIGHTNESS_DATA  .Value = (ushort) ( DATA1 ) ; 
                        __context__.SourceCodeLine = 874;
                        S = (uint)( (S + 1) ) ; 
                        __context__.SourceCodeLine = 875;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 876;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        __context__.SourceCodeLine = 877;
                        DATA_CHK (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 879;
                    // Red gain reply. The test checks three letters, but Remove cuts through the
                    // colon, so TEMP$ keeps the characters after "ORI:". Unlike the gi case,
                    // nothing shortens the remainder, so every character left in TEMP$ goes to
                    // HextoI.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "ORI" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 881;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "ORI:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 883;
                        T__DOLLAR__  .UpdateValue ( TEMP__DOLLAR__  ) ; 
                        __context__.SourceCodeLine = 885;
                        DATA1 = (ushort) ( Functions.HextoI( TEMP__DOLLAR__ ) ) ; 
                        __context__.SourceCodeLine = 886;
                        // The raw value is multiplied by 218. For "ORI:96", 0x96 is 150 and 150 ×
                        // 218 = 32700. The ushort cast keeps only the low 16 bits, so inputs above
                        // 0x12C (300 × 218 = 65400) wrap around rather than stopping at the top.
                        DATA1 = (ushort) ( DATA1 * 218 ) ; 
                        __context__.SourceCodeLine = 887;
                        R_GAIN_DATA  .Value = (ushort) ( DATA1 ) ; 
                        __context__.SourceCodeLine = 889;
                        S = (uint)( (S + 1) ) ; 
                        __context__.SourceCodeLine = 890;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 891;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        __context__.SourceCodeLine = 892;
                        DATA_CHK (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 894;
                    // Blue gain reply, handled like ORI with the same ×218 scale, and written to
                    // B_GAIN_DATA.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "OBI" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 896;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "OBI:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 898;
                        T__DOLLAR__  .UpdateValue ( TEMP__DOLLAR__  ) ; 
                        __context__.SourceCodeLine = 900;
                        DATA1 = (ushort) ( Functions.HextoI( TEMP__DOLLAR__ ) ) ; 
                        __context__.SourceCodeLine = 901;
                        DATA1 = (ushort) ( DATA1 * 218 ) ; 
                        __context__.SourceCodeLine = 902;
                        B_GAIN_DATA  .Value = (ushort) ( DATA1 ) ; 
                        __context__.SourceCodeLine = 904;
                        S = (uint)( (S + 1) ) ; 
                        __context__.SourceCodeLine = 905;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 906;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        __context__.SourceCodeLine = 907;
                        DATA_CHK (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 910;
                    // Second form of red gain reply, scaled by 1092 instead of 218. It writes the
                    // same R_GAIN_DATA output as ORI, so whichever form arrives last sets the
                    // value. "OGR:1E" gives 30 × 1092 = 32760; values above 0x3C (60 × 1092 =
                    // 65520) wrap on the ushort cast.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "OGR" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 912;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "OGR:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 914;
                        T__DOLLAR__  .UpdateValue ( TEMP__DOLLAR__  ) ; 
                        __context__.SourceCodeLine = 916;
                        DATA1 = (ushort) ( Functions.HextoI( TEMP__DOLLAR__ ) ) ; 
                        __context__.SourceCodeLine = 917;
                        DATA1 = (ushort) ( DATA1 * 1092 ) ; 
                        __context__.SourceCodeLine = 918;
                        R_GAIN_DATA  .Value = (ushort) ( DATA1 ) ; 
                        __context__.SourceCodeLine = 920;
                        S = (uint)( (S + 1) ) ; 
                        __context__.SourceCodeLine = 921;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 922;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        __context__.SourceCodeLine = 923;
                        DATA_CHK (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 926;
                    // Blue counterpart of OGR, also ×1092, into B_GAIN_DATA.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "OGB" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 928;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "OGB:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 930;
                        T__DOLLAR__  .UpdateValue ( TEMP__DOLLAR__  ) ; 
                        __context__.SourceCodeLine = 932;
                        DATA1 = (ushort) ( Functions.HextoI( TEMP__DOLLAR__ ) ) ; 
                        __context__.SourceCodeLine = 933;
                        DATA1 = (ushort) ( DATA1 * 1092 ) ; 
                        __context__.SourceCodeLine = 934;
                        B_GAIN_DATA  .Value = (ushort) ( DATA1 ) ; 
                        __context__.SourceCodeLine = 936;
                        S = (uint)( (S + 1) ) ; 
                        __context__.SourceCodeLine = 937;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 938;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        __context__.SourceCodeLine = 939;
                        DATA_CHK (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 941;
                    // Red pedestal reply, scaled by 218 like ORI. "ORP:80" gives 128 × 218 = 27904
                    // on R_PED_DATA.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "ORP" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 943;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "ORP:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 945;
                        T__DOLLAR__  .UpdateValue ( TEMP__DOLLAR__  ) ; 
                        __context__.SourceCodeLine = 947;
                        DATA1 = (ushort) ( Functions.HextoI( TEMP__DOLLAR__ ) ) ; 
                        __context__.SourceCodeLine = 948;
                        DATA1 = (ushort) ( DATA1 * 218 ) ; 
                        __context__.SourceCodeLine = 949;
                        R_PED_DATA  .Value = (ushort) ( DATA1 ) ; 
                        __context__.SourceCodeLine = 951;
                        S = (uint)( (S + 1) ) ; 
                        __context__.SourceCodeLine = 952;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 953;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        __context__.SourceCodeLine = 954;
                        DATA_CHK (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 956;
                    // Blue pedestal reply, ×218 into B_PED_DATA.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "OBP" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 958;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "OBP:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 960;
                        T__DOLLAR__  .UpdateValue ( TEMP__DOLLAR__  ) ; 
                        __context__.SourceCodeLine = 962;
                        DATA1 = (ushort) ( Functions.HextoI( TEMP__DOLLAR__ ) ) ; 
                        __context__.SourceCodeLine = 963;
                        DATA1 = (ushort) ( DATA1 * 218 ) ; 
                        __context__.SourceCodeLine = 964;
                        B_PED_DATA  .Value = (ushort) ( DATA1 ) ; 
                        __context__.SourceCodeLine = 966;
                        S = (uint)( (S + 1) ) ; 
                        __context__.SourceCodeLine = 967;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 968;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        __context__.SourceCodeLine = 969;
                        DATA_CHK (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 971;
                    // Error codes are detected anywhere in TEMP$, since Find returns at least 1
                    // when present. An ER1 that names QRP or QBP writes the fixed value 32768 to
                    // that pedestal output and moves on to the next step like a normal reply. QRP
                    // is tested first, so a reply naming both only sets R_PED_DATA. Any other ER1
                    // just clears GET_STATUS_BUSY.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "ER1" , TEMP__DOLLAR__ ) ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 974;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "QRP" , TEMP__DOLLAR__ ) ))  ) ) 
                            {
                            __context__.SourceCodeLine = 976;
                            DATA1 = (ushort) ( 32768 ) ; 
                            __context__.SourceCodeLine = 977;
                            R_PED_DATA  .Value = (ushort) ( DATA1 ) ; 
                            __context__.SourceCodeLine = 979;
                            S = (uint)( (S + 1) ) ; 
                            __context__.SourceCodeLine = 980;
                            RESENDWAITCANCELL (  __context__  ) ; 
                            __context__.SourceCodeLine = 981;
                            Functions.Delay (  (int) ( 10 ) ) ; 
                            __context__.SourceCodeLine = 982;
                            DATA_CHK (  __context__  ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 984;
                            // Reached only when QRP is absent from the ER1 reply.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "QBP" , TEMP__DOLLAR__ ) ))  ) ) 
                                {
                                __context__.SourceCodeLine = 987;
                                DATA1 = (ushort) ( 32768 ) ; 
                                __context__.SourceCodeLine = 988;
                                B_PED_DATA  .Value = (ushort) ( DATA1 ) ; 
                                __context__.SourceCodeLine = 990;
                                S = (uint)( (S + 1) ) ; 
                                __context__.SourceCodeLine = 991;
                                RESENDWAITCANCELL (  __context__  ) ; 
                                __context__.SourceCodeLine = 992;
                                Functions.Delay (  (int) ( 10 ) ) ; 
                                __context__.SourceCodeLine = 993;
                                DATA_CHK (  __context__  ) ; 
                                }
                            
                            else 
                                {
                                __context__.SourceCodeLine = 997;
                                // Clearing the flag here calls neither RESENDWAITCANCELL nor
                                // DATA_CHK. The idle block below reads the flag's current value,
                                // so it runs for this same reply and handles its ER1 again.
                                GET_STATUS_BUSY  .Value = (ushort) ( 0 ) ; 
                                }
                            
                            }
                        
                        }
                    
                    __context__.SourceCodeLine = 1000;
                    // ER2 ends the poll: the flag is cleared and RESENDWAITCANCELL is called, with
                    // no step advance. The idle block below also matches ER2, so the clear and the
                    // call happen a second time for the same reply.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "ER2" , TEMP__DOLLAR__ ) ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1002;
                        GET_STATUS_BUSY  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 1003;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1005;
                    Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "rER" , TEMP__DOLLAR__ ) ))  ) ; 
                    __context__.SourceCodeLine = 1009;
                    // A reply whose first character is ASCII ACK (0x06) clears GET_STATUS_BUSY and
                    // changes no other output in this block.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 1 ) ) == "\u0006" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1011;
                        GET_STATUS_BUSY  .Value = (ushort) ( 0 ) ; 
                        }
                    
                    } 
                
                __context__.SourceCodeLine = 1016;
                // The idle block reads GET_STATUS_BUSY afresh, so it also runs for any reply the
                // busy block just ended. Nothing here advances S or calls DATA_CHK. It updates
                // outputs, sends follow-up queries, arms and cancels retry waits, and on ER1 or
                // ER2 calls RESENDWAITCANCELL.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GET_STATUS_BUSY  .Value == 0 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 1019;
                    // DEBUG is reset to 0 for each idle reply. The branches below overwrite it
                    // with a code, 51 to 56 for parsed values and 61 to 66 for OWS handling, so
                    // its final value shows which of them ran last.
                    DEBUG  .Value = (ushort) ( 0 ) ; 
                    __context__.SourceCodeLine = 1020;
                    // These repeat the busy-block tests, with the same Right and Left anchoring,
                    // but without step handling. A reply seen while no poll is busy still updates
                    // the auto focus, auto brightness and day/night outputs.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Right( TEMP__DOLLAR__ , (int)( 3 ) ) == "d10" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1022;
                        FOCUS_AUTO_SET  .Value = (ushort) ( 0 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1024;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Right( TEMP__DOLLAR__ , (int)( 3 ) ) == "d11" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1026;
                        FOCUS_AUTO_SET  .Value = (ushort) ( 1 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1028;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Right( TEMP__DOLLAR__ , (int)( 3 ) ) == "d30" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1030;
                        BRIGHTNESS_AUTO  .Value = (ushort) ( 0 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1032;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Right( TEMP__DOLLAR__ , (int)( 3 ) ) == "d31" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1034;
                        BRIGHTNESS_AUTO  .Value = (ushort) ( 1 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1036;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "d60" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1038;
                        DAY_NIGHT_MODE_DATA = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 1039;
                        DAY_NIGHT_MODE  .Value = (ushort) ( 0 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1041;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "d61" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1043;
                        DAY_NIGHT_MODE_DATA = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 1044;
                        DAY_NIGHT_MODE  .Value = (ushort) ( 1 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1047;
                    // OWS replies are found anywhere in TEMP$. With ER3 in the same reply, two
                    // gain queries go out after a pause. With ER2, a retry wait is armed.
                    // Otherwise any pending retry is cancelled and the same two queries go out.
                    // The pair depends on CAM_TYPE1$: QRI and QBI for HE120, QGR and QGB for
                    // HE50v2 and HE50.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "OWS" , TEMP__DOLLAR__ ) ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1049;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "ER3:" , TEMP__DOLLAR__ ) ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 1051;
                            DEBUG  .Value = (ushort) ( 61 ) ; 
                            __context__.SourceCodeLine = 1052;
                            // The type chain tests HE120, then HE50v2, then HE50. HE50v2 contains
                            // HE50, so it has to be tested first to be told apart. Here both send
                            // the same pair and differ only in DEBUG (63 or 64). A type matching
                            // none of the three sends nothing, and DEBUG stays at 61.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "HE120" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1054;
                                DEBUG  .Value = (ushort) ( 62 ) ; 
                                __context__.SourceCodeLine = 1055;
                                // Waits 15 hundredths (0.15 s) before the first request and 20
                                // hundredths (0.2 s) between the two, so each request is written
                                // to CAM_TX$ separately.
                                Functions.Delay (  (int) ( 15 ) ) ; 
                                __context__.SourceCodeLine = 1058;
                                // Each query is a complete HTTP/1.0 GET request with the command
                                // in the cmd parameter. The trailing CR LF CR LF is the blank line
                                // that ends the request header.
                                CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QRI&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                __context__.SourceCodeLine = 1059;
                                Functions.Delay (  (int) ( 20 ) ) ; 
                                __context__.SourceCodeLine = 1060;
                                CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBI&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 1062;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "HE50v2" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1064;
                                    DEBUG  .Value = (ushort) ( 63 ) ; 
                                    __context__.SourceCodeLine = 1065;
                                    Functions.Delay (  (int) ( 15 ) ) ; 
                                    __context__.SourceCodeLine = 1068;
                                    // For HE50v2 the pair is QGR then QGB, not QRI then QBI.
                                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGR&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                    __context__.SourceCodeLine = 1069;
                                    Functions.Delay (  (int) ( 20 ) ) ; 
                                    __context__.SourceCodeLine = 1070;
                                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGB&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 1072;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "HE50" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1074;
                                        DEBUG  .Value = (ushort) ( 64 ) ; 
                                        __context__.SourceCodeLine = 1075;
                                        Functions.Delay (  (int) ( 15 ) ) ; 
                                        __context__.SourceCodeLine = 1078;
                                        CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGR&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                        __context__.SourceCodeLine = 1079;
                                        Functions.Delay (  (int) ( 20 ) ) ; 
                                        __context__.SourceCodeLine = 1080;
                                        CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGB&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                        } 
                                    
                                    }
                                
                                }
                            
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 1083;
                            // An OWS reply with ER2 but no ER3 sends nothing now. Instead it arms
                            // a wait named OWS_RETRY_TIMER_IP2 that calls
                            // OWS_RETRY_TIMER_IP2_Callback after 100 hundredths (1 s). The name is
                            // what the plain OWS branch below uses to cancel it.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "ER2:" , TEMP__DOLLAR__ ) ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1085;
                                DEBUG  .Value = (ushort) ( 65 ) ; 
                                __context__.SourceCodeLine = 1086;
                                CreateWait ( "OWS_RETRY_TIMER_IP2" , 100 , OWS_RETRY_TIMER_IP2_Callback ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 1093;
                                DEBUG  .Value = (ushort) ( 66 ) ; 
                                __context__.SourceCodeLine = 1096;
                                // A plain OWS reply, with neither ER3 nor ER2, first cancels any
                                // OWS_RETRY_TIMER_IP2 wait left by an earlier ER2 so that its
                                // callback does not also run. It then sends the same pair as the
                                // ER3 case. The cancel sits inside the type branches, so for a
                                // type matching none of them a pending wait is left running.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "HE120" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1098;
                                    CancelWait ( "OWS_RETRY_TIMER_IP2" ) ; 
                                    __context__.SourceCodeLine = 1099;
                                    Functions.Delay (  (int) ( 15 ) ) ; 
                                    __context__.SourceCodeLine = 1102;
                                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QRI&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                    __context__.SourceCodeLine = 1103;
                                    Functions.Delay (  (int) ( 20 ) ) ; 
                                    __context__.SourceCodeLine = 1104;
                                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBI&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 1106;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "HE50v2" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1108;
                                        CancelWait ( "OWS_RETRY_TIMER_IP2" ) ; 
                                        __context__.SourceCodeLine = 1109;
                                        Functions.Delay (  (int) ( 15 ) ) ; 
                                        __context__.SourceCodeLine = 1112;
                                        CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGR&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                        __context__.SourceCodeLine = 1113;
                                        Functions.Delay (  (int) ( 20 ) ) ; 
                                        __context__.SourceCodeLine = 1114;
                                        CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGB&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                        } 
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 1116;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "HE50" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 1118;
                                            CancelWait ( "OWS_RETRY_TIMER_IP2" ) ; 
                                            __context__.SourceCodeLine = 1119;
                                            Functions.Delay (  (int) ( 15 ) ) ; 
                                            __context__.SourceCodeLine = 1122;
                                            CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGR&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                            __context__.SourceCodeLine = 1123;
                                            Functions.Delay (  (int) ( 20 ) ) ; 
                                            __context__.SourceCodeLine = 1124;
                                            CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGB&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                            } 
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        } 
                    
                    __context__.SourceCodeLine = 1129;
                    // Day/night state is also read from an HTTP 200 response carrying the quoted
                    // code. The match includes the quote characters, so the same text without
                    // quotes is not recognised.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "200 OK \"d61\"" , TEMP__DOLLAR__ ) ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1131;
                        DAY_NIGHT_MODE_DATA = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 1132;
                        DAY_NIGHT_MODE  .Value = (ushort) ( 1 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1134;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "200 OK \"d60\"" , TEMP__DOLLAR__ ) ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1136;
                        DAY_NIGHT_MODE_DATA = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 1137;
                        DAY_NIGHT_MODE  .Value = (ushort) ( 0 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1140;
                    // A 400 Bad Request response starts a fresh round of four queries for the
                    // camera type: QRI, QBI, QRP, QBP for HE120, or QGR, QGB, QRP, QBP for HE50v2
                    // and HE50. The first goes out after 1 hundredth of a second and the rest
                    // follow 13 hundredths (0.13 s) apart.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "400 Bad Request" , TEMP__DOLLAR__ ) ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1142;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "HE120" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 1144;
                            Functions.Delay (  (int) ( 1 ) ) ; 
                            __context__.SourceCodeLine = 1145;
                            CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QRI&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                            __context__.SourceCodeLine = 1146;
                            Functions.Delay (  (int) ( 13 ) ) ; 
                            __context__.SourceCodeLine = 1147;
                            CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBI&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                            __context__.SourceCodeLine = 1148;
                            Functions.Delay (  (int) ( 13 ) ) ; 
                            __context__.SourceCodeLine = 1149;
                            CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QRP&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                            __context__.SourceCodeLine = 1150;
                            Functions.Delay (  (int) ( 13 ) ) ; 
                            __context__.SourceCodeLine = 1151;
                            CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBP&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 1153;
                            // HE50v2 is tested before HE50 as above; both branches send the same
                            // four requests.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "HE50v2" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1155;
                                Functions.Delay (  (int) ( 1 ) ) ; 
                                __context__.SourceCodeLine = 1156;
                                CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGR&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                __context__.SourceCodeLine = 1157;
                                Functions.Delay (  (int) ( 13 ) ) ; 
                                __context__.SourceCodeLine = 1158;
                                CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGB&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                __context__.SourceCodeLine = 1159;
                                Functions.Delay (  (int) ( 13 ) ) ; 
                                __context__.SourceCodeLine = 1160;
                                CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QRP&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                __context__.SourceCodeLine = 1161;
                                Functions.Delay (  (int) ( 13 ) ) ; 
                                __context__.SourceCodeLine = 1162;
                                CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBP&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 1164;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "HE50" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1166;
                                    Functions.Delay (  (int) ( 1 ) ) ; 
                                    __context__.SourceCodeLine = 1167;
                                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGR&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                    __context__.SourceCodeLine = 1168;
                                    Functions.Delay (  (int) ( 13 ) ) ; 
                                    __context__.SourceCodeLine = 1169;
                                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QGB&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                    __context__.SourceCodeLine = 1170;
                                    Functions.Delay (  (int) ( 13 ) ) ; 
                                    __context__.SourceCodeLine = 1171;
                                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QRP&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                    __context__.SourceCodeLine = 1172;
                                    Functions.Delay (  (int) ( 13 ) ) ; 
                                    __context__.SourceCodeLine = 1173;
                                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBP&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                    } 
                                
                                }
                            
                            }
                        
                        } 
                    
                    __context__.SourceCodeLine = 1176;
                    // OAS replies follow the OWS scheme but query pedestals. ER3 sends QRP and
                    // QBP, ER2 arms OAS_RETRY_TIMER_IP2, and anything else cancels that wait and
                    // sends QRP and QBP. All three camera types send the same pair here, so the
                    // type test only decides whether anything is sent. OAS sets no DEBUG codes.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "OAS" , TEMP__DOLLAR__ ) ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1178;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "ER3:" , TEMP__DOLLAR__ ) ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 1180;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "HE120" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1182;
                                Functions.Delay (  (int) ( 15 ) ) ; 
                                __context__.SourceCodeLine = 1185;
                                CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QRP&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                __context__.SourceCodeLine = 1186;
                                Functions.Delay (  (int) ( 20 ) ) ; 
                                __context__.SourceCodeLine = 1187;
                                CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBP&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 1189;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "HE50v2" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1191;
                                    Functions.Delay (  (int) ( 15 ) ) ; 
                                    __context__.SourceCodeLine = 1194;
                                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QRP&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                    __context__.SourceCodeLine = 1195;
                                    Functions.Delay (  (int) ( 20 ) ) ; 
                                    __context__.SourceCodeLine = 1196;
                                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBP&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 1198;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "HE50" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1200;
                                        Functions.Delay (  (int) ( 15 ) ) ; 
                                        __context__.SourceCodeLine = 1203;
                                        CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QRP&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                        __context__.SourceCodeLine = 1204;
                                        Functions.Delay (  (int) ( 20 ) ) ; 
                                        __context__.SourceCodeLine = 1205;
                                        CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBP&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                        } 
                                    
                                    }
                                
                                }
                            
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 1209;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "ER2:" , TEMP__DOLLAR__ ) ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 1211;
                                // Same 1 s retry wait as the OWS case, but under its own name, so
                                // the two retries can be pending and cancelled independently.
                                CreateWait ( "OAS_RETRY_TIMER_IP2" , 100 , OAS_RETRY_TIMER_IP2_Callback ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 1218;
                                // As in the OWS case, the cancel happens only for the three
                                // recognised types.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "HE120" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 1220;
                                    CancelWait ( "OAS_RETRY_TIMER_IP2" ) ; 
                                    __context__.SourceCodeLine = 1221;
                                    Functions.Delay (  (int) ( 15 ) ) ; 
                                    __context__.SourceCodeLine = 1224;
                                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QRP&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                    __context__.SourceCodeLine = 1225;
                                    Functions.Delay (  (int) ( 20 ) ) ; 
                                    __context__.SourceCodeLine = 1226;
                                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBP&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 1231;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "HE50v2" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 1233;
                                        CancelWait ( "OAS_RETRY_TIMER_IP2" ) ; 
                                        __context__.SourceCodeLine = 1234;
                                        Functions.Delay (  (int) ( 15 ) ) ; 
                                        __context__.SourceCodeLine = 1235;
                                        CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QRP&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                        __context__.SourceCodeLine = 1236;
                                        Functions.Delay (  (int) ( 20 ) ) ; 
                                        __context__.SourceCodeLine = 1237;
                                        CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBP&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                        } 
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 1239;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "HE50" , CAM_TYPE1__DOLLAR__ ) ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 1241;
                                            CancelWait ( "OAS_RETRY_TIMER_IP2" ) ; 
                                            __context__.SourceCodeLine = 1242;
                                            Functions.Delay (  (int) ( 15 ) ) ; 
                                            __context__.SourceCodeLine = 1243;
                                            CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QRP&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                            __context__.SourceCodeLine = 1244;
                                            Functions.Delay (  (int) ( 20 ) ) ; 
                                            __context__.SourceCodeLine = 1245;
                                            CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=QBP&res=1 HTTP/1.0\r\n\r\n"  ) ; 
                                            } 
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        } 
                    
                    __context__.SourceCodeLine = 1250;
                    // This handler only ever sets STOP_OK to 1, never clears it. Either zS50
                    // anywhere in the reply or a reply exactly equal to pTS5050 sets it.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "zS50" , TEMP__DOLLAR__ ) ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1252;
                        STOP_OK = (ushort) ( 1 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1254;
                    // Whole-string equality, so pTS5050 with any extra characters around it does
                    // not match this test.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TEMP__DOLLAR__ == "pTS5050" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1256;
                        STOP_OK = (ushort) ( 1 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1261;
                    // The idle block repeats the busy block's gain and pedestal parsing, with the
                    // same prefixes, scales and outputs but no step handling. Each case is tagged
                    // with a DEBUG code from 51 to 56. Remove trims TEMP$ here just as it does in
                    // the busy block.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "ORI" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1263;
                        DEBUG  .Value = (ushort) ( 51 ) ; 
                        __context__.SourceCodeLine = 1264;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "ORI:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 1266;
                        T__DOLLAR__  .UpdateValue ( TEMP__DOLLAR__  ) ; 
                        __context__.SourceCodeLine = 1268;
                        DATA1 = (ushort) ( Functions.HextoI( TEMP__DOLLAR__ ) ) ; 
                        __context__.SourceCodeLine = 1269;
                        DATA1 = (ushort) ( DATA1 * 218 ) ; 
                        __context__.SourceCodeLine = 1270;
                        R_GAIN_DATA  .Value = (ushort) ( DATA1 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1272;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "OBI" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1274;
                        DEBUG  .Value = (ushort) ( 52 ) ; 
                        __context__.SourceCodeLine = 1275;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "OBI:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 1277;
                        T__DOLLAR__  .UpdateValue ( TEMP__DOLLAR__  ) ; 
                        __context__.SourceCodeLine = 1279;
                        DATA1 = (ushort) ( Functions.HextoI( TEMP__DOLLAR__ ) ) ; 
                        __context__.SourceCodeLine = 1280;
                        DATA1 = (ushort) ( DATA1 * 218 ) ; 
                        __context__.SourceCodeLine = 1281;
                        B_GAIN_DATA  .Value = (ushort) ( DATA1 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1283;
                    // OGR and OGB keep the ×1092 scale here too. A gain reported in either form
                    // therefore lands on the same output with the same scaling as during a poll.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "OGR" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1285;
                        DEBUG  .Value = (ushort) ( 53 ) ; 
                        __context__.SourceCodeLine = 1286;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "OGR:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 1288;
                        T__DOLLAR__  .UpdateValue ( TEMP__DOLLAR__  ) ; 
                        __context__.SourceCodeLine = 1290;
                        DATA1 = (ushort) ( Functions.HextoI( TEMP__DOLLAR__ ) ) ; 
                        __context__.SourceCodeLine = 1291;
                        DATA1 = (ushort) ( DATA1 * 1092 ) ; 
                        __context__.SourceCodeLine = 1292;
                        R_GAIN_DATA  .Value = (ushort) ( DATA1 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1295;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "OGB" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1297;
                        DEBUG  .Value = (ushort) ( 54 ) ; 
                        __context__.SourceCodeLine = 1298;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "OGB:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 1300;
                        T__DOLLAR__  .UpdateValue ( TEMP__DOLLAR__  ) ; 
                        __context__.SourceCodeLine = 1302;
                        DATA1 = (ushort) ( Functions.HextoI( TEMP__DOLLAR__ ) ) ; 
                        __context__.SourceCodeLine = 1303;
                        DATA1 = (ushort) ( DATA1 * 1092 ) ; 
                        __context__.SourceCodeLine = 1304;
                        B_GAIN_DATA  .Value = (ushort) ( DATA1 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1306;
                    // Idle pedestal parsing: "ORP:80" gives 128 × 218 = 27904 on R_PED_DATA, as in
                    // the busy block.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "ORP" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1308;
                        DEBUG  .Value = (ushort) ( 55 ) ; 
                        __context__.SourceCodeLine = 1309;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "ORP:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 1311;
                        T__DOLLAR__  .UpdateValue ( TEMP__DOLLAR__  ) ; 
                        __context__.SourceCodeLine = 1313;
                        DATA1 = (ushort) ( Functions.HextoI( TEMP__DOLLAR__ ) ) ; 
                        __context__.SourceCodeLine = 1314;
                        DATA1 = (ushort) ( DATA1 * 218 ) ; 
                        __context__.SourceCodeLine = 1315;
                        R_PED_DATA  .Value = (ushort) ( DATA1 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1317;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "OBP" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1319;
                        DEBUG  .Value = (ushort) ( 56 ) ; 
                        __context__.SourceCodeLine = 1320;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "OBP:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 1322;
                        T__DOLLAR__  .UpdateValue ( TEMP__DOLLAR__  ) ; 
                        __context__.SourceCodeLine = 1324;
                        DATA1 = (ushort) ( Functions.HextoI( TEMP__DOLLAR__ ) ) ; 
                        __context__.SourceCodeLine = 1325;
                        DATA1 = (ushort) ( DATA1 * 218 ) ; 
                        __context__.SourceCodeLine = 1326;
                        B_PED_DATA  .Value = (ushort) ( DATA1 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1329;
                    // Unlike the busy block, an idle ER1 always clears the flag and calls
                    // RESENDWAITCANCELL. Its QRP and QBP tests are independent, so a reply naming
                    // both sets both pedestal outputs to 32768.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "ER1" , TEMP__DOLLAR__ ) ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1331;
                        GET_STATUS_BUSY  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 1332;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 1334;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "QRP" , TEMP__DOLLAR__ ) ))  ) ) 
                            {
                            __context__.SourceCodeLine = 1336;
                            DATA1 = (ushort) ( 32768 ) ; 
                            __context__.SourceCodeLine = 1337;
                            R_PED_DATA  .Value = (ushort) ( DATA1 ) ; 
                            }
                        
                        __context__.SourceCodeLine = 1339;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "QBP" , TEMP__DOLLAR__ ) ))  ) ) 
                            {
                            __context__.SourceCodeLine = 1342;
                            DATA1 = (ushort) ( 32768 ) ; 
                            __context__.SourceCodeLine = 1343;
                            B_PED_DATA  .Value = (ushort) ( DATA1 ) ; 
                            }
                        
                        }
                    
                    __context__.SourceCodeLine = 1346;
                    // ER2 clears the flag and calls RESENDWAITCANCELL. When the busy block already
                    // did this for the same reply, it happens again here.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "ER2" , TEMP__DOLLAR__ ) ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1348;
                        GET_STATUS_BUSY  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 1349;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1351;
                    // With ACK as the first character the flag is cleared, which lets the timeout
                    // cancels at the end of the handler run.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 1 ) ) == "\u0006" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1353;
                        GET_STATUS_BUSY  .Value = (ushort) ( 0 ) ; 
                        }
                    
                    } 
                
                } 
            
            __context__.SourceCodeLine = 1364;
            // RS422 replies are read differently from IP replies. Every d-code is matched on its
            // first three characters, and the gain and pedestal tags are found anywhere by Find,
            // colon included. The value is then read from a fixed number of characters after the
            // tag. This block also runs when IP is true, on TEMP$ as the IP block left it.
            if ( Functions.TestForTrue  ( ( RS422  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 1367;
                // Same busy pattern as the IP block: set the output, advance S, call
                // RESENDWAITCANCELL, pause 0.1 s, call DATA_CHK.
                if ( Functions.TestForTrue  ( ( GET_STATUS_BUSY  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 1370;
                    // Left anchoring here, where the IP block uses Right for this code.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "d10" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1372;
                        FOCUS_AUTO_SET  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 1373;
                        S = (uint)( (S + 1) ) ; 
                        __context__.SourceCodeLine = 1374;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 1375;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        __context__.SourceCodeLine = 1376;
                        DATA_CHK (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1378;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "d11" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1380;
                        FOCUS_AUTO_SET  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 1381;
                        S = (uint)( (S + 1) ) ; 
                        __context__.SourceCodeLine = 1382;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 1383;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        __context__.SourceCodeLine = 1384;
                        DATA_CHK (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1386;
                    // There is no HE60 adjustment on this link; d30 and d31 advance S by exactly
                    // one.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "d30" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1388;
                        BRIGHTNESS_AUTO  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 1389;
                        S = (uint)( (S + 1) ) ; 
                        __context__.SourceCodeLine = 1392;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 1393;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        __context__.SourceCodeLine = 1394;
                        DATA_CHK (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1396;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "d31" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1398;
                        BRIGHTNESS_AUTO  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 1399;
                        S = (uint)( (S + 1) ) ; 
                        __context__.SourceCodeLine = 1402;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 1403;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        __context__.SourceCodeLine = 1404;
                        DATA_CHK (  __context__  ) ; 
                        }
                    
                    // The day/night field and output are written together, as on the IP link.
                    __context__.SourceCodeLine = 1406;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "d60" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1408;
                        DAY_NIGHT_MODE_DATA = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 1409;
                        DAY_NIGHT_MODE  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 1410;
                        S = (uint)( (S + 1) ) ; 
                        __context__.SourceCodeLine = 1411;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 1412;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        __context__.SourceCodeLine = 1413;
                        DATA_CHK (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1415;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "d61" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1417;
                        DAY_NIGHT_MODE_DATA = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 1418;
                        DAY_NIGHT_MODE  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 1419;
                        S = (uint)( (S + 1) ) ; 
                        __context__.SourceCodeLine = 1420;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 1421;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        __context__.SourceCodeLine = 1422;
                        DATA_CHK (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1424;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 2 ) ) == "gi" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1426;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "gi" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 1428;
                        TEMP__DOLLAR__  .UpdateValue ( Functions.Left ( TEMP__DOLLAR__ ,  (int) ( 3 ) )  ) ; 
                        __context__.SourceCodeLine = 1430;
                        // Same Remove-then-keep-three trim as the IP gi case. Reading Left(TEMP$,
                        // 3) again takes the same three characters, so "gi1F4" still gives 500.
                        DATA1 = (ushort) ( Functions.HextoI( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) ) ) ; 
                        __context__.SourceCodeLine = 1431;
                        BRIGHTNESS_DATA  .Value = (ushort) ( DATA1 ) ; 
                        __context__.SourceCodeLine = 1433;
                        S = (uint)( (S + 1) ) ; 
                        __context__.SourceCodeLine = 1434;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 1435;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        __context__.SourceCodeLine = 1436;
                        DATA_CHK (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1438;
                    // The tag is found anywhere, so framing bytes before ORI: do not prevent a
                    // match. Remove drops everything up to and including the tag, and only the
                    // next three characters are converted. "ORI:096" followed by a terminator
                    // gives 0x096 = 150 and 150 × 218 = 32700. Unlike the IP path, T$ is not
                    // updated.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "ORI:" , TEMP__DOLLAR__ ) ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1440;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "ORI:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 1442;
                        DATA1 = (ushort) ( Functions.HextoI( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) ) ) ; 
                        __context__.SourceCodeLine = 1443;
                        DATA1 = (ushort) ( DATA1 * 218 ) ; 
                        __context__.SourceCodeLine = 1444;
                        R_GAIN_DATA  .Value = (ushort) ( DATA1 ) ; 
                        __context__.SourceCodeLine = 1446;
                        S = (uint)( (S + 1) ) ; 
                        __context__.SourceCodeLine = 1447;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 1448;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        __context__.SourceCodeLine = 1449;
                        DATA_CHK (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1451;
                    // Blue gain uses the same three-character read and ×218 scale, into
                    // B_GAIN_DATA.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "OBI:" , TEMP__DOLLAR__ ) ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1453;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "OBI:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 1455;
                        DATA1 = (ushort) ( Functions.HextoI( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) ) ) ; 
                        __context__.SourceCodeLine = 1456;
                        DATA1 = (ushort) ( DATA1 * 218 ) ; 
                        __context__.SourceCodeLine = 1457;
                        B_GAIN_DATA  .Value = (ushort) ( DATA1 ) ; 
                        __context__.SourceCodeLine = 1459;
                        S = (uint)( (S + 1) ) ; 
                        __context__.SourceCodeLine = 1460;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 1461;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        __context__.SourceCodeLine = 1462;
                        DATA_CHK (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1464;
                    // Red pedestal uses the same three-character read and ×218 scale: "ORP:080"
                    // gives 128 × 218 = 27904.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "ORP:" , TEMP__DOLLAR__ ) ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1466;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "ORP:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 1468;
                        DATA1 = (ushort) ( Functions.HextoI( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) ) ) ; 
                        __context__.SourceCodeLine = 1469;
                        DATA1 = (ushort) ( DATA1 * 218 ) ; 
                        __context__.SourceCodeLine = 1470;
                        R_PED_DATA  .Value = (ushort) ( DATA1 ) ; 
                        __context__.SourceCodeLine = 1472;
                        S = (uint)( (S + 1) ) ; 
                        __context__.SourceCodeLine = 1473;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 1474;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        __context__.SourceCodeLine = 1475;
                        DATA_CHK (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1478;
                    // OGR reads only two hex characters. T$ gets the whole remainder before it is
                    // cut, and TEMP$ itself is shortened to two characters, so every later test
                    // for this reply sees only those two. "OGR:1E" gives 30 × 1092 = 32760.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "OGR:" , TEMP__DOLLAR__ ) ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1480;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "OGR:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 1482;
                        T__DOLLAR__  .UpdateValue ( TEMP__DOLLAR__  ) ; 
                        __context__.SourceCodeLine = 1483;
                        TEMP__DOLLAR__  .UpdateValue ( Functions.Left ( TEMP__DOLLAR__ ,  (int) ( 2 ) )  ) ; 
                        __context__.SourceCodeLine = 1485;
                        DATA1 = (ushort) ( Functions.HextoI( TEMP__DOLLAR__ ) ) ; 
                        __context__.SourceCodeLine = 1486;
                        DATA1 = (ushort) ( DATA1 * 1092 ) ; 
                        __context__.SourceCodeLine = 1487;
                        R_GAIN_DATA  .Value = (ushort) ( DATA1 ) ; 
                        __context__.SourceCodeLine = 1489;
                        S = (uint)( (S + 1) ) ; 
                        __context__.SourceCodeLine = 1490;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 1491;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        __context__.SourceCodeLine = 1492;
                        DATA_CHK (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1494;
                    // Blue counterpart of OGR: two characters, ×1092, into B_GAIN_DATA, with TEMP$
                    // shortened the same way.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "OGB:" , TEMP__DOLLAR__ ) ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1496;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "OGB:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 1498;
                        T__DOLLAR__  .UpdateValue ( TEMP__DOLLAR__  ) ; 
                        __context__.SourceCodeLine = 1499;
                        TEMP__DOLLAR__  .UpdateValue ( Functions.Left ( TEMP__DOLLAR__ ,  (int) ( 2 ) )  ) ; 
                        __context__.SourceCodeLine = 1501;
                        DATA1 = (ushort) ( Functions.HextoI( TEMP__DOLLAR__ ) ) ; 
                        __context__.SourceCodeLine = 1502;
                        DATA1 = (ushort) ( DATA1 * 1092 ) ; 
                        __context__.SourceCodeLine = 1503;
                        B_GAIN_DATA  .Value = (ushort) ( DATA1 ) ; 
                        __context__.SourceCodeLine = 1505;
                        S = (uint)( (S + 1) ) ; 
                        __context__.SourceCodeLine = 1506;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 1507;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        __context__.SourceCodeLine = 1508;
                        DATA_CHK (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1510;
                    // Blue pedestal: three characters, ×218, into B_PED_DATA.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "OBP:" , TEMP__DOLLAR__ ) ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1512;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "OBP:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 1514;
                        DATA1 = (ushort) ( Functions.HextoI( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) ) ) ; 
                        __context__.SourceCodeLine = 1515;
                        DATA1 = (ushort) ( DATA1 * 218 ) ; 
                        __context__.SourceCodeLine = 1516;
                        B_PED_DATA  .Value = (ushort) ( DATA1 ) ; 
                        __context__.SourceCodeLine = 1518;
                        S = (uint)( (S + 1) ) ; 
                        __context__.SourceCodeLine = 1519;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 1520;
                        Functions.Delay (  (int) ( 10 ) ) ; 
                        __context__.SourceCodeLine = 1521;
                        DATA_CHK (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1523;
                    // Same ER1 handling as the IP busy block. A QRP or QBP error writes 32768 to
                    // that pedestal output and moves to the next step, with QRP taking precedence.
                    // Any other ER1 clears the flag.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "ER1" , TEMP__DOLLAR__ ) ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1526;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "QRP" , TEMP__DOLLAR__ ) ))  ) ) 
                            {
                            __context__.SourceCodeLine = 1528;
                            DATA1 = (ushort) ( 32768 ) ; 
                            __context__.SourceCodeLine = 1529;
                            R_PED_DATA  .Value = (ushort) ( DATA1 ) ; 
                            __context__.SourceCodeLine = 1531;
                            S = (uint)( (S + 1) ) ; 
                            __context__.SourceCodeLine = 1532;
                            RESENDWAITCANCELL (  __context__  ) ; 
                            __context__.SourceCodeLine = 1533;
                            Functions.Delay (  (int) ( 10 ) ) ; 
                            __context__.SourceCodeLine = 1534;
                            DATA_CHK (  __context__  ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 1536;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "QBP" , TEMP__DOLLAR__ ) ))  ) ) 
                                {
                                __context__.SourceCodeLine = 1539;
                                DATA1 = (ushort) ( 32768 ) ; 
                                __context__.SourceCodeLine = 1540;
                                B_PED_DATA  .Value = (ushort) ( DATA1 ) ; 
                                __context__.SourceCodeLine = 1542;
                                S = (uint)( (S + 1) ) ; 
                                __context__.SourceCodeLine = 1543;
                                RESENDWAITCANCELL (  __context__  ) ; 
                                __context__.SourceCodeLine = 1544;
                                Functions.Delay (  (int) ( 10 ) ) ; 
                                __context__.SourceCodeLine = 1545;
                                DATA_CHK (  __context__  ) ; 
                                }
                            
                            else 
                                {
                                __context__.SourceCodeLine = 1549;
                                GET_STATUS_BUSY  .Value = (ushort) ( 0 ) ; 
                                }
                            
                            }
                        
                        }
                    
                    __context__.SourceCodeLine = 1552;
                    // ER2 clears the flag and calls RESENDWAITCANCELL without advancing S.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "ER2" , TEMP__DOLLAR__ ) ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1554;
                        GET_STATUS_BUSY  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 1555;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        }
                    
                    } 
                
                __context__.SourceCodeLine = 1560;
                // RS422 idle handling reads the flag's current value, so replies that ended a poll
                // above are handled again here. The d-code outputs are updated without step
                // handling.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GET_STATUS_BUSY  .Value == 0 ))  ) ) 
                    {
                    __context__.SourceCodeLine = 1562;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "d10" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1564;
                        FOCUS_AUTO_SET  .Value = (ushort) ( 0 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1566;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "d11" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1568;
                        FOCUS_AUTO_SET  .Value = (ushort) ( 1 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1570;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "d30" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1572;
                        BRIGHTNESS_AUTO  .Value = (ushort) ( 0 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1574;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "d31" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1576;
                        BRIGHTNESS_AUTO  .Value = (ushort) ( 1 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1578;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "d60" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1580;
                        DAY_NIGHT_MODE_DATA = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 1581;
                        DAY_NIGHT_MODE  .Value = (ushort) ( 0 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1583;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) == "d61" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1585;
                        DAY_NIGHT_MODE_DATA = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 1586;
                        DAY_NIGHT_MODE  .Value = (ushort) ( 1 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1589;
                    // DEBUG is set to 1 for each idle RS422 reply. The codes below overwrite it:
                    // 12 and 13 for OAS, 22 and 23 for OWS, 31 to 34 for parsed values.
                    DEBUG  .Value = (ushort) ( 1 ) ; 
                    __context__.SourceCodeLine = 1590;
                    // On this link an OAS reply with ER3 sends the two pedestal queries directly,
                    // 0.13 s apart, with no retry wait and no camera-type test. Each query is
                    // framed as STX (0x02), command, ETX (0x03). Without ER3, both pedestal
                    // outputs are set to 32768 at once instead of being queried.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "OAS" , TEMP__DOLLAR__ ) ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1592;
                        DEBUG  .Value = (ushort) ( 12 ) ; 
                        __context__.SourceCodeLine = 1593;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "ER3:" , TEMP__DOLLAR__ ) ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 1595;
                            CAM_TX__DOLLAR__  .UpdateValue ( "\u0002QRP\u0003"  ) ; 
                            __context__.SourceCodeLine = 1596;
                            Functions.Delay (  (int) ( 13 ) ) ; 
                            __context__.SourceCodeLine = 1597;
                            CAM_TX__DOLLAR__  .UpdateValue ( "\u0002QBP\u0003"  ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 1601;
                            DEBUG  .Value = (ushort) ( 13 ) ; 
                            __context__.SourceCodeLine = 1602;
                            R_PED_DATA  .Value = (ushort) ( 32768 ) ; 
                            __context__.SourceCodeLine = 1603;
                            B_PED_DATA  .Value = (ushort) ( 32768 ) ; 
                            } 
                        
                        }
                    
                    __context__.SourceCodeLine = 1607;
                    // OWS does the same for gains: ER3 sends QRI then QBI, and otherwise both gain
                    // outputs are set to 32768.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "OWS" , TEMP__DOLLAR__ ) ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1609;
                        DEBUG  .Value = (ushort) ( 22 ) ; 
                        __context__.SourceCodeLine = 1610;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "ER3:" , TEMP__DOLLAR__ ) ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 1612;
                            CAM_TX__DOLLAR__  .UpdateValue ( "\u0002QRI\u0003"  ) ; 
                            __context__.SourceCodeLine = 1613;
                            Functions.Delay (  (int) ( 13 ) ) ; 
                            __context__.SourceCodeLine = 1614;
                            CAM_TX__DOLLAR__  .UpdateValue ( "\u0002QBI\u0003"  ) ; 
                            } 
                        
                        else 
                            { 
                            __context__.SourceCodeLine = 1618;
                            DEBUG  .Value = (ushort) ( 23 ) ; 
                            __context__.SourceCodeLine = 1619;
                            R_GAIN_DATA  .Value = (ushort) ( 32768 ) ; 
                            __context__.SourceCodeLine = 1620;
                            B_GAIN_DATA  .Value = (ushort) ( 32768 ) ; 
                            } 
                        
                        }
                    
                    __context__.SourceCodeLine = 1624;
                    // Idle ORI, OBI, ORP and OBP parsing repeats the busy block's three-character
                    // ×218 read. There are no idle OGR or OGB cases on this link, so those replies
                    // only update outputs while a poll is busy.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "ORI:" , TEMP__DOLLAR__ ) ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1626;
                        DEBUG  .Value = (ushort) ( 31 ) ; 
                        __context__.SourceCodeLine = 1627;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "ORI:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 1629;
                        DATA1 = (ushort) ( Functions.HextoI( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) ) ) ; 
                        __context__.SourceCodeLine = 1630;
                        DATA1 = (ushort) ( DATA1 * 218 ) ; 
                        __context__.SourceCodeLine = 1631;
                        R_GAIN_DATA  .Value = (ushort) ( DATA1 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1632;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "OBI:" , TEMP__DOLLAR__ ) ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1634;
                        DEBUG  .Value = (ushort) ( 32 ) ; 
                        __context__.SourceCodeLine = 1635;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "OBI:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 1637;
                        DATA1 = (ushort) ( Functions.HextoI( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) ) ) ; 
                        __context__.SourceCodeLine = 1638;
                        DATA1 = (ushort) ( DATA1 * 218 ) ; 
                        __context__.SourceCodeLine = 1639;
                        B_GAIN_DATA  .Value = (ushort) ( DATA1 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1640;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "ORP:" , TEMP__DOLLAR__ ) ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1642;
                        DEBUG  .Value = (ushort) ( 33 ) ; 
                        __context__.SourceCodeLine = 1643;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "ORP:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 1645;
                        DATA1 = (ushort) ( Functions.HextoI( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) ) ) ; 
                        __context__.SourceCodeLine = 1646;
                        DATA1 = (ushort) ( DATA1 * 218 ) ; 
                        __context__.SourceCodeLine = 1647;
                        R_PED_DATA  .Value = (ushort) ( DATA1 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1648;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "OBP:" , TEMP__DOLLAR__ ) ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 1650;
                        DEBUG  .Value = (ushort) ( 34 ) ; 
                        __context__.SourceCodeLine = 1651;
                        TEMP1__DOLLAR__  .UpdateValue ( Functions.Remove ( "OBP:" , TEMP__DOLLAR__ )  ) ; 
                        __context__.SourceCodeLine = 1653;
                        DATA1 = (ushort) ( Functions.HextoI( Functions.Left( TEMP__DOLLAR__ , (int)( 3 ) ) ) ) ; 
                        __context__.SourceCodeLine = 1654;
                        DATA1 = (ushort) ( DATA1 * 218 ) ; 
                        __context__.SourceCodeLine = 1655;
                        B_PED_DATA  .Value = (ushort) ( DATA1 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1659;
                    // STOP_OK is set exactly as in the IP idle block.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "zS50" , TEMP__DOLLAR__ ) ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1661;
                        STOP_OK = (ushort) ( 1 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1663;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( TEMP__DOLLAR__ == "pTS5050" ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1665;
                        STOP_OK = (ushort) ( 1 ) ; 
                        }
                    
                    __context__.SourceCodeLine = 1668;
                    // As in the IP idle block, the flag is cleared first and both pedestal tests
                    // then run independently.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "ER1" , TEMP__DOLLAR__ ) ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1670;
                        GET_STATUS_BUSY  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 1671;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        __context__.SourceCodeLine = 1673;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "QRP" , TEMP__DOLLAR__ ) ))  ) ) 
                            {
                            __context__.SourceCodeLine = 1675;
                            DATA1 = (ushort) ( 32768 ) ; 
                            __context__.SourceCodeLine = 1676;
                            R_PED_DATA  .Value = (ushort) ( DATA1 ) ; 
                            }
                        
                        __context__.SourceCodeLine = 1678;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "QBP" , TEMP__DOLLAR__ ) ))  ) ) 
                            {
                            __context__.SourceCodeLine = 1681;
                            DATA1 = (ushort) ( 32768 ) ; 
                            __context__.SourceCodeLine = 1682;
                            B_PED_DATA  .Value = (ushort) ( DATA1 ) ; 
                            }
                        
                        }
                    
                    __context__.SourceCodeLine = 1685;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( (int)( 1 ) <= Functions.Find( "ER2" , TEMP__DOLLAR__ ) ))  ) ) 
                        {
                        __context__.SourceCodeLine = 1687;
                        GET_STATUS_BUSY  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 1688;
                        RESENDWAITCANCELL (  __context__  ) ; 
                        }
                    
                    } 
                
                } 
            
            __context__.SourceCodeLine = 1692;
            // Runs after both link blocks, whatever IP and RS422 are. Whenever GET_STATUS_BUSY is
            // clear at this point, the CHK_TIME_OUTIP and CHK_TIME_OUT waits are cancelled by
            // name. A reply after which the flag is still set leaves both waits running.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( GET_STATUS_BUSY  .Value == 0 ))  ) ) 
                {
                __context__.SourceCodeLine = 1694;
                CancelWait ( "CHK_TIME_OUTIP" ) ; 
                __context__.SourceCodeLine = 1695;
                CancelWait ( "CHK_TIME_OUT" ) ; 
                }
            
            
                
            }
            
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SPEvent__ ); }
            // Returns the module object itself; the finally handler has already run by this point.
            return this;
            
        }
        
    }
}
