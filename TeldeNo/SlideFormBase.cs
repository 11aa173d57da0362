/*
 * Base for borderless, top-most notification windows that slide up from below the primary work
 * area when loaded and slide back down when closed. Subclasses set DesiredLeftOffset in their
 * constructor before Load runs. Load animates the rise in a loop pumped with DoEvents, then starts
 * AutoCloseTimer. TriggerClose runs the reverse animation and ends the dialog with Cancel or OK;
 * the timer path chooses OK.
 */
using System;
using System.Windows.Forms;

namespace TeldeNo
{
    public partial class SlideFormBase : Form
    {
        protected System.Windows.Forms.Timer AutoCloseTimer;
        /// <summary>
        /// Left edge applied on Load, so it must be set before the form loads.
        /// </summary>
        protected int DesiredLeftOffset = 0;
       
        public SlideFormBase()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected void TriggerClose(bool Cancel)
        {
            DateTime slideStart = DateTime.Now;
            int offset;
            // Moves one pixel per 10 ms of elapsed time, capped at the form height: after 500 ms a
            // 100-high window sits 50 px lower. The loop ends once the top reaches the work area's
            // bottom edge.
            while (this.Top < Screen.PrimaryScreen.WorkingArea.Height)
            {
                offset = (int)(DateTime.Now - slideStart).TotalMilliseconds;
                offset = Math.Min(offset / 10, this.Height);
                this.Top = Screen.PrimaryScreen.WorkingArea.Height - this.Height + offset;
                // Lets the window repaint while the loop spins without blocking the message queue.
                System.Windows.Forms.Application.DoEvents();
            }
            // User actions pass Cancel and the auto-close timer passes OK; callers of ShowDialog
            // read this value.
            DialogResult = (Cancel ? System.Windows.Forms.DialogResult.Cancel : System.Windows.Forms.DialogResult.OK);
            this.Close();
        }

        private void SlideFormBase_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // Kept invisible while it is shown and moved off-screen, so no frame appears at
                // the default position.
                Opacity = 0;
                this.Show();
                this.Top = Screen.PrimaryScreen.WorkingArea.Height + this.Bottom;
                this.Left = DesiredLeftOffset;
                Opacity = 100;
                System.Windows.Forms.Application.DoEvents();

                DateTime slideStart = DateTime.Now;
                int offset;
                // Rises one pixel per 10 ms with Top = area height - offset, so a 100-high window
                // is fully up after about 1 s.
                while (this.Bottom > Screen.PrimaryScreen.WorkingArea.Height)
                {
                    offset = (int)(DateTime.Now - slideStart).TotalMilliseconds;
                    offset = Math.Min(offset / 10, this.Height);
                    this.Top = Screen.PrimaryScreen.WorkingArea.Height - offset;
                    Application.DoEvents();
                }

                // Started only once the window is fully up, so the countdown excludes the slide.
                AutoCloseTimer.Enabled = true;
            }
        }

        private void AutoCloseTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so the tick cannot fire again while the slide-out loop pumps messages.
            AutoCloseTimer.Enabled = false;
            TriggerClose(false);
        }
    }
}
