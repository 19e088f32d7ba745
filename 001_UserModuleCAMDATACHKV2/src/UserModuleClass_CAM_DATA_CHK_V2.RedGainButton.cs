/*
 * Handles the release of the red gain button by reading a gain level, scaling it for the selected
 * camera model and writing a gain command to the camera transmit string. The level from
 * R_GAIN_DATA_IN is clamped, divided by five when CAM_TYPE1$ names an HE50 or HE50v2 but not an
 * HE120, and converted to hexadecimal text in TEMP1$. The IP and RS422 flags then choose between
 * an HTTP GET request and an STX/ETX-framed serial command. The model chooses between the ORI and
 * ORG commands and sets how many zeros pad the value. SEND_OK is cleared for the whole run and set
 * again after a final pause, so releases that arrive in the meantime are dropped.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
namespace UserModule_CAM_DATA_CHK_V2
{
    public partial class UserModuleClass_CAM_DATA_CHK_V2 : SplusObject
    {
        /// <summary>
        /// Runs on each release of R_GAIN_BTN and returns this on every path, whether it sent a
        /// command, skipped the work or caught an exception.
        /// </summary>
        object R_GAIN_BTN_OnRelease_2 ( Object __EventInfo__ )
        
            { 
            // The event info is cast to SignalEventArgs here. The same object goes to
            // SplusThreadStartCode and later to ObjectFinallyHandler in the finally block.
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            { 
            // Everything from here on is inside the try, so an exception goes to
            // ObjectCatchHandler and the finally handler still runs.
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__ );
            __context__.SourceCodeLine = 445;
            // Works only when GET_STATUS_BUSY is zero and SEND_OK is nonzero. Otherwise the
            // release is ignored, with nothing sent and no state changed.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( GET_STATUS_BUSY  .Value == 0 && Functions.TestForTrue ( SEND_OK )) ) ) ) 
                { 
                __context__.SourceCodeLine = 447;
                // Clearing SEND_OK first closes the gate tested above. A release that arrives
                // during the pauses below then fails that test instead of building a second
                // command over DATA1 and TEMP1$.
                SEND_OK = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 448;
                // Pauses briefly before sampling R_GAIN_DATA_IN, so the level used is the one
                // present after the pause rather than at the moment of release.
                Functions.Delay (  (int) ( 5 ) ) ; 
                __context__.SourceCodeLine = 449;
                // DATA1 is a shared field. Here it takes the raw analog level, before clamping and
                // scaling.
                DATA1 = (ushort) ( R_GAIN_DATA_IN  .UshortValue ) ; 
                __context__.SourceCodeLine = 451;
                // Levels 0 to 3 are forced to 0, so 3 becomes 0 while 4 is kept.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DATA1 < 4 ) )  ) ) 
                    {
                    __context__.SourceCodeLine = 451;
                    DATA1 = (ushort) ( 0 ) ; 
                    }
                
                __context__.SourceCodeLine = 452;
                // Levels above 296 are forced to 300, so 297 becomes 300. After both clamps the
                // value is 0, 4 to 296, or 300.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DATA1 > 296 ) )  ) ) 
                    {
                    __context__.SourceCodeLine = 452;
                    DATA1 = (ushort) ( 300 ) ; 
                    }
                
                __context__.SourceCodeLine = 454;
                // Find returns a position of 1 or more when the text occurs and 0 when it does
                // not. So 1 > Find(...) means CAM_TYPE1$ does not contain HE120, and only in that
                // case is the level scaled.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( 1 > Functions.Find( "HE120" , CAM_TYPE1__DOLLAR__ ) ) )  ) ) 
                    {
                    __context__.SourceCodeLine = 458;
                    // A type containing HE50v2, or failing that HE50, has the level divided by
                    // five with integer division: 300 gives 60, 152 gives 30 and 4 gives 0. A type
                    // matching neither keeps the full level.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( 1 <= Functions.Find( "HE50v2" , CAM_TYPE1__DOLLAR__ ) ) )  ) ) 
                        {
                        __context__.SourceCodeLine = 460;
                        DATA1 = (ushort) ( (DATA1 / 5) ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 462;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( 1 <= Functions.Find( "HE50" , CAM_TYPE1__DOLLAR__ ) ) )  ) ) 
                            {
                            __context__.SourceCodeLine = 464;
                            DATA1 = (ushort) ( (DATA1 / 5) ) ; 
                            }
                        
                        }
                    
                    }
                
                __context__.SourceCodeLine = 467;
                // DEBUG shows the value about to be encoded, after clamping and scaling.
                DEBUG  .Value = (ushort) ( DATA1 ) ; 
                __context__.SourceCodeLine = 469;
                // TEMP1$ holds DATA1 as hexadecimal digits. For example, 256 gives the three
                // digits 100, 100 gives the two digits 64 and 2 gives the single digit 2. The
                // branches below add the zeros that make up a fixed-width field.
                TEMP1__DOLLAR__  .UpdateValue ( Functions.ItoHex (  (int) ( DATA1 ) )  ) ; 
                __context__.SourceCodeLine = 471;
                // IP and RS422 are tested separately. With both high, the HTTP request is written
                // to CAM_TX$ first and the framed serial command after it.
                if ( Functions.TestForTrue  ( ( IP  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 473;
                    // The thresholds 256 and 16 sort values by how many hex digits TEMP1$ has:
                    // three, two or one. In each range PadLeft is given that same width, and the
                    // literal zeros in the command prefix fill out the field.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DATA1 >= 256 ) )  ) ) 
                        { 
                        __context__.SourceCodeLine = 475;
                        // For HE120 the ORI command takes three hex digits, so a level of 256 is
                        // sent as cmd=ORI:100. The request ends with CR LF CR LF: the request line
                        // followed by the blank line that closes the HTTP/1.0 header.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( 1 <= Functions.Find( "HE120" , CAM_TYPE1__DOLLAR__ ) ) )  ) ) 
                            { 
                            __context__.SourceCodeLine = 477;
                            CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=ORI:" + TEMP1__DOLLAR__ .PadLeft ( 3, '0' )  + "&res=1 HTTP/1.0\u000D\u000A\u000D\u000A" ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 479;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( 1 > Functions.Find( "HE50v2" , CAM_TYPE1__DOLLAR__ ) ) )  ) ) 
                                { 
                                __context__.SourceCodeLine = 483;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( 1 <= Functions.Find( "HE50" , CAM_TYPE1__DOLLAR__ ) ) )  ) ) 
                                    { 
                                    } 
                                
                                } 
                            
                            }
                        
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 488;
                        // Two-digit values: HE120 gets one literal leading zero to keep three
                        // digits, so 100 gives ORI:064. HE50 and HE50v2 use ORG with two digits,
                        // so a level of 250 scales to 50 and is sent as ORG:32.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DATA1 >= 16 ) )  ) ) 
                            { 
                            __context__.SourceCodeLine = 490;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( 1 <= Functions.Find( "HE120" , CAM_TYPE1__DOLLAR__ ) ) )  ) ) 
                                { 
                                __context__.SourceCodeLine = 492;
                                CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=ORI:0" + TEMP1__DOLLAR__ .PadLeft ( 2, '0' )  + "&res=1 HTTP/1.0\u000D\u000A\u000D\u000A" ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 494;
                                // HE50v2 is tested before HE50 because any type containing HE50v2
                                // also contains HE50. Both produce the same ORG text here.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( 1 <= Functions.Find( "HE50v2" , CAM_TYPE1__DOLLAR__ ) ) )  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 496;
                                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=ORG:" + TEMP1__DOLLAR__ .PadLeft ( 2, '0' )  + "&res=1 HTTP/1.0\u000D\u000A\u000D\u000A" ) ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 498;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( 1 <= Functions.Find( "HE50" , CAM_TYPE1__DOLLAR__ ) ) )  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 500;
                                        CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=ORG:" + TEMP1__DOLLAR__ .PadLeft ( 2, '0' )  + "&res=1 HTTP/1.0\u000D\u000A\u000D\u000A" ) ; 
                                        } 
                                    
                                    }
                                
                                }
                            
                            } 
                        
                        else 
                            { 
                            // Single-digit values: HE120 is padded to ORI:00x and the HE50 models
                            // to ORG:0x. For example, a level of 0 on HE120 gives ORI:000, and a
                            // level of 10 on an HE50, scaled to 2, gives ORG:02.
                            __context__.SourceCodeLine = 505;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( 1 <= Functions.Find( "HE120" , CAM_TYPE1__DOLLAR__ ) ) )  ) ) 
                                { 
                                __context__.SourceCodeLine = 507;
                                CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=ORI:00" + TEMP1__DOLLAR__ .PadLeft ( 1, '0' )  + "&res=1 HTTP/1.0\u000D\u000A\u000D\u000A" ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 509;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( 1 <= Functions.Find( "HE50v2" , CAM_TYPE1__DOLLAR__ ) ) )  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 511;
                                    CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=ORG:0" + TEMP1__DOLLAR__ .PadLeft ( 1, '0' )  + "&res=1 HTTP/1.0\u000D\u000A\u000D\u000A" ) ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 513;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( 1 <= Functions.Find( "HE50" , CAM_TYPE1__DOLLAR__ ) ) )  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 515;
                                        CAM_TX__DOLLAR__  .UpdateValue ( "GET /cgi-bin/aw_cam?cmd=ORG:0" + TEMP1__DOLLAR__ .PadLeft ( 1, '0' )  + "&res=1 HTTP/1.0\u000D\u000A\u000D\u000A" ) ; 
                                        } 
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    } 
                
                __context__.SourceCodeLine = 519;
                // The serial form carries the command text between the STX (0x02) and ETX (0x03)
                // control characters instead of inside an HTTP request.
                if ( Functions.TestForTrue  ( ( RS422  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 521;
                    // Three-digit values: HE120 sends STX ORI:100 ETX for a level of 256, while
                    // HE50v2 and HE50 send ORG with a three-digit field.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DATA1 >= 256 ) )  ) ) 
                        { 
                        __context__.SourceCodeLine = 523;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( 1 <= Functions.Find( "HE120" , CAM_TYPE1__DOLLAR__ ) ) )  ) ) 
                            { 
                            __context__.SourceCodeLine = 525;
                            CAM_TX__DOLLAR__  .UpdateValue ( "\u0002ORI:" + TEMP1__DOLLAR__ .PadLeft ( 3, '0' )  + "\u0003"  ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 527;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( 1 <= Functions.Find( "HE50v2" , CAM_TYPE1__DOLLAR__ ) ) )  ) ) 
                                { 
                                __context__.SourceCodeLine = 529;
                                CAM_TX__DOLLAR__  .UpdateValue ( "\u0002ORG:" + TEMP1__DOLLAR__ .PadLeft ( 3, '0' )  + "\u0003"  ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 531;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( 1 <= Functions.Find( "HE50" , CAM_TYPE1__DOLLAR__ ) ) )  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 533;
                                    CAM_TX__DOLLAR__  .UpdateValue ( "\u0002ORG:" + TEMP1__DOLLAR__ .PadLeft ( 3, '0' )  + "\u0003"  ) ; 
                                    } 
                                
                                }
                            
                            }
                        
                        } 
                    
                    else 
                        { 
                        __context__.SourceCodeLine = 536;
                        // Two-digit values get the same field widths as in the IP path: ORI:0xx
                        // for HE120 and ORG:xx for the HE50 models, each inside STX and ETX.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( DATA1 >= 16 ) )  ) ) 
                            { 
                            __context__.SourceCodeLine = 538;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( 1 <= Functions.Find( "HE120" , CAM_TYPE1__DOLLAR__ ) ) )  ) ) 
                                { 
                                __context__.SourceCodeLine = 540;
                                CAM_TX__DOLLAR__  .UpdateValue ( "\u0002ORI:0" + TEMP1__DOLLAR__ .PadLeft ( 2, '0' )  + "\u0003"  ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 542;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( 1 <= Functions.Find( "HE50v2" , CAM_TYPE1__DOLLAR__ ) ) )  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 544;
                                    CAM_TX__DOLLAR__  .UpdateValue ( "\u0002ORG:" + TEMP1__DOLLAR__ .PadLeft ( 2, '0' )  + "\u0003"  ) ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 546;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( 1 <= Functions.Find( "HE50" , CAM_TYPE1__DOLLAR__ ) ) )  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 548;
                                        CAM_TX__DOLLAR__  .UpdateValue ( "\u0002ORG:" + TEMP1__DOLLAR__ .PadLeft ( 2, '0' )  + "\u0003"  ) ; 
                                        } 
                                    
                                    }
                                
                                }
                            
                            } 
                        
                        else 
                            { 
                            // Single-digit values: ORI:00x for HE120 and ORG:0x for the HE50
                            // models, each framed by STX and ETX.
                            __context__.SourceCodeLine = 553;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( 1 <= Functions.Find( "HE120" , CAM_TYPE1__DOLLAR__ ) ) )  ) ) 
                                { 
                                __context__.SourceCodeLine = 555;
                                CAM_TX__DOLLAR__  .UpdateValue ( "\u0002ORI:00" + TEMP1__DOLLAR__ .PadLeft ( 1, '0' )  + "\u0003"  ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 557;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( 1 <= Functions.Find( "HE50v2" , CAM_TYPE1__DOLLAR__ ) ) )  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 559;
                                    CAM_TX__DOLLAR__  .UpdateValue ( "\u0002ORG:0" + TEMP1__DOLLAR__ .PadLeft ( 1, '0' )  + "\u0003"  ) ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 561;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( 1 <= Functions.Find( "HE50" , CAM_TYPE1__DOLLAR__ ) ) )  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 563;
                                        CAM_TX__DOLLAR__  .UpdateValue ( "\u0002ORG:0" + TEMP1__DOLLAR__ .PadLeft ( 1, '0' )  + "\u0003"  ) ; 
                                        } 
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    } 
                
                __context__.SourceCodeLine = 567;
                // This pause, ten times the length of the first, keeps SEND_OK low after the
                // command is written, so releases during it are still rejected.
                Functions.Delay (  (int) ( 50 ) ) ; 
                __context__.SourceCodeLine = 568;
                // Reopening the gate is the last step. A type that matches no model, or a press
                // with neither IP nor RS422 set, still reaches here with nothing written to
                // CAM_TX$.
                SEND_OK = (ushort) ( 1 ) ; 
                } 
            
            
            } 
            catch (Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    }
}
