using System;
using System.Windows.Forms;

namespace TelreVia.UI.Refined
{
    /// <summary>
    /// Base of the program's windows. MoveTo opens the next window where this one stands and closes
    /// this one, with WindowScheduledClose set so its FormClosing handler can tell a move from a
    /// user's close.
    /// </summary>
    public class BaseWindow : Form
    {
        #region Properties

        private bool _WindowScheduledClose;
        public bool WindowScheduledClose
        {
            get { return _WindowScheduledClose; }
            set { _WindowScheduledClose = value; }
        }

        /// <summary>
        /// Set once this window has begun to close, so a move made from a FormClosing handler does
        /// not close it a second time.
        /// </summary>
        private bool ClosingStarted;

        #endregion

        #region Methods

        /// <summary>
        /// Opens a new window of WindowType at this window's place and closes this one. The program
        /// runs until all forms close, so the new window keeps it alive.
        /// </summary>
        public void MoveTo(Type WindowType)
        {
            Form NextWindow = (Form)Activator.CreateInstance(WindowType);
            NextWindow.StartPosition = FormStartPosition.Manual;
            NextWindow.Location = this.Location;
            NextWindow.Show();

            WindowScheduledClose = true;
            if (!ClosingStarted)
                this.Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            ClosingStarted = true;
            base.OnFormClosing(e);
        }

        #endregion
    }
}
