// The start: plays the host's part for the mission script in the stand-in world of stubs/.
// Run it from the repository root, which plays the game folder. It reads the player's actions
// as lines on standard input and prints what the screen shows that changed after each one.
using System;
using System.Globalization;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Threading;
using GTA;
using GTA.Math;

static class Program
{
    static void Main()
    {
        Host.Start(new Vector3(-1691.17f, 494.38f, 128.65f));
        World.CreateProp("m25_2_prop_m52_door_staircase", new Vector3(-1674.086f, 501.7979f, 114.0939f), new Vector3(), false, false);
        ASafeHouseOnTheHillsStory.ASafeHouseOnTheHillsStory script = new ASafeHouseOnTheHillsStory.ASafeHouseOnTheHillsStory();
        FieldInfo soundPlayer = script.GetType().GetField("soundPlayer", BindingFlags.NonPublic | BindingFlags.Instance);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            float[] numbers = words.Skip(1).Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
            string[] before = Screen();
            int frames = 1;
            switch (words.Length == 0 ? "" : words[0])
            {
                case "tick":
                    frames = numbers.Length == 0 ? 1 : (int)numbers[0];
                    break;
                case "goto":
                    Game.Player.Character.Position = new Vector3(numbers[0], numbers[1], numbers[2]);
                    break;
                case "press":
                    Host.Press();
                    break;
                case "shoot":
                    Host.Shoot(new Vector3(numbers[0], numbers[1], numbers[2]));
                    break;
                case "wanted":
                    Game.Player.WantedLevel = (int)numbers[0];
                    break;
                case "die":
                    Game.Player.Character.Kill();
                    break;
                case "look":
                    Console.Write(Host.Look());
                    continue;
                default:
                    Console.WriteLine("commands: tick [N], goto X Y Z, press, shoot X Y Z, wanted N, die, look");
                    continue;
            }
            for (int i = 0; i < frames; i++)
            {
                // Frames take no real time here, and Mono's sound player fails when it loads two
                // voice lines at once, so a frame that starts a line waits for its load.
                SoundPlayer sound = (SoundPlayer)soundPlayer.GetValue(script);
                string playing = sound == null ? null : sound.SoundLocation;
                Host.Frame();
                sound = (SoundPlayer)soundPlayer.GetValue(script);
                if (sound != null && !string.IsNullOrEmpty(sound.SoundLocation) && sound.SoundLocation != playing)
                {
                    SpinWait.SpinUntil(() => sound.IsLoadCompleted, 5000);
                    Thread.Sleep(100);
                }
            }
            string[] after = Screen();
            string[] names = { "subtitle", "help", "notify", "shard", "music" };
            for (int i = 0; i < names.Length; i++)
            {
                if (after[i] != before[i])
                {
                    Console.WriteLine(names[i] + ": " + after[i]);
                }
            }
        }
    }

    static string[] Screen()
    {
        return new[] { Host.Subtitle, Host.Help, Host.Notification, Host.Shard, Host.Music };
    }
}
