/*
 * Checks two mission rules by stepping a fresh world frame by frame through Play and asserting on
 * the host's state. Dying inside the mission clears it and restores the marker. The wanted level
 * is held at zero only while the mission runs.
 */
using System.IO;
using GTA;
using GTA.Math;
using Xunit;

namespace ASafeHouseOnTheHillsStory.Tests
{
    public class DeathAndWantedTests
    {
        [Fact]
        public void DyingInTheMissionResetsItToTheMarker()
        {
            Play.Start();
            Play.StartMission();
            Play.TickUntil("Enter the ~y~mansion.", 800);
            Play.Goto(Play.Mansion);
            Play.Tick();
            // Deleting the settings file first means the later assertion proves that the death
            // path writes it again with stage 3.
            File.Delete("scripts/ASafeHouseOnTheHillsStory.ini");

            Game.Player.Character.Kill();
            int died = Game.GameTime;
            Play.Tick();

            // A single frame after the kill must move the game clock by 3000 to 7000 ms, so the
            // whole reset is expected inside that frame.
            Assert.InRange(Game.GameTime - died, 3000, 7000);
            Assert.Empty(World.GetNearbyPeds(Play.Mansion, 1000f, "g_m_m_knoway_01"));
            Assert.Empty(Play.Look("vehicle"));
            Assert.Empty(World.GetNearbyProps(new Vector3(-1664.041f, 443.1459f, 154.2097f), 100f, "bkr_cash_scatter_02"));
            Assert.Equal(new[] { "blip Michael (Blue) at -1686.78, 498.16, 128.43" }, Play.Look("blip"));
            Assert.Equal("HEI4_FIN_STOP_MUSIC", Host.Music);
            Assert.Equal(new[] { "[Settings]", "Mission Stage=3" }, File.ReadAllLines("scripts/ASafeHouseOnTheHillsStory.ini"));

            // Waits up to 300 frames for the respawn. Pressing at the marker then has to spawn the
            // helicopter again, which shows the mission can restart.
            Play.TickUntil(() => Game.Player.Character.IsAlive, 300);
            Play.Goto(Play.Marker);
            Play.Press();
            Assert.Equal(new[] { "vehicle annihilator2 at -1664.04, 443.15, 120.21" }, Play.Look("vehicle"));
        }

        [Fact]
        public void TheWantedLevelStaysAtZeroNearTheMansionOnlyDuringTheMission()
        {
            Play.Start();
            Play.Tick(5);
            Play.Goto(Play.Marker);
            // Before the mission, a wanted level set at the marker survives a frame.
            Game.Player.WantedLevel = 3;
            Play.Tick();
            Assert.Equal(3, Game.Player.WantedLevel);

            Game.Player.WantedLevel = 0;
            Play.Press();
            Game.Player.WantedLevel = 3;
            Play.Tick();
            Assert.Equal(0, Game.Player.WantedLevel);

            // Moving 301 units along X from the mansion, with the mission still running, must
            // leave the wanted level alone.
            Play.Goto(Play.Mansion.X + 301f, Play.Mansion.Y, Play.Mansion.Z);
            Game.Player.WantedLevel = 3;
            Play.Tick();
            Assert.Equal(3, Game.Player.WantedLevel);
        }
    }
}
