/*
 * Covers start-up options: the registry source dialog and the SoftwareRoot it sets, and the
 * /FIRSTRUN /SOURCE switch pair opening that dialog. It also covers cookie reading through a local
 * proxy and the Regedit LastKey written by OpenRegedit. ScanSectionGeneral.SoftwareRoot is static,
 * so every test that changes it puts it back to SOFTWARE in a finally block. The switch test runs
 * Program.Main on its own STA thread and reaches that program's forms through
 * Application.OpenForms.
 */
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;
using TeldeNo.Core;
using TelreVia.UI.Testing;

namespace TeldeNo.UnitTests
{
    #region UTStartOptions
    [TestFixture]
    public class UTStartOptions
    { // UTStartOptions

        [Test, Apartment(ApartmentState.STA)]
        public void SourceDialogSetsChosenRoot()
        {
            // /SOURCE: Cancel keeps SOFTWARE; OK takes the chosen source's path.
            try
            {
                // using disposes the dialog whether or not an assert fails.
                using (SelectRegistrySource Dialog = new SelectRegistrySource())
                {
                    Dialog.Show();
                    ((Button)Dialog.Controls["Cancel"]).PerformClick();
                    Assert.AreEqual("SOFTWARE", ScanSectionGeneral.SoftwareRoot);
                    ((ListBox)Dialog.Controls["Sources"]).SelectedIndex = 1;
                    ((Button)Dialog.Controls["Ok"]).PerformClick();
                    // Selecting index 1 in Sources and pressing OK gives SOFTWARE\Wow6432Node.
                    Assert.AreEqual(@"SOFTWARE\Wow6432Node", ScanSectionGeneral.SoftwareRoot);
                }
            }
            finally { ScanSectionGeneral.SoftwareRoot = "SOFTWARE"; }
        }

        [Test, Apartment(ApartmentState.STA)]
        public void FirstRunThenSourceAsksForTheSource()
        {
            // pcmm2009.exe /FIRSTRUN /SOURCE: the second switch counts too, so the source dialog opens.
            Thread App = new Thread(() => typeof(TelreVia.Program).GetMethod("Main", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { new[] { "/FIRSTRUN", "/SOURCE" } }));
            // Windows Forms needs an STA thread to run the program's message loop.
            App.SetApartmentState(ApartmentState.STA);
            // A background thread cannot keep the test process alive if the program does not end.
            App.IsBackground = true;
            App.Start();
            SelectRegistrySource Dialog = null;
            try
            {
                // Up to 300 polls 50 ms apart, about 15 seconds, for the dialog to appear among
                // the open forms.
                for (int Wait = 0; Wait < 300 && Dialog == null; Wait++, Thread.Sleep(50))
                    Dialog = Application.OpenForms.OfType<SelectRegistrySource>().FirstOrDefault();
                Assert.IsNotNull(Dialog);
            }
            finally
            {
                // Cancel goes on to the main window, whose scheduled close ends the program.
                TelreVia.Program.FirstRun = TelreVia.Program.SourceSelection = false;
                // The forms belong to the program's thread, so Close is queued there with
                // BeginInvoke instead of being called here.
                if (Dialog != null)
                    Dialog.BeginInvoke(new MethodInvoker(Dialog.Close));
                TelreVia.UI.Refined.MainWindow Main = null;
                // Waits only if a dialog was found. Otherwise Main stays null and the thread is
                // aborted below.
                for (int Wait = 0; Wait < 300 && Main == null && Dialog != null; Wait++, Thread.Sleep(50))
                    Main = Application.OpenForms.OfType<TelreVia.UI.Refined.MainWindow>().FirstOrDefault(f => f.Visible);
                if (Main != null)
                    Main.BeginInvoke(new MethodInvoker(() => { Main.WindowScheduledClose = true; Main.Close(); }));
                else
                    App.Abort();
                // Join waits at most 10 seconds, so a program that does not end cannot stall the
                // test forever.
                App.Join(10000);
            }
        }

        [Test]
        public void CookieTransferReadsHostCookies()
        {
            // /FIRSTRUN: the cookies the host sets come back through the WebBrowser stand-in.
            ProcessStartInfo Start = new ProcessStartInfo("mono", "CookieHost.exe 0 v1=registry v2=fix+errors v3=dll v4=setup.exe");
            // CookieHost.exe is run from the test directory.
            Start.WorkingDirectory = TestContext.CurrentContext.TestDirectory;
            Start.UseShellExecute = false;
            // Output is redirected because the host's first line carries the port it listens on.
            Start.RedirectStandardOutput = true;
            Process Host = Process.Start(Start);
            IWebProxy SavedProxy = WebRequest.DefaultWebProxy;
            try
            {
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + Host.StandardOutput.ReadLine().Split(':')[1]);
                CookieTransfer.CookieTransfer Cookies = new CookieTransfer.CookieTransfer();
                Assert.AreEqual("registry", Cookies.TaggedKeyword);
                // The plus sign in the host's fix+errors comes back decoded as a space.
                Assert.AreEqual("fix errors", Cookies.CapturedReferringKeywords);
                Assert.AreEqual("dll", Cookies.CapturedFileExtension);
                Assert.AreEqual("setup.exe", Cookies.CapturedFileWithExtension);
            }
            finally
            {
                // DefaultWebProxy is process-wide, so it is put back before the host is stopped.
                WebRequest.DefaultWebProxy = SavedProxy;
                Host.Kill();
                Host.WaitForExit();
            }
        }

        [Test]
        public void RegeditKeyIgnoresScanRoot()
        {
            // Regedit reads LastKey under SOFTWARE even when /SOURCE chose the 32-bit root.
            RegistryKey Applets = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Applets");
            // Sets the 32-bit root so the assert below can show that the Regedit key path does not
            // depend on it.
            ScanSectionGeneral.SoftwareRoot = @"SOFTWARE\Wow6432Node";
            try
            {
                // LastKey is already written when the start of regedit throws, so the assert still
                // finds it.
                try { new RegistryError { Hive = "HKEY_LOCAL_MACHINE", Key = @"SOFTWARE\X" }.OpenRegedit(); }
                catch (System.ComponentModel.Win32Exception) { } // no regedit.exe on the tests' PATH
                // LastKey holds the error's own hive and key under the Computer\ prefix, unchanged
                // by SoftwareRoot.
                Assert.AreEqual(@"Computer\HKEY_LOCAL_MACHINE\SOFTWARE\X", Applets.OpenSubKey("Regedit").GetValue("LastKey"));
            }
            finally
            {
                ScanSectionGeneral.SoftwareRoot = "SOFTWARE";
                // Deletes the whole Applets key, including any entries it held before the test.
                Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Applets");
            }
        }

    } // UTStartOptions
    #endregion
}
