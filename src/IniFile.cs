using GTA;
using System.Collections.Generic;
using System.IO;

namespace ASafeHouseOnTheHillsStory
{
    /// <summary>
    /// The settings file, kept as key=value lines under [section] headers. It also keeps the
    /// pause that paces the voice lines, on the game clock.
    /// </summary>
    public class IniFile
    {
        string path;
        int waitend;

        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// Sets key=value under [section], keeping every other line of the file. A missing file
        /// is made.
        /// </summary>
        public void Write(string key, string value, string section)
        {
            List<string> lines = new List<string>();
            try
            {
                lines.AddRange(File.ReadAllLines(path));
            }
            catch (FileNotFoundException)
            {
            }
            int start = lines.FindIndex(l => l.Trim() == "[" + section + "]");
            if (start < 0)
            {
                lines.Add("[" + section + "]");
                start = lines.Count - 1;
            }
            int end = lines.FindIndex(start + 1, l => l.Trim().StartsWith("["));
            if (end < 0)
            {
                end = lines.Count;
            }
            int at = lines.FindIndex(start + 1, end - start - 1, l => l.Split('=')[0].Trim() == key);
            if (at < 0)
            {
                lines.Insert(end, key + "=" + value);
            }
            else
            {
                lines[at] = key + "=" + value;
            }
            File.WriteAllLines(path, lines);
        }

        /// <summary>
        /// Starts a pause of ms milliseconds of game time.
        /// </summary>
        public void wait(int ms)
        {
            waitend = Game.GameTime + ms;
        }

        /// <summary>
        /// True once the last pause has run out, and before any pause.
        /// </summary>
        public bool done
        {
            get
            {
                return Game.GameTime >= waitend;
            }
        }
    }
}
