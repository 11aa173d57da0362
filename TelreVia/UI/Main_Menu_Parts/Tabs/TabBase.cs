using System.Windows.Forms;

namespace TelreVia.UI.Main_Menu_Parts.Tabs
{
    /// <summary>
    /// Base of the pages shown in the main window's content panel. A page asks the main window to
    /// start a scan, to show the custom scan configuration or to enable its Back button through
    /// these events.
    /// </summary>
    public class TabBase : UserControl
    {
        #region Events

        public event MethodInvoker StartScan;
        public event MethodInvoker GoToCustomScanConfiguration;
        public event MethodInvoker MovedToTool;

        #endregion

        #region Fields

        protected TeldeNo.Core.Scan AssociatedScan;
        protected TeldeNo.Core.ConfigurationManager AssociatedConfigurationManager;

        #endregion

        public TabBase()
        {
            this.AssociatedScan = TeldeNo.Core.Scan.Instance;
            this.AssociatedConfigurationManager = TeldeNo.Core.ConfigurationManager.Instance;
        }

        #region Methods

        protected void TriggerStartScan()
        {
            if (StartScan != null)
                StartScan();
        }

        protected void TriggerCustomScanConfiguration()
        {
            if (GoToCustomScanConfiguration != null)
                GoToCustomScanConfiguration();
        }

        /// <summary>
        /// Called by a page that has opened one of its tools, so the main window enables Back.
        /// </summary>
        protected void TriggerMovedToTool()
        {
            if (MovedToTool != null)
                MovedToTool();
        }

        /// <summary>
        /// The main window's Back button; a page that opens tools returns to its list here.
        /// </summary>
        public virtual void MoveBack()
        {
        }

        #endregion
    }
}
