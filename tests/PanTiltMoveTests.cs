/*
 * Checks the command text the pan-tilt module writes to CMD$: an HTTP request when IP is 1 and
 * serial text when RS422 is 1. A push sends a move and its release sends a stop with pan and tilt
 * both at 50.
 */
using SimplHost;
using Xunit;

namespace Tests
{
    public class PanTiltMoveTests
    {
        /// <summary>
        /// The \r\n stays as literal backslash text, matching what the host reports for CMD$.
        /// </summary>
        private const string Stop = "GET /cgi-bin/aw_ptz?cmd=#PTS5050&res=1 HTTP/1.0\\r\\n\\r\\n";

        [Fact]
        public void PushOnIpSendsTheHttpMoveAndReleaseTheStop()
        {
            ModuleHost host = Support.Started("PAN_TILT_MOVE", "IP 1", "PAN_SPD 20", "PAN_RIGHT 1", "PAN_RIGHT 0");
            Assert.True(host.WaitFor("CMD$", Stop));
            // Pan right at speed 20 gives 50 + 20 = 70, and pan left gives 30.
            Assert.Equal(new[] { "GET /cgi-bin/aw_ptz?cmd=#P70&res=1 HTTP/1.0\\r\\n\\r\\n", Stop }, host.Values("CMD$"));
        }

        [Fact]
        public void EachDirectionSendsItsSerialMoveOnRs422()
        {
            ModuleHost host = Support.Started("PAN_TILT_MOVE", "RS422 1", "PAN_SPD 20", "TILT_SPD 15");
            string[] pushes = { "PAN_LEFT", "PAN_RIGHT", "TILT_UP", "TILT_DN", "TILT_UP_PAN_LEFT", "TILT_UP_PAN_RIGHT", "TILT_DOWN_PAN_LEFT", "TILT_DOWN_PAN_RIGHT" };
            foreach (string push in pushes) { host.Set(push, "1"); host.Set(push, "0"); }
            Assert.True(host.WaitFor("CMD$", "#PTS7035\\r", 5000));
            System.Collections.Generic.List<string> moves = host.Values("CMD$").FindAll(v => v != "#PTS5050\\r");
            // Tilt speed 15 gives 65 up and 35 down, and each diagonal combines the pan value and
            // then the tilt value after PTS.
            Assert.Equal(new[] { "#P30\\r", "#P70\\r", "#T65\\r", "#T35\\r", "#PTS3065\\r", "#PTS7065\\r", "#PTS3035\\r", "#PTS7035\\r" }, moves);
        }

        [Fact]
        public void ReleaseWithBothLinksSendsBothStopsInTurn()
        {
            ModuleHost host = Support.Started("PAN_TILT_MOVE", "IP 1", "RS422 1", "TILT_UP 1", "TILT_UP 0");
            Assert.True(host.WaitFor("CMD$", "#PTS5050\\r"));
            // With no tilt speed set, tilt up gives 50. The HTTP stop goes out before the serial
            // one.
            Assert.Equal(new[] { "GET /cgi-bin/aw_ptz?cmd=#T50&res=1 HTTP/1.0\\r\\n\\r\\n", Stop, "#PTS5050\\r" }, host.Values("CMD$"));
        }

        [Fact]
        public void PadPushReleaseSetsTheStopFlag()
        {
            ModuleHost host = Support.Started("PAN_TILT_MOVE", "PAD_PUSH 1", "PAD_PUSH 0");
            Assert.True(host.WaitFor("CAM_STOP_FLG", "1"));
        }
    }
}
