using System;
using System.Windows.Forms;

namespace TelreVia.UI.Refined
{
    /// <summary>
    /// A window of fixed size with the license header strip across its top 69 pixels; a derived
    /// window's designer places its content below the strip.
    /// </summary>
    public partial class BaseFixedWindow : BaseWindow
    {
        public BaseFixedWindow()
        {
            this.InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Specifies if the top-right license details should be visible or not, as on MainWindow.
        /// </summary>
        public bool LicenseDetailsVisible
        {
            get
            {
                return this.LicensingFlowLayout.Visible && this.LicenseStatus.Visible;
            }
            set
            {
                this.LicensingFlowLayout.Visible = value || this.LicensingFlowLayout.Visible;
                this.LicenseStatus.Visible = value;
            }
        }

        /// <summary>
        /// Specifies if the top-right license button should be visible or not, as on MainWindow.
        /// </summary>
        public bool LicenseButtonVisible
        {
            get
            {
                return this.LicensingFlowLayout.Visible && this.LicensingMore.Visible;
            }
            set
            {
                this.LicensingFlowLayout.Visible = value || this.LicensingFlowLayout.Visible;
                this.LicensingMore.Visible = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The license texts are set before the derived window's Load handler, which then picks
        /// the parts of the header it shows.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            MainWindow.UpdateLicenseUIState(this.DesignMode, this.UpperBuyNow, this.LicensingMore, this.LicenseStatus);
            base.OnLoad(e);
        }

        private void LicensingMore_Click(object sender, EventArgs e)
        {
            this.MoveTo(typeof(LicensingWindow));
        }

        #endregion
    }
}
