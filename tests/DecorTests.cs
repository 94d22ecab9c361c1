/*
 * Drives the villa's public decor statics and RequestMansion_TheRichmanVilla, then reads back the
 * host's entity sets at two floor coordinates. Choose writes all six choice statics before each
 * request. The tests compare set names and their tint values, and the villa's enable flag decides
 * whether a request has any effect.
 */
using System.Collections.Generic;
using System.Linq;
using GTA;
using GTA.Math;
using GTA.Native;
using Xunit;
using Villa = ASafeHouseOnTheHillsStory.ASafeHouseOnTheHillsStory;

namespace ASafeHouseOnTheHillsStory.Tests
{
    /// <summary>
    /// Another script's calls to the Richman Villa decor. Each test sets back the statics it changed.
    /// </summary>
    public class DecorTests
    {
        /// <summary>
        /// Looks up the interior at a point and returns its map of set name to tint. An interior
        /// the host has no entry for yields an empty map, so a missing floor compares as having no
        /// sets rather than throwing.
        /// </summary>
        static Dictionary<string, int> Sets(float x, float y, float z)
        {
            int interior = Function.Call<int>(Hash.GET_INTERIOR_AT_COORDS, x, y, z);
            return Host.InteriorSets.ContainsKey(interior) ? Host.InteriorSets[interior] : new Dictionary<string, int>();
        }

        /// <summary>
        /// Fixed points on the main and lower floors select the two interiors that the assertions
        /// read.
        /// </summary>
        static Dictionary<string, int> MainFloor() { return Sets(-1666.36f, 478.92f, 128.22f); }
        static Dictionary<string, int> LowerFloor() { return Sets(-1649.63f, 480.97f, 117.36f); }

        static void Choose(int decorStyle, int wallpaperStyle, int style, bool xmas, int vaultCash, bool vaultRoom)
        {
            Villa.The_Richman_Villa_DecorStyle = decorStyle;
            Villa.The_Richman_Villa_WallpaperStyle = wallpaperStyle;
            Villa.The_Richman_Villa_Style = style;
            Villa.The_Richman_Villa_DecorationsXmas = xmas;
            Villa.The_Richman_Villa_VaultCash = vaultCash;
            Villa.The_Richman_Villa_VaultRoom = vaultRoom;
        }

        [Fact]
        public void ASecondCallLeavesOnlyTheNewChoicesOn()
        {
            Host.Start(new Vector3());
            try
            {
                // This call picks style 2, wallpaper 6, Christmas on, cash 3 and the vault room
                // off. The expected main-floor map gives tint 2 to the style and wallpaper sets.
                Choose(2, 6, 2, true, 3, false);
                Villa.RequestMansion_TheRichmanVilla();
                Assert.Equal(new Dictionary<string, int>
                {
                    { "SET_AI_TABLETS_03", -1 }, { "SET_ART_REGENCY", -1 }, { "SET_ELEV_CALI", -1 }, { "SET_MICHAEL_CARD", -1 },
                    { "SET_MICHAEL_POSTER", -1 }, { "SET_REG_SHELVING_PLANTER", -1 }, { "SET_REG_TROPHY_PLANTER", -1 }, { "SET_XMAS", -1 },
                    { "SET_STYLE_HOLLY", -1 }, { "SET_STYLE_REG_TINT", 2 }, { "SET_WALLPAPER_SUBTLE", 2 }
                }, MainFloor());
                // Assert.Equal compares the key sequence in enumeration order, so the lower floor
                // must list exactly these seven sets in this order.
                Assert.Equal(new[] { "SET_BASE_XMAS", "SET_ACCESS_BLOCKER", "SET_BASE_AI_TABLETS", "SET_BASE_AI_TABLETS_03", "SET_BASE_VAULT_02", "SET_ELEV_STD", "SET_VAULT_DOOR_CLOSED" }, LowerFloor().Keys);

                // This call flips the choices. The asserts need the new sets at tint 0 and none of
                // the previous call's distinctive sets on either floor, so a request must clear
                // what the earlier one turned on.
                Choose(0, 1, 0, false, 3, true);
                Villa.RequestMansion_TheRichmanVilla();
                Assert.Equal(0, MainFloor()["SET_STYLE_LOFT_TINT"]);
                Assert.Equal(0, MainFloor()["SET_WALLPAPER_COASTAL"]);
                Assert.Contains("SET_STYLE_LOFT", MainFloor().Keys);
                Assert.Contains("SET_VAULT_DOOR_OPEN", LowerFloor().Keys);
                Assert.Empty(MainFloor().Keys.Concat(LowerFloor().Keys).Intersect(new[] { "SET_STYLE_HOLLY", "SET_STYLE_REG_TINT", "SET_WALLPAPER_SUBTLE", "SET_XMAS", "SET_BASE_XMAS", "SET_VAULT_DOOR_CLOSED" }));
            }
            finally
            {
                // Both tests restore these same values as the defaults.
                Choose(0, 0, 0, false, 1, true);
            }
        }

        [Fact]
        public void WithTheVillaDisabledACallChangesNothing()
        {
            Host.Start(new Vector3());
            // A first request with the villa enabled fixes the baseline, so the later comparison
            // catches any change that the disabled call makes.
            Villa.RequestMansion_TheRichmanVilla();
            string before = Host.Look();
            try
            {
                Villa.ASafehouseOnTheHills_Enable_The_Richman_Villa = false;
                Choose(2, 6, 2, true, 3, false);
                Villa.RequestMansion_TheRichmanVilla();
                // Host.Look lists blips, vehicles, map sections and sets alike, so equality here
                // means the disabled call changed nothing at all.
                Assert.Equal(before, Host.Look());
            }
            finally
            {
                Villa.ASafehouseOnTheHills_Enable_The_Richman_Villa = true;
                Choose(0, 0, 0, false, 1, true);
            }
        }
    }
}
