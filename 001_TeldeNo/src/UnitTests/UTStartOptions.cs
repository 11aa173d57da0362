using System.Diagnostics;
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
                using (SelectRegistrySource Dialog = new SelectRegistrySource())
                {
                    Dialog.Show();
                    ((Button)Dialog.Controls["Cancel"]).PerformClick();
                    Assert.AreEqual("SOFTWARE", ScanSectionGeneral.SoftwareRoot);
                    ((ListBox)Dialog.Controls["Sources"]).SelectedIndex = 1;
                    ((Button)Dialog.Controls["Ok"]).PerformClick();
                    Assert.AreEqual(@"SOFTWARE\Wow6432Node", ScanSectionGeneral.SoftwareRoot);
                }
            }
            finally { ScanSectionGeneral.SoftwareRoot = "SOFTWARE"; }
        }

        [Test]
        public void CookieTransferReadsHostCookies()
        {
            // /FIRSTRUN: the cookies the host sets come back through the WebBrowser stand-in.
            ProcessStartInfo Start = new ProcessStartInfo("mono", "CookieHost.exe 0 v1=registry v2=fix+errors v3=dll v4=setup.exe");
            Start.WorkingDirectory = TestContext.CurrentContext.TestDirectory;
            Start.UseShellExecute = false;
            Start.RedirectStandardOutput = true;
            Process Host = Process.Start(Start);
            IWebProxy SavedProxy = WebRequest.DefaultWebProxy;
            try
            {
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + Host.StandardOutput.ReadLine().Split(':')[1]);
                CookieTransfer.CookieTransfer Cookies = new CookieTransfer.CookieTransfer();
                Assert.AreEqual("registry", Cookies.TaggedKeyword);
                Assert.AreEqual("fix errors", Cookies.CapturedReferringKeywords);
                Assert.AreEqual("dll", Cookies.CapturedFileExtension);
                Assert.AreEqual("setup.exe", Cookies.CapturedFileWithExtension);
            }
            finally
            {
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
            ScanSectionGeneral.SoftwareRoot = @"SOFTWARE\Wow6432Node";
            try
            {
                try { new RegistryError { Hive = "HKEY_LOCAL_MACHINE", Key = @"SOFTWARE\X" }.OpenRegedit(); }
                catch (System.ComponentModel.Win32Exception) { } // no regedit.exe on the tests' PATH
                Assert.AreEqual(@"Computer\HKEY_LOCAL_MACHINE\SOFTWARE\X", Applets.OpenSubKey("Regedit").GetValue("LastKey"));
            }
            finally
            {
                ScanSectionGeneral.SoftwareRoot = "SOFTWARE";
                Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Applets");
            }
        }

    } // UTStartOptions
    #endregion
}
