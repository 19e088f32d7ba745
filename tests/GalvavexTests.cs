/*
 * Drives the zone-tracking module through the host and checks the history that host.Values keeps,
 * one entry per change of an output. Each test teaches or resets zone limits, places a beam by
 * azimuth, elevation and level, then waits on ZONE_FB, HOME_FB, NEWZONE and OLDZONE. Stopwatches
 * time the settle and silence delays, and the per-test temporary folder keeps the module
 * unlicensed.
 */
using System;
using System.Diagnostics;
using System.Linq;
using SimplHost;
using Xunit;

namespace Tests
{
    // FunctionMain runs the licence check, in the temporary \User\ folder.
    [Collection("User folder")]
    public class GalvavexTests : UserFolderTests
    {
        private static ModuleHost Start(params string[] lines) { return Support.Started("GALVAVEX", lines); }

        /// <summary>A handler reads its input when it runs: before an input is driven again, wait for OUTPUT's COUNT-th change.</summary>
        private static void Step(ModuleHost host, string line, string output, int count)
        {
            host.Apply(line);
            Assert.True(Support.Until(() => host.Values(output).Count == count));
        }

        /// <summary>Zone 1 taught as azimuth 0-90, elevation 0-45; a loud beam at 30/20 held there until ZONE_FB[1] is set.</summary>
        private static ModuleHost InZoneOne(params string[] settings)
        {
            // The caller's settings come first, so they are in place before zone 1 is taught and
            // the beam arrives; with STABIWAITTIME 30 the settle has to finish inside the 1500 ms
            // wait below.
            ModuleHost host = Start(settings.Concat(new[] { "STABIWAITTIME 30", "I_ZONE 1", "I_AZI_MI 0", "I_AZI_MA 90", "I_ELE_MI 0", "I_ELE_MA 45",
                "I_ELEVATION 20", "I_AZIMUTH 30", "I_LEVEL 10" }).ToArray());
            // The azimuth never changes across these readings, so NEWZONE and OLDZONE each stay at
            // a single 1, as ABeamInTheZoneSettlesOnItsFeedback checks.
            for (int i = 0; i < 7; i++) host.Set("I_AZIMUTH", "30");
            Assert.True(host.WaitFor("ZONE_FB[1]", "1", 1500));
            return host;
        }

        [Fact]
        public void StartsUnlicensedWithTwoSecondSettleFourSecondSilenceAndLevelMinMinus50()
        {
            // After reset, zone 1 spans azimuth 0-119 and elevation 20-70, so the beam at 30/30 is
            // in zone 1; -49 is just above the default minimum level of -50.
            ModuleHost host = Start("I_RESET 1", "I_ELEVATION 30", "I_AZIMUTH 30", "I_LEVEL -49");
            Stopwatch settle = Stopwatch.StartNew();
            for (int i = 0; i < 7; i++) host.Set("I_AZIMUTH", "30");
            host.Set("I_ZONE", "2");
            Assert.True(host.WaitFor("O_AZI_MIN", "120"));
            host.Set("I_LEVEL", "-51");
            Stopwatch silence = Stopwatch.StartNew();
            Assert.True(host.WaitFor("ZONE_FB[1]", "1", 3000));
            // 1800-2900 ms brackets a two-second settle with room for polling, and 3800-4900 below
            // does the same for four seconds of silence after the level drops to -51.
            Assert.InRange(settle.ElapsedMilliseconds, 1800, 2900);
            Assert.True(host.WaitFor("HOME_FB", "1", 3000));
            Assert.InRange(silence.ElapsedMilliseconds, 3800, 4900);
            Assert.Equal(new[] { "0" }, host.Values("LICENSE_OK"));
        }

        [Fact]
        public void TeachingStoresAndEchoesTheLimitsOfTheZoneClampedToThree()
        {
            ModuleHost host = Start("I_ZONE 1", "I_AZI_MI 10", "I_AZI_MA 90", "I_ELE_MI 5", "I_ELE_MA 45");
            Assert.True(host.WaitFor("O_ELE_MAX", "45"));
            // 7 is clamped to zone 3, whose limits are all still 0, so O_ELE_MAX changes back to 0
            // as its third value.
            Step(host, "I_ZONE 7", "O_ELE_MAX", 3);
            Step(host, "I_AZI_MI 200", "O_AZI_MIN", 4);
            Step(host, "I_ZONE 1", "O_ELE_MAX", 4);
            Step(host, "I_ZONE 3", "O_ELE_MAX", 5);
            // O_AZI_MIN trace: 0 on choosing zone 1, then 10 when taught, 0 for zone 3, 200 taught
            // there unchecked against its maximum of 0, then 10 and 200 again. The other outputs
            // lack the 200 step and have five values.
            Assert.Equal(new[] { "0", "10", "0", "200", "10", "200" }, host.Values("O_AZI_MIN"));
            Assert.Equal(new[] { "0", "90", "0", "90", "0" }, host.Values("O_AZI_MAX"));
            Assert.Equal(new[] { "0", "5", "0", "5", "0" }, host.Values("O_ELE_MIN"));
            Assert.Equal(new[] { "0", "45", "0", "45", "0" }, host.Values("O_ELE_MAX"));
        }

