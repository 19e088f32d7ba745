/*
 * Checks CAM_SERVER_V2, which turns camera replies on CAM_RX$ into outputs and into requeries on
 * CAM_TX$. Start raises IP, which the module needs before it acts on status replies, and it may
 * also set a camera type. Each test then feeds in reply text and waits for the outputs it expects.
 */
using SimplHost;
using Xunit;

namespace Tests
{
    public class CamServerTests
    {
        private static string Query(string cmd) { return "GET /cgi-bin/aw_cam?cmd=" + cmd + "&res=1 HTTP/1.0\\r\\n\\r\\n"; }

        private static ModuleHost Start(string camType)
        {
            ModuleHost host = ModuleHost.Start("CAM_SERVER_V2");
            host.Set("IP", "1");
            if (camType != null) host.Set("CAM_TYPE$", camType);
            return host;
        }

        /// <summary>
        /// Only AW-HE120 takes QRI and QBI. The other types, including HE50 without its prefix, map
        /// to QGR and QGB, and each type gives its own DEBUG value.
        /// </summary>
        [Theory]
        [InlineData("AW-HE60", "123", "QGR", "QGB")]
        [InlineData("AW-HE120", "122", "QRI", "QBI")]
        [InlineData("HE50", "124", "QGR", "QGB")]
        [InlineData("AW-HE50v2", "123", "QGR", "QGB")]
        [InlineData("AW-UE70", "123", "QGR", "QGB")]
        public void CamTypeIsNormalisedForTheWhiteBalanceReQueries(string camType, string debug, string first, string second)
        {
            ModuleHost host = Start(camType);
            // Waiting for the second query first makes sure both are out before GetRange(0, 2)
            // checks their order.
            host.Set("CAM_RX$", "OWS ER3:");
            Assert.True(host.WaitFor("CAM_TX$", Query(second)));
            Assert.True(host.WaitFor("DEBUG", debug));
            Assert.Equal(new[] { Query(first), Query(second) }, host.Values("CAM_TX$").GetRange(0, 2));
        }

        [Fact]
        public void StatusRepliesSetTheFlagsOnlyWhileIpIsHigh()
        {
            ModuleHost host = ModuleHost.Start("CAM_SERVER_V2");
            host.Set("CAM_RX$", "d11");
            // The pause gives the reply time to be handled before the test checks that it set
            // nothing while IP was low.
            System.Threading.Thread.Sleep(200);
            Assert.Empty(host.Values("FOCUS_AUTO_SET"));
            host.Set("IP", "1");
            string[,] replies = { { "d11", "FOCUS_AUTO_SET" }, { "d31", "BRIGHTNESS_AUTO" }, { "d61", "DAY_NIGHT_MODE" } };
            for (int i = 0; i < 3; i++)
            {
                host.Set("CAM_RX$", replies[i, 0]);
                Assert.True(host.WaitFor(replies[i, 1], "1"));
            }
            host.Set("CAM_RX$", "d10");
            Assert.True(host.WaitFor("FOCUS_AUTO_SET", "0"));
        }

        [Fact]
        public void ValueRepliesSetTheScaledOutputs()
        {
            ModuleHost host = Start(null);
            // 0x12C is 300, shown as 65400 (300 × 218), while T$ keeps the raw text 12C. OBG:1E
            // (30) gives 32760 on B_GAIN_DATA, and ORP:096 gives 32700, the same as 96 does.
            host.Set("CAM_RX$", "ORI:12C");
            Assert.True(host.WaitFor("R_GAIN_DATA", "65400"));
            Assert.Equal("12C", host.Values("T$")[0]);
            host.Set("CAM_RX$", "OBG:1E");
            Assert.True(host.WaitFor("B_GAIN_DATA", "32760"));
            host.Set("CAM_RX$", "ORP:096");
            Assert.True(host.WaitFor("R_PED_DATA", "32700"));
        }

        [Fact]
        public void ErrorRepliesSendTheReQueriesOrCentreThePedestal()
        {
            ModuleHost host = Start("AW-HE120");
            host.Set("CAM_RX$", "HTTP/1.0 400 Bad Request");
            Assert.True(host.WaitFor("CAM_TX$", Query("QBP")));
            Assert.Equal(new[] { Query("QRI"), Query("QBI"), Query("QRP"), Query("QBP") }, host.Values("CAM_TX$"));
            // After the four requeries from the 400 reply, OAS ER2: brings QRI, QBI and a second
            // QBI, at positions 4 to 6.
            host.Set("CAM_RX$", "OAS ER2:");
            Assert.True(host.WaitFor("DEBUG", "132"));
            System.Threading.Thread.Sleep(600);
            Assert.Equal(new[] { Query("QRI"), Query("QBI"), Query("QBI") }, host.Values("CAM_TX$").GetRange(4, 3));
            // An error on the blue pedestal query sets B_PED_DATA to 32768 and leaves the red
            // pedestal without any value.
            host.Set("CAM_RX$", "ER1:QBP");
            Assert.True(host.WaitFor("B_PED_DATA", "32768"));
            Assert.Empty(host.Values("R_PED_DATA"));
        }
    }
}
