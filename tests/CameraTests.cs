/*
 * Exercises the camera workflow end to end through Driver. SetUp builds a card-like folder with
 * one JPEG, a voice memo sharing its number and a movie, all stamped with one UTC time. It points
 * CDSDK_CAMERA at that folder and saves settings with auto-connect and folder display off and a
 * fresh temporary destination. Each test clicks MainForm's buttons, then checks the copied files,
 * status texts and the message boxes Driver recorded.
 */
namespace LorreNix.GetCanon.Tests {
    using LorreNix.CanonSDK;
    using NUnit.Framework;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    [TestFixture]
    public class CameraTests {
        private string card, photos, destination;
        /// <summary>
        /// Every card file gets this write time, and transfers name their year-month-day folder
        /// after it, as the expected relative paths show.
        /// </summary>
        private static DateTime taken = new DateTime(2020, 5, 17, 12, 0, 0, DateTimeKind.Utc);

        [SetUp]
        public void SetUp() {
            card = Path.Combine(Driver.TempFolder(), "PowerShot");
            photos = Path.Combine(card, "DCIM/100CANON");
            Directory.CreateDirectory(photos);
            // Orientation 0 writes no orientation segment, so this picture is copied unrotated.
            Driver.WriteJpeg(Path.Combine(photos, "IMG_0001.JPG"), 64, 32, 0);
            File.WriteAllText(Path.Combine(photos, "IMG_0001.WAV"), "memo");
            File.WriteAllText(Path.Combine(photos, "MVI_0002.AVI"), "movie");
            // Write times are set after all files exist, because writing a file would reset its
            // own time.
            foreach(string f in Directory.GetFiles(photos))
                File.SetLastWriteTimeUtc(f, taken);
            Environment.SetEnvironmentVariable("CDSDK_CAMERA", card);

            destination = Driver.TempFolder();
            // Deleting the transfer history makes every card file count as new for the only-new
            // rule.
            File.Delete(Driver.HistoryFile);
            Settings sett = new Settings();
            sett.AutoConnect = false;
            sett.ShowFolder = false;
            sett.Destination = destination;
            // This is the same per-user file MainForm reads at start, so every Driver in this
            // fixture opens with these settings. With AutoConnect off, nothing connects until a
            // test clicks.
            sett.SaveToFile();
        }

        /// <summary>
        /// Activate simulates the first activation, which runs the camera search; the click then
        /// connects. The caller owns the returned driver and disposes it.
        /// </summary>
        private Driver Connected() {
            Driver d = new Driver();
            d.Activate();
            d.Click("btnConnect");
            return d;
        }

        /// <summary>
        /// Strips the destination and one separator, so destination/x/IMG.JPG becomes x/IMG.JPG,
        /// for comparison with the expected relative paths.
        /// </summary>
        private string[] Transferred() {
            return Array.ConvertAll(Directory.GetFiles(destination, "*", SearchOption.AllDirectories), delegate(string f) { return f.Substring(destination.Length + 1); });
        }

        [Test]
        public void SearchSaysNoCameraThenFindsItOnConnect() {
            // Cleared before Activate so the first search finds nothing. After the variable is
            // set, the click searches again: the combo box then shows the card folder's name,
            // while the button still reads Connect camera.
            Environment.SetEnvironmentVariable("CDSDK_CAMERA", null);
            using(Driver d = new Driver()) {
                d.Activate();
                ComboBox cmx = d.Get<ComboBox>("cmxConnectCamera");
                Assert.AreEqual("No camera detected...", cmx.Text);

                Environment.SetEnvironmentVariable("CDSDK_CAMERA", card);
                d.Click("btnConnect");
                Assert.AreEqual("PowerShot", cmx.Text);
                Assert.AreEqual("Connect camera", d.Get<Button>("btnConnect").Text);
            }
        }

        [Test]
        public void ConnectShowsTheCameraAndConnectAgainDisconnects() {
            using(Driver d = Connected()) {
                Assert.AreEqual("Connected to PowerShot.", d.Form.statusBar.Panels[0].Text);
                // Interop layout check: the marshalled size of the WIA port description must equal
                // that of the port description union.
                Assert.AreEqual(Marshal.SizeOf(typeof(cdType.cdPortDescripWIA)), Marshal.SizeOf(typeof(cdType.cdPortDescriptionUnion)));
                Assert.IsTrue(d.Get<Button>("btnTransfer").Enabled);
                d.Click("btnConnect");
                Assert.AreEqual("No camera connected.", d.Form.statusBar.Panels[0].Text);
                Assert.IsFalse(d.Get<Button>("btnTransfer").Enabled);
            }
        }

