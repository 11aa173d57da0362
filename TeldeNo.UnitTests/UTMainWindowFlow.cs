/*
 * Drives MainWindow and ScanResultsWindow on an STA thread and pumps messages with DoEvents, so
 * window events run before the asserts. The tests cover moving between windows, starting a scan
 * from the chosen profile, the scan tab's stored health text, ignoring an error from the results
 * menu, and which row a right-click takes. They also cover how the custom data column paints and
 * the exit offer on an unlicensed close. Private members of ScanResultsWindow are reached by
 * reflection. TearDown closes every open form and removes the RunMRU key that one test seeds.
 */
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

        /// <summary>
        /// The per-user RunMRU key, seeded by the scan test and deleted in TearDown.
        /// </summary>
        private const string RunMru = @"Software\Microsoft\Windows\CurrentVersion\Explorer\RunMRU";

        [TearDown]
        public void CloseWindows()
        {
            // Scheduled closes, so no window asks anything on the way out.
            foreach (Form Open in Application.OpenForms.Cast<Form>().ToList())
            {
                // Only BaseWindow forms have WindowScheduledClose. Other forms are closed plainly,
                // and the forms were copied to a list first because closing removes them from
                // OpenForms.
                if (Open is BaseWindow)
                    ((BaseWindow)Open).WindowScheduledClose = true;
                Open.Close();
            }
            // Passing false lets the delete run without error after tests that never created the
            // key.
            Registry.CurrentUser.DeleteSubKeyTree(RunMru, false);
        }

        [Test]
        public void MoveToOpensNextWindowAndClosesLastWithoutExitOffer()
        {
            // Sections are emptied, so no section left by an earlier test is scanned during this
            // flow.
            TeldeNo.Core.Scan.Instance.Sections = new List<ScanSection>();
            MainWindow Main = new MainWindow();
            Main.Show();
            // DoEvents lets the shown window finish its load handling before MoveTo is called.
            Application.DoEvents();

            // Unlicensed here, so a user's close of the main window would show the exit offer.
            Main.MoveTo(typeof(ScanResultsWindow));
            Application.DoEvents();

            // MoveTo disposes the main window once the next one is open.
            Assert.IsTrue(Main.IsDisposed);
            // The next window opens at the main window's last position.
            Assert.AreEqual(Main.Location, Application.OpenForms.OfType<ScanResultsWindow>().Single().Location);
            // No ExitWindow appears, so the close done by MoveTo is not treated as a user's close.
            Assert.IsFalse(Application.OpenForms.OfType<ExitWindow>().Any());
        }

        [Test]
        public void StartScanRunsTheSectionsOfTheChosenProfile()
        {
            // One entry a, listed in MRUList, for the privacy section to report.
            RegistryKey Mru = Registry.CurrentUser.CreateSubKey(RunMru);
            Mru.SetValue("a", @"notepad\1");
            Mru.SetValue("MRUList", "a");
            Mru.Close();
            ConfigurationManager.Instance.Store.IgnoredErrors.Clear();
            // Store.Sections is what the custom profile reads, so it is reduced to one PrivacyScan
            // before the window opens.
            ConfigurationManager.Instance.Store.Sections.Clear();
            ConfigurationManager.Instance.Store.Sections.Add(new PrivacyScan());

            MainWindow Main = new MainWindow();
            Main.Show();
            Application.DoEvents();
            ((RadioButton)Main.Controls.Find("ScanSettingsCustom", true).Single()).Checked = true;
            ((Button)Main.Controls.Find("StartScanNow", true).Single()).PerformClick();
            // Polls Running every 50 ms, without DoEvents, until the scan started by the click
            // ends.
            while (TeldeNo.Core.Scan.Instance.Running)
                Thread.Sleep(50);

            // The custom profile holds the Privacy Scan alone, which flags the seeded entry.
            Assert.AreEqual("Privacy Scan", TeldeNo.Core.Scan.Instance.Sections.Single().Name);
            // Single fails on any second error, so this checks for exactly one finding.
            Assert.AreEqual(@"notepad\1", TeldeNo.Core.Scan.Instance.Errors.Single().Data);
        }

        [Test]
        public void StartOpensOnTheScanTabWithTheStoredHealth()
        {
            ConfigurationManager.Instance.Store.LastScanTime = DateTime.Now;
            // A count of 7 with LastErrorCountRepaired false gives the status text "7 Errors
            // Pending Repair" asserted below.
            ConfigurationManager.Instance.Store.LastErrorCount = 7;
            ConfigurationManager.Instance.Store.LastErrorCountRepaired = false;

            MainWindow Main = new MainWindow();
            Main.Show();
            Application.DoEvents();

            // The content panel must hold exactly one control, and it must be the Scan tab page.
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
            // The same Err instance sits in the section and in Scan.Errors, so the grid row and
            // the repair list refer to one object.
            TeldeNo.Core.Scan.Instance.Errors = new List<Error> { Err };
            // No ignore list stored yet: ignoring an error starts one.
            ConfigurationManager.Instance.Store.IgnoredErrors = null;

            ScanResultsWindow Results = new ScanResultsWindow();
            Results.Show();
            // The grid loads on its own thread; its last step colours the banner.
            Control Banner = Results.Controls.Find("ProblemsDescription", true).Single();
            // Up to 500 waits of 20 ms, about 10 seconds, pumping messages until the banner text
            // shows that loading has ended.
            for (int Wait = 0; Wait < 500 && !Banner.Text.StartsWith("These errors"); Wait++)
            { Application.DoEvents(); Thread.Sleep(20); }
            // Once the grid has loaded, the error is on the repair list.
            Assert.Contains(Err, RepairManager.Instance.ErrorsToRepair);

            // The right-click menu is shown by hand, so its items and error are reached as fields.
            Func<string, FieldInfo> Field = Name => typeof(ScanResultsWindow).GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance);
            // Cell 0 of row 0 holds the error object itself, which becomes the menu's current
            // error.
            Field("CurrentError").SetValue(Results, ((DataGridView)Results.Controls.Find("ResultsGrid", true).Single()).Rows[0].Cells[0].Value);
            ((ToolStripMenuItem)Field("RepairToolStripMenuItem").GetValue(Results)).PerformClick();
            ((ToolStripMenuItem)Field("IgnoreItemToolStripMenuItem").GetValue(Results)).PerformClick();

            // After both menu actions, the error is off the repair list.
            Assert.IsEmpty(RepairManager.Instance.ErrorsToRepair);
            // Load reads what was saved, so the assert shows that ignoring wrote the store, and
            // that a list was created where IgnoredErrors was null.
            ConfigurationManager.Instance.Load();
            Assert.AreEqual(Err, ConfigurationManager.Instance.Store.IgnoredErrors.Single());
        }

        /// <summary>
        /// Returns a private field's value if a field has the given name. Otherwise it invokes the
        /// private method of that name with Arguments and returns the method's result.
        /// </summary>
        private static object Member(ScanResultsWindow Results, string Name, params object[] Arguments)
        {
            BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;
            FieldInfo Field = typeof(ScanResultsWindow).GetField(Name, Flags);
            return Field != null ? Field.GetValue(Results) : typeof(ScanResultsWindow).GetMethod(Name, Flags).Invoke(Results, Arguments);
        }

        [Test]
        public void ResultsRightClickWhileNextSectionLoadsTakesThatRowsError()
        {
            // Two errors in two different sections, both with High priority.
            Error ErrA = new RegistryError { Description = "A", Data = "A", Key = "A", Priority = Error.Priorities.High };
            Error ErrB = new RegistryError { Description = "B", Data = "B", Key = "B", Priority = Error.Priorities.High };
            ScanSection A = new PrivacyScan(), B = new SharedDLLs();
            A.Errors.Add(ErrA);
            B.Errors.Add(ErrB);
            TeldeNo.Core.Scan.Instance.Sections = new List<ScanSection> { A, B };
            TeldeNo.Core.Scan.Instance.Errors = new List<Error> { ErrA, ErrB };
            ConfigurationManager.Instance.Store.IgnoredErrors = new List<Error>();
            ScanResultsWindow Results = new ScanResultsWindow();
            Results.Show();
            Control Banner = Results.Controls.Find("ProblemsDescription", true).Single();
            for (int Wait = 0; Wait < 500 && !Banner.Text.StartsWith("These errors"); Wait++)
            { Application.DoEvents(); Thread.Sleep(20); }

            // The next section's rows are in the grid; its load has not yet finished.
            DataGridView Grid = (DataGridView)Results.Controls.Find("ResultsGrid", true).Single();
            // Loads the second section's error into the same grid under the window's
            // SummaryHeader. The assert below expects row 0 then to hold ErrB.
            Member(Results, "LoadErrorsIntoGrid", Grid, new List<Error> { ErrB }, Member(Results, "SummaryHeader"));
            // The rectangle of cell (0,0) gives a click point 5 px inside the first row.
            System.Drawing.Rectangle Row = Grid.GetCellDisplayRectangle(0, 0, false);
            // Calls the click handler directly with a right button, which picks the current error
            // and opens the details menu.
            Member(Results, "ResultsGrid_MouseClick", Grid, new MouseEventArgs(MouseButtons.Right, 1, Row.X + 5, Row.Y + 5, 0));
            ((ContextMenuStrip)Member(Results, "ResultsDetailsMenu")).Close();

            // CurrentError must be the error of the row under the click, ErrB, and not the earlier
            // section's ErrA.
            Assert.AreEqual(ErrB, Member(Results, "CurrentError"));
        }

        [Test]
        public void ResultsCellDrawsItsTextInsideItsColumn()
        {
            using (Form Host = new Form())
            {
                // No row headers and no new-row line, so column 1 starts at x 200 and the grid has
                // only the one data row.
                DataGridView Grid = new DataGridView { Parent = Host, Dock = DockStyle.Fill, RowHeadersVisible = false, AllowUserToAddRows = false };
                Grid.Columns.Add(new DataGridViewTextBoxColumn { Width = 200 });
                // Column 1 is the MainDataColumn under test. The plain 200 px column 0 pushes it
                // away from the grid's left edge.
                Grid.Columns.Add(new MainDataColumn { Width = 200 });
                // Column 0 gets empty text. Column 1 gets a RegistryError whose runs of wide W
                // characters give plenty of dark pixels where the description starts.
                Grid.Rows.Add("", new RegistryError { Description = "WWWWWWWW", Data = "WWWWWWWW" });
                // A height of 50 leaves room for the text inside the row.
                Grid.Rows[0].Height = 50;
                // No selection, so the row is not painted in the selection colour, which could
                // hide or mimic dark text.
                Grid.ClearSelection();
                Host.Show();
                // Cell rectangle in grid coordinates, which match the bitmap's because the grid is
                // drawn from its own origin.
                System.Drawing.Rectangle Cell = Grid.GetCellDisplayRectangle(1, 0, false);
                using (System.Drawing.Bitmap Shot = new System.Drawing.Bitmap(Grid.Width, Grid.Height))
                {
                    Grid.DrawToBitmap(Shot, new System.Drawing.Rectangle(0, 0, Grid.Width, Grid.Height));
                    // The description's dark text starts 6 px into the cell.
                    bool Dark = Enumerable.Range(Cell.X + 6, 40).Any(x => Enumerable.Range(Cell.Y + 7, 12).Any(y => Shot.GetPixel(x, y).GetBrightness() < 0.3));
                    Assert.IsTrue(Dark);
                }
            }
        }

        [Test]
        public void UnlicensedCloseShowsTheExitOffer()
        {
            MainWindow Main = new MainWindow();
            Main.Show();
            Application.DoEvents();

            // A plain Close without WindowScheduledClose stands for the user closing the window.
            Main.Close();
            Application.DoEvents();

            Assert.IsTrue(Main.IsDisposed);
            // Single also fails if more than one ExitWindow is open.
            Assert.IsTrue(Application.OpenForms.OfType<ExitWindow>().Single().Visible);
        }

    } // UTMainWindowFlow
    #endregion
}
