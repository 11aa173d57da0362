using System;
using System.Windows.Forms;
using TeldeNo;
using TeldeNo.Core;
using TelreVia.Licensing;

namespace TelreVia.UI.Refined
{
    public partial class LicensingWindow : BaseWindow
    {
        private LicenseManager AssociatedLicenseManager;
        private ConfigurationManager AssociatedConfigurationManager;

        public LicensingWindow()
        {
            InitializeComponent();
            AssociatedLicenseManager = LicenseManager.Instance;
            AssociatedConfigurationManager = ConfigurationManager.Instance;
        }

        private void LicensingWindow_Load(object sender, EventArgs e)
        {
            LoadLicenseState();
            LicenseKey.Text = AssociatedLicenseManager.Current.Key;
        }

        /// <summary>
        /// Shows whether the current license is registered, and whether it is a trial or time
        /// limited, with its expiry date.
        /// </summary>
        private void LoadLicenseState()
        {
            License Current = AssociatedLicenseManager.Current;
            LicenseState.Text = (Current.PremiumValid ? "Registered Version" : "Unregistered Version")
                + (Current.IsTrial ? " (Trial)" : "")
                + (Current.IsTimeLimited ? Environment.NewLine + "Time limited, expires " + Current.Expiration.ToShortDateString() : "");
        }

        /// <summary>
        /// The key is saved and sent to the license server on License's own thread; the timer
        /// waits for it to finish without holding up the window.
        /// </summary>
        private void ActivateKey_Click(object sender, EventArgs e)
        {
            ActivateKey.Enabled = false;
            ActivationResult.Text = "Contacting the license server...";
            AssociatedLicenseManager.Current.Key = LicenseKey.Text;
            AssociatedLicenseManager.Current.Synchronize();
            SynchronizeLicenseState.Enabled = true;
        }

        private void SynchronizeLicenseState_Tick(object sender, EventArgs e)
        {
            if (AssociatedLicenseManager.Current.IsSynchronizing)
                return;

            SynchronizeLicenseState.Enabled = false;
            ActivateKey.Enabled = true;
            ActivationResult.Text = AssociatedLicenseManager.Current.PremiumValid ? "Thank you, your copy is now registered." : "The key could not be activated. This copy remains unregistered.";
            LoadLicenseState();
        }

        private void BuyNow_Click(object sender, EventArgs e)
        {
            Program.OpenPurchaseURL(5, AssociatedConfigurationManager.Store.LastErrorCount);
        }

        private void LicensingWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user's close goes back to the main window; a move elsewhere does not.
            if (!WindowScheduledClose)
                MoveTo(typeof(MainWindow));
        }
    }
}
