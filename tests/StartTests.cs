/*
 * Checks what the first five frames of a fresh world set up: the marker blip, the swapped mansion
 * map sections and the default villa interior sets. It also checks that the settings file is
 * written from scratch with mission stage 3.
 */
using System.IO;
using GTA;
using Xunit;

namespace ASafeHouseOnTheHillsStory.Tests
{
    public class StartTests
    {
        [Fact]
        public void LoadingSetsUpTheMansionAndTheMarker()
        {
            Play.Start();
            // The file is deleted before any frame runs, so the final assertion proves that
            // loading recreates it.
            File.Delete("scripts/ASafeHouseOnTheHillsStory.ini");
            Play.Tick(5);

            string look = Host.Look();
            Assert.Contains("blip Michael (Blue) at -1686.78, 498.16, 128.43", look);
            Assert.Contains("map sections removed: hei_ch1_06e_mansion_original, hei_ch1_06e_props_original", look);
            Assert.True(Host.MapSections["m25_2_int_mansion"]);
            Assert.Contains("SET_ELEV_LOFT", look);
            Assert.Contains("SET_ART_COASTAL", look);
            Assert.Contains("SET_STYLE_LOFT", look);
            Assert.Contains("SET_BASE_VAULT_00", look);
            Assert.Equal(new[] { "[Settings]", "Mission Stage=3" }, File.ReadAllLines("scripts/ASafeHouseOnTheHillsStory.ini"));
        }
    }
}
