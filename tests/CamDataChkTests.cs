/*
 * Drives the CAM_DATA_CHK_V2 module through a ModuleHost. Each test starts it with "SIGNAL value"
 * lines, sets more inputs, and checks the history of values each output has taken, mostly the
 * queries and commands on CAM_TX$. Expected camera strings are either built by Ptz and Cam in the
 * HTTP form seen with IP high, or written out in the serial form seen with RS422 high. Waits rely
 * on Support.Until and ModuleHost.WaitFor. Fixed sleeps space presses apart or leave time for
 * something that must not happen.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using SimplHost;
using Xunit;

namespace Tests
{
    public class CamDataChkTests
    {
        /// <summary>
        /// The doubled backslashes make the text hold a backslash followed by r, not a carriage
        /// return. Every expected camera string here, serial ones included, keeps its escapes in
        /// that written-out form.
        /// </summary>
        private static string Ptz(string cmd) { return "GET /cgi-bin/aw_ptz?cmd=" + cmd + "&res=1 HTTP/1.0\\r\\n\\r\\n"; }
        private static string Cam(string cmd) { return "GET /cgi-bin/aw_cam?cmd=" + cmd + "&res=1 HTTP/1.0\\r\\n\\r\\n"; }

        private static ModuleHost Start(params string[] lines) { return Support.Started("CAM_DATA_CHK_V2", lines); }

        /// <summary>CAM_TX$ so far, once it has taken at least count values (at most 3 s).</summary>
        private static List<string> Sent(ModuleHost host, int count)
        {
            // The result of Until is not checked. On timeout the list is still returned, so the
            // caller's assertion fails and shows what was actually sent.
            Support.Until(() => host.Values("CAM_TX$").Count >= count);
            return host.Values("CAM_TX$");
        }

        private static void Release(ModuleHost host, string button) { host.Set(button, "1"); host.Set(button, "0"); }

        [Fact]
        public void CameraTypeChangeNormalisesTheType()
        {
            // On an AW-HE60 the red gain goes out as ORG, and the input of 100 comes out as 14.
            // After the switch to AW-HE120 it goes out as ORI, with 100 written as 064 (0x64).
            ModuleHost host = Start("IP 1", "CAM_TYPE$ AW-HE60", "R_GAIN_DATA_IN 100", "R_GAIN_BTN 1", "R_GAIN_BTN 0");
            Sent(host, 1);
            Thread.Sleep(600);
            host.Set("CAM_TYPE$", "AW-HE120");
            Release(host, "R_GAIN_BTN");
            Assert.Equal(new[] { Cam("ORG:14"), Cam("ORI:064") }, Sent(host, 2));
        }

        [Fact]
        public void GetStatusSendsTheFirstQueryOnEachLinkAndGoesBusy()
        {
            ModuleHost host = Start("IP 1", "RS422 1", "GET_STATUS 1");
            // With both links on, the first query goes out on each link: once in HTTP form and
            // once as the serial #D1 with its escaped CR.
            Assert.Equal(new[] { Ptz("#D1"), "#D1\\r" }, Sent(host, 2).Take(2));
            // By now GET_STATUS_BUSY has taken two values, 0 and then 1.
            Assert.Equal(new[] { "0", "1" }, host.Values("GET_STATUS_BUSY"));
        }

        [Fact]
        public void EachPollReplySetsItsOutputAndSendsTheNextQuery()
        {
            ModuleHost ip = Start("IP 1", "CAM_TYPE$ AW-HE120", "GET_STATUS 1");
            Assert.True(ip.WaitFor("CAM_TX$", Ptz("#D1")));
            // Each reply answers the query before it and brings on the next. On an AW-HE120 the
            // order is #D1, #D3, #D6, then the value queries QRI, QBI, QRP and QBP.
            string[,] steps = { { "d11", Ptz("#D3") }, { "d31", Ptz("#D6") }, { "d60", Cam("QRI") }, { "ORI:96", Cam("QBI") }, { "OBI:96", Cam("QRP") }, { "ORP:96", Cam("QBP") } };
            for (int i = 0; i < steps.GetLength(0); i++)
            {
                ip.Set("CAM_RX$", steps[i, 0]);
                Assert.True(ip.WaitFor("CAM_TX$", steps[i, 1]), steps[i, 1]);
            }
            // OBP answers the last query, which ends the poll, so busy takes its third value.
            ip.Set("CAM_RX$", "OBP:96");
            Assert.True(Support.Until(() => ip.Values("GET_STATUS_BUSY").Count == 3, 3000));
            // d11 and d31 each set their flag exactly once.
            Assert.Equal(new[] { "1", "1" }, new[] { ip.Values("FOCUS_AUTO_SET").Single(), ip.Values("BRIGHTNESS_AUTO").Single() });
            // Hex 96 is 150, and it shows as 32700, which is 218 per step; in the same way, 12C
            // (300) gives 65400 in CamServerTests.
            foreach (string data in new[] { "R_GAIN_DATA", "B_GAIN_DATA", "R_PED_DATA", "B_PED_DATA" })
                Assert.Equal(new[] { "32700" }, ip.Values(data));

            // The serial poll on an AW-HE50 adds a #GI query between #D3 and #D6. Its gi0FF0 reply
            // sets BRIGHTNESS_DATA to 255.
            ModuleHost serial = Start("RS422 1", "CAM_TYPE$ AW-HE50", "GET_STATUS 1");
            Assert.True(serial.WaitFor("CAM_TX$", "#D1\\r"));
            serial.Set("CAM_RX$", "d10\\r");
            Assert.True(serial.WaitFor("CAM_TX$", "#D3\\r"));
            serial.Set("CAM_RX$", "d30\\r");
            Assert.True(serial.WaitFor("CAM_TX$", "#GI\\r"));
            serial.Set("CAM_RX$", "gi0FF0\\r");
            Assert.True(serial.WaitFor("CAM_TX$", "#D6\\r"));
            Assert.Equal(new[] { "255" }, serial.Values("BRIGHTNESS_DATA"));
        }

        [Fact]
        public void UnansweredQueryIsSentOnceMoreAndThePollGivesUpAfterSixSeconds()
        {
            // The stopwatch starts before the module does, so start-up time counts toward the 5.5
            // to 8 s window.
            Stopwatch watch = Stopwatch.StartNew();
            ModuleHost host = Start("IP 1", "CAM_TYPE$ AW-HE120", "GET_STATUS 1");
            Assert.True(host.WaitFor("GET_STATUS_BUSY", "1"));
            // Presses made while the poll is busy start nothing new. The exact list at the end
            // shows that the only second #D1 is the resend.
            Release(host, "GET_STATUS");
            host.Set("GET_STATUS", "1");
            Assert.True(Support.Until(() => host.Values("GET_STATUS_BUSY").Count == 3, 8000));
            Assert.InRange(watch.Elapsed.TotalSeconds, 5.5, 8);
            Assert.Equal(new[] { Ptz("#D1"), Ptz("#D1") }, host.Values("CAM_TX$"));
        }

        [Fact]
        public void ReplyWhileIdleUpdatesTheOutputs()
        {
            // No poll is running, yet the reply still sets R_GAIN_DATA, and T$ keeps the reply's
            // value text.
            ModuleHost host = Start("IP 1", "CAM_RX$ ORI:96");
            Assert.True(host.WaitFor("R_GAIN_DATA", "32700"));
            Assert.Equal(new[] { "96" }, host.Values("T$"));
            // A serial reply is framed by \x02 and \x03, and its value may carry a leading zero.
            ModuleHost serial = Start("RS422 1", "CAM_RX$ \\x02OBP:096\\x03");
            Assert.True(serial.WaitFor("B_PED_DATA", "32700"));
        }

        [Fact]
        public void OwsOasAndBadRequestSendTheRequeriesForTheCameraType()
        {
            // On an AW-HE120, OWS brings QRI and QBI, OAS brings QRP and QBP, and a 400 reply
            // brings all four, so the sent counts go 2, 4, 8.
            ModuleHost host = Start("IP 1", "CAM_TYPE$ AW-HE120", "CAM_RX$ OWS");
            Sent(host, 2);
            host.Set("CAM_RX$", "OAS");
            Sent(host, 4);
            host.Set("CAM_RX$", "HTTP/1.0 400 Bad Request");
            Sent(host, 8);
            // After the switch to AW-HE60, OWS asks for QGR and QGB instead; these are the last
            // two of the ten.
            host.Set("CAM_TYPE$", "AW-HE60");
            host.Set("CAM_RX$", "OWS");
            string[] queries = { "QRI", "QBI", "QRP", "QBP", "QRI", "QBI", "QRP", "QBP", "QGR", "QGB" };
            Assert.Equal(queries.Select(Cam), Sent(host, 10));
        }

        [Fact]
        public void BusyOwsAndOasRepliesRetryTheQueriesAfterASecondUnlessAnswered()
        {
            // ER2 with OWS makes the module report 65 on DEBUG and hold back the requery.
            ModuleHost host = Start("IP 1", "CAM_TYPE$ AW-HE120", "CAM_RX$ ER2:OWS");
            Assert.True(host.WaitFor("DEBUG", "65"));
            // Nothing goes out for 800 ms; the requery follows after about a second.
            Thread.Sleep(800);
            Assert.Empty(host.Values("CAM_TX$"));
            Assert.Equal(new[] { Cam("QRI"), Cam("QBI") }, Sent(host, 2));
            // This busy OAS sets up its own retry, but the plain OAS sent 300 ms later answers it.
            // So QRP and QBP go out only once within the 1.6 s wait.
            host.Set("CAM_RX$", "ER2:OAS");
            Thread.Sleep(300);
            host.Set("CAM_RX$", "OAS");
            Thread.Sleep(1600);
            Assert.Equal(new[] { "QRI", "QBI", "QRP", "QBP" }.Select(Cam), host.Values("CAM_TX$"));
        }

        [Fact]
        public void GainAndPedestalReleasesSendTheClampedValueInThreeHexDigits()
        {
            // A value of 300 goes out as 12C, and 2 goes out as 000.
            ModuleHost host = Start("IP 1", "CAM_TYPE$ AW-HE120", "R_GAIN_DATA_IN 300", "B_GAIN_DATA_IN 2", "R_GAIN_BTN 1", "R_GAIN_BTN 0", "B_GAIN_BTN 1", "B_GAIN_BTN 0");
            Sent(host, 1);
            Thread.Sleep(700);
            // Only one OBI is expected, although B_GAIN_BTN is pressed twice: once in the start
            // lines and once here.
            Release(host, "B_GAIN_BTN");
            Sent(host, 2);
            Thread.Sleep(600);
            // With IP off and RS422 on, the pedestal values go out in the serial frame instead of
            // HTTP.
            host.Set("IP", "0");
            host.Set("RS422", "1");
            host.Set("R_PED_DATA_IN", "100");
            Release(host, "R_PED_BTN");
            Sent(host, 3);
            Thread.Sleep(600);
            // 400 comes out as 12C, the same as 300, so the value is held at that top.
            host.Set("B_PED_DATA_IN", "400");
            Release(host, "B_PED_BTN");
            Assert.Equal(new[] { Cam("ORI:12C"), Cam("OBI:000"), "\\x02ORP:064\\x03", "\\x02OBP:12C\\x03" }, Sent(host, 4));
        }

        [Fact]
        public void DayNightButtonTogglesOnAnHe60()
        {
            // After d61 sets DAY_NIGHT_MODE to 1, a rise of the button alone sends #D60, the
            // opposite setting.
            ModuleHost host = Start("IP 1", "CAM_TYPE$ AW-HE60", "DAY_NIGHT_BTN 1", "DAY_NIGHT_BTN 0");
            Sent(host, 1);
            host.Set("CAM_RX$", "d61");
            Assert.True(host.WaitFor("DAY_NIGHT_MODE", "1"));
            host.Set("DAY_NIGHT_BTN", "1");
            Assert.Equal(new[] { Ptz("#D61"), Ptz("#D60") }, Sent(host, 2));
        }

        [Fact]
        public void StopFlagChangeSendsTheStopOnEachEnabledLink()
        {
            // Setting the flag during start and changing it later each lead to four sends. Across
            // the eight sends, each link gets four PTS5050 stops.
            ModuleHost host = Start("IP 1", "RS422 1", "CAM_STOP_FLG_IN 1");
            Sent(host, 4);
            host.Set("CAM_STOP_FLG_IN", "0");
            List<string> sent = Sent(host, 8);
            Assert.Equal(4, sent.Count(v => v == Ptz("#PTS5050")));
            Assert.Equal(4, sent.Count(v => v == "#PTS5050\\r"));
        }
    }
}
