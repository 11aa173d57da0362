/*
 * Shows the results of the shared scan as a tree of sections and a grid of the selected section's
 * errors. On load it fills the tree, rebuilds the repair manager's ErrorsToRepair from every scan
 * error not on the stored ignore list, writes the summary, and saves the error count and scan
 * time. Selecting a tree node starts a background thread that fills the grid through Invoke calls.
 * A right-click on a row opens a menu that toggles that error in the repair and ignore lists,
 * copies its data, or opens it in the registry editor or its folder. Repair moves on to
 * PerformingModificationWindow when the premium license is valid, and to LicensingWindow
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using TeldeNo.Core;
using TelreVia.Licensing;
using TelreVia.Properties;

namespace TelreVia.UI.Refined
{
    public partial class ScanResultsWindow : BaseResizableWindow
    {
        //Internal Variables
        private Dictionary<int, ScanSection> ScanSectionDictionary = new Dictionary<int, ScanSection>();
        /// <summary>
        /// Maps grid row index to Error for the section loaded last; each load replaces it whole,
        /// and it also serves as a lock object.
        /// </summary>
        private Dictionary<int, Error> DisplaySectionErrorDictionary = new Dictionary<int, Error>();
        /// <summary>
        /// Starts as a new section rather than null, because lock on a null reference throws, and
        /// AfterSelect locks on this before any section has been chosen.
        /// </summary>
        private ScanSection SelectedScanSection = new ScanSection();

        private Scan AssociatedScan;
        /// <summary>
        /// Grid-loading thread, or null when none is running; LoadGridFromSelectedScanSection sets
        /// it back to null when it finishes.
        /// </summary>
        private Thread CurrentLoadingThread;
        /// <summary>
        /// Error of the row last right-clicked; every context menu handler acts on it.
        /// </summary>
        private Error CurrentError;
        private ConfigurationManager AssociatedConfigurationManager;
        private RepairManager AssociatedRepairManager;

        /// <summary>
        /// True while ResultsGrid_MouseClick sets the menu checks, so
        /// RepairToolStripMenuItem_CheckedChanged does not take those programmatic changes for user
        /// toggles.
        /// </summary>
        private bool LoadingMenu;

        public ScanResultsWindow()
        {
            InitializeComponent();
            AssociatedScan = Scan.Instance;
            AssociatedConfigurationManager = ConfigurationManager.Instance;
            AssociatedRepairManager = RepairManager.Instance;
        }

        private void ScanResultsWindow_ResizeEnd(object sender, EventArgs e)
        {
            //Just to make sure that none of the elements overflowed
            SummaryHeader.Invalidate();
        }

        /// <summary>
        /// Clears the tree and adds one node per section in list order, labelled with the section's
        /// error count and name; returns a map from node index to section. The icon comes from the
        /// integer average of the severities: average 0 to 2 gives image 1, 3 to 4 gives image 2,
        /// and 5 gives image 0. Example: Critical, High and Medium give (5+3+1)/3 = 3, which is
        /// image 2; two Critical errors give 10/2 = 5, which is image 0.
        /// </summary>
        private Dictionary<int, ScanSection> LoadUniqueSectionsIntoTree(TreeView Target, List<ScanSection> Sections)
        {
            //Clear Target, so we dont see duplicate entried (If we loaded scans before)
            Dictionary<int, ScanSection> Dictionary = new Dictionary<int, ScanSection>();
            Target.Nodes.Clear();

            int sum;
            int average;
            int icon;

            TreeNode InsertNode;
            int dictionaryIndex;

            foreach (ScanSection s in Sections)
            {
                sum = 0;
                average = 0;

                foreach (Error err in s.Errors)
                {
                    sum += PriorityToSeverity(err.Priority);
                }

                // The sum > 0 check also keeps an empty section from dividing by zero; such a
                // section keeps average 0 and image 1.
                if (sum > 0 && s.Errors.Count > 0)
                {
                    average = sum / s.Errors.Count;
                }

                icon = 1;
                if (average > 2) { icon = 2; }
                if (average > 4) { icon = 0; }

                InsertNode = new TreeNode("(" + s.Errors.Count + ") " + s.Name);
                InsertNode.ToolTipText = s.Description;
                InsertNode.ImageIndex = icon;

                // Nodes.Add returns the new node's index, and because the tree was cleared first
                // these run 0..n-1 in list order, matching TreeNode.Index later.
                dictionaryIndex = Target.Nodes.Add(InsertNode);
                Dictionary.Add(dictionaryIndex, s);
            }

            return Dictionary;
        }

        /// <summary>
        /// Maps priority onto the 0..5 scale used by SeverityImage: Critical 5, High 3, Medium 1,
        /// and any other value 0.
        /// </summary>
        private int PriorityToSeverity(Error.Priorities Source)
        {
            switch (Source)
            {
                case Error.Priorities.Critical: return 5;
                case Error.Priorities.High: return 3;
                case Error.Priorities.Medium: return 1;
                default: return 0;
            }
        }

        private void ScanResultsWindow_Move(object sender, EventArgs e)
        {
            //Just to make sure that none of the elements overflowed
            SummaryHeader.Invalidate();
        }

        private void ScanResultsWindow_Load(object sender, EventArgs e)
        {
            //Load the Sections into relevant UI components.
            //We maintain a dictionary of the sections, and the corresponding index in the TreeView and DataGridView
            //We also display a summary of the data

            //Sections
            lock (AssociatedScan.Sections)
            {
                // The scan's Sections list is locked while the tree reads it.
                ScanSectionDictionary = LoadUniqueSectionsIntoTree(ResultsCategory, AssociatedScan.Sections);
            }

            lock (TeldeNo.Core.Scan.Instance.Errors)
            {
                if (AssociatedRepairManager.ErrorsToRepair == null)
                {
                    AssociatedRepairManager.ErrorsToRepair = new List<Error>();
                }
                // Cleared on every load, so repair choices from an earlier results window don't
                // carry over.
                AssociatedRepairManager.ErrorsToRepair.Clear();
    
                //Summary
                if (Scan.Instance.Errors.Count == 0)
                {
                    SummaryHeader.SummaryMessage = "No Errors Found";
                    SummaryHeader.DisplayWarningIcon = false;
                    Repair.Enabled = false;

                    this.ProblemsDescription.BackColor = System.Drawing.Color.Green;
                    this.ProblemsDescription.Text = "Scan your computer often to keep it in good health";
                }
                else
                {
                    //Show Bottom bar image
                    this.BottomLeftPanel.Visible = true;

                    // Later assignments override earlier ones, so CapturedFileWithExtension wins
                    // over CapturedFileExtension, which wins over TaggedKeyword; if none is set,
                    // metric stays empty.
                    if (Program.FirstRun && ConfigurationManager.Instance.Store.AnyCookiesFound)
                    {
                        string metric = "";
                        ConfigurationStore s = ConfigurationManager.Instance.Store;
                        if (s.TaggedKeyword != null && s.TaggedKeyword.Length > 0) { metric = s.TaggedKeyword; }
                        if (s.CapturedFileExtension != null && s.CapturedFileExtension.Length > 0) { metric = s.CapturedFileExtension + " (And Other File Extensions)"; }
                        if (s.CapturedFileWithExtension != null && s.CapturedFileWithExtension.Length > 0) { metric = s.CapturedFileWithExtension + " (And Similar Files)"; }

                        SummaryHeader.SummaryMessage = AssociatedScan.Errors.Count + " Errors Possibly Related To " + metric;
                    }
                    else
                    {
                        SummaryHeader.SummaryMessage = AssociatedScan.Errors.Count + " Total Errors Found";
                    }

                    SummaryHeader.DisplayWarningIcon = true;

                    Repair.Enabled = true;

                    // Every error is preselected for repair unless the ignore list contains it
                    // (Contains uses Error's equality); with no ignore list, all errors are
                    // selected.
                    foreach (Error Err in Scan.Instance.Errors)
                    {
                        if (AssociatedConfigurationManager.Store.IgnoredErrors != null)
                        {
                            if (!AssociatedConfigurationManager.Store.IgnoredErrors.Contains(Err))
                            {
                                AssociatedRepairManager.ErrorsToRepair.Add(Err);
                            }
                        }
                        else
                        {
                            AssociatedRepairManager.ErrorsToRepair.Add(Err);
                        }
                    }
                }
            }

            //We dont prepopulate the results grid to keep it fast
            //Bear in mind, we set a selected node, which will trigger the TreeView's AfterSelect event.
            if (ResultsCategory.Nodes.Count > 0)
            {
                //We only want to do this for the first category with errors
                foreach (int i in ScanSectionDictionary.Keys)
                {
                    // Selects the first section found that has errors. Setting SelectedNode raises
                    // AfterSelect, which starts the grid load; if no section has errors, nothing
                    // is selected and the grid stays empty.
                    ScanSection currentSection = ScanSectionDictionary[i];
                    if (currentSection.Errors.Count > 0)
                    {
                        ResultsCategory.SelectedNode = ResultsCategory.Nodes[i];
                        break;
                    }
                }
            }

            //Save Configuration
            AssociatedConfigurationManager.Store.LastErrorCount = AssociatedScan.Errors.Count;
            // Saved on every load, whether or not errors were found.
            AssociatedConfigurationManager.Store.LastScanTime = DateTime.Now;
            AssociatedConfigurationManager.Save();
        }

        /// <summary>
        /// Runs on the loader thread, so each grid or label change is marshalled to the UI thread
        /// with Invoke. Returns a map from row index to Error for the rows it added.
        /// </summary>
        private Dictionary<int, Error> LoadErrorsIntoGrid(DataGridView Target, List<Error> Errors, ProblemSummary Status)
        {
            Dictionary<int, Error> Dictionary = new Dictionary<int, Error>();
            Target.Invoke(new MethodInvoker(Target.Rows.Clear));
            Target.Invoke(new MethodInvoker(Target.SuspendLayout));

            Status.Loading = true;
            Status.Invoke(new MethodInvoker(Status.Invalidate));

            int counter = 0;
            int dictionaryIndex;
            

            foreach(Error CurrentError in Errors)
            {
                int Severity = 0;
                counter++;

                switch (CurrentError.Priority)
                {
                    case Error.Priorities.Critical:
                        Severity = 5;
                        break;
                    case Error.Priorities.High:
                        Severity = 3;
                        break;
                    case Error.Priorities.Medium:
                        Severity = 1;
                        break;
                    default:
                        Severity = 0;
                        break;
                }

                Target.Invoke(new MethodInvoker(() => Target.Rows.Add(CurrentError, SeverityImage(Severity))));
                // AllowUserToAddRows is false, so there is no placeholder new row and the last row
                // is the one just added.
                dictionaryIndex = Target.Rows.Count - 1;

                Dictionary.Add(dictionaryIndex, CurrentError);

                // Progress as a whole percent: row 3 of 8 gives (3/8)*100 = 37. The header is
                // repainted on rows 1, 6, 11 and so on, once per five rows.
                SummaryHeader.CurrentPercent = (int)(((double)counter / Errors.Count) * 100);
                if (counter % 5 == 1)
                {
                    SummaryHeader.Invoke(new MethodInvoker(Status.Invalidate));
                }
            }

            Status.Loading = false;
            Status.Invoke(new MethodInvoker(Status.Invalidate));
            Target.Invoke(new MethodInvoker(Target.ResumeLayout));

            // The red warning banner is shown only when the section has at least one displayed
            // error; with none, the banner keeps its previous look.
            if (Errors.Count > 0)
            {
                ProblemsDescription.Invoke(new MethodInvoker(delegate()
                {
                    ProblemsDescription.BackColor = System.Drawing.Color.FromArgb(203, 29, 28);
                    ProblemsDescription.Text = "These errors may cause: crashing, slowness, and program errors!";
                }));
            }

            return Dictionary;
        }

        /// <summary>
        /// Maps levels 0..5 to meter images and any other value to level 0; priorities only produce
        /// 0, 1, 3 and 5.
        /// </summary>
        private System.Drawing.Image SeverityImage(int SeverityLevel)
        {
            switch (SeverityLevel)
            {
                case 0: return Resources.SeverityMeter_0;
                case 1: return Resources.SeverityMeter_1;
                case 2: return Resources.SeverityMeter_2;
                case 3: return Resources.SeverityMeter_3;
                case 4: return Resources.SeverityMeter_4;
                case 5: return Resources.SeverityMeter_5;
                default: return Resources.SeverityMeter_0;
            }

        }

        /// <summary>
        /// Thread body: loads the selected section's errors, minus any on the ignore list, under
        /// both locks, then marks the loader as finished.
        /// </summary>
        private void LoadGridFromSelectedScanSection()
        {
            lock (DisplaySectionErrorDictionary)
            {
                lock (SelectedScanSection.Errors)
                {
                  // Ignored errors are left out, so row indexes run 0..n-1 over the shown errors
                  // only.
                  DisplaySectionErrorDictionary = LoadErrorsIntoGrid(ResultsGrid, SelectedScanSection.Errors.FindAll(e => (AssociatedConfigurationManager.Store.IgnoredErrors == null || !AssociatedConfigurationManager.Store.IgnoredErrors.Contains(e))), SummaryHeader);
                }
            }

            CurrentLoadingThread = null;
        }

        /// <summary>
        /// Aborts any load still running and waits 250 ms before switching sections. The grid is
        /// then refilled on a new thread, so the UI stays responsive for large sections.
        /// </summary>
        private void ResultsCategory_AfterSelect(object sender, TreeViewEventArgs e)
        {
            //Upate the grid with the selected section's errors
            //We do this from within a thread b/c it can take a long time

            if (CurrentLoadingThread != null)
            {
                CurrentLoadingThread.Abort();
                System.Threading.Thread.Sleep(250);
            }

            lock (SelectedScanSection)
            {
                // Node.Index is the key stored by LoadUniqueSectionsIntoTree.
                SelectedScanSection = ScanSectionDictionary[e.Node.Index];
            }

            // A new thread is created on every selection; CurrentLoadingThread keeps the reference
            // so the next selection or closing the window can abort it.
            CurrentLoadingThread = new Thread(new ThreadStart(this.LoadGridFromSelectedScanSection));
            CurrentLoadingThread.Start();
        }

        private void ScanResultsWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A grid load still running would go on invoking on the closed window's controls.
            if (CurrentLoadingThread != null)
                CurrentLoadingThread.Abort();

            // WindowScheduledClose comes from the base window; when the close was not scheduled,
            // the last count is marked unrepaired and the main window is shown instead.
            if (!WindowScheduledClose)
            {
                AssociatedConfigurationManager.Store.LastErrorCountRepaired = false;
                this.MoveTo(typeof(MainWindow));
            }
        }

        /// <summary>
        /// The button is disabled and DoEvents is called so it repaints as disabled before the next
        /// window opens; Repair is the only route to either window.
        /// </summary>
        private void Repair_Click(object sender, EventArgs e)
        {
            Repair.Enabled = false;
            Application.DoEvents();

            if (LicenseManager.Instance.Current.PremiumValid)
            {
                this.MoveTo(typeof(PerformingModificationWindow));
            }
            else
            {
                this.MoveTo(typeof(LicensingWindow));
            }
        }

        private void ResultsGrid_MouseClick(object sender, MouseEventArgs e)
        {
            //Find what the user clicked on
            if (e.Button == MouseButtons.Right)
            {
                // Only right-clicks on a real cell count; header and empty areas give index -1 and
                // are ignored.
                DataGridView.HitTestInfo hit = ResultsGrid.HitTest(e.X, e.Y);
                if (hit.RowIndex > -1 && hit.ColumnIndex > -1)
                {
                    // The row's own cell holds its Error, also while the next section still loads.
                    Error err = ResultsGrid.Rows[hit.RowIndex].Cells[0].Value as Error;

                    if (err != null)
                    {
                        //Display it in the context menu
                        LoadingMenu = true;
                        if (AssociatedRepairManager.ErrorsToRepair != null)
                        {
                            // The menu checks reflect the current lists, set under LoadingMenu so
                            // no change handler fires.
                            RepairToolStripMenuItem.Checked = AssociatedRepairManager.ErrorsToRepair.Contains(err);
                        }
                        else
                        {
                            RepairToolStripMenuItem.Checked = false;
                        }

                        if (AssociatedConfigurationManager.Store.IgnoredErrors != null)
                        {
                            IgnoreItemToolStripMenuItem.Checked = AssociatedConfigurationManager.Store.IgnoredErrors.Contains(err);
                        }
                        else
                        {
                            IgnoreItemToolStripMenuItem.Checked = false;
                        }
                        LoadingMenu = false;

                        // The registry item is shown only for RegistryError and the folder item
                        // only for TempFileError; their click handlers cast CurrentError to those
                        // types directly.
                        OpenInRegEditToolStripMenuItem.Visible = (err is RegistryError);
                        OpenContainingFolderToolStripMenuItem.Visible = (err is TempFileError);

                        this.CurrentError = err;

                        //Show it
                        ResultsDetailsMenu.Show(((DataGridView)sender), new System.Drawing.Point(e.X, e.Y));
                    }
                }
            }
        }

        /// <summary>
        /// CheckOnClick flips Checked before this runs; the error is then added to or removed from
        /// ErrorsToRepair, and the Contains checks keep it from being listed twice. Load always
        /// creates ErrorsToRepair before any row can be clicked.
        /// </summary>
        private void RepairToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            //Boolean used to prevent false event triggering when menu is loaded
            if (LoadingMenu) { return; }

            if (RepairToolStripMenuItem.Checked)
            {
                if (!AssociatedRepairManager.ErrorsToRepair.Contains(CurrentError))
                {
                    AssociatedRepairManager.ErrorsToRepair.Add(CurrentError);
                }
            }
            else
            {
                if (AssociatedRepairManager.ErrorsToRepair.Contains(CurrentError))
                {
                    AssociatedRepairManager.ErrorsToRepair.Remove(CurrentError);
                }
            }
        }

        /// <summary>
        /// CheckOnClick has already flipped Checked when Click fires. The ignore list is created on
        /// first use, updated without duplicates, and saved at once so it persists into later
        /// scans.
        /// </summary>
        private void IgnoreItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LoadingMenu) { return; }

            if (AssociatedConfigurationManager.Store.IgnoredErrors == null)
                AssociatedConfigurationManager.Store.IgnoredErrors = new List<Error>();

            if (IgnoreItemToolStripMenuItem.Checked)
            {
                if (!AssociatedConfigurationManager.Store.IgnoredErrors.Contains(CurrentError))
                {
                    AssociatedConfigurationManager.Store.IgnoredErrors.Add(CurrentError);
                }
            }
            else
            {
                if (AssociatedConfigurationManager.Store.IgnoredErrors.Contains(CurrentError))
                {
                    AssociatedConfigurationManager.Store.IgnoredErrors.Remove(CurrentError);
                }
            }

            AssociatedConfigurationManager.Save();
        }

        /// <summary>
        /// Clipboard.SetText throws on null or empty text and when the clipboard is busy; the empty
        /// catch ignores every such failure.
        /// </summary>
        private void CopyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetText(CurrentError.Data);
            }
            catch { } // Do nothing
        }

        private void OpenInRegEditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Safe to cast only because the item is visible for RegistryError rows alone.
            RegistryError err = (RegistryError)CurrentError;
            err.OpenRegedit();
        }

        private void OpenContainingFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TempFileError err = (TempFileError)CurrentError;
            
            try
            {
                // Starting a directory path opens it in the shell's file browser; any failure
                // shows a message instead of an exception.
                System.Diagnostics.Process.Start(err.Directory);
            }
            catch
            {
                MessageBox.Show("Failed to open containing directory!");
            }
        }
    }
}
