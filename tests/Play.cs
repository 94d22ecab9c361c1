using System;
using System.IO;
using System.Linq;
using GTA;
using GTA.Math;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ASafeHouseOnTheHillsStory.Tests
{
    /// <summary>
    /// Drives the script as the host does: a new stand-in world with the player beside the
    /// mansion and the staircase door in place, the script created in it, and the player's
    /// actions each followed by one frame. The repository root plays the game folder.
    /// </summary>
    static class Play
    {
        public static readonly Vector3 Marker = new Vector3(-1686.78f, 498.16f, 128.43f);

        public static string Root()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "scripts")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }
            return root;
        }

        public static ASafeHouseOnTheHillsStory Start()
        {
            Environment.CurrentDirectory = Root();
            Host.Start(new Vector3(-1691.17f, 494.38f, 128.65f));
            World.CreateProp("m25_2_prop_m52_door_staircase", new Vector3(-1674.086f, 501.7979f, 114.0939f), new Vector3(), false, false);
            return new ASafeHouseOnTheHillsStory();
        }

        public static void Tick(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                Host.Frame();
            }
        }

        public static void TickUntil(Func<bool> done, int frames)
        {
            for (int i = 0; i < frames && !done(); i++)
            {
                Host.Frame();
            }
            Assert.True(done(), "not reached in " + frames + " frames");
        }

        public static void Goto(Vector3 position)
        {
            Game.Player.Character.Position = position;
            Host.Frame();
        }

        public static void Goto(float x, float y, float z)
        {
            Goto(new Vector3(x, y, z));
        }

        public static void Press()
        {
            Host.Press();
            Host.Frame();
        }

        public static void Shoot(Vector3 target)
        {
            Host.Shoot(target);
            Host.Frame();
        }

        public static string[] Look(string kind)
        {
            return Host.Look().Split('\n').Where(l => l.StartsWith(kind + " ")).Select(l => l.Trim()).ToArray();
        }
    }
}
