using System;
using System.Windows.Forms;
using TeldeNo.Core;

namespace TelreVia.UI.Main_Menu_Parts.Tabs
{
    /// <summary>
    /// A list of tools. Opening one shows its panel in place of the list and lets the main window
    /// enable Back; MoveBack returns to the list.
    /// </summary>
    public partial class Tools : TabBase
    {
        #region Fields

        private TeldeNo.Core.RepairManager AssociatedRepairManager;

        #endregion

        public Tools()
        {
            InitializeComponent();
            this.AssociatedRepairManager = TeldeNo.Core.RepairManager.Instance;
        }

        #region Navigation

        private void OpenTool(Panel ToolPanel)
        {
            ToolsListPanel.Visible = false;
            ToolPanel.Visible = true;
            TriggerMovedToTool();
        }

        public override void MoveBack()
        {
            RestoreRepairsPanel.Visible = false;
            IgnoredErrorsPanel.Visible = false;
            ToolsListPanel.Visible = true;
        }

        private void RestoreRepairsOpen_Click(object sender, EventArgs e)
        {
            LoadRepairs();
            OpenTool(RestoreRepairsPanel);
        }

        private void IgnoredErrorsOpen_Click(object sender, EventArgs e)
        {
            LoadIgnoredErrors();
            OpenTool(IgnoredErrorsPanel);
        }

        #endregion

        #region Restore Repairs

        private void LoadRepairs()
        {
            RepairsList.Items.Clear();
            foreach (RepairCollection Run in AssociatedConfigurationManager.Store.Repairs)
            {
                ListViewItem Item = RepairsList.Items.Add(Run.RepairDate.ToString());
                Item.SubItems.Add(Run.RepairCount.ToString());
                Item.SubItems.Add(Run.RepairsNotReversedCount.ToString());
                Item.Tag = Run;
            }
        }

        /// <summary>
        /// Reverses the chosen run from its backups, then saves the store so the run keeps its
        /// reversed state.
        /// </summary>
        private void RestoreRepair_Click(object sender, EventArgs e)
        {
            if (RepairsList.SelectedItems.Count == 0)
                return;
            AssociatedRepairManager.RepairCollectionToReverse = (RepairCollection)RepairsList.SelectedItems[0].Tag;
            AssociatedRepairManager.ReverseRepairs();
            AssociatedConfigurationManager.Save();
            LoadRepairs();
        }

        #endregion

        #region Ignored Errors

        private void LoadIgnoredErrors()
        {
            IgnoredList.Items.Clear();
            foreach (Error IgnoredError in AssociatedConfigurationManager.Store.IgnoredErrors)
            {
                ListViewItem Item = IgnoredList.Items.Add(IgnoredError.Description);
                Item.SubItems.Add(IgnoredError.Location);
                Item.SubItems.Add(IgnoredError.Data);
                Item.Tag = IgnoredError;
            }
        }

        /// <summary>
        /// Takes the chosen error off the ignore list and saves, so the next scan reports it again.
        /// </summary>
        private void RemoveIgnored_Click(object sender, EventArgs e)
        {
            if (IgnoredList.SelectedItems.Count == 0)
                return;
            AssociatedConfigurationManager.Store.IgnoredErrors.Remove((Error)IgnoredList.SelectedItems[0].Tag);
            AssociatedConfigurationManager.Save();
            LoadIgnoredErrors();
        }

        #endregion
    }
}
