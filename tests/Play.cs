using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Threading;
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
        public static readonly Vector3 Mansion = new Vector3(-1665.75f, 477.38f, 129.22f);
        /// <summary>The voice lines the script played, with the game time of their frame.</summary>
        public static readonly List<KeyValuePair<string, int>> Lines = new List<KeyValuePair<string, int>>();
        static ASafeHouseOnTheHillsStory script;

        public static string Root()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "scripts")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }
            return root;
        }

        public static void Start()
        {
            Environment.CurrentDirectory = Root();
            Host.Start(new Vector3(-1691.17f, 494.38f, 128.65f));
            World.CreateProp("m25_2_prop_m52_door_staircase", new Vector3(-1674.086f, 501.7979f, 114.0939f), new Vector3(), false, false);
            Lines.Clear();
            script = new ASafeHouseOnTheHillsStory();
        }

        static SoundPlayer Sound()
        {
            return (SoundPlayer)typeof(ASafeHouseOnTheHillsStory).GetField("soundPlayer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(script);
        }

        /// <summary>
        /// One frame, noting the voice line that the script's sound player was given in it.
        /// Frames take no real time here, while in the game lines stand seconds apart: Mono's
        /// sound player loads and plays each line on a pool thread, and two loads at once on one
        /// player throw there and end the run. So the frame waits for the line's load, and a
        /// little more for its playing.
        /// </summary>
        static void Frame()
        {
            SoundPlayer sound = Sound();
            string before = sound == null ? null : sound.SoundLocation;
            Host.Frame();
            sound = Sound();
            if (sound != null && !string.IsNullOrEmpty(sound.SoundLocation) && sound.SoundLocation != before)
            {
                Lines.Add(new KeyValuePair<string, int>(Path.GetFileNameWithoutExtension(sound.SoundLocation), Game.GameTime));
                SpinWait.SpinUntil(() => sound.IsLoadCompleted, 5000);
                Thread.Sleep(100);
            }
        }

        public static void Tick(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                Frame();
            }
        }

        public static void TickUntil(Func<bool> done, int frames)
        {
            for (int i = 0; i < frames && !done(); i++)
            {
                Frame();
            }
            Assert.True(done(), "not reached in " + frames + " frames");
        }

        public static void TickUntil(string subtitle, int frames)
        {
            TickUntil(() => Host.Subtitle == subtitle, frames);
        }

        public static void Goto(Vector3 position)
        {
            Game.Player.Character.Position = position;
            Frame();
        }

        public static void Goto(float x, float y, float z)
        {
            Goto(new Vector3(x, y, z));
        }

        public static void Press()
        {
            Host.Press();
            Frame();
        }

        public static void Shoot(Vector3 target)
        {
            Host.Shoot(target);
            Frame();
        }

        public static Ped[] Mercenaries()
        {
            return World.GetNearbyPeds(Mansion, 1000f, "g_m_m_knoway_01").Where(p => p.IsAlive && !p.IsInvincible).ToArray();
        }

        /// <summary>
        /// Shoots at each living mercenary that bullets can kill until he is dead.
        /// </summary>
        public static void KillAll()
        {
            foreach (Ped mercenary in Mercenaries())
            {
                while (mercenary.IsAlive)
                {
                    Shoot(mercenary.Position);
                }
            }
        }

        /// <summary>
        /// From the script's first frame to the start of the mission at the marker.
        /// </summary>
        public static void StartMission()
        {
            Tick(5);
            Goto(Marker);
            Press();
        }

        /// <summary>
        /// From the script's first frame through the climb, the entrance, the basement and the
        /// mercenary on the phone, to the lowest floor, where the rescue cutscene starts.
        /// </summary>
        public static void ToRescue()
        {
            StartMission();
            TickUntil("Enter the ~y~mansion.", 800);
            Goto(Mansion);
            Tick();
            Goto(-1670.24f, 487.86f, 125.17f);
            Goto(-1655.44f, 486.6f, 118.36f);
            KillAll();
            Tick();
            Assert.Equal("Go to the ~y~lowest floor.", Host.Subtitle);
            Goto(-1655.01f, 467.49f, 116.15f);
        }

        public static string[] Look(string kind)
        {
            return Host.Look().Split('\n').Where(l => l.StartsWith(kind + " ")).Select(l => l.Trim()).ToArray();
        }
    }
}
