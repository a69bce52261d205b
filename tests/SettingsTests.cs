/*
 * Covers the Settings save/load round trip and its fallback to defaults, plus the Languages
 * lookups. The settings file is deleted before each test.
 */
namespace LorreNix.GetCanon.Tests {
    using NUnit.Framework;
    using System.IO;

    [TestFixture]
    public class SettingsTests {
        [SetUp]
        public void SetUp() {
            File.Delete(Driver.SettingsFile);
        }

        [Test]
        public void SavedSettingsLoadAgain() {
            Settings sett = new Settings();
            sett.AutoTransfer = true;
            sett.AutoRotate = false;
            sett.Destination = "/tmp/elsewhere";
            sett.Language = 4;
            Assert.IsTrue(sett.SaveToFile());

            Settings loaded = Settings.LoadFromFile();
            Assert.IsTrue(loaded.AutoTransfer);
            Assert.IsFalse(loaded.AutoRotate);
            Assert.AreEqual("/tmp/elsewhere", loaded.Destination);
            Assert.AreEqual(4, loaded.Language);
        }

        [Test]
        public void MissingOrCorruptFileGivesDefaults() {
            Assert.IsTrue(Settings.LoadFromFile().AutoConnect);
            new Settings().SaveToFile();
            // Truncated XML overwrites a valid file. Loading yields every default, not values from
            // the earlier file.
            File.WriteAllText(Driver.SettingsFile, "<Settings><AutoConnect>maybe");
            Settings sett = Settings.LoadFromFile();
            Assert.IsTrue(sett.AutoConnect);
            Assert.IsFalse(sett.AutoTransfer);
            Assert.AreEqual(0, sett.Language);
            StringAssert.EndsWith("GetCanon", sett.Destination);
        }
    }

    [TestFixture]
    public class LanguagesTests {
        private Languages lang = new Languages();

        [Test]
        public void RegionIsDroppedAndMissingTextFallsBackToEnglish() {
            // The region is dropped, so de-AT resolves as de; an unknown culture falls back to the
            // English text.
            Assert.AreEqual("Standard", lang.GetString(36, "de-AT"));
            Assert.AreEqual("Default", lang.GetString(36, "xx-YY"));
        }

        [Test]
        public void WindowsCodesAndIndexesGiveTheLanguageAndItsIndex() {
            Settings sett = new Settings();
            // Windows code 1038 maps to hu and is rewritten to index 8. A value of 9 is already an
            // index, so it stays 9 and maps to pt.
            sett.Language = 1038;
            Assert.AreEqual("hu", Languages.GetCurrentCulture(sett));
            Assert.AreEqual(8, sett.Language);
            sett.Language = 9;
            Assert.AreEqual("pt", Languages.GetCurrentCulture(sett));
            Assert.AreEqual(9, sett.Language);
        }

        [Test]
        public void UnknownIdSaysTheFileIsCorrupt() {
            // An id with no entry returns an error text instead of throwing.
            Assert.AreEqual("Language file is corrupt!", lang.GetString(999, "en"));
        }
    }
}
