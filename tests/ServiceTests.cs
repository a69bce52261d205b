/*
 * Runs a Python script as a local service for the update and error-report calls and routes the web
 * service client to it through the default web proxy. Each test starts it with the version to
 * report and a fresh folder where submitted reports appear as files. TearDown kills the process
 * and waits for it to exit.
 */
namespace LorreNix.GetCanon.Tests {
    using NUnit.Framework;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using System.Windows.Forms;

    // The update and error-report service, through its stand-in in stubs/
    [TestFixture]
    public class ServiceTests {
        private Process service;
        private string reports;

        private void StartService(string version) {
            // Port 0 lets the system choose a free port, which is read and released so the script
            // can bind it.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            reports = Driver.TempFolder();
            string script = Path.Combine(Path.GetDirectoryName(typeof(Driver).Assembly.Location), "../stubs/service.py");
            service = Process.Start("python3", script + " " + port + " " + version + " " + reports);
            // Polls up to 100 times, 50 ms apart, which is about five seconds. Refused connections
            // throw SocketException and are ignored, and the sleep sits in the iterator, so it
            // follows each try.
            for(int i = 0; i < 100; i++, Thread.Sleep(50))
                try {
                    new TcpClient("127.0.0.1", port).Close();
                    break;
                } catch(SocketException) { }
            // Every request, whatever its host, now goes to the script through this proxy.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
        }

        [SetUp]
        public void SetUp() {
            File.Delete(Driver.SettingsFile);
            Environment.SetEnvironmentVariable("CDSDK_CAMERA", null);
        }

        [TearDown]
        public void TearDown() {
            service.Kill();
            service.WaitForExit();
        }

        /// <summary>
        /// Pumps messages so the update marshalled by BeginInvoke can run on this thread, and stops
        /// early once the flag is set.
        /// </summary>
        private static void WaitFor(Driver d, int seconds) {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while(!d.Form.NewVersionAvailable && DateTime.Now < until)
                Application.DoEvents();
        }

        [Test]
        public void NewerVersionIsShownAndOffersTheDownloadPage() {
            StartService("1.1");
            using(Driver d = new Driver()) {
                // Called directly, just as the Load event would call it, with the form as sender.
                Program.CheckForUpdate(d.Form, EventArgs.Empty);
                WaitFor(d, 10);
                Assert.IsTrue(d.Form.NewVersionAvailable);

                d.Answers.Enqueue(DialogResult.No);
                // The status bar's click handler exists only after a newer version was seen; the
                // queued No declines opening the download page.
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(d.Form.statusBar, new object[] { EventArgs.Empty });
                Assert.AreEqual(new string[] { "A new version of GetCanon is available. Open the download page?" }, d.Messages.ToArray());
            }
        }

        [Test]
        public void SameVersionChangesNothing() {
            StartService("1.0");
            using(Driver d = new Driver()) {
                Program.CheckForUpdate(d.Form, EventArgs.Empty);
                // A short wait suffices because no change is expected; passing shows only that
                // nothing changed within three seconds.
                WaitFor(d, 3);
                Assert.IsFalse(d.Form.NewVersionAvailable);
            }
        }

        [Test]
        public void CrashReportIsSentWhenTheUserAgrees() {
            StartService("1.0");
            using(Driver d = new Driver()) {
                d.Answers.Enqueue(DialogResult.Yes);
                // The Driver's timer answers the ExceptionForm with the queued Yes, so one report
                // is sent, and it names the exception type.
                Program.Application_ThreadException(null, new ThreadExceptionEventArgs(new IOException("The disk is full.")));
            }
            string[] sent = Directory.GetFiles(reports);
            Assert.AreEqual(1, sent.Length);
            StringAssert.Contains("IOException", File.ReadAllText(sent[0]));
        }
    }
}
