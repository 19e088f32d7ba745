/*
 * Turns a release of the blue pedestal button into a camera command that carries the pedestal
 * input value as three hex digits. The handler reads B_PED_DATA_IN, clamps it, converts it to hex,
 * and writes an OBP command to CAM_TX$ for each enabled transport. The IP input selects an HTTP
 * GET to the camera's cgi-bin path, and the RS422 input selects an STX/ETX-framed string. The
 * SEND_OK flag is shared with the rest of the class as a send gate, so a release that arrives
 * while a send is in progress is skipped.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace UserModule_CAM_DATA_CHK_V2
{
    public partial class UserModuleClass_CAM_DATA_CHK_V2 : SplusObject
    {
        /// <summary>
        /// Event callback for the button's release; it does nothing unless the camera is not
        /// reporting busy and no earlier send is still pending.
        /// </summary>
        private object B_PED_BTN_OnRelease_5(object __EventInfo__)
        {
            SignalEventArgs e = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusExecutionContext __context__ = SplusThreadStartCode(e);
                    __context__.SourceCodeLine = 750;
                    // Both conditions must hold, so a release while GET_STATUS_BUSY is high, or
                    // while SEND_OK is 0, is dropped rather than queued.
                    if (Functions.TestForTrue(Functions.BoolToInt(Functions.TestForTrue(Functions.BoolToInt(GET_STATUS_BUSY  .Value == 0)) && Functions.TestForTrue(SEND_OK))))
                    { 
                        __context__.SourceCodeLine = 752;
                        // Clearing the gate before the first delay closes it for the whole send,
                        // until it is set again after the final delay.
                        SEND_OK = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 753;
                        Functions.Delay (  (int) ( 5 ) ) ; 
                        __context__.SourceCodeLine = 754;
                        // The raw input is copied to DEBUG before clamping, so DEBUG shows the
                        // unclamped value.
                        DATA1 = (ushort) ( B_PED_DATA_IN  .UshortValue ) ; 
                        __context__.SourceCodeLine = 755;
                        DEBUG  .Value = (ushort) ( DATA1 ) ; 
                        __context__.SourceCodeLine = 756;
                        // Inputs 0 to 3 become 0.
                        if (Functions.TestForTrue(Functions.BoolToInt( (DATA1 < 4) )))  
                            { 
                            __context__.SourceCodeLine = 756;
                            DATA1 = (ushort) ( 0 ) ; 
                            } 
                        
                    __context__.SourceCodeLine = 757;
                    // This check still sits inside the gated block; inputs 297 and above become
                    // 300, while 4 to 296 pass unchanged.
                    if (Functions.TestForTrue(Functions.BoolToInt( (DATA1 > 296) )))  
                        { 
                        __context__.SourceCodeLine = 757;
                        DATA1 = (ushort) ( 300 ) ; 
                        } 
                    
                    __context__.SourceCodeLine = 759;
                    // The hex text has one, two or three digits; the branches below add literal
                    // zeros so the command always carries three digits.
                    TEMP1__DOLLAR__ .UpdateValue ( Functions.ItoHex (  (int) ( DATA1 ) )  ) ; 
                    __context__.SourceCodeLine = 761;
                    if (Functions.TestForTrue(IP  .Value))
                        { 
                        __context__.SourceCodeLine = 763;
                        // Example: input 291 gives hex "123" and the command "OBP:123", while
                        // input 32 gives hex "20" and takes the next branch as "OBP:020".
                        if (Functions.TestForTrue(Functions.BoolToInt( (DATA1 >= 256) )))  
                            { 
                            __context__.SourceCodeLine = 765;
                            MakeString ( CAM_TX__DOLLAR__ , "GET /cgi-bin/aw_cam?cmd=OBP:{0}&res=1 HTTP/1.0\r\n\r\n", TEMP1__DOLLAR__ .PadLeft (  (int) ( 3 ) , '0') ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 767;
                            if (Functions.TestForTrue(Functions.BoolToInt( (DATA1 >= 16) )))  
                                { 
                                __context__.SourceCodeLine = 769;
                                MakeString ( CAM_TX__DOLLAR__ , "GET /cgi-bin/aw_cam?cmd=OBP:0{0}&res=1 HTTP/1.0\r\n\r\n", TEMP1__DOLLAR__ .PadLeft (  (int) ( 2 ) , '0') ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 773;
                                // Input 0 gives "0", sent as "OBP:000".
                                MakeString ( CAM_TX__DOLLAR__ , "GET /cgi-bin/aw_cam?cmd=OBP:00{0}&res=1 HTTP/1.0\r\n\r\n", TEMP1__DOLLAR__ .PadLeft (  (int) ( 1 ) , '0') ) ; 
                                } 
                            
                            }
                        
                        } 
                    
                    __context__.SourceCodeLine = 776;
                    // This is tested independently of IP, so if both inputs are high, both command
                    // strings are written to CAM_TX$ in turn; here the command is wrapped in STX
                    // and ETX control characters.
                    if (Functions.TestForTrue(RS422  .Value))
                        { 
                        __context__.SourceCodeLine = 778;
                        if (Functions.TestForTrue(Functions.BoolToInt( (DATA1 >= 256) )))  
                            { 
                            __context__.SourceCodeLine = 780;
                            MakeString ( CAM_TX__DOLLAR__ , "\u0002OBP:{0}\u0003", TEMP1__DOLLAR__ .PadLeft (  (int) ( 3 ) , '0') ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 782;
                            if (Functions.TestForTrue(Functions.BoolToInt( (DATA1 >= 16) )))  
                                { 
                                __context__.SourceCodeLine = 784;
                                MakeString ( CAM_TX__DOLLAR__ , "\u0002OBP:0{0}\u0003", TEMP1__DOLLAR__ .PadLeft (  (int) ( 2 ) , '0') ) ; 
                                } 
                            
                            else 
                                { 
                                __context__.SourceCodeLine = 788;
                                MakeString ( CAM_TX__DOLLAR__ , "\u0002OBP:00{0}\u0003", TEMP1__DOLLAR__ .PadLeft (  (int) ( 1 ) , '0') ) ; 
                                } 
                            
                            }
                        
                        } 
                    
                    __context__.SourceCodeLine = 791;
                    // The pause after writing the command holds the gate shut, spacing successive
                    // sends.
                    Functions.Delay (  (int) ( 50 ) ) ; 
                    __context__.SourceCodeLine = 792;
                    SEND_OK = (ushort) ( 1 ) ; 
                    } 
                }
                catch (Exception exception) { ObjectCatchHandler(exception); }
            }
            finally { ObjectFinallyHandler(e); }
                
            // The callback returns the module object, whether the gate passed or not.
            return this;
            
        }
        
    }
    
}
