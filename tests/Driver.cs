/*
 * A test harness that creates and shows MainForm and drives it through reflection. It reads
 * private control fields by name and invokes protected On… methods to simulate user and
 * window-manager actions. A WinForms timer ticks every 50 ms on the UI thread. Because a modal
 * dialog runs its own message loop there, the tick still arrives while a test is blocked inside
 * ShowDialog, and Answer records and closes the dialog. Static helpers supply per-user file paths,
 * temporary folders and test JPEGs.
 */
namespace LorreNix.GetCanon.Tests {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    // Drives MainForm as a user would: its own controls, and answers to its message boxes
    public class Driver : IDisposable {
        public MainForm Form;
        public List<string> Messages = new List<string>();
        public Queue<DialogResult> Answers = new Queue<DialogResult>();
        public Form LastDialog;
        private Timer timer = new Timer();

        public Driver() {
            timer.Interval = 50;
            timer.Tick += new EventHandler(Answer);
            timer.Start();
            Form = new MainForm();
            Form.Show();
        }

        /// <summary>
        /// Looks up a MainForm instance field by name, public or not, and casts its value; an
        /// unknown name makes GetField return null, so GetValue throws.
        /// </summary>
        public T Get<T>(string name) {
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Form);
        }

        public void Click(string name) {
            Get<Button>(name).PerformClick();
        }

        // A user's click on a check box, which ticks or clears it
        public void Check(string name) {
            // Invoking Control.OnClick through reflection still dispatches to CheckBox's override,
            // which does the toggling; check boxes have no PerformClick.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<CheckBox>(name), new object[] { EventArgs.Empty });
        }

        // What the window manager does when the window first comes to the front
        public void Activate() {
            typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { EventArgs.Empty });
        }

        private void Answer(object sender, EventArgs e) {
            foreach(Form f in Application.OpenForms)
                if(f != Form && f.Modal && f.Visible) {
                    // Message boxes keep their text in a private msgbox_text field; other modal
                    // forms, such as the about box, are recorded by their title.
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Messages.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    LastDialog = f;
                    // Setting DialogResult closes the modal form, using OK when no answer is
                    // queued. The return limits each tick to one dialog.
                    f.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK;
                    return;
                }
        }

        public void Dispose() {
            timer.Stop();
            Form.Dispose();
            // Pumps pending messages so the closed form is fully torn down before the next test
            // creates another.
            Application.DoEvents();
        }

        /// <summary>
        /// The same per-user paths the application uses, so tests can delete these files to start
        /// from defaults or an empty history.
        /// </summary>
        public static string SettingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GetCanon\\Settings.xml");
        public static string HistoryFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GetCanon\\History.xml");

        public static string TempFolder() {
            // A random name under the temp path, created on each call, so every caller gets its
            // own empty folder.
            string s = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(s);
            return s;
        }

        // A JPEG of w x h pixels, with an EXIF orientation where it is not 0
        public static void WriteJpeg(string path, int w, int h, byte orientation) {
            MemoryStream ms = new MemoryStream();
            using(Bitmap b = new Bitmap(w, h))
                b.Save(ms, ImageFormat.Jpeg);
            byte[] jpeg = ms.ToArray();
            using(FileStream f = File.Create(path)) {
                // The encoder's first two bytes come first. Any orientation segment is inserted
                // after them, and the rest of the encoder output follows unchanged, so a tagged
                // file is 36 bytes longer.
                f.Write(jpeg, 0, 2);
                if(orientation != 0)
                    f.Write(new byte[] { 0xFF, 0xE1, 0, 34, (byte)'E', (byte)'x', (byte)'i', (byte)'f', 0, 0,
                        (byte)'I', (byte)'I', 42, 0, 8, 0, 0, 0, 1, 0, 0x12, 1, 3, 0, 1, 0, 0, 0, orientation, 0, 0, 0, 0, 0, 0, 0 }, 0, 36);
                f.Write(jpeg, 2, jpeg.Length - 2);
            }
        }
    }
}
