using System.Collections.Generic;
using System.Threading;
using FenlanixDevice;
using Newtonsoft.Json.Linq;
using SimplHost;
using Xunit;

namespace Tests
{
    // Each test has its own device stand-in on its own loopback address: the hub registers an address once.
    public class FenlanixModuleTests
    {
        private static ModuleHost Start(string address, out Device device)
        {
            device = new Device(address);
            device.Start();
            ModuleHost host = ModuleHost.Start("FENLANIXTCC2_2_00_00", new Dictionary<string, string> { { "IPADDRESS", address } });
            host.Set("SUBSCRIBE", "1");
            Assert.True(host.WaitFor("ISCOMMUNICATING", "1", 4000));
            return host;
        }

        private static void Push(ModuleHost host, string input)
        {
            host.Set(input, "1");
            host.Set(input, "0");
        }

        private static void Expect(ModuleHost host, string name, params string[] values)
        {
            // Once enough values have arrived, the whole history must match, so any extra or
            // missing change fails the test.
            Support.Until(() => host.Values(name).Count >= values.Length);
            Assert.Equal(values, host.Values(name));
        }

        [Fact]
        public void StartQueriesTheIdentityAndShowsItsAnswer()
        {
            ModuleHost host = Start("127.0.0.2", out Device device);
            // A timeout of 0 checks only what has already arrived, so the identity query must have
            // reached the device before Start returned.
            Assert.True(device.WaitReceived("{\"device\":{\"identity\":{\"product\":null}}}", 0));
            // LANTALIA2 comes from the device's state.json.
            Assert.True(host.WaitFor("DEVICE_IDENTITY_PRODUCT", "LANTALIA2"));
        }

        [Fact]
        public void MuteOnToggleOffShowTheReportedMute()
        {
            ModuleHost host = Start("127.0.0.3", out Device device);
            // Each output value is the device's echo of a set, so each toggle gives the opposite
            // of the mute shown before it.
            Push(host, "AUDIO_MUTE_SWITCH_ON");
            Expect(host, "AUDIO_MUTE_SWITCH", "1");
            Push(host, "AUDIO_MUTE_SWITCH_TOGGLE");
            Expect(host, "AUDIO_MUTE_SWITCH", "1", "0");
            Push(host, "AUDIO_MUTE_SWITCH_TOGGLE");
            Expect(host, "AUDIO_MUTE_SWITCH", "1", "0", "1");
            Push(host, "AUDIO_MUTE_SWITCH_OFF");
            Expect(host, "AUDIO_MUTE_SWITCH", "1", "0", "1", "0");
            // The last off reached the device as a plain set to false, and it had already been
            // received by the time its echo came back.
            Assert.True(device.WaitReceived("{\"audio\":{\"mute\":false}}", 0));
        }

        [Fact]
        public void LevelTrackingSubscribesThePeakAndReleaseCancels()
        {
            ModuleHost host = Start("127.0.0.4", out Device device);
            host.Set("AUDIO_LEVEL_TRACKING", "1");
            Assert.True(host.WaitFor("AUDIO_LEVELDB", "65476"));
            host.Set("AUDIO_LEVEL_TRACKING", "0");
            Assert.True(device.WaitReceived("{\"osc\":{\"state\":{\"subscribe\":[{\"#\":{\"cancel\":true},\"m\":{\"in1\":{\"peak\":null}}}]}}}"));
        }

        [Fact]
        public void ResetAndPassThruSendTheirTextAndAnUnhandledAnswerShowsOnPassThruOut()
        {
            ModuleHost host = Start("127.0.0.5", out Device device);
            Push(host, "AUDIO_RESET");
            Assert.True(device.WaitReceived("{\"device\":{\"restore\":\"AUDIO_DEFAULTS\"}}"));
            host.Set("PASS_THRU_IN", "{\"system\":{\"uptime\":null}}");
            Assert.True(device.WaitReceived("{\"system\":{\"uptime\":null}}"));
            Assert.True(host.WaitFor("PASS_THRU_OUT", "{\"osc\":{\"error\":[{\"system\":{\"uptime\":[404]}}]}}"));
        }

