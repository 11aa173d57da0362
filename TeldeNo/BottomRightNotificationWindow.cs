/*
 * Tall notice in the bottom-right corner that shows the error count its caller sets. Its buttons
 * either launch the main program or open the order page, and each ends with a slide-out close. It
 * switches off the inherited auto-close timer. Once the user has dismissed it four or more times
 * in this process, it instead closes itself after 20 seconds.
 */
using System;
using System.Windows.Forms;

namespace TeldeNo
{
    public partial class BottomRightNotificationWindow : SlideFormBase
    {
        private int errorCount;
        private DateTime lastRunTime;

        private void OpenOrderPage()
        {
            Program.OpenPurchaseURL(11, TeldeNo.Core.ConfigurationManager.Instance.Store.LastErrorCount, Program.WarningCount);
        }

        public BottomRightNotificationWindow()
        {
            InitializeComponent();
            // Right-aligns to the work area: 1920 - 200 = 1720.
            DesiredLeftOffset = Screen.PrimaryScreen.WorkingArea.Width - this.Width;
            AutoCloseTimer.Enabled = false;
        }

        private void Rescan_Click(object sender, EventArgs e)
        {
            Program.OpenTelreVia();
            TriggerClose(true);
        }

        private void RepairNow_Click(object sender, EventArgs e)
        {
            OpenOrderPage();
            TriggerClose(true);
        }

        private void BottomRightNotificationWindow_Load(object sender, EventArgs e)
        {
            // Load handlers run in subscription order, so the base handler has already slid the
            // window in and enabled AutoCloseTimer; turning it off here leaves CustomAutoClose as
            // the only timed close.
            AutoCloseTimer.Enabled = false;
            if (Program.UserClosedRightWindow >= 4)
                CustomAutoClose.Enabled = true;

            // The caller must set ErrorCount before ShowDialog, since it is read only here.
            ErrorCountDisplay.Text = ErrorCount.ToString();
        }

        private void CustomAutoClose_Tick(object sender, EventArgs e)
        {
            CustomAutoClose.Enabled = false;
            TriggerClose(true);
        }

        private void UserClose_Click(object sender, EventArgs e)
        {
            // Counted per process; Program resets it at start-up and the Load handler compares it
            // against 4.
            Program.UserClosedRightWindow++;
            TriggerClose(true);
        }

        public int ErrorCount { get => errorCount; set => errorCount = value; }
        public DateTime LastRunTime { get => lastRunTime; set => lastRunTime = value; }
    }
}