        [Fact]
        public void ABeamInTheZoneSettlesOnItsFeedback()
        {
            ModuleHost host = InZoneOne();
            Assert.Equal(new[] { "1" }, host.Values("NEWZONE"));
            Assert.Equal(new[] { "1" }, host.Values("OLDZONE"));
            Assert.Equal(new[] { "0" }, host.Values("HOME_FB"));
            Assert.Equal(new[] { "0" }, host.Values("ZONE_FB[2]"));
        }

        [Fact]
        public void TooManyUnsettledZoneChangesGoHomeAtOnce()
        {
            ModuleHost host = Start("I_RESET 1", "I_ELEVATION 30", "I_AZIMUTH 30", "I_LEVEL 10");
            Assert.True(host.WaitFor("NEWZONE", "1"));
            for (int i = 0; i < 6; i++)
            {
                // Even steps put the beam at 150, which is zone 2 after reset, and odd steps put
                // it back at 30; each wait makes sure a change was seen before the next reading.
                host.Set("I_AZIMUTH", i % 2 == 0 ? "150" : "30");
                Assert.True(Support.Until(() => host.Values("NEWZONE").Count == i + 2));
            }
            Assert.True(host.WaitFor("HOME_FB", "1", 3000));
            // 99 comes with going home in these tests. ZONE_FB[1] never leaves 0 because no zone
            // settled.
            Assert.Equal("99", host.Values("OLDZONE").Last());
            Assert.Equal(new[] { "0" }, host.Values("ZONE_FB[1]"));
        }

        [Fact]
        public void SilenceGoesHomeAndDropsTheZone()
        {
            ModuleHost host = InZoneOne("SILENTWAITTIME 10");
            host.Set("I_LEVEL", "-60");
            Assert.True(host.WaitFor("HOME_FB", "1", 3000));
            Assert.Equal(new[] { "1", "99" }, host.Values("NEWZONE"));
            Assert.Equal(new[] { "1", "99" }, host.Values("OLDZONE"));
            Assert.Equal(new[] { "0", "1", "0" }, host.Values("ZONE_FB[1]"));
        }

        [Fact]
        public void FarEndGoesHomeAfterTheSettleAndBackToTheBeamsZoneOnRelease()
        {
            ModuleHost host = InZoneOne();
            host.Set("I_FAR_END_ACTIV", "1");
            Assert.True(host.WaitFor("HOME_FB", "1", 1500));
            Assert.Equal("0", host.Values("ZONE_FB[1]").Last());
            host.Set("I_FAR_END_ACTIV", "0");
            Assert.True(Support.Until(() => host.Values("OLDZONE").Count == 3));
            Assert.Equal(new[] { "1", "99", "1" }, host.Values("OLDZONE"));
            Assert.Equal(new[] { "1", "99", "1" }, host.Values("NEWZONE"));
        }

        [Fact]
        public void ResetSpreadsThreeZonesOver360Degrees()
        {
            ModuleHost host = Start("I_RESET 1");
            for (int zone = 1; zone <= 3; zone++) Step(host, "I_ZONE " + zone, "O_AZI_MAX", zone);
            Assert.Equal(new[] { "0", "120", "240" }, host.Values("O_AZI_MIN"));
            Assert.Equal(new[] { "119", "239", "359" }, host.Values("O_AZI_MAX"));
            // All three zones share their elevation limits after reset, so the elevation outputs
            // change only once.
            Assert.Equal(new[] { "20" }, host.Values("O_ELE_MIN"));
            Assert.Equal(new[] { "70" }, host.Values("O_ELE_MAX"));
        }

        [Fact]
        public void UnlicensedKeepsThreeZonesAndStoresHomeMaxAndLevelMin()
        {
            ModuleHost host = Start("I_ZONES_USED 4", "I_RESET 1", "I_ZONE 4");
            Assert.True(host.WaitFor("O_AZI_MIN", "240"));
            foreach (string line in new[] { "HOMEMAX 1", "I_LEVELMIN 20", "I_ELEVATION 30", "I_AZIMUTH 30", "I_LEVEL 10" }) host.Apply(line);
            Step(host, "I_ZONE 1", "O_AZI_MIN", 2);
            // Level 10 is under the stored minimum of 20, so no zone is reported until the level
            // rises to 25.
            Assert.Empty(host.Values("NEWZONE"));
            host.Set("I_LEVEL", "25");
            Assert.True(host.WaitFor("NEWZONE", "1"));
            // 150 is in zone 2. With HOMEMAX 1 stored, going home follows this single change,
            // giving OLDZONE 1, 2, 99, where the reset test above used six changes.
            host.Set("I_AZIMUTH", "150");
            Assert.True(host.WaitFor("HOME_FB", "1", 3000));
            Assert.Equal(new[] { "1", "2", "99" }, host.Values("OLDZONE"));
        }
    }
}
