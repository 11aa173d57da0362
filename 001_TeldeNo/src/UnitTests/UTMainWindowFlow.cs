using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;
using TeldeNo.Core;
using TelreVia.UI.Refined;

namespace TeldeNo.UnitTests
{
    #region UTMainWindowFlow
    [TestFixture, Apartment(ApartmentState.STA)]
    public class UTMainWindowFlow
    { // UTMainWindowFlow

        private const string RunMru = @"Software\Microsoft\Windows\CurrentVersion\Explorer\RunMRU";

        [TearDown]
        public void CloseWindows()
        {
            // Scheduled closes, so no window asks anything on the way out.
            foreach (Form Open in Application.OpenForms.Cast<Form>().ToList())
            {
                if (Open is BaseWindow)
                    ((BaseWindow)Open).WindowScheduledClose = true;
                Open.Close();
            }
            Registry.CurrentUser.DeleteSubKeyTree(RunMru, false);
        }

        [Test]
        public void MoveToOpensNextWindowAndClosesLastWithoutExitOffer()
        {
            TeldeNo.Core.Scan.Instance.Sections = new List<ScanSection>();
            MainWindow Main = new MainWindow();
            Main.Show();
            Application.DoEvents();

            // Unlicensed here, so a user's close of the main window would show the exit offer.
            Main.MoveTo(typeof(ScanResultsWindow));
            Application.DoEvents();

            Assert.IsTrue(Main.IsDisposed);
            Assert.AreEqual(Main.Location, Application.OpenForms.OfType<ScanResultsWindow>().Single().Location);
            Assert.IsFalse(Application.OpenForms.OfType<ExitWindow>().Any());
        }

        [Test]
        public void StartScanRunsTheSectionsOfTheChosenProfile()
        {
            RegistryKey Mru = Registry.CurrentUser.CreateSubKey(RunMru);
            Mru.SetValue("a", @"notepad\1");
            Mru.SetValue("MRUList", "a");
            Mru.Close();
            ConfigurationManager.Instance.Store.IgnoredErrors.Clear();
            ConfigurationManager.Instance.Store.Sections.Clear();
            ConfigurationManager.Instance.Store.Sections.Add(new PrivacyScan());

            MainWindow Main = new MainWindow();
            Main.Show();
            Application.DoEvents();
            ((RadioButton)Main.Controls.Find("ScanSettingsCustom", true).Single()).Checked = true;
            ((Button)Main.Controls.Find("StartScanNow", true).Single()).PerformClick();
            while (TeldeNo.Core.Scan.Instance.Running)
                Thread.Sleep(50);

            // The custom profile holds the Privacy Scan alone, which flags the seeded entry.
            Assert.AreEqual("Privacy Scan", TeldeNo.Core.Scan.Instance.Sections.Single().Name);
            Assert.AreEqual(@"notepad\1", TeldeNo.Core.Scan.Instance.Errors.Single().Data);
        }

    } // UTMainWindowFlow
    #endregion
}
