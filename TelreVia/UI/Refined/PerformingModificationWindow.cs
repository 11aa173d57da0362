using System;
using System.Threading;
using System.Windows.Forms;
using TeldeNo.Core;

namespace TelreVia.UI.Refined
{
    public partial class PerformingModificationWindow : BaseFixedWindow
    {
        private RepairManager AssociatedRepairManager;
        private ConfigurationManager AssociatedConfigurationManager;
        private Thread RepairThread;

        public PerformingModificationWindow() : base()
        {
            InitializeComponent();
            AssociatedRepairManager = RepairManager.Instance;
            AssociatedConfigurationManager = ConfigurationManager.Instance;
        }

        /// <summary>
        /// Repairs the errors the results window left in ErrorsToRepair, into a new collection,
        /// on a worker thread; the timer follows it.
        /// </summary>
        private void PerformingModificationWindow_Load(object sender, EventArgs e)
        {
            AssociatedRepairManager.MostRecentRepairCollection = new RepairCollection();
            RepairThread = new Thread(AssociatedRepairManager.RepairErrors);
            RepairThread.Start();
            SynchronizeRepairState.Enabled = true;
        }

        /// <summary>
        /// Once the worker ends, the run is recorded in the store and saved.
        /// </summary>
        private void SynchronizeRepairState_Tick(object sender, EventArgs e)
        {
            CurrentError.Text = AssociatedRepairManager.CurrentError;
            Progress.Value = AssociatedRepairManager.Progress;
            if (RepairThread.IsAlive)
                return;

            SynchronizeRepairState.Enabled = false;
            ConfigurationStore Store = AssociatedConfigurationManager.Store;
            Store.Repairs.Add(AssociatedRepairManager.MostRecentRepairCollection);
            Store.FailedErrors.AddRange(AssociatedRepairManager.FailedErrors);
            Store.LastErrorCountRepaired = true;
            AssociatedConfigurationManager.Save();

            // Failed repairs are in the collection too.
            int Failed = AssociatedRepairManager.FailedErrors.Count;
            Title.Text = "Repair Complete";
            CurrentError.Text = (AssociatedRepairManager.MostRecentRepairCollection.RepairCount - Failed) + " Errors Repaired, " + Failed + " Failed";
            Progress.Value = 100;
            Finish.Enabled = true;
        }

        private void Finish_Click(object sender, EventArgs e)
        {
            MoveTo(typeof(MainWindow));
        }
    }
}
