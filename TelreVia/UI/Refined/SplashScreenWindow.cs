using System.Windows.Forms;

namespace TelreVia.UI.Refined
{
    /// <summary>
    /// Shown by MyApp while the main form is created. On a first run the program goes straight on
    /// to a scan, and the status line says so.
    /// </summary>
    public partial class SplashScreenWindow : Form
    {
        public SplashScreenWindow(bool FirstRun)
        {
            this.InitializeComponent();
            if (FirstRun)
            {
                this.Status.Text = "Preparing your first scan...";
            }
        }
    }
}
