/*
 * Checks MainForm's settings panel, destination validation, language switch and about box through
 * Driver. Before each test, no camera is configured and the settings file is deleted, so every
 * window opens with defaults unless the test saves first.
 */
namespace LorreNix.GetCanon.Tests {
    using NUnit.Framework;
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    [TestFixture]
    public class MainFormTests {
        [SetUp]
        public void SetUp() {
            File.Delete(Driver.SettingsFile);
            Environment.SetEnvironmentVariable("CDSDK_CAMERA", null);
        }

        [Test]
        public void SavedSettingsShowAtTheNextStartAndUnsavedOnesAreAskedFor() {
            using(Driver d = new Driver()) {
                // Auto-transfer is ticked and saved; close-after is then ticked without saving.
                // Closing therefore asks whether to save, and answering No discards only the
                // second change, which the next window confirms.
                d.Check("chkTransferAuto");
                d.Click("btnSettingsSave");
                d.Check("chkCloseAfter");
                d.Answers.Enqueue(DialogResult.No);
                d.Form.Close();
                Assert.AreEqual(new string[] { "Settings have changed. Save them?" }, d.Messages.ToArray());
            }
            using(Driver d = new Driver()) {
                Assert.IsTrue(d.Get<CheckBox>("chkTransferAuto").Checked);
                Assert.IsFalse(d.Get<CheckBox>("chkCloseAfter").Checked);
            }
        }

        [Test]
        public void SettingsButtonNarrowsAndWidensTheWindow() {
            // With ShowSettingsOnStart off, the window opens narrowed so its client width ends at
            // or before the settings group's left edge. The button widens it past the group's
            // right edge, showing <<, and narrows it again.
            Settings sett = new Settings();
            sett.ShowSettingsOnStart = false;
            sett.SaveToFile();
            using(Driver d = new Driver()) {
                GroupBox gbxSettings = d.Get<GroupBox>("gbxSettings");
                Assert.LessOrEqual(d.Form.ClientSize.Width, gbxSettings.Left);
                d.Click("btnSettings");
                Assert.Greater(d.Form.ClientSize.Width, gbxSettings.Right);
                Assert.AreEqual("<<", d.Get<Button>("btnSettings").Text);
                d.Click("btnSettings");
                Assert.LessOrEqual(d.Form.ClientSize.Width, gbxSettings.Left);
            }
        }

        [Test]
        public void DestinationIsCreatedOnLeavingTheBoxOrRefused() {
            string folder = Path.Combine(Driver.TempFolder(), "new");
            string underFile = Path.Combine(Driver.TempFolder(), "file");
            File.WriteAllText(underFile, "");
            using(Driver d = new Driver()) {
                TextBox txt = d.Get<TextBox>("txtDestination");
                // OnValidating raises the Validating event as leaving the box would. The same
                // CancelEventArgs is reused, so Cancel is false after the first call and set by
                // the second.
                MethodInfo validating = typeof(Control).GetMethod("OnValidating", BindingFlags.NonPublic | BindingFlags.Instance);
                CancelEventArgs e = new CancelEventArgs();
                txt.Text = folder;
                validating.Invoke(txt, new object[] { e });
                Assert.IsTrue(Directory.Exists(folder));
                Assert.IsFalse(e.Cancel);

                // A path below a regular file cannot be created, so validation cancels and shows
                // one message.
                txt.Text = Path.Combine(underFile, "sub");
                validating.Invoke(txt, new object[] { e });
                Assert.IsTrue(e.Cancel);
                Assert.AreEqual(new string[] { "Invalid destination path!" }, d.Messages.ToArray());
            }
        }

        [Test]
        public void ChosenLanguageIsAnnouncedInItAndUsedAfterRestart() {
            using(Driver d = new Driver()) {
                ComboBox cmx = d.Get<ComboBox>("cmxLanguage");
                cmx.SelectedIndex = 4;
                // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so it
                // is invoked directly; the notice appears already in the chosen language.
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cmx, new object[] { EventArgs.Empty });
                Assert.AreEqual(new string[] { "Die neue Sprache wird nach einem Neustart wirksam!" }, d.Messages.ToArray());
                d.Click("btnSettingsSave");
            }

            // SetCurrentCulture changes the UI thread's culture, so it is restored in finally;
            // otherwise later tests expecting English text would fail.
            CultureInfo ui = Thread.CurrentThread.CurrentUICulture;
            Languages.SetCurrentCulture(Settings.LoadFromFile());
            try {
                using(Driver d = new Driver()) {
                    // Control texts are fixed when the form is built, but the camera-search text
                    // only appears after Activate runs the search.
                    Assert.AreEqual("Sch&ließen", d.Get<Button>("btnClose").Text);
                    Assert.AreEqual("Standard", d.Get<ComboBox>("cmxLanguage").Items[0]);
                    d.Activate();
                    Assert.AreEqual("Keine Kamera gefunden...", d.Get<ComboBox>("cmxConnectCamera").Text);
                }
            } finally {
                Thread.CurrentThread.CurrentUICulture = ui;
            }
        }

        [Test]
        public void AboutShowsTheNameAndVersion() {
            using(Driver d = new Driver()) {
                d.Click("btnAbout");
                Assert.AreEqual(new string[] { "About" }, d.Messages.ToArray());
                Assert.AreEqual("GetCanon v1.0", d.LastDialog.Controls["lblProduct"].Text);
            }
        }
    }
}
