/*
 * Starts the application. It installs a handler for unhandled UI-thread exceptions and applies the
 * saved language before MainForm is built, so the form's texts use that language. It then runs the
 * form with an update check hooked to its Load event. Both the update check and the error report
 * call the remote service through Service1.
 */
namespace LorreNix.GetCanon {
    using LorreNix.GetCanon.WsBasic;
    using System;
    using System.Globalization;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    public class Program {
        [STAThread]
        static void Main() {
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            Languages.SetCurrentCulture(Settings.LoadFromFile());

            MainForm form = new MainForm();
            form.Load += new EventHandler(CheckForUpdate);
            Application.Run(form);
        }

        // Ask the update service for the latest version without holding up the window
        public static void CheckForUpdate(object sender, EventArgs e) {
            MainForm form = (MainForm)sender;
            Service1 ws = new Service1();
            ws.BeginGetLatestVersion(delegate(IAsyncResult ar) {
                try {
                    double dOwnVersion = double.Parse(Assembly.GetExecutingAssembly().GetName().Version.ToString(2), CultureInfo.InvariantCulture);
                    if(ws.EndGetLatestVersion(ar) > dOwnVersion)
                        form.BeginInvoke(new MethodInvoker(delegate {
                            form.NewVersionAvailable = true;
                            form.statusBar.Click += new EventHandler(form.statusBar_Click);
                            form.statusBar.Invalidate();
                        }));
                } catch { }
            }, null);
        }

        // Unhandled exception: show the error report and send it if the user agrees
        public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e) {
            ExceptionForm ef = new ExceptionForm(e.Exception);
            // Only a Yes result sends the form's error text; any other result sends nothing.
            if(ef.ShowDialog() == DialogResult.Yes)
                new Service1().SubmitError(ef.txtError.Text);
        }
    }
}
