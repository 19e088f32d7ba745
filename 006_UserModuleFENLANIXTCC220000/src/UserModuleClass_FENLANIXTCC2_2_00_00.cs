/*
 * Connects SIMPL signals to a FenlanixLANTALIA2Class client held in LANTALIA2FENLANIX.
 * LogosSimplSharpInitialize creates the client. LogosSplusInitialize builds the signals and
 * attaches the input handlers. FunctionMain waits for initialization, clears ISCOMMUNICATING and
 * calls INIT, which attaches the client event handlers and only then calls the client's Init with
 * the IPADDRESS text. Input handlers turn pushes, releases and serial changes into client calls.
 * Each client event handler copies one public client field onto the matching output. The client
 * instance and the static critical section are the only state shared between the two directions.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using WelnoVan;

namespace UserModule_FENLANIXTCC2_2_00_00
{
    /// <summary>
    /// S+ module that bridges SIMPL signals to the LANTALIA2 client. Inputs become client calls, and
    /// client events are copied onto outputs.
    /// </summary>
    public class UserModuleClass_FENLANIXTCC2_2_00_00 : SplusObject
    {
        /// <summary>
        /// Join indexes, counted separately for each signal kind. Analog and string outputs share
        /// one numbering: analog outputs take 0 to 4 and, through the EQ array, 14 to 20, while
        /// string outputs take 5 to 13.
        /// </summary>
        private const uint SUBSCRIBE__DigitalInput__ = 0u;
        private const uint AUDIO_MUTE_SWITCH_ON__DigitalInput__ = 1u;
        private const uint AUDIO_MUTE_SWITCH_OFF__DigitalInput__ = 2u;
        private const uint AUDIO_MUTE_SWITCH_TOGGLE__DigitalInput__ = 3u;
        private const uint AUDIO_LEVEL_TRACKING__DigitalInput__ = 4u;
        private const uint AUDIO_RESET__DigitalInput__ = 5u;
        /// <summary>
        /// The only serial input, so it is index 0 among analog/serial inputs.
        /// </summary>
        private const uint PASS_THRU_IN__AnalogSerialInput__ = 0u;
        private const uint ISCOMMUNICATING__DigitalOutput__ = 0u;
        private const uint AUDIO_MUTE_SWITCH__DigitalOutput__ = 1u;
        private const uint AUDIO_LEVELDB__AnalogSerialOutput__ = 0u;
        private const uint BEAM_ELEVATION__AnalogSerialOutput__ = 1u;
        private const uint BEAM_AZIMUTH__AnalogSerialOutput__ = 2u;
        private const uint LED_BRIGHTNESS__AnalogSerialOutput__ = 3u;
        private const uint AUDIO_ATTENUATION__AnalogSerialOutput__ = 4u;
        private const uint DEVICE_NAME__AnalogSerialOutput__ = 5u;
        private const uint DEVICE_LOCATION__AnalogSerialOutput__ = 6u;
        private const uint DEVICE_POSITION__AnalogSerialOutput__ = 7u;
        private const uint DEVICE_IDENTITY_PRODUCT__AnalogSerialOutput__ = 8u;
        private const uint AUDIO_SOURCE_DETECTION__AnalogSerialOutput__ = 9u;
        private const uint AUDIO_EQU_PRESET__AnalogSerialOutput__ = 10u;
        private const uint WARNINGS__AnalogSerialOutput__ = 11u;
        private const uint ERRORS__AnalogSerialOutput__ = 12u;
        private const uint PASS_THRU_OUT__AnalogSerialOutput__ = 13u;
        /// <summary>
        /// Base index of the seven-entry EQ array. LogosSplusInitialize adds 0 to 6, so the array
        /// occupies indexes 14 to 20, and any new analog or string output given one of those
        /// numbers would reuse an EQ index.
        /// </summary>
        private const uint AUDIO_EQ_LEVEL__AnalogSerialOutput__ = 14u;
        /// <summary>
        /// Parameter index for IPADDRESS, whose text INIT hands to the client's Init.
        /// </summary>
        private const uint IPADDRESS__Parameter__ = 10u;

        private const int CHAR_RECEIVEBUFFER = 1024;     // Maximum Length Of Receive Buffer.
        private const int CHAR_SENDBUFFER = 1024;        // Maximum Length Of Send Buffer.

        /// <summary>
        /// SUBSCRIBE gets both a push and a release handler, so the subscription follows the input
        /// level. The other inputs here act on push only, except AUDIO_LEVEL_TRACKING, which is
        /// listed below with its own pair.
        /// </summary>
        private DigitalInput SUBSCRIBE;
        private DigitalInput AUDIO_MUTE_SWITCH_ON;
        private DigitalInput AUDIO_MUTE_SWITCH_OFF;
        private DigitalInput AUDIO_MUTE_SWITCH_TOGGLE;
        /// <summary>
        /// Has a push and a release handler, so tracking is sent as 1 while the input is high and 0
        /// when it drops.
        /// </summary>
        private DigitalInput AUDIO_LEVEL_TRACKING;
        private DigitalInput AUDIO_RESET;

        /// <summary>
        /// Holds up to 256 characters. Every change forwards the whole current string to the
        /// client's PassThru.
        /// </summary>
        private StringInput PASS_THRU_IN;

        /// <summary>
        /// Forced to 0 in FunctionMain, then mirrors the client's nCommunicating each time the
        /// communicating event fires.
        /// </summary>
        private DigitalOutput ISCOMMUNICATING;
        /// <summary>
        /// Driven only by the client's mute event. The toggle handler also reads it as the current
        /// mute state, so it reflects the last reported value, not the last command sent.
        /// </summary>
        private DigitalOutput AUDIO_MUTE_SWITCH;

        /// <summary>
        /// Each analog output is overwritten with a client numeric field whenever that field's
        /// event fires. Nothing here scales or range-checks the value.
        /// </summary>
        private AnalogOutput AUDIO_LEVELDB;
        private AnalogOutput BEAM_ELEVATION;
        private AnalogOutput BEAM_AZIMUTH;
        private AnalogOutput LED_BRIGHTNESS;
        private AnalogOutput AUDIO_ATTENUATION;

        /// <summary>
        /// String outputs, each updated from one client string field in its own event handler.
        /// </summary>
        private StringOutput DEVICE_NAME;
        private StringOutput DEVICE_LOCATION;
        private StringOutput DEVICE_POSITION;
        private StringOutput DEVICE_IDENTITY_PRODUCT;
        private StringOutput AUDIO_SOURCE_DETECTION;
        private StringOutput AUDIO_EQU_PRESET;
        private StringOutput WARNINGS;
        private StringOutput ERRORS;

        /// <summary>
        /// Carries a copy of the client's gsReceiveBuffer, staged through GSRECEIVEBUFFER, each
        /// time the receive event fires.
        /// </summary>
        private StringOutput PASS_THRU_OUT;

        /// <summary>
        /// One-based array of seven analog outputs. Entries 1 to 7 are filled from
        /// gnAudioEQCustom[0] to [6].
        /// </summary>
        private InOutArray<AnalogOutput> AUDIO_EQ_LEVEL;

        /// <summary>
        /// Read as text by INIT and passed to the client's Init as its address.
        /// </summary>
        private StringParameter IPADDRESS;

        /// <summary>
        /// ASCII buffer of up to 1024 characters. FENLANIX_SOCKETRECEIVE uses it to stage the
        /// client's receive buffer before copying it to PASS_THRU_OUT.
        /// </summary>
        private CrestronString GSRECEIVEBUFFER;
        private CrestronString GSSENDBUFFER;

        /// <summary>
        /// Set to 0 in FunctionMain before INIT.
        /// </summary>
        private ushort GNPROCESSBUFFER;
        private ushort GNACTIVECOUNTER;

        /// <summary>
        /// Created in LogosSimplSharpInitialize. Every input handler calls into it, and every event
        /// handler reads its fields, so it must exist before INIT runs.
        /// </summary>
        private FenlanixLANTALIA2Class LANTALIA2FENLANIX;

        private SplusNVRAM _SplusNVRAM;

        /// <summary>
        /// Static, so one lock is shared by every instance of this module class. Each event
        /// subscription in INIT happens while holding it, which keeps instances from attaching
        /// handlers at the same moment.
        /// </summary>
        private static CCriticalSection g_criticalSection = new CCriticalSection();

        /// <summary>
        /// Writes a version trace, attaches one handler to each client event, each inside its own
        /// lock and release, and starts the client last. A handler attached after Init would miss
        /// any event the client raised before it was attached.
        /// </summary>
        private void INIT(SplusExecutionContext context)
        {
            // The three numbers are formatted as decimal integers into a dotted version line on
            // the trace output.
            Trace("WelnoVanModule ver. {0:d}.{1:d}.{2:d}. \r\n", new object[] { (ushort)1, (ushort)2, (ushort)0 });

            // Register method to respond to client class events
            try
            {
                // The lock is taken and released around each single subscription rather than once
                // for all of them, so other instances can interleave between steps.
                g_criticalSection.Enter();
                // Receive events copy the client's buffer to PASS_THRU_OUT through
                // FENLANIX_SOCKETRECEIVE.
                LANTALIA2FENLANIX.CustomSocketReceive += new EventHandler(FENLANIX_SOCKETRECEIVE);
            }
            finally { g_criticalSection.Leave(); }
            try
            {
                g_criticalSection.Enter();
                // Drives ISCOMMUNICATING from the client's nCommunicating.
                LANTALIA2FENLANIX.CustomSocketCommunicating += new EventHandler(FENLANIX_SOCKETCOMMUNICATING);
            }
            finally { g_criticalSection.Leave(); }

            try
            {
                g_criticalSection.Enter();
                // The four device events below each copy one client string to its matching string
                // output.
                LANTALIA2FENLANIX.CustomSocketDeviceName += new EventHandler(FENLANIX_DEVICENAME);
            }
            finally { g_criticalSection.Leave(); }
            try
            {
                g_criticalSection.Enter();
                LANTALIA2FENLANIX.CustomSocketDeviceLocation += new EventHandler(FENLANIX_DEVICELOCATION);
            }
            finally { g_criticalSection.Leave(); }
            try
            {
                g_criticalSection.Enter();
                LANTALIA2FENLANIX.CustomSocketDevicePosition += new EventHandler(FENLANIX_DEVICEPOSITION);
            }
            finally { g_criticalSection.Leave(); }
            try
            {
                g_criticalSection.Enter();
                LANTALIA2FENLANIX.CustomSocketDeviceIdentityProduct += new EventHandler(FENLANIX_DEVICEIDENTITYPRODUCT);
            }
            finally { g_criticalSection.Leave(); }

            try
            {
                g_criticalSection.Enter();
                // The audio level event feeds the AUDIO_LEVELDB analog output from
                // gnAudioOut1LevelDb.
                LANTALIA2FENLANIX.CustomSocketAudioOutLevelDb += new EventHandler(FENLANIX_AUDIOOUT1LEVELDB);
            }
            finally { g_criticalSection.Leave(); }
            try
            {
                g_criticalSection.Enter();
                LANTALIA2FENLANIX.CustomSocketAudioEquPreset += new EventHandler(FENLANIX_AUDIOEQUPRESET);
            }
            finally { g_criticalSection.Leave(); }
            try
            {
                g_criticalSection.Enter();
                // A single EQ-levels event updates all seven AUDIO_EQ_LEVEL outputs at once.
                LANTALIA2FENLANIX.CustomSocketAudioEQLevels += new EventHandler(FENLANIX_AUDIOEQULEVELS);
            }
            finally { g_criticalSection.Leave(); }
            try
            {
                g_criticalSection.Enter();
                // The mute event is the only writer of AUDIO_MUTE_SWITCH, which the toggle handler
                // depends on.
                LANTALIA2FENLANIX.CustomSocketAudioMute += new EventHandler(FENLANIX_AUDIOMUTESWITCH);
            }
            finally { g_criticalSection.Leave(); }
            try
            {
                g_criticalSection.Enter();
                LANTALIA2FENLANIX.CustomSocketAudioSourceDetection += new EventHandler(FENLANIX_AUDIOSOURCEDETECTION);
            }
            finally { g_criticalSection.Leave(); }
            try
            {
                g_criticalSection.Enter();
                LANTALIA2FENLANIX.CustomSocketAudioAttenutation += new EventHandler(FENLANIX_AUDIOATTENUATION);
            }
            finally { g_criticalSection.Leave(); }

            try
            {
                g_criticalSection.Enter();
                LANTALIA2FENLANIX.CustomSocketBeamElevation += new EventHandler(FENLANIX_BEAMELEVATION);
            }
            finally { g_criticalSection.Leave(); }
            try
            {
                g_criticalSection.Enter();
                LANTALIA2FENLANIX.CustomSocketBeamAzimuth += new EventHandler(FENLANIX_BEAMAZIMUTH);
            }
            finally { g_criticalSection.Leave(); }

            try
            {
                g_criticalSection.Enter();
                LANTALIA2FENLANIX.CustomSocketLEDBrightness += new EventHandler(FENLANIX_LEDBRIGHTNESS);
            }
            finally { g_criticalSection.Leave(); }

            try
            {
                g_criticalSection.Enter();
                // Error events go to the ERRORS string output.
                LANTALIA2FENLANIX.CustomSocketOSCError += new EventHandler(FENLANIX_OSCERROR);
            }
            finally { g_criticalSection.Leave(); }

            // Runs after every handler above is attached, so anything the client raises from here
            // on is delivered. The address is the IPADDRESS parameter's text.
            LANTALIA2FENLANIX.Init(IPADDRESS.ToString());
        }

        /// <summary>
        /// Push handler for SUBSCRIBE: asks the client to subscribe. The paired release handler
        /// unsubscribes, so holding the input high keeps the subscription active.
        /// </summary>
        private object SUBSCRIBE_OnPush_0(object __EventInfo__)
        {
            // The S+ runtime passes the signal event as object; the cast recovers its arguments
            // for the start and finally calls.
            SignalEventArgs args = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    // Must run before the client call to set up the S+ thread context for this
                    // event. ObjectFinallyHandler(args) in the outer finally pairs with it.
                    SplusThreadStartCode(args);
                    LANTALIA2FENLANIX.Subscribe();
                }
                catch (Exception ex)
                {
                    // An exception from the client call is routed to the S+ catch handler instead
                    // of escaping the event thread. The finally block still runs afterwards.
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(args);
            }
            // Returning this satisfies the S+ handler signature. The value carries no result.
            return this;
        }

        /// <summary>
        /// Release of SUBSCRIBE undoes the push by calling Unsubscribe, wrapped the same way as
        /// every input handler.
        /// </summary>
        private object SUBSCRIBE_OnRelease_1(object __EventInfo__)
        {
            SignalEventArgs args = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(args);
                    LANTALIA2FENLANIX.Unsubscribe();
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(args);
            }
            return this;
        }

        /// <summary>
        /// Sends mute on (1). The AUDIO_MUTE_SWITCH output only changes when the client later
        /// reports the mute state.
        /// </summary>
        private object AUDIO_MUTE_SWITCH_ON_OnPush_2(object __EventInfo__)
        {
            SignalEventArgs args = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(args);
                    LANTALIA2FENLANIX.SetAudioMuteSwitch(1);
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(args);
            }
            return this;
        }

        /// <summary>
        /// Sends mute off (0) through the same client call as the on handler.
        /// </summary>
        private object AUDIO_MUTE_SWITCH_OFF_OnPush_3(object __EventInfo__)
        {
            SignalEventArgs args = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(args);
                    LANTALIA2FENLANIX.SetAudioMuteSwitch(0);
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(args);
            }
            return this;
        }

        /// <summary>
        /// Inverts the mute state last reported by the client.
        /// </summary>
        private object AUDIO_MUTE_SWITCH_TOGGLE_OnPush_4(object __EventInfo__)
        {
            SignalEventArgs args = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(args);
                    // If the output reads 1 it sends 0, otherwise 1. Because the output changes
                    // only on client feedback, two pushes before any report both send the same
                    // value.
                    if (Functions.TestForTrue(AUDIO_MUTE_SWITCH.Value)) LANTALIA2FENLANIX.SetAudioMuteSwitch(0);
                    else LANTALIA2FENLANIX.SetAudioMuteSwitch(1);
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(args);
            }
            return this;
        }

        /// <summary>
        /// Push sends tracking 1 and the release handler below sends 0, so the device setting
        /// follows the input level.
        /// </summary>
        private object AUDIO_LEVEL_TRACKING_OnPush_5(object __EventInfo__)
        {
            SignalEventArgs args = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(args);
                    LANTALIA2FENLANIX.SetAudioLevelTracking(1);
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(args);
            }
            return this;
        }

        private object AUDIO_LEVEL_TRACKING_OnRelease_6(object __EventInfo__)
        {
            SignalEventArgs args = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(args);
                    LANTALIA2FENLANIX.SetAudioLevelTracking(0);
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(args);
            }
            return this;
        }

        /// <summary>
        /// Push only. A release does nothing, so holding the input high sends a single reset.
        /// </summary>
        private object AUDIO_RESET_OnPush_7(object __EventInfo__)
        {
            SignalEventArgs args = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(args);
                    LANTALIA2FENLANIX.SetAudioReset();
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(args);
            }
            return this;
        }

        // PASS THRU COMMAND.
        private object PASS_THRU_IN_OnChange_8(object __EventInfo__)
        {
            // The handler reads PASS_THRU_IN at run time, so it sends whatever text the input
            // holds when the handler executes.
            SignalEventArgs args = (SignalEventArgs)__EventInfo__;
            try
            {
                try
                {
                    SplusThreadStartCode(args);
                    LANTALIA2FENLANIX.PassThru(PASS_THRU_IN.ToString()); // Pass to Module for processing
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler(args);
            }
            return this;
        }

        /// <summary>
        /// Called by the client's receive event. Copies the client's receive buffer through
        /// GSRECEIVEBUFFER onto PASS_THRU_OUT.
        /// </summary>
        public void FENLANIX_SOCKETRECEIVE(object __sender__, EventArgs E)
        {
            FenlanixLANTALIA2Class FENLANIX = (FenlanixLANTALIA2Class)__sender__;
            try
            {
                // These handlers are entered from client events rather than S+ inputs, so they use
                // the delegate start code paired with the parameterless ObjectFinallyHandler. With
                // no catch, an exception still runs the finally and then propagates to the code
                // that raised the event.
                SplusSimplSharpDelegateThreadStartCode();
                // Values are read from the LANTALIA2FENLANIX field rather than from the event
                // sender.
                GSRECEIVEBUFFER.UpdateValue(LANTALIA2FENLANIX.gsReceiveBuffer);
                // Copies the staged buffer, not the client field directly, so PASS_THRU_OUT gets
                // the ASCII staging buffer's contents.
                PASS_THRU_OUT.UpdateValue(GSRECEIVEBUFFER);
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        /// <summary>
        /// Mirrors the client's communicating flag. Events from the client during or after Init
        /// update ISCOMMUNICATING after FunctionMain's initial 0.
        /// </summary>
        public void FENLANIX_SOCKETCOMMUNICATING(object __sender__, EventArgs E)
        {
            FenlanixLANTALIA2Class FENLANIX = (FenlanixLANTALIA2Class)__sender__;
            try
            {
                SplusSimplSharpDelegateThreadStartCode();
                // The client value is assigned directly to the digital output's Value.
                ISCOMMUNICATING.Value = LANTALIA2FENLANIX.nCommunicating;
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        /// <summary>
        /// Each of the device handlers that follow has the same shape: start code, one UpdateValue
        /// from a client string field, then the finally handler.
        /// </summary>
        public void FENLANIX_DEVICENAME(object __sender__, EventArgs E)
        {
            FenlanixLANTALIA2Class FENLANIX = (FenlanixLANTALIA2Class)__sender__;
            try
            {
                SplusSimplSharpDelegateThreadStartCode();
                DEVICE_NAME.UpdateValue(LANTALIA2FENLANIX.gsDeviceName);
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        public void FENLANIX_DEVICELOCATION(object __sender__, EventArgs E)
        {
            FenlanixLANTALIA2Class FENLANIX = (FenlanixLANTALIA2Class)__sender__;
            try
            {
                SplusSimplSharpDelegateThreadStartCode();
                DEVICE_LOCATION.UpdateValue(LANTALIA2FENLANIX.gsDeviceLocation);
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        public void FENLANIX_DEVICEPOSITION(object __sender__, EventArgs E)
        {
            FenlanixLANTALIA2Class FENLANIX = (FenlanixLANTALIA2Class)__sender__;
            try
            {
                SplusSimplSharpDelegateThreadStartCode();
                DEVICE_POSITION.UpdateValue(LANTALIA2FENLANIX.gsDevicePosition);
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        public void FENLANIX_DEVICEIDENTITYPRODUCT(object __sender__, EventArgs E)
        {
            FenlanixLANTALIA2Class FENLANIX = (FenlanixLANTALIA2Class)__sender__;
            try
            {
                SplusSimplSharpDelegateThreadStartCode();
                DEVICE_IDENTITY_PRODUCT.UpdateValue(LANTALIA2FENLANIX.gsDeviceIdentityProduct);
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        /// <summary>
        /// Copies gnAudioOut1LevelDb straight onto the AUDIO_LEVELDB analog output.
        /// </summary>
        public void FENLANIX_AUDIOOUT1LEVELDB(object __sender__, EventArgs E)
        {
            FenlanixLANTALIA2Class FENLANIX = (FenlanixLANTALIA2Class)__sender__;
            try
            {
                SplusSimplSharpDelegateThreadStartCode();
                AUDIO_LEVELDB.Value = LANTALIA2FENLANIX.gnAudioOut1LevelDb;
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        /// <summary>
        /// The only writer of AUDIO_MUTE_SWITCH. The toggle handler reads this value to choose its
        /// next command.
        /// </summary>
        public void FENLANIX_AUDIOMUTESWITCH(object __sender__, EventArgs E)
        {
            FenlanixLANTALIA2Class FENLANIX = (FenlanixLANTALIA2Class)__sender__;
            try
            {
                SplusSimplSharpDelegateThreadStartCode();
                AUDIO_MUTE_SWITCH.Value = LANTALIA2FENLANIX.gnAudioMute;
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        public void FENLANIX_AUDIOEQUPRESET(object __sender__, EventArgs E)
        {
            FenlanixLANTALIA2Class FENLANIX = (FenlanixLANTALIA2Class)__sender__;
            try
            {
                SplusSimplSharpDelegateThreadStartCode();
                AUDIO_EQU_PRESET.UpdateValue(LANTALIA2FENLANIX.gsAudioEquPreset);
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        /// <summary>
        /// Copies seven client EQ values onto the one-based output array.
        /// </summary>
        public void FENLANIX_AUDIOEQULEVELS(object __sender__, EventArgs E)
        {
            FenlanixLANTALIA2Class FENLANIX = (FenlanixLANTALIA2Class)__sender__;
            try
            {
                SplusSimplSharpDelegateThreadStartCode();
                // The array index is one more than the client index. For example,
                // gnAudioEQCustom[0] lands on AUDIO_EQ_LEVEL[1], output index 14, and
                // gnAudioEQCustom[6] lands on AUDIO_EQ_LEVEL[7], index 20.
                AUDIO_EQ_LEVEL[1].Value = LANTALIA2FENLANIX.gnAudioEQCustom[0];
                AUDIO_EQ_LEVEL[2].Value = LANTALIA2FENLANIX.gnAudioEQCustom[1];
                AUDIO_EQ_LEVEL[3].Value = LANTALIA2FENLANIX.gnAudioEQCustom[2];
                AUDIO_EQ_LEVEL[4].Value = LANTALIA2FENLANIX.gnAudioEQCustom[3];
                AUDIO_EQ_LEVEL[5].Value = LANTALIA2FENLANIX.gnAudioEQCustom[4];
                AUDIO_EQ_LEVEL[6].Value = LANTALIA2FENLANIX.gnAudioEQCustom[5];
                AUDIO_EQ_LEVEL[7].Value = LANTALIA2FENLANIX.gnAudioEQCustom[6];
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        public void FENLANIX_AUDIOSOURCEDETECTION(object __sender__, EventArgs E)
        {
            FenlanixLANTALIA2Class FENLANIX = (FenlanixLANTALIA2Class)__sender__;
            try
            {
                SplusSimplSharpDelegateThreadStartCode();
                AUDIO_SOURCE_DETECTION.UpdateValue(LANTALIA2FENLANIX.gsAudioSourceDetection);
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        /// <summary>
        /// The analog handlers from here to LED brightness each copy one client numeric field
        /// unchanged onto one analog output.
        /// </summary>
        public void FENLANIX_AUDIOATTENUATION(object __sender__, EventArgs E)
        {
            FenlanixLANTALIA2Class FENLANIX = (FenlanixLANTALIA2Class)__sender__;
            try
            {
                SplusSimplSharpDelegateThreadStartCode();
                AUDIO_ATTENUATION.Value = LANTALIA2FENLANIX.gnAudioAttenuation;
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        public void FENLANIX_BEAMELEVATION(object __sender__, EventArgs E)
        {
            FenlanixLANTALIA2Class FENLANIX = (FenlanixLANTALIA2Class)__sender__;
            try
            {
                SplusSimplSharpDelegateThreadStartCode();
                BEAM_ELEVATION.Value = LANTALIA2FENLANIX.gnBeamElevation;
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        public void FENLANIX_BEAMAZIMUTH(object __sender__, EventArgs E)
        {
            FenlanixLANTALIA2Class FENLANIX = (FenlanixLANTALIA2Class)__sender__;
            try
            {
                SplusSimplSharpDelegateThreadStartCode();
                BEAM_AZIMUTH.Value = LANTALIA2FENLANIX.gnBeamAzimuth;
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        public void FENLANIX_LEDBRIGHTNESS(object __sender__, EventArgs E)
        {
            FenlanixLANTALIA2Class FENLANIX = (FenlanixLANTALIA2Class)__sender__;
            try
            {
                SplusSimplSharpDelegateThreadStartCode();
                LED_BRIGHTNESS.Value = LANTALIA2FENLANIX.gnLEDBrightness;
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        /// <summary>
        /// Copies the client's OSCError text onto the ERRORS string output.
        /// </summary>
        public void FENLANIX_OSCERROR(object __sender__, EventArgs E)
        {
            FenlanixLANTALIA2Class FENLANIX = (FenlanixLANTALIA2Class)__sender__;
            try
            {
                SplusSimplSharpDelegateThreadStartCode();
                ERRORS.UpdateValue(LANTALIA2FENLANIX.OSCError);
            }
            finally
            {
                ObjectFinallyHandler();
            }
        }

        /// <summary>
        /// S+ entry point: after initialization completes it sets starting values and runs INIT.
        /// Any exception is passed to ObjectCatchHandler, so a failure in INIT does not propagate
        /// out of FunctionMain.
        /// </summary>
        public override object FunctionMain(object __obj__)
        {
            try
            {
                try
                {
                    SplusExecutionContext context = SplusFunctionMainStartCode();
                    // Blocks until the runtime finishes initialization, so the signals built in
                    // LogosSplusInitialize exist before they are written here.
                    WaitForInitializationComplete();
                    // These defaults are set before INIT, so a communicating event raised during
                    // Init is not overwritten.
                    GNPROCESSBUFFER = 0;
                    ISCOMMUNICATING.Value = 0;
                    // Attaches the client event handlers and starts the client. It dereferences
                    // LANTALIA2FENLANIX, which LogosSimplSharpInitialize creates.
                    INIT(context);
                }
                catch (Exception ex)
                {
                    ObjectCatchHandler(ex);
                }
            }
            finally
            {
                ObjectFinallyHandler();
            }
            return __obj__;
        }

        /// <summary>
        /// Builds every signal object and registers it in the runtime list for its kind under its
        /// index constant, then attaches the input handlers once all signals exist.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            _SplusNVRAM = new SplusNVRAM(this);

            // Both buffers are ASCII, with lengths taken from the buffer-size constants.
            GSRECEIVEBUFFER = new CrestronString(CrestronStringEncoding.eEncodingASCII, CHAR_RECEIVEBUFFER, this);
            GSSENDBUFFER = new CrestronString(CrestronStringEncoding.eEncodingASCII, CHAR_SENDBUFFER, this);

            SUBSCRIBE = new DigitalInput(SUBSCRIBE__DigitalInput__, this);
            m_DigitalInputList.Add(SUBSCRIBE__DigitalInput__, SUBSCRIBE);

            AUDIO_MUTE_SWITCH_ON = new DigitalInput(AUDIO_MUTE_SWITCH_ON__DigitalInput__, this);
            m_DigitalInputList.Add(AUDIO_MUTE_SWITCH_ON__DigitalInput__, AUDIO_MUTE_SWITCH_ON);

            AUDIO_MUTE_SWITCH_OFF = new DigitalInput(AUDIO_MUTE_SWITCH_OFF__DigitalInput__, this);
            m_DigitalInputList.Add(AUDIO_MUTE_SWITCH_OFF__DigitalInput__, AUDIO_MUTE_SWITCH_OFF);

            AUDIO_MUTE_SWITCH_TOGGLE = new DigitalInput(AUDIO_MUTE_SWITCH_TOGGLE__DigitalInput__, this);
            m_DigitalInputList.Add(AUDIO_MUTE_SWITCH_TOGGLE__DigitalInput__, AUDIO_MUTE_SWITCH_TOGGLE);

            AUDIO_LEVEL_TRACKING = new DigitalInput(AUDIO_LEVEL_TRACKING__DigitalInput__, this);
            m_DigitalInputList.Add(AUDIO_LEVEL_TRACKING__DigitalInput__, AUDIO_LEVEL_TRACKING);

            AUDIO_RESET = new DigitalInput(AUDIO_RESET__DigitalInput__, this);
            m_DigitalInputList.Add(AUDIO_RESET__DigitalInput__, AUDIO_RESET);

            ISCOMMUNICATING = new DigitalOutput(ISCOMMUNICATING__DigitalOutput__, this);
            m_DigitalOutputList.Add(ISCOMMUNICATING__DigitalOutput__, ISCOMMUNICATING);

            AUDIO_MUTE_SWITCH = new DigitalOutput(AUDIO_MUTE_SWITCH__DigitalOutput__, this);
            m_DigitalOutputList.Add(AUDIO_MUTE_SWITCH__DigitalOutput__, AUDIO_MUTE_SWITCH);

            AUDIO_LEVELDB = new AnalogOutput(AUDIO_LEVELDB__AnalogSerialOutput__, this);
            m_AnalogOutputList.Add(AUDIO_LEVELDB__AnalogSerialOutput__, AUDIO_LEVELDB);

            BEAM_ELEVATION = new AnalogOutput(BEAM_ELEVATION__AnalogSerialOutput__, this);
            m_AnalogOutputList.Add(BEAM_ELEVATION__AnalogSerialOutput__, BEAM_ELEVATION);

            BEAM_AZIMUTH = new AnalogOutput(BEAM_AZIMUTH__AnalogSerialOutput__, this);
            m_AnalogOutputList.Add(BEAM_AZIMUTH__AnalogSerialOutput__, BEAM_AZIMUTH);

            LED_BRIGHTNESS = new AnalogOutput(LED_BRIGHTNESS__AnalogSerialOutput__, this);
            m_AnalogOutputList.Add(LED_BRIGHTNESS__AnalogSerialOutput__, LED_BRIGHTNESS);

            AUDIO_ATTENUATION = new AnalogOutput(AUDIO_ATTENUATION__AnalogSerialOutput__, this);
            m_AnalogOutputList.Add(AUDIO_ATTENUATION__AnalogSerialOutput__, AUDIO_ATTENUATION);

            // Seven entries, addressed 1 to 7 by the loop below.
            AUDIO_EQ_LEVEL = new InOutArray<AnalogOutput>(7u, this);
            for (uint i = 0u; i < 7u; i++)
            {
                // Loop index i fills entry i + 1 with output index 14 + i. For example, i = 0
                // gives entry 1 at index 14.
                AUDIO_EQ_LEVEL[i + 1u] = new AnalogOutput(AUDIO_EQ_LEVEL__AnalogSerialOutput__ + i, this);
                m_AnalogOutputList.Add(AUDIO_EQ_LEVEL__AnalogSerialOutput__ + i, AUDIO_EQ_LEVEL[i + 1u]);
            }

            // The 256 sets the input's maximum string length.
            PASS_THRU_IN = new StringInput(PASS_THRU_IN__AnalogSerialInput__, 256, this);
            m_StringInputList.Add(PASS_THRU_IN__AnalogSerialInput__, PASS_THRU_IN);

            DEVICE_NAME = new StringOutput(DEVICE_NAME__AnalogSerialOutput__, this);
            m_StringOutputList.Add(DEVICE_NAME__AnalogSerialOutput__, DEVICE_NAME);

            DEVICE_LOCATION = new StringOutput(DEVICE_LOCATION__AnalogSerialOutput__, this);
            m_StringOutputList.Add(DEVICE_LOCATION__AnalogSerialOutput__, DEVICE_LOCATION);

            DEVICE_POSITION = new StringOutput(DEVICE_POSITION__AnalogSerialOutput__, this);
            m_StringOutputList.Add(DEVICE_POSITION__AnalogSerialOutput__, DEVICE_POSITION);

            DEVICE_IDENTITY_PRODUCT = new StringOutput(DEVICE_IDENTITY_PRODUCT__AnalogSerialOutput__, this);
            m_StringOutputList.Add(DEVICE_IDENTITY_PRODUCT__AnalogSerialOutput__, DEVICE_IDENTITY_PRODUCT);

            AUDIO_SOURCE_DETECTION = new StringOutput(AUDIO_SOURCE_DETECTION__AnalogSerialOutput__, this);
            m_StringOutputList.Add(AUDIO_SOURCE_DETECTION__AnalogSerialOutput__, AUDIO_SOURCE_DETECTION);

            AUDIO_EQU_PRESET = new StringOutput(AUDIO_EQU_PRESET__AnalogSerialOutput__, this);
            m_StringOutputList.Add(AUDIO_EQU_PRESET__AnalogSerialOutput__, AUDIO_EQU_PRESET);

            WARNINGS = new StringOutput(WARNINGS__AnalogSerialOutput__, this);
            m_StringOutputList.Add(WARNINGS__AnalogSerialOutput__, WARNINGS);

            ERRORS = new StringOutput(ERRORS__AnalogSerialOutput__, this);
            m_StringOutputList.Add(ERRORS__AnalogSerialOutput__, ERRORS);

            PASS_THRU_OUT = new StringOutput(PASS_THRU_OUT__AnalogSerialOutput__, this);
            m_StringOutputList.Add(PASS_THRU_OUT__AnalogSerialOutput__, PASS_THRU_OUT);

            IPADDRESS = new StringParameter(IPADDRESS__Parameter__, this);
            m_ParameterList.Add(IPADDRESS__Parameter__, IPADDRESS);

            // Handlers are attached only after every signal is created and registered, so each
            // handler can reach all the outputs it writes.
            SUBSCRIBE.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(SUBSCRIBE_OnPush_0), false));
            SUBSCRIBE.OnDigitalRelease.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(SUBSCRIBE_OnRelease_1), false));
            AUDIO_MUTE_SWITCH_ON.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(AUDIO_MUTE_SWITCH_ON_OnPush_2), false));
            AUDIO_MUTE_SWITCH_OFF.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(AUDIO_MUTE_SWITCH_OFF_OnPush_3), false));
            AUDIO_MUTE_SWITCH_TOGGLE.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(AUDIO_MUTE_SWITCH_TOGGLE_OnPush_4), false));
            AUDIO_LEVEL_TRACKING.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(AUDIO_LEVEL_TRACKING_OnPush_5), false));
            AUDIO_LEVEL_TRACKING.OnDigitalRelease.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(AUDIO_LEVEL_TRACKING_OnRelease_6), false));
            AUDIO_RESET.OnDigitalPush.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(AUDIO_RESET_OnPush_7), false));
            PASS_THRU_IN.OnSerialChange.Add(new InputChangeHandlerWrapper(new SmartThreadSPLUSGLobalEventHandler(PASS_THRU_IN_OnChange_8), false));

            // SplusNVRAM declares no fields, so the attribute list it populates is empty.
            _SplusNVRAM.PopulateCustomAttributeList(true);

            NVRAM = _SplusNVRAM;
        }

        /// <summary>
        /// Creates the client that INIT and every handler use. Nothing is attached to it here.
        /// </summary>
        public override void LogosSimplSharpInitialize()
        {
            LANTALIA2FENLANIX = new FenlanixLANTALIA2Class();
        }

        public UserModuleClass_FENLANIXTCC2_2_00_00(string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType)
            : base(InstanceName, ReferenceID, nEncodingType)
        {
        }

        /// <summary>
        /// Returns 1 for null and 0 otherwise, giving S+ code an integer truth value instead of a
        /// bool.
        /// </summary>
        public int IsNull(object obj)
        {
            return (obj == null) ? 1 : 0;
        }

        /// <summary>
        /// Empty structure passed as the module's NVRAM in LogosSplusInitialize.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
            public SplusNVRAM(SplusObject __caller__) : base(__caller__)
            {
            }
        }

        /// <summary>
        /// Exposes CEvent with bool results turned into 1 or 0 integers for S+ callers.
        /// </summary>
        public class __CEvent__ : CEvent
        {
            public __CEvent__()
            {
            }

            public new void Close()
            {
                base.Close();
            }

            public new int Reset()
            {
                return base.Reset() ? 1 : 0;
            }

            public new int Set()
            {
                return base.Set() ? 1 : 0;
            }

            /// <summary>
            /// Returns 1 when the base Wait returns true within timeOutInMs, and 0 otherwise.
            /// </summary>
            public new int Wait(int timeOutInMs)
            {
                return base.Wait(timeOutInMs) ? 1 : 0;
            }
        }

        /// <summary>
        /// Same integer wrapping for CMutex: WaitForMutex returns 1 or 0 from the base bool, and
        /// Close and ReleaseMutex pass through unchanged.
        /// </summary>
        public class __CMutex__ : CMutex
        {
            public __CMutex__()
            {
            }

            public new void Close()
            {
                base.Close();
            }

            public new void ReleaseMutex()
            {
                base.ReleaseMutex();
            }

            public new int WaitForMutex()
            {
                return base.WaitForMutex() ? 1 : 0;
            }
        }
    }
}