        [Fact]
        public void PushedChangesShowOnTheirOutputs()
        {
            ModuleHost host = Start("127.0.0.6", out Device device);
            string[] changes = {
                "{\"m\":{\"beam\":{\"azimuth\":270}}}", "{\"m\":{\"beam\":{\"elevation\":-10}}}",
                "{\"device\":{\"led\":{\"brightness\":5}}}", "{\"audio\":{\"out1\":{\"attenuation\":12}}}",
                "{\"device\":{\"name\":\"Mic A\"}}", "{\"device\":{\"location\":\"Hall\"}}", "{\"device\":{\"position\":\"Left\"}}",
                "{\"audio\":{\"source_detection\":{\"threshold\":\"HIGH\"}}}", "{\"audio\":{\"equalizer\":{\"preset\":\"SPEECH\"}}}",
                "{\"audio\":{\"equalizer\":{\"custom\":[1,2,3,4,5,6,-7]}}}" };
            foreach (string change in changes) device.Push(change);
            Assert.True(host.WaitFor("AUDIO_EQ_LEVEL[7]", "65529"));
            string[][] expected = {
                new[] { "BEAM_AZIMUTH", "270" }, new[] { "BEAM_ELEVATION", "65526" }, new[] { "LED_BRIGHTNESS", "5" },
                new[] { "AUDIO_ATTENUATION", "12" }, new[] { "DEVICE_NAME", "Mic A" }, new[] { "DEVICE_LOCATION", "Hall" },
                new[] { "DEVICE_POSITION", "Left" }, new[] { "AUDIO_SOURCE_DETECTION", "HIGH" }, new[] { "AUDIO_EQU_PRESET", "SPEECH" },
                new[] { "AUDIO_EQ_LEVEL[1]", "1" }, new[] { "AUDIO_EQ_LEVEL[6]", "6" } };
            // Only the last value of each output is checked. Negatives show as 16-bit unsigned
            // numbers: -10 becomes 65526 (65536 − 10) and band 7's -7 becomes 65529. The custom
            // array fills AUDIO_EQ_LEVEL[1] to [7] in order.
            foreach (string[] e in expected) Assert.Equal(e[1], host.Values(e[0])[^1]);
        }

        [Fact]
        public void OscErrorResetsOn404AndShowsOtherCodesOnErrors()
        {
            ModuleHost host = Start("127.0.0.7", out Device device);
            device.Push("{\"audio\":{\"source_detection\":{\"threshold\":\"HIGH\"}}}");
            Assert.True(host.WaitFor("AUDIO_SOURCE_DETECTION", "HIGH"));
            // The path is removed under the state's lock, the same lock the device thread takes,
            // so the next query for it is answered with 404.
            lock (device.State) ((JObject)device.State["audio"]).Remove("source_detection");
            host.Set("PASS_THRU_IN", "{\"audio\":{\"source_detection\":{\"threshold\":null}}}");
            // The 404 clears AUDIO_SOURCE_DETECTION to empty text.
            Expect(host, "AUDIO_SOURCE_DETECTION", "HIGH", "");
            // A code other than 404 shows on ERRORS, together with the command path when the error
            // lists one.
            device.Push("{\"osc\":{\"error\":[{\"osc\":{\"state\":{\"subscribe\":[406,\"m.in1.peak\"]}}}]}}");
            Assert.True(host.WaitFor("ERRORS", "Error #406 for command m.in1.peak"));
            device.Push("{\"osc\":{\"error\":[{\"osc\":{\"state\":{\"subscribe\":[500]}}}]}}");
            Assert.True(host.WaitFor("ERRORS", "Error #500"));
        }

        [Fact]
        public void SubscribeReleaseStopsFeedback()
        {
            ModuleHost host = Start("127.0.0.8", out Device device);
            // The pause lets the release reach the module before the push.
            host.Set("SUBSCRIBE", "0");
            Thread.Sleep(300);
            // Push still sends to the module's address, so if the output stays unset for 500 ms,
            // the module is no longer acting on feedback.
            device.Push("{\"device\":{\"name\":\"Gone\"}}");
            Assert.False(host.WaitFor("DEVICE_NAME", "Gone", 500));
        }
    }
}
