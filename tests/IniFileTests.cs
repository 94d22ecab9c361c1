/*
 * Checks IniFile.Write on real temporary files. Writing an existing key replaces only its line in
 * the named section, and a new key goes to the end of its section. A missing file is created with
 * the section header, and each test deletes its file afterwards.
 */
using System.IO;
using Xunit;

namespace ASafeHouseOnTheHillsStory.Tests
{
    public class IniFileTests
    {
        [Fact]
        public void WriteReplacesTheKeyInItsSectionAndKeepsTheRest()
        {
            string path = Path.GetTempFileName();
            // The same key under [Other] must stay at 9, which shows that the write matches the
            // key only inside its own section.
            File.WriteAllLines(path, new[] { "[Other]", "Mission Stage=9", "[Settings]", "Mission Stage=1", "Day Of The Week=4", "[Last]", "a=b" });

            new IniFile(path).Write("Mission Stage", "3", "Settings");
            new IniFile(path).Write("Colour", "2", "Last");

            Assert.Equal(new[] { "[Other]", "Mission Stage=9", "[Settings]", "Mission Stage=3", "Day Of The Week=4", "[Last]", "a=b", "Colour=2" }, File.ReadAllLines(path));
            File.Delete(path);
        }

        [Fact]
        public void WriteMakesAMissingFile()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

            new IniFile(path).Write("Mission Stage", "3", "Settings");

            Assert.Equal(new[] { "[Settings]", "Mission Stage=3" }, File.ReadAllLines(path));
            File.Delete(path);
        }
    }
}
