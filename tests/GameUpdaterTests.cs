/*
 * Tests the language switch and the ini helpers against a system folder beside the test binaries.
 * Each test starts with the UI in English and no system folder. The tests check that a saving
 * switch writes updater.ini and a non-saving one leaves it unchanged. They also check that typed
 * values and defaults read back, and that floats are stored the same way under any culture.
 */
using System;
using System.Globalization;
using System.IO;
using Xunit;

namespace GameUpdater
{
    // One class, so tests that share UILanguage's state and the system folder never run in parallel
    public class GameUpdaterTests
    {
        private static readonly string systemPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "system");

        public GameUpdaterTests()
        {
            // xUnit creates a new instance for each test, so this reset runs before every test.
            UILanguage.SetENG(false);
            if (Directory.Exists(systemPath))
                Directory.Delete(systemPath, true);
        }

        [Fact]
        public void LanguageIsSavedAndGivesItsMessages()
        {
            UILanguage.SetRUS(true);
            string config = Path.Combine(systemPath, "updater.ini");
            Assert.Equal(config, IniFiles.GetUpdaterConfigName());
            Assert.Equal("Russian", IniFiles.GetValue("L2Updater", "Language", "English", config));
            Assert.Equal("Текущий файл:", UILanguage.GetVariable(10));
            string saved = File.ReadAllText(config);

            UILanguage.SetENG(false);
            Assert.Equal("File Progress:", UILanguage.GetVariable(10));
            // Switching with false must leave the saved file exactly as it was.
            Assert.Equal(saved, File.ReadAllText(config));
        }

        [Fact]
        public void SettingsAreReadBackFromOptionIni()
        {
            IniFiles.SetValue("Game", "Name", "first");
            // The read below must return this later value, not the first one.
            IniFiles.SetValue("Game", "Name", "second");
            IniFiles.SetValue("Game", "Count", 42);
            IniFiles.SetValue("Game", "Scale", 0.25f);
            IniFiles.SetValue("Game", "Windowed", true);

            Assert.True(File.Exists(Path.Combine(systemPath, "option.ini")));
            Assert.Equal("second", IniFiles.GetValue("Game", "Name", ""));
            Assert.Equal(42, IniFiles.GetValue("Game", "Count", 0));
            Assert.Equal(0.25f, IniFiles.GetValue("Game", "Scale", 0f));
            Assert.True(IniFiles.GetValue("Game", "Windowed", false));
            Assert.Equal(7, IniFiles.GetValue("Game", "Missing", 7));
            // A missing file gives the default, just as a missing key does.
            Assert.Equal("none", IniFiles.GetValue("Game", "Name", "none", Path.Combine(systemPath, "missing.ini")));
        }

        [Theory]
        [InlineData("")]
        [InlineData("de-DE")]
        public void FloatReadsBackUnderAnyCulture(string culture)
        {
            CultureInfo before = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo(culture);
            try
            {
                IniFiles.SetValue("S", "F", 1.5f);
                Assert.Equal("1.5", IniFiles.GetValue("S", "F", ""));
                Assert.Equal(1.5f, IniFiles.GetValue("S", "F", 0f));
                Assert.Equal(2.5f, IniFiles.GetValue("S", "Missing", 2.5f));
            }
            finally
            {
                // The culture is restored so later tests do not run under de-DE.
                CultureInfo.CurrentCulture = before;
            }
        }
    }
}
