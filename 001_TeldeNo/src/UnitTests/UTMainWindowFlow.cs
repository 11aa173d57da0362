using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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

        [Test]
        public void StartOpensOnTheScanTabWithTheStoredHealth()
        {
            ConfigurationManager.Instance.Store.LastScanTime = DateTime.Now;
            ConfigurationManager.Instance.Store.LastErrorCount = 7;
            ConfigurationManager.Instance.Store.LastErrorCountRepaired = false;

            MainWindow Main = new MainWindow();
            Main.Show();
            Application.DoEvents();

            Assert.IsInstanceOf<TelreVia.UI.Main_Menu_Parts.Scan>(Main.Controls.Find("ContentPanel", true).Single().Controls.Cast<Control>().Single());
            Assert.AreEqual("7 Errors Pending Repair", Main.Controls.Find("ComputerStatusValue", true).Single().Text);
        }

        [Test]
        public void ResultsMenuUnticksAnErrorAndIgnoresItSaved()
        {
            Error Err = new RegistryError { Description = "D", Data = "K", Hive = "HKEY_CURRENT_USER", Key = "K", Value = "V", RepairAction = RegistryError.RepairActions.DeleteValue, Priority = Error.Priorities.High };
            ScanSection Section = new PrivacyScan();
            Section.Errors.Add(Err);
            TeldeNo.Core.Scan.Instance.Sections = new List<ScanSection> { Section };
            TeldeNo.Core.Scan.Instance.Errors = new List<Error> { Err };
            ConfigurationManager.Instance.Store.IgnoredErrors.Clear();

            ScanResultsWindow Results = new ScanResultsWindow();
            Results.Show();
            // The grid loads on its own thread; its last step colours the banner.
            Control Banner = Results.Controls.Find("ProblemsDescription", true).Single();
            for (int Wait = 0; Wait < 500 && !Banner.Text.StartsWith("These errors"); Wait++)
            { Application.DoEvents(); Thread.Sleep(20); }
            Assert.Contains(Err, RepairManager.Instance.ErrorsToRepair);

            // The right-click menu is shown by hand, so its items and error are reached as fields.
            Func<string, FieldInfo> Field = Name => typeof(ScanResultsWindow).GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance);
            Field("CurrentError").SetValue(Results, ((DataGridView)Results.Controls.Find("ResultsGrid", true).Single()).Rows[0].Cells[0].Value);
            ((ToolStripMenuItem)Field("RepairToolStripMenuItem").GetValue(Results)).PerformClick();
            ((ToolStripMenuItem)Field("IgnoreItemToolStripMenuItem").GetValue(Results)).PerformClick();

            Assert.IsEmpty(RepairManager.Instance.ErrorsToRepair);
            ConfigurationManager.Instance.Load();
            Assert.AreEqual(Err, ConfigurationManager.Instance.Store.IgnoredErrors.Single());
        }

        [Test]
        public void UnlicensedCloseShowsTheExitOffer()
        {
            MainWindow Main = new MainWindow();
            Main.Show();
            Application.DoEvents();

            Main.Close();
            Application.DoEvents();

            Assert.IsTrue(Main.IsDisposed);
            Assert.IsTrue(Application.OpenForms.OfType<ExitWindow>().Single().Visible);
        }

    } // UTMainWindowFlow
    #endregion
}
