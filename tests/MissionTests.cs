/*
 * Plays the mission against the host through Play and checks the marker's start rules and the full
 * run from the marker back home. It also checks IniFile's wait timing on the game clock, that each
 * voice line named in the script source has a .wav file, and that the player's clothing comes back
 * after the rescue. The tests advance frame by frame and assert on help text, subtitles, shards,
 * time scale, music and the Look listing.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using GTA;
using GTA.Math;
using GTA.Native;
using Xunit;

namespace ASafeHouseOnTheHillsStory.Tests
{
    public class MissionTests
    {
        [Fact]
        public void TheMarkerStartsTheMissionOnlyWithNoWantedLevel()
        {
            Play.Start();
            Play.Tick(5);
            Play.Goto(Play.Marker);
            Assert.Equal("Press ~INPUT_CONTEXT~ to start the mission.", Host.Help);

            // With a wanted level the press starts nothing: the help text changes, the level stays
            // and no helicopter appears.
            Game.Player.WantedLevel = 2;
            Play.Press();
            Assert.Equal("Lose the cops.", Host.Help);
            Assert.Equal(2, Game.Player.WantedLevel);
            Assert.Empty(Play.Look("vehicle"));

            Game.Player.WantedLevel = 0;
            Play.Tick();
            Assert.Equal("Press ~INPUT_CONTEXT~ to start the mission.", Host.Help);
            Play.Press();
            int started = Game.GameTime;
            Assert.Equal(new[] { "vehicle annihilator2 at -1664.04, 443.15, 120.21" }, Play.Look("vehicle"));
            // Right after a successful press, one living guard and 16 dead ones of the mercenary
            // model stand within 100 units of the mansion.
            Assert.Single(World.GetNearbyPeds(Play.Mansion, 100f, "g_m_m_knoway_01").Where(p => p.IsAlive));
            Assert.Equal(16, World.GetNearbyPeds(Play.Mansion, 100f, "g_m_m_knoway_01").Count(p => p.IsDead));
            Play.Tick();
            Assert.Equal("~y~A Safehouse in the Hills / Home Sweet Home", Host.Shard);
            // The title shard must clear 5000 to 5100 ms of game time after the press.
            Play.TickUntil(() => Host.Shard == "", 200);
            Assert.InRange(Game.GameTime - started, 5000, 5100);
        }

        [Fact]
        public void TheMissionPlaysFromTheMarkerToItsEndAndBack()
        {
            Play.Start();
            Play.ToRescue();
            Play.TickUntil(() => !Function.Call<bool>(Hash.IS_CUTSCENE_ACTIVE), 300);
            // The game time at the end of the cutscene is the reference for the first voice line's
            // delay, which is checked near the end.
            int rescued = Game.GameTime;
            Play.TickUntil("Go to the ~y~first floor.", 2);
            Play.Tick(300);
            Play.Goto(-1679.52f, 492.89f, 113.94f);
            // The staircase door that Play.Start placed must be gone once the player reaches this
            // spot.
            Assert.Empty(World.GetNearbyProps(new Vector3(-1674.086f, 501.7979f, 114.0939f), 1f, "m25_2_prop_m52_door_staircase"));
            Play.Tick();
            // Each trigger point spawns a wave, counted as killable mercenaries: 4, 5, 4, then 2.
            Assert.Equal(4, Play.Mercenaries().Length);
            Play.KillAll();
            Play.Goto(-1674.086f, 501.7979f, 118.36f);
            Assert.Equal(5, Play.Mercenaries().Length);
            Play.KillAll();
            Play.Tick(600);
            Play.Goto(-1669.29f, 488.34f, 125.17f);
            Assert.Equal(4, Play.Mercenaries().Length);
            Play.KillAll();
            Play.Goto(-1648.43f, 490.62f, 129.15f);
            Assert.Equal(2, Play.Mercenaries().Length);
            Play.KillAll();
            Play.Goto(-1633.54f, 481.12f, 129.15f);
            Play.Tick();
            Assert.Equal("Wait for the owner to reach the computer.", Host.Subtitle);
            // Time scale 0.5 marks the start of the helicopter phase.
            Play.TickUntil(() => Host.TimeScale == 0.5f, 1000);

            Vector3 helicopter = new Vector3(-1645.756f, 438.0192f, 137.541f);
            // The helicopter must be intact at its position before each of the eight shots aimed 5
            // units above it, and wrecked only after the eighth.
            for (int hit = 1; hit <= 8; hit++)
            {
                Assert.Equal(new[] { "vehicle annihilator2 at -1645.76, 438.02, 137.54" }, Play.Look("vehicle"));
                Play.Shoot(new Vector3(helicopter.X, helicopter.Y, helicopter.Z + 5f));
            }
            Assert.Equal(new[] { "vehicle annihilator2 at -1645.76, 438.02, 137.54, wrecked" }, Play.Look("vehicle"));
            Assert.Equal(5, Play.Mercenaries().Length);
            Play.KillAll();
            // Killing the five mercenaries that come after the wreck restores normal time, and
            // then 24 more must be killed.
            Assert.Equal(1f, Host.TimeScale);
            Assert.Equal(24, Play.Mercenaries().Length);
            Play.KillAll();
            Play.Tick();
            Assert.Equal("Enter the ~y~mansion.", Host.Subtitle);
            Play.Goto(-1661.28f, 478.06f, 129.22f);
            // Ticking until exactly one blip remains waits for the end cleanup. The following
            // asserts need the player at the marker's X and Y one unit lower, no longer invincible
            // and not wanted, with no peds, vehicles, cash or shutter props, and with stage 3
            // saved.
            Play.TickUntil(() => Play.Look("blip").Length == 1, 300);

            Assert.Equal("player player_zero at -1686.78, 498.16, 127.43, alive, wanted 0", Play.Look("player").Single());
            Assert.False(Game.Player.Character.IsInvincible);
            Assert.Equal(new[] { "blip Michael (Blue) at -1686.78, 498.16, 128.43" }, Play.Look("blip"));
            Assert.Empty(Play.Look("ped"));
            Assert.Empty(Play.Look("vehicle"));
            Assert.Empty(World.GetNearbyProps(new Vector3(-1664.041f, 443.1459f, 154.2097f), 100f, "bkr_cash_scatter_02"));
            Assert.Empty(World.GetNearbyProps(new Vector3(-1628.871f, 479.5712f, 128.2215f), 1f, "ch_prop_ch_casino_shutter01x"));
            Assert.Equal("HEI4_FIN_STOP_MUSIC", Host.Music);
            Assert.Contains("Mission Stage=3", File.ReadAllLines("scripts/ASafeHouseOnTheHillsStory.ini"));

            // The voice lines are checked in order by file name. The first must come 1000 to 1100
            // ms after the cutscene, and the second 6000 to 6100 ms after the first.
            Assert.Equal(new[] { "mgoodthing", "mletme", "mfntech", "mexitpoint", "mtooffice", "melev", "mcmon" }, Play.Lines.Select(l => l.Key));
            Assert.InRange(Play.Lines[0].Value - rescued, 1000, 1100);
            Assert.InRange(Play.Lines[1].Value - Play.Lines[0].Value, 6000, 6100);

            // Pressing at the marker again must start a fresh run, shown by exactly one
            // helicopter.
            Play.Goto(Play.Marker);
            Play.Press();
            Assert.Single(Play.Look("vehicle"));
        }

        [Fact]
        public void IniWaitPacesOnTheGameClock()
        {
            Host.Start(new Vector3());
            // The file is never read here, since only done and wait are exercised.
            IniFile ini = new IniFile("unused.ini");
            Assert.True(ini.done);
            // wait(1000) clears done. It must still be false after 30 frames and true after the
            // 31st, so the check depends on the host's frame length on the game clock.
            ini.wait(1000);
            Assert.False(ini.done);
            for (int frame = 0; frame < 30; frame++)
            {
                Host.Frame();
            }
            Assert.False(ini.done);
            Host.Frame();
            Assert.True(ini.done);
        }

        [Fact]
        public void EveryVoiceLineHasItsFile()
        {
            string source = File.ReadAllText(Path.Combine(Play.Root(), "src", "ASafeHouseOnTheHillsStory.cs"));
            // Finds each playline(number, "name") call in the script source. Exactly seven are
            // expected, the same seven lines the full mission test hears.
            MatchCollection lines = Regex.Matches(source, "playline\\(\\d+, \"(\\w+)\"\\)");
            Assert.Equal(7, lines.Count);
            foreach (Match line in lines)
            {
                // The line name is the failure message, so a missing file is named in the output.
                Assert.True(File.Exists(Path.Combine(Play.Root(), "scripts", "ASafeHouseOnTheHillsStory", line.Groups[1].Value + ".wav")), line.Groups[1].Value);
            }
        }

        [Fact]
        public void TheOutfitComesBackSlotForSlotAfterTheCutscene()
        {
            Play.Start();
            Ped player = Game.Player.Character;
            for (int slot = 0; slot < 3; slot++)
            {
                // Slots 0 to 2 get distinct component and prop values, so dropping or swapping any
                // slot on restore changes the snapshot.
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, player, slot, slot + 4, slot + 1, 2);
                Function.Call(Hash.SET_PED_PROP_INDEX, player, slot, slot + 7, slot + 1, true);
            }
            int[] before = Props(player);

            Play.ToRescue();
            Play.Tick();
            // Changing prop slot 1 after the rescue starts checks that the restore writes back the
            // snapshot from before the mission, not what is worn at the end.
            Function.Call(Hash.SET_PED_PROP_INDEX, player, 1, 0, 0, true);
            Play.TickUntil("Go to the ~y~first floor.", 300);

            Assert.Equal(before, Props(player));
        }

        static int[] Props(Ped ped)
        {
            // Flattens slots 0 to 3 into drawable, prop index and prop texture, 12 values in all.
            // Slot 3 was never set, so it too must come back unchanged.
            return Enumerable.Range(0, 4).SelectMany(slot => new[]
            {
                Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, ped, slot),
                Function.Call<int>(Hash.GET_PED_PROP_INDEX, ped, slot),
                Function.Call<int>(Hash.GET_PED_PROP_TEXTURE_INDEX, ped, slot)
            }).ToArray();
        }
    }
}
