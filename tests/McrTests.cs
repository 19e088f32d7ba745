/*
 * Runs the receiver client against a local device on a loopback address and checks the JSON in
 * both directions. Start records every event the client raises by name, calls Init and then
 * Subscribe, and waits until the client reports that it is communicating. Tests then either call a
 * client method and wait for the matching JSON at the device, or push JSON from the device and
 * poll the client's fields until the value lands. Channels are one-based in calls and messages and
 * zero-based in the client's arrays.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using FenlanixDevice;
using WelnoVan;
using Xunit;

namespace Tests
{
    // The receiver client against the device stand-in; each test has its own loopback address, as the hub registers an address once.
    public class McrTests
    {
        /// <summary>
        /// Event handlers add to this list while the test thread reads it, so every access takes
        /// its lock.
        /// </summary>
        private readonly List<string> events = new List<string>();

        private FenlanixMCRClass Start(string address, out Device device, string change = null)
        {
            device = new Device(address);
            // A change pushed before start is already there when the client first asks, which the
            // identity test relies on.
            if (change != null) device.Push(change);
            device.Start();
            FenlanixMCRClass mcr = new FenlanixMCRClass();
            foreach (EventInfo ev in typeof(FenlanixMCRClass).GetEvents())
            {
                // The recorded name drops the first "CustomSocket".Length characters of the event
                // name, leaving names such as RX3MuteState for the tests to check.
                string name = ev.Name.Substring("CustomSocket".Length);
                ev.AddEventHandler(mcr, new EventHandler((s, e) => { lock (events) events.Add(name); }));
            }
            mcr.Init(address);
            mcr.Subscribe();
            Assert.True(Support.Until(() => mcr.nCommunicating == 1 && Raised("Communicating"), 4000));
            return mcr;
        }

        private bool Raised(string name)
        {
            lock (events) return events.Contains(name);
        }

        private static string Sub(string path)
        {
            // Builds the subscription request for one path with a lifetime of 3600, so a test can
            // match it exactly.
            return "{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"lifetime\":3600}," + path + "}]}}}";
        }

        [Fact]
        public void InitAndSubscribeQueryTheIdentityAndSetTheDeviceType()
        {
            FenlanixMCRClass mcr = Start("127.0.0.61", out Device device, "{\"device\":{\"identity\":{\"product\":\"SLDW4CH\"}}}");
            Assert.True(device.WaitReceived("{\"device\":{\"identity\":{\"product\":null}}}", 0));
            Assert.True(Support.Until(() => Raised("DeviceIdentityProduct")));
            Assert.Equal("SLDW4CH", mcr.gsDeviceIdentityProduct);
            // The product SLDW4CH gives gnDevice the value 4.
            Assert.Equal(4, mcr.gnDevice);
            int identityQueries = 0;
            // Counts only identity queries the device logs from here on; a line starting "< " is
            // one the device received.
            device.Log += line => { if (line == "< {\"device\":{\"identity\":{\"product\":null}}}") Interlocked.Increment(ref identityQueries); };
            // After a pushed init the client begins again with the identity query, so exactly one
            // new query is expected.
            device.Push("{\"osc\":{\"init\":true}}");
            Assert.True(Support.Until(() => identityQueries == 1, 4000));
            Assert.False(device.WaitReceived(Sub("\"device\":{\"location\":null}")), "after an init the cycle starts again at the identity query");
        }

        [Fact]
        public void MuteSwitchSendsTheSetAndTheReportedStateLands()
        {
            FenlanixMCRClass mcr = Start("127.0.0.62", out Device device);
            // Channel 3 goes out as rx3 and its reported state lands at index 2; switch value 1 is
            // sent as true.
            mcr.SetAudioMuteSwitch(3, 1);
            Assert.True(device.WaitReceived("{\"rx3\":{\"mute_state\":true}}"));
            Assert.True(Support.Until(() => mcr.gnRXMuteState[2] == 1 && Raised("RX3MuteState")));
        }

        [Fact]
        public void LowCutSwitchSendsTheSetAndTheReportedStateLands()
        {
            FenlanixMCRClass mcr = Start("127.0.0.63", out Device device);
            // Switching on first means the later switch-off shows as a change from 1 back to 0.
            mcr.SetAudioLowCutSwitch(4, 1);
            Assert.True(Support.Until(() => mcr.gnRXLowCut[3] == 1));
            mcr.SetAudioLowCutSwitch(4, 0);
            Assert.True(device.WaitReceived("{\"audio\":{\"rx4\":{\"low_cut\":false}}}"));
            Assert.True(Support.Until(() => mcr.gnRXLowCut[3] == 0 && Raised("RX4LowCut")));
        }

        [Fact]
        public void LevelTrackingSubscribesAChannelOrTheMixerLevel()
        {
            FenlanixMCRClass mcr = Start("127.0.0.64", out Device device);
            // Channel 1 subscribes its own level under m, while channel 5 subscribes the mixer
            // level; the device's answers land in gnRXLevelDb[0] and gnMixerLevelDb.
            mcr.SetAudioLevelTracking(1, 1);
            Assert.True(device.WaitReceived(Sub("\"m\":{\"rx1\":{\"level\":null}}")));
            Assert.True(Support.Until(() => mcr.gnRXLevelDb[0] == -50 && Raised("RX1OutLevelDb")));
            mcr.SetAudioLevelTracking(5, 1);
            Assert.True(device.WaitReceived(Sub("\"m\":{\"mixer\":{\"level\":null}}")));
            Assert.True(Support.Until(() => mcr.gnMixerLevelDb == -40 && Raised("MixerOutLevelDb")));
        }

        [Fact]
        public void BatLifetimeTrackingSubscribesTheTransmittersLifetime()
        {
            FenlanixMCRClass mcr = Start("127.0.0.65", out Device device);
            mcr.SetBatLifetimeTracking(2, 1);
            Assert.True(device.WaitReceived(Sub("\"mates\":{\"tx2\":{\"bat_lifetime\":null}}")));
            Assert.True(Support.Until(() => mcr.gnTXBatLifetime[1] == 300 && Raised("TX2BatLifetime")));
        }

        [Fact]
        public void PushedReceiverValuesUpdateTheirFieldsAndEvents()
        {
            FenlanixMCRClass mcr = Start("127.0.0.66", out Device device);
            string[] changes = {
                "{\"rx2\":{\"name\":\"Lectern\"}}", "{\"rx2\":{\"state\":\"NOT_CONNECTED\"}}", "{\"rx2\":{\"state\":\"CONNECTED\"}}",
                "{\"rx2\":{\"rf_quality\":70}}", "{\"rx2\":{\"warnings\":[\"LOW_BATTERY\"]}}", "{\"rx2\":{\"mute_mode\":\"ON\"}}",
                "{\"rx2\":{\"pair\":{\"enable\":true}}}", "{\"audio\":{\"rx2\":{\"equalizer\":{\"preset\":\"MEDIA\"}}}}",
                "{\"audio\":{\"rx2\":{\"equalizer\":{\"custom\":[1,2,3,4,5,6,-7]}}}}", "{\"mates\":{\"tx2\":{\"bat_gauge\":55}}}",
                "{\"mates\":{\"tx2\":{\"bat_bars\":2}}}", "{\"mates\":{\"tx2\":{\"agc\":\"ON\"}}}" };
            // The AGC change is pushed last and is the only one awaited, so the fields read
            // afterwards are expected to have arrived in push order.
            foreach (string change in changes) device.Push(change);
            Assert.True(Support.Until(() => mcr.gnTXAGC[1] == "ON" && Raised("TX2AGC")));
            // Text comes through as sent. The CONNECTED state gives TX2Active 1, mute_mode ON and
            // pair enable true give 1, and the MEDIA preset gives 4.
            Assert.Equal(new object[] { "Lectern", "CONNECTED", (short)1, (short)70, "LOW_BATTERY", (short)1, (short)1, (short)4, (short)55, (short)2 },
                new object[] { mcr.gsRXName[1], mcr.gsRXState[1], mcr.gnTXActive[1], mcr.gnRXRFSignal[1], mcr.gsRXWarnings[1], mcr.gnRXMuteMode[1],
                    mcr.gnRXPairing[1], mcr.gnRXEquPreset[1], mcr.gnTXBatGauge[1], mcr.gnTXBatBars[1] });
            Assert.Equal(new short[] { 1, 2, 3, 4, 5, 6, -7 }, mcr.gnRX2EQCustom);
            foreach (string e in new[] { "RX2Name", "RX2State", "TX2Active", "RX2RFSignal", "RX2Warnings", "RX2MuteMode", "RX2Pairing", "RX2EquPreset", "RX2EQLevels", "TX2BatGauge", "TX2BatBars" })
                Assert.True(Raised(e), e);
            // An empty warnings list sets the warning text to an empty string.
            device.Push("{\"rx2\":{\"warnings\":[]}}");
            Assert.True(Support.Until(() => mcr.gsRXWarnings[1] == ""));
        }

        [Fact]
        public void OscErrorsResendTheChannelsSubscriptionResetOn404AndShowOtherCodes()
        {
            FenlanixMCRClass mcr = Start("127.0.0.67", out Device device);
            // Error 310 on a path makes the client send that path's subscription again.
            device.Push("{\"osc\":{\"error\":[{\"mates\":{\"tx3\":{\"agc\":[310]}}}]}}");
            Assert.True(device.WaitReceived(Sub("\"mates\":{\"tx3\":{\"agc\":null}}")));
            device.Push("{\"rx1\":{\"rf_quality\":80}}");
            Assert.True(Support.Until(() => mcr.gnRXRFSignal[0] == 80));
            // A 404 on a reported value resets its field to 0.
            device.Push("{\"osc\":{\"error\":[{\"rx1\":{\"rf_quality\":[404]}}]}}");
            Assert.True(Support.Until(() => mcr.gnRXRFSignal[0] == 0));
            // 406 and 409 show in OSCError as the bare code, while 500 on the subscription itself
            // shows as "Error #500".
            device.Push("{\"osc\":{\"error\":[{\"audio\":{\"rx2\":{\"low_cut\":[406]}}}]}}");
            Assert.True(Support.Until(() => mcr.OSCError == "406"));
            device.Push("{\"osc\":{\"error\":[{\"rx4\":{\"pair\":{\"enable\":[409]}}}]}}");
            Assert.True(Support.Until(() => mcr.OSCError == "409"));
            device.Push("{\"osc\":{\"error\":[{\"m\":{\"rx3\":{\"level\":[404]}}}]}}");
            Assert.True(Support.Until(() => Raised("RX3OutLevelDb")));
            device.Push("{\"osc\":{\"error\":[{\"osc\":{\"state\":{\"subscribe\":[500]}}}]}}");
            Assert.True(Support.Until(() => mcr.OSCError == "Error #500"));
        }

        [Fact]
        public void PassThruSendsItsTextAndAnUnhandledAnswerRaisesReceive()
        {
            FenlanixMCRClass mcr = Start("127.0.0.68", out Device device);
            // The text is sent unchanged. The device's error answer matches nothing the client
            // tracks, so it raises Receive and is kept whole in gsReceiveBuffer.
            mcr.PassThru("{\"system\":{\"uptime\":null}}");
            Assert.True(device.WaitReceived("{\"system\":{\"uptime\":null}}"));
            Assert.True(Support.Until(() => Raised("Receive")));
            Assert.Equal("{\"osc\":{\"error\":[{\"system\":{\"uptime\":[404]}}]}}", mcr.gsReceiveBuffer);
        }
    }
}