        [Test]
        public void TransferCopiesPicturesWithMemosAndMoviesIntoDateFolders() {
            using(Driver d = Connected()) {
                d.Click("btnTransfer");
                // Three files are copied, but the status text and progress bar count two, so the
                // memo travels with its picture rather than counting as an image of its own.
                CollectionAssert.AreEquivalent(new string[] { "2020-05-17/IMG_0001.JPG", "2020-05-17/IMG_0001.WAV", "2020-05-17/MVI_0002.AVI" }, Transferred());
                Assert.AreEqual("memo", File.ReadAllText(Path.Combine(destination, "2020-05-17/IMG_0001.WAV")));
                Assert.AreEqual("Transferred 2 images.", d.Get<Label>("lblTransferStatus").Text);
                Assert.AreEqual(2, d.Get<ProgressBar>("pbTransfer").Value);
                Assert.IsEmpty(d.Messages);

                // A destination below an existing file cannot be created. The transfer then shows
                // exactly one message and re-enables Close.
                d.Get<TextBox>("txtDestination").Text = Path.Combine(destination, "2020-05-17/IMG_0001.JPG/sub");
                d.Click("btnTransfer");
                Assert.AreEqual(new string[] { "Invalid destination!" }, d.Messages.ToArray());
                Assert.IsTrue(d.Get<Button>("btnClose").Enabled);
            }
        }

        [Test]
        public void AutoConnectAndAutoTransferRunFromTheStart() {
            // Reloading keeps SetUp's destination and switches. Constructing and activating the
            // form alone must connect and transfer, and with date subfolders off the files land
            // flat.
            Settings sett = Settings.LoadFromFile();
            sett.AutoConnect = true;
            sett.AutoTransfer = true;
            sett.CreateImagesDateSubfolders = false;
            sett.SaveToFile();
            using(Driver d = new Driver()) {
                d.Activate();
                CollectionAssert.AreEquivalent(new string[] { "IMG_0001.JPG", "IMG_0001.WAV", "MVI_0002.AVI" }, Transferred());
            }
        }

        [Test]
        public void OnlyNewSkipsTransferredImagesUntilTheHistoryIsCleared() {
            // The first session records all three files in the history. Deleting the destination
            // shows the second session is blocked by the history, not by existing files.
            using(Driver d = Connected())
                d.Click("btnTransfer");
            Directory.Delete(destination, true);

            using(Driver d = Connected()) {
                d.Click("btnTransfer");
                Assert.AreEqual(new string[] { "No images in camera." }, d.Messages.ToArray());
                Assert.IsEmpty(Transferred());

                // The queued Yes answers the clear-history confirmation, after which all three
                // files count as new again.
                d.Answers.Enqueue(DialogResult.Yes);
                d.Click("btnClearHistory");
                d.Click("btnTransfer");
                Assert.AreEqual(3, Transferred().Length);
            }
        }

        [Test]
        public void RotatedPictureGetsAnUprightCopy() {
            // Both pictures carry an orientation segment. Truncating IMG_0004 to 38 bytes, which
            // is the two leading bytes plus the 36-byte segment, leaves it with no image data.
            Driver.WriteJpeg(Path.Combine(photos, "IMG_0003.JPG"), 64, 32, 6);
            File.SetLastWriteTimeUtc(Path.Combine(photos, "IMG_0003.JPG"), taken);
            Driver.WriteJpeg(Path.Combine(photos, "IMG_0004.JPG"), 64, 32, 6);
            using(FileStream damaged = File.OpenWrite(Path.Combine(photos, "IMG_0004.JPG")))
                damaged.SetLength(38);
            File.SetLastWriteTimeUtc(Path.Combine(photos, "IMG_0004.JPG"), taken);
            using(Driver d = Connected())
                d.Click("btnTransfer");

            // The upright copy gets an _R suffix with width and height swapped (64×32 becomes
            // 32×64), and the tagged original is gone. The damaged file survives under its own
            // name.
            string rotated = Path.Combine(destination, "2020-05-17/IMG_0003_R.JPG");
            using(Image img = Image.FromFile(rotated))
                Assert.AreEqual(new Size(32, 64), img.Size);
            Assert.IsFalse(File.Exists(Path.Combine(destination, "2020-05-17/IMG_0003.JPG")));
            Assert.IsTrue(File.Exists(Path.Combine(destination, "2020-05-17/IMG_0001.JPG")));
            Assert.IsTrue(File.Exists(Path.Combine(destination, "2020-05-17/IMG_0004.JPG")));
        }

        [Test]
        public void DeleteAllEmptiesTheCardAfterConfirmation() {
            using(Driver d = Connected()) {
                // Each click pops a confirmation; the queued No must leave all three files in
                // place.
                d.Answers.Enqueue(DialogResult.No);
                d.Click("btnDeleteAll");
                Assert.AreEqual(3, Directory.GetFiles(photos).Length);

                d.Answers.Enqueue(DialogResult.Yes);
                d.Click("btnDeleteAll");
                Assert.IsEmpty(Directory.GetFiles(photos));
                Assert.AreEqual("All images deleted.", d.Get<Label>("lblDeleteStatus").Text);
            }
        }

        [Test]
        public void RemovedCameraDisconnectsAndSearchesAgain() {
            using(Driver d = Connected()) {
                // The card folder is removed while the camera is connected. The test then pumps
                // messages for up to ten seconds, because the form notices the removal later, not
                // during Delete.
                Directory.Delete(card, true);
                DateTime until = DateTime.Now.AddSeconds(10);
                while(d.Messages.Count == 0 && DateTime.Now < until)
                    Application.DoEvents();

                Assert.AreEqual(new string[] { "The camera was disconnected!" }, d.Messages.ToArray());
                Assert.AreEqual("No camera connected.", d.Form.statusBar.Panels[0].Text);
                Assert.AreEqual("No camera detected...", d.Get<ComboBox>("cmxConnectCamera").Text);
            }
        }
    }
}
