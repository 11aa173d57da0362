/*
 * Borderless notice centred along the bottom of the primary work area, whose single close button
 * slides it out through the base class and ends its dialog with Cancel.
 */
using System;
using System.Windows.Forms;

namespace TeldeNo
{
    public partial class BottomCenterNotificationWindow : SlideFormBase
    {
        public BottomCenterNotificationWindow()
        {
            InitializeComponent();
            // Centres the window horizontally: a 1920-wide work area and a 500-wide form give 960
            // - 250 = 710.
            DesiredLeftOffset = Screen.PrimaryScreen.WorkingArea.Width / 2 - this.Width / 2;
        }

        private void Close_Click(object sender, EventArgs e)
        {
            TriggerClose(true);
        }

        private int errorCount;
        private DateTime lastRunTime;

        public int ErrorCount { get => errorCount; set => errorCount = value; }
        public DateTime LastRunTime { get => lastRunTime; set => lastRunTime = value; }
    }
}
