using System;
using System.Windows.Forms;
using System.Configuration;

using TelreVia.UI.Main_Menu_Parts;
using TelreVia.Licensing;

namespace TelreVia.UI.Refined {
    public partial class ExitWindow : BaseWindow {
        LicenseManager AssociatedLicenseManager;

        public ExitWindow() {
            this.InitializeComponent();
            this.AssociatedLicenseManager = LicenseManager.Instance;
        }

        bool AlreadyClickedBuyNow = false;

        private void Ok_Click(object sender, EventArgs e) {
            Program.OpenPurchaseURL(7, TeldeNo.Core.ConfigurationManager.Instance.Store.LastErrorCount);
            // Set this before Close, which raises FormClosing, so the store page does not open a
            // second time.
            AlreadyClickedBuyNow = true;
            this.Close();
        }

        private void ExitWindow_Load(object sender, EventArgs e) {
            // A repaired last scan counts as zero, which switches both labels to the plain buy
            // wording.
            int detectedErrorCount = (TeldeNo.Core.ConfigurationManager.Instance.Store.LastErrorCountRepaired ? 0 : TeldeNo.Core.ConfigurationManager.Instance.Store.LastErrorCount);

            if (detectedErrorCount > 0) {
                this.OutstandingErrorCount.Text = "Warning: " + detectedErrorCount.ToString() + " Outstanding Errors!";
                this.CustomPitch.Text = "Order now to repair your " + detectedErrorCount.ToString() + " errors and restore your computer to good health!";
            } else {
                this.OutstandingErrorCount.Text = "Buy Now";
                this.CustomPitch.Text = "Order now to keep your computer in good health!";
            }
        }

        private void ExitWindow_FormClosing(object sender, FormClosingEventArgs e) {
            if (AlreadyClickedBuyNow) {
                return;
            }

            // Any close except through the buy button still opens the store page, with 8 instead
            // of 7. It passes the raw LastErrorCount even when the window showed zero.
            Program.OpenPurchaseURL(8, TeldeNo.Core.ConfigurationManager.Instance.Store.LastErrorCount);
        }
    }
}
